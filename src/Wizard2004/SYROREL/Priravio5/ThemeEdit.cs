using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SYROREL.Priravio5
{
	/// <summary>
	/// Edits the name, colours and draw orders of a theme on a copy of its preference data. On OK
	/// the theme is written as ThemeName.xml into the custom themes folder; the name must be new
	/// to the theme list, except for excludeName (the theme's own name when it may be overwritten).
	/// </summary>
	public class ThemeEdit : Form
	{
		private readonly string themesFolder;
		private readonly string excludeName;
		private readonly DsThemes dsThemes;
		private readonly TextBox txtName = new TextBox();

		public ThemeEdit(string themesFolder, string excludeName, PreferenceData preferenceData, DsThemes dsThemes)
		{
			this.themesFolder = themesFolder;
			this.excludeName = excludeName;
			this.dsThemes = dsThemes;
			PreferenceData = new PreferenceData(preferenceData);

			Text = "Theme";
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(620, 480);

			System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
			lblName.Text = "Name";
			lblName.SetBounds(12, 15, 60, 18);
			txtName.SetBounds(80, 12, 300, 22);
			txtName.Text = string.IsNullOrEmpty(excludeName) ? string.Empty : excludeName;
			_ucColorsAndDrawOrders6 colorsAndDrawOrders = new _ucColorsAndDrawOrders6();
			colorsAndDrawOrders.SetBounds(12, 44, 596, 390);
			colorsAndDrawOrders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			colorsAndDrawOrders.CurrentData = PreferenceData;
			Button cmdOK = new Button();
			cmdOK.Text = "OK";
			cmdOK.SetBounds(442, 445, 80, 25);
			cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdOK.Click += delegate { Save(); };
			Button cmdCancel = new Button();
			cmdCancel.Text = "Cancel";
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.SetBounds(528, 445, 80, 25);
			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			Controls.AddRange(new Control[] { lblName, txtName, colorsAndDrawOrders, cmdOK, cmdCancel });
		}

		public string ThemeName { get; private set; }

		public PreferenceData PreferenceData { get; private set; }

		private void Save()
		{
			string name = txtName.Text.Trim();
			bool taken = name != excludeName && dsThemes.Themes.FindByName(name) != null;
			if (name.Length == 0 || taken || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				txtName.Focus();
				return;
			}
			if (!Directory.Exists(themesFolder))
				Directory.CreateDirectory(themesFolder);
			PreferenceData.ExportToThemeFile(Path.ChangeExtension(Path.Combine(themesFolder, name), "xml"), true);
			ThemeName = name;
			DialogResult = DialogResult.OK;
		}
	}
}
