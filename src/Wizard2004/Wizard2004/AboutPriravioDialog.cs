using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Skins;

namespace Wizard2004 {
	/// <summary>
	/// Summary description for AboutPriravioDialog.
	/// </summary>
	public class AboutPriravioDialog : Form {
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelSN;
		private System.Windows.Forms.Label lblCaptionStatus;
		private System.Windows.Forms.Label lblCaptionVersion;
		private System.Windows.Forms.Label lblExpiration;
		private System.Windows.Forms.Label lblExpDate;
		private TextEdit txtSN;
		private SimpleButton buttonOK;
		private PictureEdit logoPicture;
		private TableLayoutPanel tableLayoutPanelText;
		private Panel panelVersion;
		private Panel panelStatus;
		private Panel panelText;
		private Panel panelExpiration;
		private Panel panelSN;
		private LinkLabel linkLblVisitMG;

		public AboutPriravioDialog() {
			InitializeComponent();

			Icon = WizardResourceManager.FormIcon;
			LoadStringResources();

			// The two out strings give the expiration date and the remaining day count, and both
			// branches below read them.
			SecurityLibrary.Security LicenseSecurity = new SecurityLibrary.Security();
			Int32 intExpDays;
			string strExpirationDate, strExpirationDays;
			if (LicenseSecurity.IsProductActive(false, out strExpirationDate, out strExpirationDays)) {
				//full version
				labelStatus.Text = LicenseSecurity.IsProductRegistered() ? Resources.Activated_and_Registered : Resources.Activated_not_Registered;
				txtSN.Text = LicenseSecurity.GetSerialNumber();
				// Hide the serial row when there is no serial number.
				panelSN.Visible = !String.IsNullOrEmpty(txtSN.Text);

				// An empty date or day count leaves the expiration label with its designer text.
				if (strExpirationDate != "" && strExpirationDays != "") {
					// Convert.ToInt32 throws on a non-numeric day count, so the catch shows the
					// date alone.
					try {
						// Any count above 1 uses the plural. For example "7" gives "(7 days
						// remaining)", while "1" or "0" takes the singular wording.
						lblExpDate.Text = String.Format("{0} ({1} {2})",
							strExpirationDate, strExpirationDays, Convert.ToInt32(strExpirationDays) > 1 ? Resources.days_remaining : Resources.day_remaining);
					} catch {
						lblExpDate.Text = strExpirationDate;
					}
				}
			} else {
				//there is some problem in activation
				try {
					panelSN.Visible = false;

					// A failed parse leaves intExpDays at 0, so an unreadable day count is shown
					// as an expired licence.
					Int32.TryParse(strExpirationDays, out intExpDays);

					// A positive count marks a trial. For example "14" shows the trial status with
					// the formatted date, while "0" or an unparsed count falls to the expired
					// case.
					if (intExpDays > 0) {
						//this is a trial version
						labelStatus.Text = Resources.Trial_Version;
						// Only the date is checked here because the day count has already parsed
						// as positive.
						if (strExpirationDate != "") {
							try {
								lblExpDate.Text = String.Format("{0} ({1} {2})",
									strExpirationDate, strExpirationDays, Convert.ToInt32(strExpirationDays) > 1 ? Resources.days_remaining : Resources.day_remaining);
							} catch {
								lblExpDate.Text = strExpirationDate;
							}
						}
					} else {
						labelStatus.Text = Resources.License_Expired;
						// Once expired there is no date to show, so the whole expiration row is
						// hidden.
						panelExpiration.Visible = false;
					}
				} catch {
					// Any exception in this branch falls back to the trial wording and keeps
					// whatever row visibility was set before the failure.
					labelStatus.Text = Resources.Trial_Version;
				}
			}

			// High-contrast mode swaps in the black-and-white logo. This replaces the logo set by
			// the designer code.
			logoPicture.EditValue = SystemInformation.HighContrast
				? IMGResources.Priravio_Graphics_Logo_BW : IMGResources.Priravio_Graphics_Logo;
			DevExExtender.ApplyStyle(this);
		}

