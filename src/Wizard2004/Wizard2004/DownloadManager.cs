/*
 * Downloads one file from a URL into the custom data folder and lets the user stop it or go on to
 * install it. The Download click takes the file name from the URL, deletes any old copy, sends a
 * separate request to read the content length for the progress bar, then starts a task that copies
 * the response stream in buffer-sized chunks, passing one progress step per chunk to a
 * ProgressReporter. A continuation on that task sets one of three button and label states:
 * failure, cancellation or completion. The Cancel button's caption records which state the form is
 * in, and its click handler reads it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using RenreTra;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Wizard2004
{
	public class DownloadManager : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker backgroundDownloader;
		private DevExpress.XtraEditors.ProgressBarControl progressDownload;
		private DevExpress.XtraEditors.LabelControl labelInfo;
		private DevExpress.XtraEditors.SimpleButton btnDownload;
		private DevExpress.XtraEditors.SimpleButton btnInstall;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private  CancellationTokenSource cancellationTokenSource;
		/// <summary>
		/// Its length sets both the read chunk size and the progress bar Step (see
		/// btnDownload_Click), so each PerformStep stands for up to 1024 bytes.
		/// </summary>
		private byte[] byteBuffer = new byte[1024];
		private string downloadUrl;
		public string downloadedFilePath;
		private string sDownloadFilePath;
		private string sDownloadFileName;
		private Uri url;
		private long iSize;

		public DownloadManager(string download_url)
		{
			InitializeComponent();
			downloadUrl = download_url;
			this.Icon = WizardResourceManager.FormIcon;
		}

		void StartBackgroundTask(bool causeError)
		{
			cancellationTokenSource = new CancellationTokenSource();
			var token = cancellationTokenSource.Token;

			var progressReporter = new ProgressReporter();

			var task = Task.Factory.StartNew(() =>
			{
				using (var client = new WebClient())
				{
					using (var stream = client.OpenRead(url))
					using (Stream localStream = new FileStream(sDownloadFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						int bytesSize;
						while ((bytesSize = stream.Read(byteBuffer, 0, byteBuffer.Length)) > 0)
						{
							// The token is checked after each read and before the write, so
							// cancelling ends the task as Canceled, not Faulted, and the partly
							// written file stays on disk.
							token.ThrowIfCancellationRequested();
							localStream.Write(byteBuffer, 0, bytesSize);
							progressReporter.ReportProgress(() =>
							{
								progressDownload.PerformStep();
								progressDownload.Update();
							});
						}
						localStream.Close();
						stream.Close();
					}
				}
			}, token);

			progressReporter.RegisterContinuation(task, () =>
			{
				// Exceptions are checked first; a failure deletes the partial file, then resets
				// the UI the same way as a cancel.
				if (task.Exception != null)
				{
					SYROREL.Utils.Debugging.Logger.LogError("Automatic Update", task.Exception.ToString());
					if (File.Exists(sDownloadFilePath))
					{
						File.Delete(sDownloadFilePath);
					}
					TaskWasCanceled();
					MessageBox.Show(this, task.Exception.GetBaseException().Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (task.IsCanceled)
				{
					// In this case just indicate the Task is cancelled
					TaskWasCanceled();
				}
				else
				{
					// The Task terminated in a normal way (no exceptions, no cancellation)
					TaskIsCompleted();
				}
			});
		}

		void TaskWasCanceled()
		{
			// Zeroes the bar and re-enables Download so the user can start again; the "Close"
			// caption makes the next Cancel click close the form.
			labelInfo.Text = Wizard2004.Properties.Resources.Download_canceled_Click_Start_;
			btnDownload.Enabled = true;
			progressDownload.EditValue = 0;
			progressDownload.Update();
			btnInstall.Enabled = false;
			btnCancel.Text = Wizard2004.Properties.Resources.Close;
		}

		void TaskIsRunning()
		{
			labelInfo.Text = Wizard2004.Properties.Resources.Priravio_Graphics_is_downloading_;
			btnDownload.Enabled = false;
			btnCancel.Enabled = true;
			btnCancel.Text = Wizard2004.Properties.Resources.Stop;
		}
		
		void TaskIsCompleted()
		{
			labelInfo.Text = Wizard2004.Properties.Resources.Download_Completed_Click_Insta;
			// Set only on completion; a caller reads it after the Install button closes the dialog
			// with DialogResult.Yes.
			downloadedFilePath = sDownloadFilePath;
			btnDownload.Enabled = false;
			btnCancel.Text = Wizard2004.Properties.Resources.Cancel;
			btnInstall.Enabled = true;
		}
		
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			int iLastIndex = downloadUrl.LastIndexOf('/');
			sDownloadFileName = downloadUrl.Substring(iLastIndex + 1, downloadUrl.Length - iLastIndex - 1);
			sDownloadFilePath = Path.Combine(Settings.Current.CustomDataPath, sDownloadFileName);
			if (File.Exists(sDownloadFilePath))
			{
				File.Delete(sDownloadFilePath);
			}

			url = new Uri(downloadUrl);
			// This request only reads ContentLength to size the progress bar; the body is fetched
			// again by the background task.
			var response = (HttpWebResponse)WebRequest.Create(url).GetResponse();
			iSize = response.ContentLength;
			response.Close();

			progressDownload.Properties.Minimum = 0;
			progressDownload.Properties.PercentView = true;
			// Convert.ToInt32 throws OverflowException for lengths above int.MaxValue.
			progressDownload.Properties.Maximum = Convert.ToInt32(iSize);
			progressDownload.Properties.Step = byteBuffer.Length;
			
			StartBackgroundTask(false);
			// Sets the caption to "Stop", which sends the next Cancel click to the token rather
			// than closing the form.
			TaskIsRunning();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// "Cancel" (after completion) and "Close" (after cancel or failure) close the dialog;
			// any other caption cancels the running download.
			if (btnCancel.Text == Wizard2004.Properties.Resources.Cancel || btnCancel.Text == Wizard2004.Properties.Resources.Close)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			else
			{
				cancellationTokenSource.Cancel();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadManager));
            this.backgroundDownloader = new System.ComponentModel.BackgroundWorker();
            this.progressDownload = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressDownload.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundDownloader
            // 
            this.backgroundDownloader.WorkerReportsProgress = true;
            this.backgroundDownloader.WorkerSupportsCancellation = true;
            // 
            // progressDownload
            // 
            resources.ApplyResources(this.progressDownload, "progressDownload");
            this.progressDownload.Name = "progressDownload";
            this.progressDownload.Properties.AccessibleDescription = ((string)(resources.GetObject("progressDownload.Properties.AccessibleDescription")));
            this.progressDownload.Properties.AccessibleName = ((string)(resources.GetObject("progressDownload.Properties.AccessibleName")));
            this.progressDownload.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressDownload.Properties.Appearance.GradientMode")));
            this.progressDownload.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressDownload.Properties.Appearance.Image")));
            this.progressDownload.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressDownload.Properties.AppearanceDisabled.GradientMode")));
            this.progressDownload.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("progressDownload.Properties.AppearanceDisabled.Image")));
            this.progressDownload.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressDownload.Properties.AppearanceFocused.GradientMode")));
            this.progressDownload.Properties.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("progressDownload.Properties.AppearanceFocused.Image")));
            this.progressDownload.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressDownload.Properties.AppearanceReadOnly.GradientMode")));
            this.progressDownload.Properties.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("progressDownload.Properties.AppearanceReadOnly.Image")));
            this.progressDownload.Properties.AutoHeight = ((bool)(resources.GetObject("progressDownload.Properties.AutoHeight")));
            this.progressDownload.Properties.EndColor = System.Drawing.Color.Navy;
            this.progressDownload.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.progressDownload.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressDownload.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.progressDownload.Properties.ShowTitle = true;
            this.progressDownload.Properties.StartColor = System.Drawing.Color.Navy;
            this.progressDownload.Properties.Step = 1;
            this.progressDownload.ShowToolTips = false;
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnInstall.Name = "btnInstall";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DownloadManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.progressDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadManager";
            ((System.ComponentModel.ISupportInitialize)(this.progressDownload.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
