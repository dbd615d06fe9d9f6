/*
 * Shows a fixed dialog that announces a newer version, puts its release notes in an embedded
 * browser, and returns the user's button choice as the DialogResult. The constructor stores the
 * version and the download flag, then fills the labels from resources; that step also decides
 * whether the download button means Yes or plain OK. Do not remind returns Abort, Later returns
 * OK, and a close with no stated reason becomes Retry. The browser shows the notes, then hands any
 * clicked http or https link to the default browser.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.VisualBasic.Devices;

using SecurityLibrary;

namespace Wizard2004
{
    /// <summary>
    /// Tells the user that a newer version is available and shows its release notes.
    /// </summary>
    public class NewVersionDialog : Form
    {
        public NewVersionDialog(Version newVersion, string release_notes, bool download_Available)
        {
            InitializeComponent();
            this.Icon        = WizardResourceManager.FormIcon;
            latestVersion    = newVersion;
            downloadAvailable= download_Available;
            // Must run after latestVersion and downloadAvailable are set, since it reads both.
            LoadStringResources();

            // Load Release Notes
            loadingContent   = true;
            // loadingContent stays raised until the notes finish loading so releaseNotesBrowser_Navigating
            // lets them load. Only an empty string gets the fallback text.
            releaseNotesBrowser.DocumentCompleted += (s, e) => loadingContent = false;
            releaseNotesBrowser.DocumentText = release_notes != string.Empty ? release_notes : Resources.There_are_not_release_notes_av;

            // Load Logo
            logoPicture.Image = SystemInformation.HighContrast ? IMGResources.Priravio_Graphics_Logo_BW : IMGResources.Priravio_Graphics_Logo;

            DevExExtender.ApplyStyle(this);
        }
        private void LoadStringResources()
        {
            // Version of the assembly that contains this dialog, shown next to the new version as
            // the one installed.
            string applicationVersion = System.Reflection.Assembly.GetAssembly(this.GetType()).GetName().Version.ToString();

            // Copy right
            var copyrightTemplate = WizardResourceManager.String("CopyRight");
            if (copyrightTemplate != null && copyrightTemplate.Length > 0)
            {
                // The %1% marker becomes ©; a null or empty template leaves the designer text in
                // place.
                lblCopyright.Text = copyrightTemplate.Replace("%1%",  "©");
            }

            // New info
            labelNewVersionAvailable.Text = string.Format(Resources.Priravio_Graphics_0_is_now_availa, latestVersion.ToString(), applicationVersion);

            bool userCanUpgrade = Utility.UserCanUpgradePriravio();
            labelUserCanUpdate.Text
                = userCanUpgrade
                        ? Resources.Would_you_like_to_download_the
                        :string.Format( Resources.The_current_users_does_not_hav, Environment.NewLine);

            // Example: a user who can upgrade but has no download offered gets Continue with
            // result OK and the website message in red; a user without upgrade rights keeps the
            // permission message unless no download is offered either.
            if(!userCanUpgrade || !downloadAvailable)
            {
                // change button text
                btnDownload.Text            = Resources.Continue;
                btnDownload.DialogResult    = DialogResult.OK;

                if(!downloadAvailable)
                    labelUserCanUpdate.Text = Resources.Please_visit_our_website_to_do;

                labelUserCanUpdate.Appearance.ForeColor = Color.Red;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVersionDialog));
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnDoNotRemind = new DevExpress.XtraEditors.SimpleButton();
            this.linkLblVisitMG = new System.Windows.Forms.LinkLabel();
            this.btnLater = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.releaseNotesBrowser = new System.Windows.Forms.WebBrowser();
            this.labelNewVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelNewVersionAvailable = new DevExpress.XtraEditors.LabelControl();
            this.labelReleaseNotes = new DevExpress.XtraEditors.LabelControl();
            this.labelUserCanUpdate = new DevExpress.XtraEditors.LabelControl();
            this.logoPicture = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // btnDoNotRemind
            // 
            resources.ApplyResources(this.btnDoNotRemind, "btnDoNotRemind");
            this.btnDoNotRemind.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDoNotRemind.Appearance.Font")));
            this.btnDoNotRemind.Appearance.Options.UseFont = true;
            this.btnDoNotRemind.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDoNotRemind.Name = "btnDoNotRemind";
            this.btnDoNotRemind.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // linkLblVisitMG
            // 
            resources.ApplyResources(this.linkLblVisitMG, "linkLblVisitMG");
            this.linkLblVisitMG.BackColor = System.Drawing.Color.Transparent;
            this.linkLblVisitMG.Name = "linkLblVisitMG";
            this.linkLblVisitMG.TabStop = true;
            this.linkLblVisitMG.UseCompatibleTextRendering = true;
            this.linkLblVisitMG.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVisit_LinkClicked);
            // 
            // btnLater
            // 
            resources.ApplyResources(this.btnLater, "btnLater");
            this.btnLater.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnLater.Appearance.Font")));
            this.btnLater.Appearance.Options.UseFont = true;
            this.btnLater.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLater.Name = "btnLater";
            this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnDownload.Appearance.Font")));
            this.btnDownload.Appearance.Options.UseFont = true;
            this.btnDownload.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // releaseNotesBrowser
            // 
            this.releaseNotesBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.releaseNotesBrowser, "releaseNotesBrowser");
            this.releaseNotesBrowser.Name = "releaseNotesBrowser";
            this.releaseNotesBrowser.WebBrowserShortcutsEnabled = false;
            this.releaseNotesBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.releaseNotesBrowser_Navigating);
            // 
            // labelNewVersion
            // 
            this.labelNewVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelNewVersion.Appearance.Font")));
            resources.ApplyResources(this.labelNewVersion, "labelNewVersion");
            this.labelNewVersion.Name = "labelNewVersion";
            // 
            // labelNewVersionAvailable
            // 
            this.labelNewVersionAvailable.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelNewVersionAvailable.Appearance.Font")));
            resources.ApplyResources(this.labelNewVersionAvailable, "labelNewVersionAvailable");
            this.labelNewVersionAvailable.Name = "labelNewVersionAvailable";
            // 
            // labelReleaseNotes
            // 
            this.labelReleaseNotes.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelReleaseNotes.Appearance.Font")));
            resources.ApplyResources(this.labelReleaseNotes, "labelReleaseNotes");
            this.labelReleaseNotes.Name = "labelReleaseNotes";
            // 
            // labelUserCanUpdate
            // 
            this.labelUserCanUpdate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelUserCanUpdate.Appearance.Font")));
            resources.ApplyResources(this.labelUserCanUpdate, "labelUserCanUpdate");
            this.labelUserCanUpdate.Name = "labelUserCanUpdate";
            // 
            // logoPicture
            // 
            this.logoPicture.EditValue = global::Wizard2004.IMGResources.Priravio_Graphics_Logo;
            resources.ApplyResources(this.logoPicture, "logoPicture");
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("logoPicture.Properties.Appearance.BackColor")));
            this.logoPicture.Properties.Appearance.Options.UseBackColor = true;
            this.logoPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.logoPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // NewVersionDialog
            // 
            this.AcceptButton = this.btnLater;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnLater;
            this.Controls.Add(this.labelUserCanUpdate);
            this.Controls.Add(this.labelReleaseNotes);
            this.Controls.Add(this.labelNewVersionAvailable);
            this.Controls.Add(this.labelNewVersion);
            this.Controls.Add(this.releaseNotesBrowser);
            this.Controls.Add(this.linkLblVisitMG);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnLater);
            this.Controls.Add(this.btnDoNotRemind);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.logoPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVersionDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewVersionDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void linkLabelVisit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the configured web link with the system's default handler for it.
            System.Diagnostics.Process.Start(Settings.Current.PriravioWebLink);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Abort marks the do-not-remind choice for the caller.
            DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Yes by default, or OK once LoadStringResources turned the button into Continue.
            DialogResult = btnDownload.DialogResult;
            this.Close();
        }

        private void NewVersionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Replaces any result a button set with Retry when the close carries no specific
            // reason.
            if (e.CloseReason == CloseReason.None)
            {
                DialogResult = DialogResult.Retry;
            }
        }

        private void releaseNotesBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Lets the navigation that loads DocumentText through; every later navigation is
            // cancelled.
            if (loadingContent)
                return ;

            // Prevent releaseNotesBrowser from navigating.
            e.Cancel = true;

            // Open the new url with default browser
            if (e.Url != null && (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps))
                System.Diagnostics.Process.Start(e.Url.ToString());
        }

        private System.Windows.Forms.Label lblCopyright;
        private DevExpress.XtraEditors.SimpleButton btnDoNotRemind;
        private System.Windows.Forms.LinkLabel linkLblVisitMG;
        private DevExpress.XtraEditors.SimpleButton btnLater;
        private System.Windows.Forms.WebBrowser releaseNotesBrowser;
        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.LabelControl labelNewVersion;
        private DevExpress.XtraEditors.LabelControl labelNewVersionAvailable;
        private DevExpress.XtraEditors.LabelControl labelReleaseNotes;
        private DevExpress.XtraEditors.LabelControl labelUserCanUpdate;
        System.Version latestVersion;
        bool downloadAvailable;
        DevExpress.XtraEditors.PictureEdit logoPicture;
        bool loadingContent;
    }
}
