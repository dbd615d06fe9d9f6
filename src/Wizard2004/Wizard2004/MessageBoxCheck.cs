using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// An information message with a "Do not show again" box; ShowMessage returns whether the box
	/// was ticked.
	/// </summary>
	public class MessageBoxCheck : Form
	{
		private readonly CheckBox chkDoNotShowAgain = new CheckBox();

		public MessageBoxCheck(string caption, string message)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 150);

			System.Windows.Forms.Label lblMessage = new System.Windows.Forms.Label();
			lblMessage.Text = message;
			lblMessage.SetBounds(12, 12, 356, 80);
			chkDoNotShowAgain.Text = "Do not show again";
			chkDoNotShowAgain.SetBounds(12, 100, 250, 22);
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(288, 115, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdOK;
			Controls.AddRange(new Control[] { lblMessage, chkDoNotShowAgain, cmdOK });
		}

		public bool ShowMessage(IWin32Window owner)
		{
			ShowDialog(owner);
			return chkDoNotShowAgain.Checked;
		}
	}
}
