/*
 * Shows a fixed-size reminder of the days left and lets the user choose "now", "later" or "never".
 * OK stores that choice in the public selection field, and the caller reads it after the form
 * closes. The link labels open their targets in the shell's default handler. A close with no
 * reported reason sets the dialog result to Retry.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Wizard2004;

namespace SecurityLibrary
{
	public class RenewReminder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDaysLeft;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.RadioButton radioNow;
		private System.Windows.Forms.RadioButton radioLater;
		private System.Windows.Forms.LinkLabel linkLabelBuy;
		/// <summary>
		/// Set only by btnOK_Click: 1 for radioNow, 2 for radioNever, and 0 otherwise. Cancel
		/// leaves the earlier value, which is 0 by default.
		/// </summary>
		public int selection;
		private System.Windows.Forms.RadioButton radioNever;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox pictureLogo;
		private System.Windows.Forms.LinkLabel linkLabelVisit;
		private System.Windows.Forms.LinkLabel linkLabelEmail;
		private System.Windows.Forms.Label lblPhone;
		private System.ComponentModel.Container components = null;

		public RenewReminder(long daysLeft)
		{
			InitializeComponent();

			// Fills the "..." placeholder in the resource text. The singular is used only above
			// one, so 1 gives "1 day", while 0 and 5 give "0 days" and "5 days".
			lblDaysLeft.Text = lblDaysLeft.Text.Replace("...", 
                String.Format("{0} {1}", daysLeft, daysLeft > 1 ? Resources.days : Resources.day));
            this.Text = Utility.PRODUCTFULLNAME;
            this.Icon = WizardResourceManager.FormIcon;
            // Replaces the designer's logo with the black-and-white image when high-contrast mode
            // is on.
            pictureLogo.Image = SystemInformation.HighContrast ? IMGResources.Priravio_Graphics_Logo_BW : IMGResources.Priravio_Logo;

            lblPhone.Text = lblPhone.Text.Replace("...", "555-0100");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenewReminder));
            this.lblDaysLeft = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.radioNow = new System.Windows.Forms.RadioButton();
            this.radioLater = new System.Windows.Forms.RadioButton();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            this.radioNever = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.linkLabelVisit = new System.Windows.Forms.LinkLabel();
            this.linkLabelEmail = new System.Windows.Forms.LinkLabel();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.lblPhone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDaysLeft
            // 
            resources.ApplyResources(this.lblDaysLeft, "lblDaysLeft");
            this.lblDaysLeft.Name = "lblDaysLeft";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radioNow
            // 
            resources.ApplyResources(this.radioNow, "radioNow");
            this.radioNow.Name = "radioNow";
            // 
            // radioLater
            // 
            this.radioLater.Checked = true;
            resources.ApplyResources(this.radioLater, "radioLater");
            this.radioLater.Name = "radioLater";
            this.radioLater.TabStop = true;
            // 
            // linkLabelBuy
            // 
            resources.ApplyResources(this.linkLabelBuy, "linkLabelBuy");
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.UseCompatibleTextRendering = true;
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // radioNever
            // 
            resources.ApplyResources(this.radioNever, "radioNever");
            this.radioNever.Name = "radioNever";
            this.radioNever.TabStop = true;
            this.radioNever.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // linkLabelVisit
            // 
            resources.ApplyResources(this.linkLabelVisit, "linkLabelVisit");
            this.linkLabelVisit.Name = "linkLabelVisit";
            this.linkLabelVisit.TabStop = true;
            this.linkLabelVisit.UseCompatibleTextRendering = true;
            this.linkLabelVisit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVisit_LinkClicked);
            // 
            // linkLabelEmail
            // 
            resources.ApplyResources(this.linkLabelEmail, "linkLabelEmail");
            this.linkLabelEmail.Name = "linkLabelEmail";
            this.linkLabelEmail.TabStop = true;
            this.linkLabelEmail.UseCompatibleTextRendering = true;
            this.linkLabelEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmail_LinkClicked);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Image = global::Wizard2004.IMGResources.Priravio_Logo;
            resources.ApplyResources(this.pictureLogo, "pictureLogo");
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.TabStop = false;
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            // 
            // RenewReminder
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.linkLabelEmail);
            this.Controls.Add(this.linkLabelVisit);
            this.Controls.Add(this.pictureLogo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.radioNever);
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.radioLater);
            this.Controls.Add(this.radioNow);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDaysLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenewReminder";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenewReminder_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// radioLater starts checked, so an untouched dialog yields 0.
			if (radioNow.Checked)
				selection = 1;
			else if (radioNever.Checked)
				selection = 2;
			else
				selection = 0;

			this.Close();
		}


		private void linkLabelBuy_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.vendor.example/buy-now/");
		}

		private void linkLabelVisit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(Utility.LINK_PRIRAVIO);
		}

		private void linkLabelEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("mailto:sales@vendor.example");
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void RenewReminder_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Gives closes with no known reason a result distinct from OK and Cancel.
			if (e.CloseReason == CloseReason.None)
				DialogResult = System.Windows.Forms.DialogResult.Retry;
		}
	}
}
