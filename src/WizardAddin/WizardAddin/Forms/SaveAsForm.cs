using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Res = WizardAddin.ml_resources.SaveAsForm;

namespace WizardAddin.Forms
{
	/// <summary>
	/// Asks for the file name of the copy of the selected slides, whether the copy stays beside
	/// the presentation, and whether its charts are turned into pictures or ungrouped.
	/// Texts and layout come from the form's resources (ml_resources.SaveAsForm).
	/// </summary>
	public class SaveAsForm : Form
	{
		private Label lblFileName;
		private TextEdit tbFileName;
		private CheckEdit chbAddTimestamp;
		private CheckEdit chbSaveCopy;
		private CheckEdit chbConvertWizChartsToPNG;
		private CheckEdit chbSaveAsPdf;
		private RadioButton rbPNG;
		private RadioButton rbUngrouped;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		public SaveAsForm(string caption)
		{
			InitializeComponent();
			Text = caption;
		}

		public int NumberOfSlides { get; set; }

		/// <summary>
		/// The presentation's name; the file name offered is that name without its extension.
		/// </summary>
		public string PresentationName
		{
			get { return presentationName; }
			set
			{
				presentationName = value;
				tbFileName.Text = Path.GetFileNameWithoutExtension(value);
			}
		}
		private string presentationName;

		/// <summary>
		/// The name typed, with the time stamp appended before its extension when asked for.
		/// </summary>
		public string FileName
		{
			get
			{
				string name = tbFileName.Text.Trim();
				if (chbAddTimestamp.Checked)
				{
					name = Path.GetFileNameWithoutExtension(name) + DateTime.Now.ToString("_yyyy-MM-dd_HH-mm-ss") + Path.GetExtension(name);
				}
				return name;
			}
		}

		public bool SaveCopyInTheSameFolder
		{
			get { return chbSaveCopy.Checked; }
		}

		public bool ConvertPriravioChartsToPNG
		{
			get { return chbConvertWizChartsToPNG.Checked && rbPNG.Checked; }
		}

		public bool UngroupPriravioCharts
		{
			get { return chbConvertWizChartsToPNG.Checked && rbUngrouped.Checked; }
		}

		private void chbConvertWizChartsToPNG_CheckedChanged(object sender, EventArgs e)
		{
			rbPNG.Enabled = chbConvertWizChartsToPNG.Checked;
			rbUngrouped.Enabled = chbConvertWizChartsToPNG.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (tbFileName.Text.Trim().Length == 0)
				return;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			lblFileName = new Label();
			tbFileName = new TextEdit();
			chbAddTimestamp = new CheckEdit();
			chbSaveCopy = new CheckEdit();
			chbConvertWizChartsToPNG = new CheckEdit();
			chbSaveAsPdf = new CheckEdit();
			rbPNG = new RadioButton();
			rbUngrouped = new RadioButton();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			SuspendLayout();
			lblFileName.AutoSize = Res.label1_AutoSize;
			lblFileName.Location = Res.label1_Location;
			lblFileName.Size = Res.label1_Size;
			lblFileName.TabIndex = Res.label1_TabIndex;
			lblFileName.Text = Res.label1_Text;
			tbFileName.Location = Res.tbFileName_Location;
			tbFileName.Size = Res.tbFileName_Size;
			tbFileName.TabIndex = Res.tbFileName_TabIndex;
			chbAddTimestamp.Location = Res.chbAddTimestamp_Location;
			chbAddTimestamp.Properties.Caption = Res.chbAddTimestamp_Properties_Caption;
			chbAddTimestamp.Size = Res.chbAddTimestamp_Size;
			chbAddTimestamp.TabIndex = Res.chbAddTimestamp_TabIndex;
			chbAddTimestamp.Checked = Res.chbAddTimestamp_EditValue;
			chbSaveCopy.Location = Res.chbSaveCopy_Location;
			chbSaveCopy.Properties.Caption = Res.chbSaveCopy_Properties_Caption;
			chbSaveCopy.Size = Res.chbSaveCopy_Size;
			chbSaveCopy.TabIndex = Res.chbSaveCopy_TabIndex;
			chbConvertWizChartsToPNG.Location = Res.chbConvertWizChartsToPNG_Location;
			chbConvertWizChartsToPNG.Properties.Caption = Res.chbConvertWizChartsToPNG_Properties_Caption;
			chbConvertWizChartsToPNG.Size = Res.chbConvertWizChartsToPNG_Size;
			chbConvertWizChartsToPNG.TabIndex = Res.chbConvertWizChartsToPNG_TabIndex;
			chbConvertWizChartsToPNG.CheckedChanged += chbConvertWizChartsToPNG_CheckedChanged;
			chbSaveAsPdf.Location = Res.chbSaveAsPdf_Location;
			chbSaveAsPdf.Properties.Caption = Res.chbSaveAsPdf_Properties_Caption;
			chbSaveAsPdf.Size = Res.chbSaveAsPdf_Size;
			chbSaveAsPdf.TabIndex = Res.chbSaveAsPdf_TabIndex;
			chbSaveAsPdf.Visible = Res.chbSaveAsPdf_Visible;
			rbPNG.AutoSize = Res.rbPNG_AutoSize;
			rbPNG.Location = Res.rbPNG_Location;
			rbPNG.Size = Res.rbPNG_Size;
			rbPNG.TabIndex = Res.rbPNG_TabIndex;
			rbPNG.Text = Res.rbPNG_Text;
			rbPNG.Visible = Res.rbPNG_Visible;
			rbPNG.Checked = true;
			rbPNG.Enabled = false;
			rbUngrouped.AutoSize = Res.rbUngrouped_AutoSize;
			rbUngrouped.Location = Res.rbUngrouped_Location;
			rbUngrouped.Size = Res.rbUngrouped_Size;
			rbUngrouped.TabIndex = Res.rbUngrouped_TabIndex;
			rbUngrouped.Text = Res.rbUngrouped_Text;
			rbUngrouped.Visible = Res.rbUngrouped_Visible;
			rbUngrouped.Enabled = false;
			btnOK.Location = Res.btnOK_Location;
			btnOK.Size = Res.btnOK_Size;
			btnOK.TabIndex = Res.btnOK_TabIndex;
			btnOK.Text = Res.btnOK_Text;
			btnOK.Click += btnOK_Click;
			btnCancel.Location = Res.btnCancel_Location;
			btnCancel.Size = Res.btnCancel_Size;
			btnCancel.TabIndex = Res.btnCancel_TabIndex;
			btnCancel.Text = Res.btnCancel_Text;
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(Math.Max(btnCancel.Right, tbFileName.Right) + 12, btnCancel.Bottom + 12);
			Controls.Add(lblFileName);
			Controls.Add(tbFileName);
			Controls.Add(chbAddTimestamp);
			Controls.Add(chbSaveCopy);
			Controls.Add(chbConvertWizChartsToPNG);
			Controls.Add(chbSaveAsPdf);
			Controls.Add(rbPNG);
			Controls.Add(rbUngrouped);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
