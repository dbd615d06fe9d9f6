using System.Drawing;
using System.Windows.Forms;

namespace WizardAddin
{
	/// <summary>
	/// Progress and result window of the "update all charts" commands. Shown modally it asks to
	/// continue (btnOK) or cancel (btncancel); shown modeless during the update, btncancel stops
	/// it. isCancel tells the caller which button ended the dialog or stopped the update.
	/// </summary>
	public class frmUpdateExcel : Form
	{
		public Label lblWait;
		public Button btnOK;
		public Button btncancel;
		private TextBox txtDiag;
		private bool closedByButton;

		public bool isCancel { get; private set; }

		public frmUpdateExcel()
		{
			lblWait = new Label();
			btnOK = new Button();
			btncancel = new Button();
			txtDiag = new TextBox();
			SuspendLayout();
			lblWait.SetBounds(12, 12, 416, 60);
			txtDiag.SetBounds(12, 12, 416, 170);
			txtDiag.Multiline = true;
			txtDiag.ReadOnly = true;
			txtDiag.ScrollBars = ScrollBars.Vertical;
			txtDiag.Visible = false;
			btnOK.SetBounds(272, 192, 75, 25);
			btncancel.SetBounds(353, 192, 75, 25);
			btnOK.Click += btnOK_Click;
			btncancel.Click += btncancel_Click;
			ClientSize = new Size(440, 229);
			Controls.Add(lblWait);
			Controls.Add(txtDiag);
			Controls.Add(btnOK);
			Controls.Add(btncancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		public void setLblDiagText(string text)
		{
			txtDiag.Text = text;
			txtDiag.Visible = !string.IsNullOrEmpty(text);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			isCancel = false;
			if (Modal)
			{
				closedByButton = true;
				DialogResult = DialogResult.OK;
			}
		}

		private void btncancel_Click(object sender, System.EventArgs e)
		{
			isCancel = true;
			if (Modal)
			{
				closedByButton = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Closing the window counts as cancel. While shown modeless the window is only hidden, so
		/// the update loop can keep using it.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!closedByButton)
			{
				isCancel = true;
				if (!Modal && e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
					Hide();
				}
			}
			closedByButton = false;
			base.OnFormClosing(e);
		}
	}
}