		private void LoadStringResources() {
			this.Text = WizardResourceManager.String("AboutDialogCaption");
			buttonOK.Text = WizardResourceManager.String("buttonClose");
			// The version comes from the assembly that defines this form, in
			// major.minor.build.revision form such as 1.2.3.4.
			labelVersion.Text = new StringBuilder(Assembly.GetAssembly(this.GetType()).GetName().Version.ToString()).ToString();

			string partMessage = WizardResourceManager.String("CopyRight");
			if ((null != partMessage) && (partMessage.Length > 0)) {
				lblCopyright.Text = partMessage.Replace("%1%", "©");
			}

			// This runs after the resources are applied, so the link covers the whole localized
			// text whatever its length.
			linkLblVisitMG.LinkArea = new LinkArea(0, linkLblVisitMG.Text.Length);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutPriravioDialog));
			this.labelVersion = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.labelSN = new System.Windows.Forms.Label();
			this.lblCaptionStatus = new System.Windows.Forms.Label();
			this.lblCaptionVersion = new System.Windows.Forms.Label();
			this.lblExpiration = new System.Windows.Forms.Label();
			this.lblExpDate = new System.Windows.Forms.Label();
			this.txtSN = new DevExpress.XtraEditors.TextEdit();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.linkLblVisitMG = new System.Windows.Forms.LinkLabel();
			this.logoPicture = new DevExpress.XtraEditors.PictureEdit();
			this.tableLayoutPanelText = new System.Windows.Forms.TableLayoutPanel();
			this.panelText = new System.Windows.Forms.Panel();
			this.panelExpiration = new System.Windows.Forms.Panel();
			this.panelSN = new System.Windows.Forms.Panel();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.panelVersion = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.txtSN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).BeginInit();
			this.tableLayoutPanelText.SuspendLayout();
			this.panelText.SuspendLayout();
			this.panelExpiration.SuspendLayout();
			this.panelSN.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.panelVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelVersion
			// 
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelVersion.Name = "labelVersion";
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCopyright, "lblCopyright");
			this.lblCopyright.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCopyright.Name = "lblCopyright";
			// 
			// labelStatus
			// 
			resources.ApplyResources(this.labelStatus, "labelStatus");
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Name = "labelStatus";
			// 
			// labelSN
			// 
			resources.ApplyResources(this.labelSN, "labelSN");
			this.labelSN.BackColor = System.Drawing.Color.Transparent;
			this.labelSN.Name = "labelSN";
			// 
			// lblCaptionStatus
			// 
			resources.ApplyResources(this.lblCaptionStatus, "lblCaptionStatus");
			this.lblCaptionStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblCaptionStatus.Name = "lblCaptionStatus";
			// 
			// lblCaptionVersion
			// 
			resources.ApplyResources(this.lblCaptionVersion, "lblCaptionVersion");
			this.lblCaptionVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblCaptionVersion.Name = "lblCaptionVersion";
			// 
			// lblExpiration
			// 
			resources.ApplyResources(this.lblExpiration, "lblExpiration");
			this.lblExpiration.BackColor = System.Drawing.Color.Transparent;
			this.lblExpiration.Name = "lblExpiration";
			// 
			// lblExpDate
			// 
			resources.ApplyResources(this.lblExpDate, "lblExpDate");
			this.lblExpDate.BackColor = System.Drawing.Color.Transparent;
			this.lblExpDate.Name = "lblExpDate";
			// 
			// txtSN
			// 
			resources.ApplyResources(this.txtSN, "txtSN");
			this.txtSN.Name = "txtSN";
			this.txtSN.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("txtSN.Properties.Appearance.BackColor2")));
			this.txtSN.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("txtSN.Properties.Appearance.BorderColor")));
			this.txtSN.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtSN.Properties.Appearance.Font")));
			this.txtSN.Properties.Appearance.Options.UseBorderColor = true;
			this.txtSN.Properties.Appearance.Options.UseFont = true;
			this.txtSN.Properties.ReadOnly = true;
			this.txtSN.Paint += new System.Windows.Forms.PaintEventHandler(this.txtSN_Paint);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Name = "buttonOK";
			// 
			// linkLblVisitMG
			// 
			resources.ApplyResources(this.linkLblVisitMG, "linkLblVisitMG");
			this.linkLblVisitMG.BackColor = System.Drawing.Color.Transparent;
			this.linkLblVisitMG.Name = "linkLblVisitMG";
			this.linkLblVisitMG.TabStop = true;
			this.linkLblVisitMG.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVisit_LinkClicked);
			// 
			// logoPicture
			// 
			this.logoPicture.EditValue = IMGResources.Priravio_Graphics_Logo;
			resources.ApplyResources(this.logoPicture, "logoPicture");
			this.logoPicture.Name = "logoPicture";
			this.logoPicture.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("logoPicture.Properties.Appearance.BackColor")));
			this.logoPicture.Properties.Appearance.Options.UseBackColor = true;
			this.logoPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.logoPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			// 
			// tableLayoutPanelText
			// 
			resources.ApplyResources(this.tableLayoutPanelText, "tableLayoutPanelText");
			this.tableLayoutPanelText.Controls.Add(this.logoPicture, 1, 0);
			this.tableLayoutPanelText.Controls.Add(this.panelText, 1, 1);
			this.tableLayoutPanelText.Name = "tableLayoutPanelText";
			// 
			// panelText
			// 
			this.panelText.Controls.Add(this.panelExpiration);
			this.panelText.Controls.Add(this.panelSN);
			this.panelText.Controls.Add(this.panelStatus);
			this.panelText.Controls.Add(this.panelVersion);
			resources.ApplyResources(this.panelText, "panelText");
			this.panelText.Name = "panelText";
			// 
			// panelExpiration
			// 
			this.panelExpiration.Controls.Add(this.lblExpDate);
			this.panelExpiration.Controls.Add(this.lblExpiration);
			resources.ApplyResources(this.panelExpiration, "panelExpiration");
			this.panelExpiration.Name = "panelExpiration";
			// 
			// panelSN
			// 
			this.panelSN.Controls.Add(this.txtSN);
			this.panelSN.Controls.Add(this.labelSN);
			resources.ApplyResources(this.panelSN, "panelSN");
			this.panelSN.Name = "panelSN";
			// 
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.labelStatus);
			this.panelStatus.Controls.Add(this.lblCaptionStatus);
			resources.ApplyResources(this.panelStatus, "panelStatus");
			this.panelStatus.Name = "panelStatus";
			// 
			// panelVersion
			// 
			this.panelVersion.Controls.Add(this.labelVersion);
			this.panelVersion.Controls.Add(this.lblCaptionVersion);
			resources.ApplyResources(this.panelVersion, "panelVersion");
			this.panelVersion.Name = "panelVersion";
			// 
			// AboutPriravioDialog
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.linkLblVisitMG);
			this.Controls.Add(this.tableLayoutPanelText);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutPriravioDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.txtSN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).EndInit();
			this.tableLayoutPanelText.ResumeLayout(false);
			this.panelText.ResumeLayout(false);
			this.panelExpiration.ResumeLayout(false);
			this.panelExpiration.PerformLayout();
			this.panelSN.ResumeLayout(false);
			this.panelSN.PerformLayout();
			this.panelStatus.ResumeLayout(false);
			this.panelStatus.PerformLayout();
			this.panelVersion.ResumeLayout(false);
			this.panelVersion.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonOK_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void linkLabelVisit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Starts a process for the address held in the current settings.
			System.Diagnostics.Process.Start(Settings.Current.PriravioWebLink);
		}

		private void txtSN_Paint(object sender, PaintEventArgs e) {
			//resize the text edit to fit the text
			try {
				// The width is measured in the box's own font and rounded, so a measured 180.6
				// becomes 181. Any failure while measuring or resizing is swallowed so that
				// painting goes on.
				SizeF size = e.Graphics.MeasureString(txtSN.Text, txtSN.Font);
				// Fit the box to the serial text, but never wider than MaximumSize. A wider text
				// keeps the current width.
				if (size.Width <= txtSN.MaximumSize.Width) txtSN.Width = (int)Math.Round(size.Width);
			} catch { }
		}

	}
}
