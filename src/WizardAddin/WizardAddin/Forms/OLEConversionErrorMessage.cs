using System.Drawing;
using System.Windows.Forms;
using Res = WizardAddin.ml_resources.OLEConversionErrorMessage;

namespace WizardAddin.Forms
{
	/// <summary>
	/// Tells that an old embedded chart cannot be converted; its links open the online help (the
	/// system requirements) and a support e-mail. Texts and layout come from the form's resources
	/// (ml_resources.OLEConversionErrorMessage).
	/// </summary>
	public class OLEConversionErrorMessage : Form
	{
		private PictureBox pictureBoxError;
		private Label labelCannotOpen;
		private LinkLabel linkLabelRequirements;
		private LinkLabel linkLabelEmailSupport;
		private Button btnOK;

		public OLEConversionErrorMessage()
		{
			InitializeComponent();
		}

		private void linkLabelRequirements_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Globals.MainAddIn.wizRibbon.OnlineHelp(null);
		}

		private void linkLabelEmailSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Globals.MainAddIn.wizRibbon.EmailMGSupport(null);
		}

		private void InitializeComponent()
		{
			pictureBoxError = new PictureBox();
			labelCannotOpen = new Label();
			linkLabelRequirements = new LinkLabel();
			linkLabelEmailSupport = new LinkLabel();
			btnOK = new Button();
			SuspendLayout();
			pictureBoxError.Image = SystemIcons.Error.ToBitmap();
			pictureBoxError.Location = Res.pictureBoxError_Location;
			pictureBoxError.Size = Res.pictureBoxError_Size;
			pictureBoxError.SizeMode = Res.pictureBoxError_SizeMode;
			pictureBoxError.TabIndex = Res.pictureBoxError_TabIndex;
			labelCannotOpen.Font = Res.labelCannotOpen_Font;
			labelCannotOpen.Location = Res.labelCannotOpen_Location;
			labelCannotOpen.Size = Res.labelCannotOpen_Size;
			labelCannotOpen.TabIndex = Res.labelCannotOpen_TabIndex;
			labelCannotOpen.Text = Res.labelCannotOpen_Text;
			labelCannotOpen.TextAlign = Res.labelCannotOpen_TextAlign;
			linkLabelRequirements.AutoSize = Res.linkLabelRequirements_AutoSize;
			linkLabelRequirements.Font = Res.linkLabelRequirements_Font;
			linkLabelRequirements.Location = Res.linkLabelRequirements_Location;
			linkLabelRequirements.Size = Res.linkLabelRequirements_Size;
			linkLabelRequirements.TabIndex = Res.linkLabelRequirements_TabIndex;
			linkLabelRequirements.Text = Res.linkLabelRequirements_Text;
			linkLabelRequirements.LinkArea = Res.linkLabelRequirements_LinkArea;
			linkLabelRequirements.TextAlign = Res.linkLabelRequirements_TextAlign;
			linkLabelRequirements.LinkClicked += linkLabelRequirements_LinkClicked;
			linkLabelEmailSupport.AutoSize = Res.linkLabelEmailSupport_AutoSize;
			linkLabelEmailSupport.Font = Res.linkLabelEmailSupport_Font;
			linkLabelEmailSupport.Location = Res.linkLabelEmailSupport_Location;
			linkLabelEmailSupport.Size = Res.linkLabelEmailSupport_Size;
			linkLabelEmailSupport.TabIndex = Res.linkLabelEmailSupport_TabIndex;
			linkLabelEmailSupport.Text = Res.linkLabelEmailSupport_Text;
			linkLabelEmailSupport.LinkArea = Res.linkLabelEmailSupport_LinkArea;
			linkLabelEmailSupport.TextAlign = Res.linkLabelEmailSupport_TextAlign;
			linkLabelEmailSupport.LinkClicked += linkLabelEmailSupport_LinkClicked;
			btnOK.Anchor = Res.btnOK_Anchor;
			btnOK.Location = Res.btnOK_Location;
			btnOK.Size = Res.btnOK_Size;
			btnOK.TabIndex = Res.btnOK_TabIndex;
			btnOK.Text = Res.btnOK_Text;
			btnOK.DialogResult = DialogResult.OK;
			AcceptButton = btnOK;
			CancelButton = btnOK;
			ClientSize = new Size(System.Math.Max(System.Math.Max(labelCannotOpen.Right, linkLabelRequirements.Right), System.Math.Max(linkLabelEmailSupport.Right, btnOK.Right)) + 12, btnOK.Bottom + 12);
			Controls.Add(pictureBoxError);
			Controls.Add(labelCannotOpen);
			Controls.Add(linkLabelRequirements);
			Controls.Add(linkLabelEmailSupport);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = Wizard2004.WizardResourceManager.String("MessageBoxCaption");
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
