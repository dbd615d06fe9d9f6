using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Lets the user set custom decimal and thousands separators; each *SetCustom property tells
	/// whether its box was ticked, the Selected*Symbol properties hold the entered symbol. The text
	/// boxes start with the separators in effect.
	/// </summary>
	public class NumberFormatOptionsDlg : Form
	{
		private readonly CheckBox chkDecimalSymbol = new CheckBox(), chkThousandsSymbol = new CheckBox();
		private readonly TextBox txtDecimalSymbol = new TextBox(), txtThousandsSymbol = new TextBox();

		public NumberFormatOptionsDlg()
		{
			Text = "Number Format Options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(300, 110);

			chkDecimalSymbol.Text = "Decimal symbol";
			chkDecimalSymbol.SetBounds(12, 12, 180, 22);
			txtDecimalSymbol.SetBounds(200, 12, 88, 22);
			txtDecimalSymbol.Text = NumberFormat.DecimalSeparator;
			chkThousandsSymbol.Text = "Thousands symbol";
			chkThousandsSymbol.SetBounds(12, 42, 180, 22);
			txtThousandsSymbol.SetBounds(200, 42, 88, 22);
			txtThousandsSymbol.Text = NumberFormat.ThousandSeparator;
			txtDecimalSymbol.Enabled = txtThousandsSymbol.Enabled = false;
			chkDecimalSymbol.CheckedChanged += delegate { txtDecimalSymbol.Enabled = chkDecimalSymbol.Checked; };
			chkThousandsSymbol.CheckedChanged += delegate { txtThousandsSymbol.Enabled = chkThousandsSymbol.Checked; };

			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.DialogResult = DialogResult.OK;
			cmdOK.SetBounds(122, 76, 80, 25);
			Button cmdCancel = new Button();
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(208, 76, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { chkDecimalSymbol, txtDecimalSymbol, chkThousandsSymbol, txtThousandsSymbol, cmdOK, cmdCancel });
		}

		public bool DecimalSymbolSetCustom
		{
			get { return chkDecimalSymbol.Checked && txtDecimalSymbol.Text.Length > 0; }
		}

		public string SelectedDecimalSymbol
		{
			get { return txtDecimalSymbol.Text; }
		}

		public bool ThousandSymbolSetCustom
		{
			get { return chkThousandsSymbol.Checked && txtThousandsSymbol.Text.Length > 0; }
		}

		public string SelectedThousandsSymbol
		{
			get { return txtThousandsSymbol.Text; }
		}
	}
}
