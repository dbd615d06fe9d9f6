using System.Drawing;
using System.Windows.Forms;
using Wizard2004;

namespace SYROREL.Priravio5
{
	/// <summary>
	/// Adds a named colour to a palette (colorName null) or edits the colour and name of the palette
	/// colour called colorName. On OK the palette holds the change and WizColor is the colour.
	/// </summary>
	public class ColorEditWithName : Form
	{
		private readonly WizardColors colors;
		private readonly WizColor editedColor;
		private readonly TextBox txtName = new TextBox();
		private readonly Panel pnlColor = new Panel();

		public ColorEditWithName(WizardColors colors, string colorName)
		{
			this.colors = colors;
			editedColor = colorName == null ? null : colors.GetByName(colorName);

			Text = "Color";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 110);

			System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
			lblName.Text = "Name";
			lblName.SetBounds(12, 15, 60, 18);
			txtName.SetBounds(80, 12, 208, 22);
			txtName.Text = editedColor != null ? editedColor.Name : string.Empty;
			pnlColor.BorderStyle = BorderStyle.FixedSingle;
			pnlColor.SetBounds(80, 44, 60, 24);
			pnlColor.BackColor = editedColor != null ? editedColor.Color : System.Drawing.Color.White;
			Button cmdColor = new Button();
			cmdColor.Text = "Color...";
			cmdColor.SetBounds(150, 43, 80, 25);
			cmdColor.Click += delegate
			{
				using (AColorDialog.ColorEdit dlg = new AColorDialog.ColorEdit())
				{
					dlg.Color = pnlColor.BackColor;
					if (dlg.ShowDialog(this) == DialogResult.OK)
						pnlColor.BackColor = dlg.Color;
				}
			};
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.SetBounds(122, 78, 80, 25);
			cmdOK.Click += delegate { Save(); };
			Button cmdCancel = new Button();
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(208, 78, 80, 25);
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { lblName, txtName, pnlColor, cmdColor, cmdOK, cmdCancel });
		}

		public WizColor WizColor { get; private set; }

		/// <summary>
		/// The name must be given and must not belong to another colour of the palette.
		/// </summary>
		private void Save()
		{
			string name = txtName.Text.Trim();
			WizColor sameName = name.Length == 0 ? null : colors.GetByName(name);
			if (name.Length == 0 || (sameName != null && sameName != editedColor))
			{
				txtName.Focus();
				return;
			}
			if (editedColor != null)
			{
				editedColor.Name = name;
				editedColor.Color = pnlColor.BackColor;
				editedColor.Intensity = WizColor.GetIntensity(pnlColor.BackColor);
				WizColor = editedColor;
			}
			else
			{
				WizColor = new WizColor(pnlColor.BackColor);
				WizColor.Name = name;
				WizColor.DisplayOrderUI = colors.SortedItemList.Length + 1;
				colors.Add(WizColor);
			}
			DialogResult = DialogResult.OK;
		}
	}
}
