using System;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Base of the format dialogs: a tab control with OK and Cancel, working on the session's chart policy.
	/// OK calls OnOkClick and closes the dialog with DialogResult.OK.
	/// </summary>
	public class WizardFormatDialog : Form
	{
		protected IChartPolicy chartPolicy;
		protected TabControl tabControl;
		private Button btnOK;
		private Button btnCancel;

		public WizardFormatDialog()
		{
			chartPolicy = SessionUI.ChartPolicy;
			tabControl = new TabControl();
			tabControl.Name = "tabControl";
			tabControl.Dock = DockStyle.Fill;
			btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = new Button();
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.Add(btnCancel);
			buttons.Controls.Add(btnOK);
			Controls.Add(tabControl);
			Controls.Add(buttons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
		}

		protected virtual void OnOkClick()
		{
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			OnOkClick();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
