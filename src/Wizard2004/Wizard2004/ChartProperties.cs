/*
 * Shows a modal dialog with two tabs about a chart and the session's presentation. The constructor
 * builds the controls from designer resources, sets the icon, then replaces caption text with
 * localized strings. ShowChartProperties then copies values from the chart and from
 * Session.Presentation into the controls, moves some labels, fills the conversion history list,
 * and blocks in ShowDialog over SessionUI.MainWindow. The chart and the session are only read
 * here, never written.
 */
namespace Wizard2004
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class ChartProperties : System.Windows.Forms.Form
		{
		private Button	                    buttonOk;
		private TabControl				tabControl1;
		private TabPage					tabPage1;
		private System.Windows.Forms.Label					labelDescription;
		private System.Windows.Forms.Label					labelType;
		private System.Windows.Forms.Label					labelChartCreatedVersion;
		private System.Windows.Forms.Label					labelChartCreated;
		private System.Windows.Forms.Label					labelCreated;
		private System.Windows.Forms.Label					labelPresentationValue;
		private System.Windows.Forms.Label					label2;
		private System.Windows.Forms.Label					labelOfficeValue;
		private System.Windows.Forms.Label					label4;
		private GroupBox				groupBox1;
		private GroupBox				groupBox2;
		private System.Windows.Forms.Label					labelChartModifiedVersion;
		private System.Windows.Forms.Label					labelChartModified;
		private GroupBox				groupBox4;
		/// <summary>
		/// These two fields are TextBoxes despite their names; InitializeComponent gives them the
		/// Control back colour so they blend with the tab page.
		/// </summary>
		private TextBox         labelChartType;
		private TextBox         labelChartDescription;
		private TabPage					tabPage2;
		private GroupBox				groupBox5;
		/// <summary>
		/// Details view with the Type, Date and Version columns, filled row by row from the chart's
		/// conversion history.
		/// </summary>
		private ListView				listViewConversionHistory;
		private ColumnHeader			Type;
		private ColumnHeader			Date;
		private ColumnHeader			Version;
		private System.Windows.Forms.Label					labelCreatedVersion;
		private System.Windows.Forms.Label					labelModifiedVersion;
		private System.Windows.Forms.Label					labelModified;
		private Button	buttonShowLogFile;


		private System.Windows.Forms.Label labelLogFile;
		private System.Windows.Forms.Label labelHistory;
		private System.Windows.Forms.Label labelPaletteValue;
		private System.Windows.Forms.Label labelPalettename;  



		private System.ComponentModel.Container components = null;

		public ChartProperties()
			{
			// Must run before the icon and LoadStringResources, which overwrite values the
			// designer resources just applied.
			InitializeComponent();

			// set the current icon from the resources
			// normalizing it in case it changes
			this.Icon = WizardResourceManager.FormIcon;

			// load the string resources
			this.LoadStringResources();
			}

		/// <summary>
		/// Loads the static text strings
		/// </summary>
		private void LoadStringResources()
			{
			// Window title
			this.Text = WizardResourceManager.String("ChartProperties");

			// Chart group box policies
			this.labelType.Text = WizardResourceManager.String("ChartPropertiesLabelType");
			this.labelDescription.Text = WizardResourceManager.String("ChartPropertiesLabelDescription");

			// Presentation info
			this.labelCreated.Text = WizardResourceManager.String("ChartPropertiesLabelCreated");
			this.labelModified.Text = WizardResourceManager.String("ChartPropertiesLabelModified");
			this.labelCreatedVersion.Text = WizardResourceManager.String("ChartPropertiesLabelCreatedVersion");
			this.labelModifiedVersion.Text = WizardResourceManager.String("ChartPropertiesLabelModifiedVersion");

			// Log file
			this.labelHistory.Text = WizardResourceManager.String("ChartPropertiesLabelHistory");
			this.labelLogFile.Text = WizardResourceManager.String("ChartPropertiesLabelLogFile");
			// Controls not set here, such as the palette caption, label4, the column headers and
			// the tab pages, keep the text that ApplyResources gave them in InitializeComponent.
			this.buttonShowLogFile.Text = WizardResourceManager.String("ChartPropertiesButtonShowLogFile");

			// Standard dialog buttons
			this.buttonOk.Text = WizardResourceManager.String("buttonOK");

			}

		/// <summary>
		/// Fills every field from the given chart and the session's presentation, then blocks in a
		/// modal dialog until it is closed. The chart must not be null, since its members are read
		/// directly.
		/// </summary>
		public void ShowChartProperties(IChartPolicyBase chart)
			{
			// Write the chart name and its description in the group box fields.
			this.labelChartType.Text = chart.Name;
			this.labelChartDescription.Text = chart.Description;

			// Add the file modification information.
			this.labelChartCreated.Text = Session.Presentation.DateCreated.ToString();
			// Both dates belong to the session's presentation, not to the chart passed in, and are
			// formatted with the current culture.
			this.labelChartModified.Text = Session.Presentation.DateModified.ToString();

			// hide the version value labels
			this.labelPresentationValue.Hide();
			// Worked example for the move below: with groupBox2.Top 80 and groupBox4.Top 141,
			// labelOfficeValue.Top becomes 80 + 61 / 2 = 110, since the integer division drops the
			// half.
			this.label2.Hide();

			// in place of the hidden "version number" labels, set the one below up to the
			// midpoint between the office data and the chart description content box
			this.labelOfficeValue.Top = this.groupBox2.Top + (this.groupBox4.Top - this.groupBox2.Top) / 2;
			// and sync the "office version no" label to it
			this.label4.Top = this.labelOfficeValue.Top;

			// Add palette info.
			if (chart.PaletteName != "")
				labelPaletteValue.Text = chart.PaletteName;
			else
				{
				// Only an empty palette name hides the pair; the caption and the value always show
				// or hide together.
				labelPalettename.Hide();
				labelPaletteValue.Hide();
				}

			// Add settings file info.
			this.labelOfficeValue.Text = (Session.Presentation.Office == XmlFileSettings.v7Style) ? Resources.Priravio_Graphics_Settings : Session.Presentation.Office;

			// Chart Version Information
			this.labelChartCreatedVersion.Text = chart.CreatedVersion;
			this.labelChartModifiedVersion.Text = chart.ModifiedVersion;

			// A null history leaves the list empty.
			if (chart.GetConversionHistory() != null)
				{
				// GetConversionHistory is called a second time here, separately from the null test
				// above.
				foreach (string log in chart.GetConversionHistory())
					{
					// Each entry is semicolon-separated and fills the Type, Date and Version
					// columns in order. "A;B;C;D" shows A, B and C and drops D; "A" shows only the
					// first column.
					string[] entries = log.Split(';');
					ListViewItem lvItem = null;
					// String.Split always returns at least one element, so this test always passes
					// and an empty entry still adds a row with an empty Type cell.
					if (entries.Length > 0)
						lvItem = this.listViewConversionHistory.Items.Add(entries[0]);
					// SubItems.Add appends after the item's own text, which fills the first
					// column, so Date and Version land in columns two and three.
					if (entries.Length > 1 && lvItem != null)
						lvItem.SubItems.Add(entries[1]);
					if (entries.Length > 2 && lvItem != null)
						lvItem.SubItems.Add(entries[2]);
					}
				}

			// OK is both the accept and cancel button, so Enter and Esc both close the dialog.
			this.ShowDialog(SessionUI.MainWindow);
			}

		/// <summary>
		/// When disposing is true, the components container is disposed if it was created; the base
		/// Form.Dispose then releases the form's window and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing)
				{
				if(this.components != null)
					{
					this.components.Dispose();
					}
				}
			base.Dispose(disposing);
			}


		/// <summary>
		/// Creates every control, nests them into tab pages and the tab control, and applies each
		/// one's localized settings from the resources stored for this form type, keyed by control
		/// name. Layout stays suspended while controls are added and resumes at the end. Because
		/// buttonOk's DialogResult is OK, a click on it ends ShowDialog. The fixed border and the
		/// hidden maximize and minimize boxes stop the window from being resized.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartProperties));
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelPaletteValue = new System.Windows.Forms.Label();
            this.labelPalettename = new System.Windows.Forms.Label();
            this.labelChartType = new System.Windows.Forms.TextBox();
            this.labelChartDescription = new System.Windows.Forms.TextBox();
            this.labelChartModifiedVersion = new System.Windows.Forms.Label();
            this.labelModifiedVersion = new System.Windows.Forms.Label();
            this.labelChartModified = new System.Windows.Forms.Label();
            this.labelModified = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelPresentationValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOfficeValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelChartCreatedVersion = new System.Windows.Forms.Label();
            this.labelCreatedVersion = new System.Windows.Forms.Label();
            this.labelChartCreated = new System.Windows.Forms.Label();
            this.labelCreated = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listViewConversionHistory = new System.Windows.Forms.ListView();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.Date = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.buttonShowLogFile = new System.Windows.Forms.Button();
            this.labelLogFile = new System.Windows.Forms.Label();
            this.labelHistory = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.labelPaletteValue);
            this.tabPage1.Controls.Add(this.labelPalettename);
            this.tabPage1.Controls.Add(this.labelChartType);
            this.tabPage1.Controls.Add(this.labelChartDescription);
            this.tabPage1.Controls.Add(this.labelChartModifiedVersion);
            this.tabPage1.Controls.Add(this.labelModifiedVersion);
            this.tabPage1.Controls.Add(this.labelChartModified);
            this.tabPage1.Controls.Add(this.labelModified);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.labelPresentationValue);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.labelOfficeValue);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.labelChartCreatedVersion);
            this.tabPage1.Controls.Add(this.labelCreatedVersion);
            this.tabPage1.Controls.Add(this.labelChartCreated);
            this.tabPage1.Controls.Add(this.labelCreated);
            this.tabPage1.Controls.Add(this.labelDescription);
            this.tabPage1.Controls.Add(this.labelType);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Name = "tabPage1";
            // 
            // labelPaletteValue
            // 
            resources.ApplyResources(this.labelPaletteValue, "labelPaletteValue");
            this.labelPaletteValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPaletteValue.Name = "labelPaletteValue";
            // 
            // labelPalettename
            // 
            resources.ApplyResources(this.labelPalettename, "labelPalettename");
            this.labelPalettename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPalettename.Name = "labelPalettename";
            // 
            // labelChartType
            // 
            resources.ApplyResources(this.labelChartType, "labelChartType");
            this.labelChartType.BackColor = System.Drawing.SystemColors.Control;
            this.labelChartType.Name = "labelChartType";
            // 
            // labelChartDescription
            // 
            resources.ApplyResources(this.labelChartDescription, "labelChartDescription");
            this.labelChartDescription.BackColor = System.Drawing.SystemColors.Control;
            this.labelChartDescription.Name = "labelChartDescription";
            // 
            // labelChartModifiedVersion
            // 
            resources.ApplyResources(this.labelChartModifiedVersion, "labelChartModifiedVersion");
            this.labelChartModifiedVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelChartModifiedVersion.Name = "labelChartModifiedVersion";
            // 
            // labelModifiedVersion
            // 
            resources.ApplyResources(this.labelModifiedVersion, "labelModifiedVersion");
            this.labelModifiedVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelModifiedVersion.Name = "labelModifiedVersion";
            // 
            // labelChartModified
            // 
            resources.ApplyResources(this.labelChartModified, "labelChartModified");
            this.labelChartModified.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelChartModified.Name = "labelChartModified";
            // 
            // labelModified
            // 
            resources.ApplyResources(this.labelModified, "labelModified");
            this.labelModified.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelModified.Name = "labelModified";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelPresentationValue
            // 
            resources.ApplyResources(this.labelPresentationValue, "labelPresentationValue");
            this.labelPresentationValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPresentationValue.Name = "labelPresentationValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // labelOfficeValue
            // 
            resources.ApplyResources(this.labelOfficeValue, "labelOfficeValue");
            this.labelOfficeValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelOfficeValue.Name = "labelOfficeValue";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // labelChartCreatedVersion
            // 
            resources.ApplyResources(this.labelChartCreatedVersion, "labelChartCreatedVersion");
            this.labelChartCreatedVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelChartCreatedVersion.Name = "labelChartCreatedVersion";
            // 
            // labelCreatedVersion
            // 
            resources.ApplyResources(this.labelCreatedVersion, "labelCreatedVersion");
            this.labelCreatedVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCreatedVersion.Name = "labelCreatedVersion";
            // 
            // labelChartCreated
            // 
            resources.ApplyResources(this.labelChartCreated, "labelChartCreated");
            this.labelChartCreated.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelChartCreated.Name = "labelChartCreated";
            // 
            // labelCreated
            // 
            resources.ApplyResources(this.labelCreated, "labelCreated");
            this.labelCreated.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCreated.Name = "labelCreated";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDescription.Name = "labelDescription";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelType.Name = "labelType";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.listViewConversionHistory);
            this.tabPage2.Controls.Add(this.buttonShowLogFile);
            this.tabPage2.Controls.Add(this.labelLogFile);
            this.tabPage2.Controls.Add(this.labelHistory);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Name = "tabPage2";
            // 
            // listViewConversionHistory
            // 
            resources.ApplyResources(this.listViewConversionHistory, "listViewConversionHistory");
            this.listViewConversionHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Type,
            this.Date,
            this.Version});
            this.listViewConversionHistory.Name = "listViewConversionHistory";
            this.listViewConversionHistory.UseCompatibleStateImageBehavior = false;
            this.listViewConversionHistory.View = System.Windows.Forms.View.Details;
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            // 
            // Date
            // 
            resources.ApplyResources(this.Date, "Date");
            // 
            // Version
            // 
            resources.ApplyResources(this.Version, "Version");
            // 
            // buttonShowLogFile
            // 
            resources.ApplyResources(this.buttonShowLogFile, "buttonShowLogFile");
            this.buttonShowLogFile.Name = "buttonShowLogFile";
            // 
            // labelLogFile
            // 
            resources.ApplyResources(this.labelLogFile, "labelLogFile");
            this.labelLogFile.Name = "labelLogFile";
            // 
            // labelHistory
            // 
            resources.ApplyResources(this.labelHistory, "labelHistory");
            this.labelHistory.Name = "labelHistory";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // ChartProperties
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonOk;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		}
	}
