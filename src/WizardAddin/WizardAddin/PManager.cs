using System;
using System.Drawing;
using System.Windows.Forms;
using SYROREL.Priravio5;
using Wizard2004;

namespace WizardAddin
{
	/// <summary>
	/// The preference manager: the themes page and the settings page in one dialog. OK saves the
	/// themes that changed and the settings to the user's settings file.
	/// </summary>
	public class PManager : Form
	{
		private TabControl tabs;
		private ucThemes themes;
		private ucSettings settings;
		private Button btnOK;
		private Button btnCancel;
		private WritableSettings data;

		public string PPTLatinFont { get; set; }
		public string PPTAsianFont { get; set; }

		public PManager()
		{
			themes = new ucThemes();
			settings = new ucSettings();
			tabs = new TabControl();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			TabPage themesPage = new TabPage("Themes");
			TabPage settingsPage = new TabPage("Settings");
			themes.Dock = DockStyle.Fill;
			settings.Dock = DockStyle.Fill;
			themesPage.Controls.Add(themes);
			settingsPage.Controls.Add(settings);
			tabs.TabPages.Add(themesPage);
			tabs.TabPages.Add(settingsPage);
			Size page = new Size(Math.Max(themes.Width, settings.Width), Math.Max(themes.Height, settings.Height));
			tabs.SetBounds(8, 8, page.Width + 8, page.Height + 26);
			tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnOK.Text = Resources.OK;
			btnCancel.Text = Resources.Cancel;
			btnOK.SetBounds(tabs.Right - 162, tabs.Bottom + 8, 75, 25);
			btnCancel.SetBounds(tabs.Right - 75, tabs.Bottom + 8, 75, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Click += btnOK_Click;
			btnCancel.DialogResult = DialogResult.Cancel;
			settings.OnSaveToFile += settings_OnSaveToFile;
			ClientSize = new Size(tabs.Right + 8, btnOK.Bottom + 8);
			Controls.Add(tabs);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
			Text = Resources.Priravio_Graphics_Preference_Mana;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		/// <summary>
		/// Shows the dialog on the current settings and themes; reload is set when OK saved them,
		/// so the caller reloads what depends on them.
		/// </summary>
		public void ShowPM(ref bool reload)
		{
			settings.PPTLatinFont = PPTLatinFont;
			settings.PPTAsianFont = PPTAsianFont;
			data = new WritableSettings();
			data.Load(true, null);
			settings.LoadData(data);
			themes.LoadData();
			if (ShowDialog() == DialogResult.OK)
			{
				reload = true;
			}
			else
			{
				themes.CancelChanges();
				settings.CancelChanges();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!themes.ValidateData() || !settings.ValidateData() || !settings.UpdateModel())
				return;
			if (themes.HasChanges && !themes.SaveData())
				return;
			data.SaveToFile();
			Session.ReloadDefaults();
			DialogResult = DialogResult.OK;
		}

		private void settings_OnSaveToFile(object sender, EventArgs e)
		{
			if (!settings.UpdateModel())
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "XML files (*.xml)|*.xml";
				dialog.DefaultExt = "xml";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					settings.SaveSettingsToFile(dialog.FileName);
			}
		}
	}
}
