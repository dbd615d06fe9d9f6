using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// An error message with a details list that shows the further information lines.
	/// </summary>
	public class WizardAdvancedErrorDlg : Form
	{
		public WizardAdvancedErrorDlg(string message, ArrayList moreInfo)
		{
			Text = RuntimeUserMessage.MessageBoxCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(440, 280);

			System.Windows.Forms.Label lblMessage = new System.Windows.Forms.Label();
			lblMessage.Text = message;
			lblMessage.SetBounds(12, 12, 416, 60);
			TextBox txtMoreInfo = new TextBox();
			txtMoreInfo.Multiline = true;
			txtMoreInfo.ReadOnly = true;
			txtMoreInfo.ScrollBars = ScrollBars.Both;
			txtMoreInfo.SetBounds(12, 78, 416, 156);
			if (moreInfo != null)
			{
				string[] lines = new string[moreInfo.Count];
				for (int i = 0; i < lines.Length; i++)
					lines[i] = moreInfo[i] == null ? string.Empty : moreInfo[i].ToString();
				txtMoreInfo.Lines = lines;
			}
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(348, 244, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdOK;
			Controls.AddRange(new Control[] { lblMessage, txtMoreInfo, cmdOK });
		}
	}
}
