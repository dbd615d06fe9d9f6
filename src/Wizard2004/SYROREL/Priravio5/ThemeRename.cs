using System.Drawing;
using System.Windows.Forms;

namespace SYROREL.Priravio5
{
	/// <summary>
	/// Asks for a new theme name; ThemeName holds the name shown and, after OK, the name entered.
	/// </summary>
	public class ThemeRename : Form
	{
		private readonly TextBox txtName = new TextBox();

		public ThemeRename()
		{
			Text = "Rename Theme";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 75);

			txtName.SetBounds(12, 12, 296, 22);
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(142, 42, 80, 25);
			Button cmdCancel = new Button();
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(228, 42, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { txtName, cmdOK, cmdCancel });
		}

		public string ThemeName
		{
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value; }
		}
	}
}
