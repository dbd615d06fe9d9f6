using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Asks for the name of a new other series; OtherSeriesName holds the trimmed name.
	/// </summary>
	public class AddNewOtherSeriesDlg : Form
	{
		private readonly TextBox txtName = new TextBox();

		public AddNewOtherSeriesDlg()
		{
			Text = "Add New Other Series";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 95);

			System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
			lblName.Text = "Name";
			lblName.SetBounds(12, 12, 296, 18);
			txtName.SetBounds(12, 32, 296, 22);
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(142, 62, 80, 25);
			Button cmdCancel = new Button();
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(228, 62, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { lblName, txtName, cmdOK, cmdCancel });
		}

		public string OtherSeriesName
		{
			get { return txtName.Text.Trim(); }
		}
	}
}
