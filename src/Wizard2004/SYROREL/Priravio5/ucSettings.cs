/*
 * A WinForms user control that edits one WritableSettings object of chart preferences: a margins
 * grid, the fit-test font sizes, the default Latin and Far East fonts, chart style, pattern and
 * colouring choices, number format, vertical-axis options, a few flags, and the chart lines
 * through a ChartLinesViewController. LoadData stores the object in currentData and calls InitUI,
 * which fills every control while the initializing flag is set so the change handlers stay quiet.
 * User edits go through SetDataChangedFlag, which sets HasChanges and raises Modified. UpdateModel
 * commits the grid editor, checks the margin order in CheckMarginsRestrictions, and only then
 * copies control values back in GetValuesFromControls. The grid rows are the same Margin objects
 * that currentData holds, so margin edits reach the model before UpdateModel runs. The file
 * buttons import three XML layouts, export goes through the OnSaveToFile event, and each restore
 * button copies values from a fresh WritableSettings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SYROREL.Priravio5;
using SYROREL.Utils.Debugging;
using Wizard2004;
using FormatChartStyleEnum = Wizard2004.FormatChartStyleEnum;

namespace SYROREL.Priravio5
{
	public partial class ucSettings : UserControl
	{
		/// <summary>
		/// Set by SetDataChangedFlag and cleared only by LoadData. It is exposed read-only through
		/// HasChanges.
		/// </summary>
		private bool hasChanges;
		/// <summary>
		/// When false, LoadChartMargins shows only the four *Inner margins. btnShowAll_Click flips
		/// it and reloads the grid.
		/// </summary>
		private bool showAllMargins;
		/// <summary>
		/// True only while InitUI pushes model values into the controls. Most change handlers
		/// return early when it is set, so that loading is not counted as a user edit.
		/// </summary>
		private bool initializing;
		/// <summary>
		/// Font family names gathered in LoadData from FontEnumerator. InitFontsCombos fills its
		/// combos only when the matching list is non-empty.
		/// </summary>
		private ArrayList fonts = new ArrayList();
		private ArrayList asianFonts = new ArrayList();
		/// <summary>
		/// Owns the chart-lines tab. Its Data is replaced on every load or restore, and UpdateModel
		/// asks it to write its values back through UpdateData.
		/// </summary>
		private ChartLinesViewController chartLinesViewController;
		private DataTable marginsDT = new DataTable();
		/// <summary>
		/// Bound to gridMargins. It holds references to the Margin objects in
		/// currentData.ChartMarginsList.BarsBubbles, not copies, so an edit in a cell changes the
		/// model directly.
		/// </summary>
		private BindingList<Margin> marginsDataSource = new BindingList<Margin>(); 
		/// <summary>
		/// Guards the spin-edit ValueChanged handlers. Each method that sets a font spinner in code
		/// raises this flag first, so the handler does not run again and start a second round of
		/// corrections.
		/// </summary>
		private bool updatingFontSizes;

		/// <summary>
		/// Caption of every message box this control shows.
		/// </summary>
		public static string MSG_CAPTION = Resources.Priravio_Graphics_Preference_Mana;

		/// <summary>
		/// Raised by SetDataChangedFlag. The sender is the control's Parent, not this control.
		/// </summary>
		public event EventHandler Modified;
		public event EventHandler Reloaded;
		public event EventHandler OnSaveToFile;

		/// <summary>
		/// Theme font names supplied by the host. When the matching "use PPT" checkbox is on and
		/// the name is non-empty, the font combo shows this name instead of the stored default
		/// font.
		/// </summary>
		public string PPTLatinFont { get; set; }
		public string PPTAsianFont { get; set; }

		/// <summary>
		/// The model being edited. It is replaced by LoadData(data), but imported files and the
		/// restore buttons write into this same instance.
		/// </summary>
		public WritableSettings currentData { get; protected set; }

		public ucSettings()
		{
			InitializeComponent();
			// The subscription below is not guarded by initializing, so any value change that the
			// controller reports marks the control as modified.
			chartLinesViewController = new ChartLinesViewController(uxChartLines);
			chartLinesViewController.ValueChanged += (sender, e) => SetDataChangedFlag();

		}


		/// <summary>
		/// Reloads the settings from scratch with Load(true, null), rebuilds the UI and then raises
		/// Reloaded. btnSetDefaults_Click calls it after it deletes the user file.
		/// </summary>
		protected void LoadData()
		{
			WritableSettings data = new WritableSettings();
			data.Load(true, null);
			LoadData(data);
			OnReloaded();
		}

		protected void OnReloaded()
		{
			if (Reloaded != null) Reloaded(this, new EventArgs());
		}

        /// <summary>
        /// Entry point for the host. The steps run in this order: the font lists are refilled, the
        /// grid is bound, InitUI runs, and hasChanges is reset after InitUI so that anything raised
        /// during the fill is discarded.
        /// </summary>
        public void LoadData(WritableSettings data)
        {
			currentData = data;
			chartLinesViewController.Data = data.ChartLines;

			var x = currentData.FTSRSize;

			// CreateGraphics gives FontEnumerator a device context for this control. The using
			// block disposes it once both lists are filled, and the lists are cleared first so
			// repeated loads do not duplicate names.
			using (Graphics g = CreateGraphics())
			{
				this.fonts.Clear();
				this.asianFonts.Clear();
				this.fonts.AddRange(FontEnumerator.GetAnsiFonts(g));
				this.asianFonts.AddRange(FontEnumerator.GetAsianFonts(g));
			}

			// The same BindingList is reused on every load. LoadChartMargins refills it in place,
			// so the grid follows without being rebound.
			gridMargins.DataSource = marginsDataSource;

			InitUI();
			hasChanges = false;
			EnableRestoreDefaults();
			gridViewMargins.BestFitColumns();
		}

		/// <summary>
		/// The restore-defaults button is enabled only while the user settings file exists on disk.
		/// SetDataChangedFlag and RestoreAllDefaultsEnabled can still enable it later.
		/// </summary>
		private void EnableRestoreDefaults()
		{
			string mgUserSettingsFile = Settings.Current.MGFiles.UserMGSettingsFile;
			btnSetDefaults.Enabled = File.Exists(mgUserSettingsFile);
		}

		public bool HasChanges
		{
			get
			{
				return hasChanges;
			}
		}

		public bool ValidateData()
		{
			return true;
		}

		/// <summary>
		/// Returns false and writes nothing from the other controls if any margin rule fails.
		/// Margin values already committed to the grid rows stay in currentData, because those rows
		/// are the model's own objects.
		/// </summary>
		public bool UpdateModel()
		{
			// This commits changes in editor to the bound data source.
			gridViewMargins.CloseEditor();
			// This commits changes pending in row.
			gridViewMargins.UpdateCurrentRow();

			// The two grid calls above must run first. Without them, a value still open in the
			// editor would miss this check.
			if (!CheckMarginsRestrictions())
			{
				return false;
			}
			GetValuesFromControls();

			return true;
		}

		/// <summary>
		/// Copies every control back into currentData. The radio-group casts need EditValue to hold
		/// the boxed enum values that InitializeCombos put into the items.
		/// </summary>
		private void GetValuesFromControls()
		{
			chartLinesViewController.UpdateData();

			currentData.DefaultChartStyle = (FormatChartStyleEnum)rbgChartStyle.EditValue;

			currentData.PatternAlgorithm = (PatternAlgorithmEnum)rbgPatternStyle.EditValue;

			currentData.ColoringMode = (ColoringMode)uxColoringMode.EditValue;

			// The checkbox is stored as an int: 1 when checked, otherwise 0. InitUI treats any
			// non-zero value as checked.
			currentData.SegmentBorderStyle = uxDrawSegmentBorders.Checked ? 1 : 0;

			currentData.FTMaxSize = (int)numMaxFont.Value;
			currentData.FTMinSize = (int)numMinFont.Value;
			currentData.FTSPSize = (int)numSPFont.Value;

			// The "as string" conversions give null when the combo's EditValue is not a string.
			currentData.DefaultFont = uxDefaultFont.EditValue as string;
			currentData.UsePPTThemeLatinFont = uxUsePPTLatin.Checked;
			currentData.DefaultFarEastFont = uxDefaultFarEastFont.EditValue as string;
			currentData.UseDefaultFarEastFont = uxUsePPTAsian.Checked;

			// The chained assignment stores the one checkbox in two model properties. The same
			// pattern stores uxAsianEnabled on the next statement.
			currentData.LeftToRightDirection = currentData.FarEastRotateAndFlipEnabled = chbRotateFlipJapanese.Checked;

			currentData.VerticalCJKStyle = currentData.FarEastFontEnabled = uxAsianEnabled.Checked;

			currentData.UseSystemNumberFormat = uxNumberFormat.UseSystemSettings;
			currentData.NegativeNumberFormat = uxNumberFormat.NegativeNumberFormat;
			currentData.DecimalSeparator = uxNumberFormat.DecimalSeparator;
			currentData.ThousandsSeparator = uxNumberFormat.ThousandsSeparator;

			currentData.YAxisTitleOrientation = uxVAxisPreferences.TitleOrientation;
			currentData.FormatOuterTicLabelsOnly = uxVAxisPreferences.FormatOuterTicLabelsOnly;

			currentData.UseEmptyNames = chbUseEmptyNames.Checked;
			currentData.SmartplaceAllUnplaced = chbSmartPlaceAllUnplaced.Checked;

			// rgMarginsLayout holds a bool, set in LoadChartMargins. Only a boxed true selects
			// LayoutImage; false or null selects LayoutAxis.
			currentData.DefaultMarginsLayout = true.Equals(rgMarginsLayout.EditValue) ? MarginsLayoutEnum.LayoutImage : MarginsLayoutEnum.LayoutAxis;

			currentData.AutoAdjustLeftChartMargin = uxAutoAdjustLeftChartMargin.Checked;
		}

		public void CancelChanges()
		{
		}

		/// <summary>
		/// The designer fills these radio groups from resources. They are rebuilt here so that each
		/// item's value is the enum member that GetValuesFromControls casts back and InitUI assigns
		/// to EditValue.
		/// </summary>
		private void InitializeCombos()
		{
			rbgChartStyle.Properties.Items.BeginUpdate();
			rbgChartStyle.Properties.Items.Clear();
			rbgChartStyle.Properties.Items.AddRange(
				new RadioGroupItem[] 
			    { 
				    new RadioGroupItem(FormatChartStyleEnum.ModeMono, Resources.No_Shading),
				    new RadioGroupItem(FormatChartStyleEnum.ModeMulticolor, Resources.Multicolor)});
			rbgChartStyle.Properties.Items.EndUpdate();

			rbgPatternStyle.Properties.Items.BeginUpdate();
			rbgPatternStyle.Properties.Items.Clear();
			rbgPatternStyle.Properties.Items.AddRange(
				new RadioGroupItem[]
				{
					new RadioGroupItem(PatternAlgorithmEnum.ModeNone, Resources.No_Pattern),
					new RadioGroupItem(PatternAlgorithmEnum.ModePattern, Resources.Patterns)
				});
			rbgPatternStyle.Properties.Items.EndUpdate();

			// For Spanish and German UI cultures the chart-style and pattern items are centred.
			// Every other language aligns them near.
			string locale = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

			rbgChartStyle.Properties.ItemHorzAlignment = (locale == "es" || locale == "de") ? RadioItemHorzAlignment.Center : RadioItemHorzAlignment.Near;
			rbgPatternStyle.Properties.ItemHorzAlignment = (locale == "es" || locale == "de") ? RadioItemHorzAlignment.Center : RadioItemHorzAlignment.Near;

			uxColoringMode.Properties.Items.BeginUpdate();
			uxColoringMode.Properties.Items.Clear();
			uxColoringMode.Properties.Items.AddRange(
				new RadioGroupItem[] 
			    { 
				    new RadioGroupItem(ColoringMode.BySeriesBeforeSort, Resources.BySeriesBeforeSort), 
				    new RadioGroupItem(ColoringMode.BySeriesAfterSort, Resources.BySeriesAfterSort),
				    new RadioGroupItem(ColoringMode.ByBars, Resources.ByBars),
					new RadioGroupItem(ColoringMode.BySegments, Resources.BySegments)});
			uxColoringMode.Properties.Items.EndUpdate();
		}

		/// <summary>
		/// Fills both font combos and selects the stored font. A stored value may list several
		/// names separated by ';'. Every installed name overwrites the text in turn, so the last
		/// installed one wins. For example, "Arial;Calibri" with both installed shows Calibri's
		/// localized name.
		/// </summary>
		private void InitFontsCombos()
		{
			if (fonts.Count > 0)
			{
				uxDefaultFont.Properties.Items.Clear();
				foreach (string fontName in fonts)
				{
					uxDefaultFont.Properties.Items.Add(new ImageComboBoxItem(fontName));
				}
				bool usePPTLatinFont = currentData.UsePPTThemeLatinFont;
				uxUsePPTLatin.Checked = usePPTLatinFont;
				// The theme font replaces the stored default only when the checkbox is on and
				// PPTLatinFont is non-empty. Split below needs this name to be non-null.
				string fontName2 = (usePPTLatinFont && !string.IsNullOrEmpty(PPTLatinFont)) ? PPTLatinFont : currentData.DefaultFont;

				string[] fontNames = fontName2.Split(new char[] { ';' });
				bool hasInstalledFonts = false;
				foreach (string name in fontNames)
				{
					if (FontFamilySubstitution.IsFontFamilyInstalled(name))
					{
						fontName2 = Localization.GetLocalizedFontName(name);
						uxDefaultFont.Text = fontName2;
						hasInstalledFonts = true;
					}
				}

				// If no listed name is installed, the whole string with "?" appended is added as
				// an extra item and shown. For example, "Foo;Bar" becomes "Foo;Bar?".
				// CheckFontStyle rejects such a name if it is chosen later.
				if (hasInstalledFonts == false)
				{
					string newFontName = fontName2 + "?";
					uxDefaultFont.Properties.Items.Add(new ImageComboBoxItem(newFontName));
					uxDefaultFont.Text = newFontName;
				}

				DevExExtender.SetDropDownRows(uxDefaultFont);
			}

			// Same steps as the Latin block, with the asian list, PPTAsianFont and the Far East
			// flags. The only difference is that a missing font also sets EditValue.
			if (asianFonts.Count > 0)
			{
				uxDefaultFarEastFont.Properties.Items.Clear();
				foreach (string fontName in asianFonts)
				{
					uxDefaultFarEastFont.Properties.Items.Add(new ImageComboBoxItem(fontName));
				}
				bool usePPTFont = currentData.UseDefaultFarEastFont;
				uxUsePPTAsian.Checked = usePPTFont;

				string fontName2 = (usePPTFont && !string.IsNullOrEmpty(PPTAsianFont)) ? PPTAsianFont : currentData.DefaultFarEastFont;
				string[] fontNames = fontName2.Split(new char[] {';'});
				bool hasInstalledFonts = false;
				foreach (string name in fontNames)
				{
					if (FontFamilySubstitution.IsFontFamilyInstalled(name))
					{
						fontName2 = Localization.GetLocalizedFontName(name);
						uxDefaultFarEastFont.Text = fontName2;
						hasInstalledFonts = true;
					}
				}

				if (hasInstalledFonts == false)
				{
					string newFontName = fontName2 + "?";
					uxDefaultFarEastFont.EditValue = newFontName;
					uxDefaultFarEastFont.Properties.Items.Add(new ImageComboBoxItem(newFontName));
					uxDefaultFarEastFont.Text = newFontName;
				}
				DevExExtender.SetDropDownRows(uxDefaultFarEastFont);
			}
		}

		/// <summary>
		/// Moves currentData into the controls. The radio items must be built by InitializeCombos
		/// before their EditValue is assigned below, or the enum values would match no item.
		/// </summary>
		private void InitUI()
		{
			initializing = true;

			//initial fill
			LoadChartMargins();

			// The spinners take stored values here. Their change handlers check updatingFontSizes,
			// not initializing.
			LoadFontSizes();

			InitializeCombos();

			InitFontsCombos();

			chbRotateFlipJapanese.Checked = currentData.FarEastRotateAndFlipEnabled;

			uxAsianEnabled.Checked = currentData.FarEastFontEnabled;

			rbgChartStyle.EditValue = currentData.DefaultChartStyle;
			rbgPatternStyle.EditValue = currentData.PatternAlgorithm;

			uxColoringMode.EditValue = currentData.ColoringMode;
			uxDrawSegmentBorders.Checked = currentData.SegmentBorderStyle != 0;

			bool UseSystemNumberFormat = currentData.UseSystemNumberFormat;

			uxNumberFormat.UseSystemSettings = UseSystemNumberFormat;
			uxNumberFormat.NegativeNumberFormat = currentData.NegativeNumberFormat;
			uxNumberFormat.DecimalSeparator = currentData.DecimalSeparator;
			uxNumberFormat.ThousandsSeparator = currentData.ThousandsSeparator;

			// Vertical Axis
			uxVAxisPreferences.TitleOrientation = currentData.YAxisTitleOrientation;
			uxVAxisPreferences.FormatOuterTicLabelsOnly = currentData.FormatOuterTicLabelsOnly;

			//Miscellaneous
			chbUseEmptyNames.Checked = currentData.UseEmptyNames;
			chbSmartPlaceAllUnplaced.Checked = currentData.SmartplaceAllUnplaced;

			uxAutoAdjustLeftChartMargin.Checked = currentData.AutoAdjustLeftChartMargin;

			// Cleared only at the end. An exception earlier in InitUI would leave every guarded
			// handler silent.
			initializing = false;
		}

		/// <summary>
		/// Refills the grid's list from the model. The list is cleared first so that repeated
		/// calls, such as from the show-all toggle or a reset, never duplicate rows.
		/// </summary>
		private void LoadChartMargins()
		{
			//Default Chart Layout preferences
			rgMarginsLayout.EditValue = (currentData.DefaultMarginsLayout == MarginsLayoutEnum.LayoutImage);

				marginsDataSource.Clear();

				// The short view keeps only LeftInner, RightInner, TopInner and BottomInner, in
				// the dictionary's order. The full view adds every margin.
				if (showAllMargins == false)
				{
					foreach (Margin margin in currentData.ChartMarginsList.BarsBubbles.Values)
					{
						if (margin.Name == "LeftInner" || margin.Name == "RightInner" || margin.Name == "TopInner" || margin.Name == "BottomInner")
						{
							marginsDataSource.Add(margin);
						}
					}
				}
				else
				{
					foreach (Margin margin in currentData.ChartMarginsList.BarsBubbles.Values)
					{
						marginsDataSource.Add(margin);
					}
				}
		}

		/// <summary>
		/// Commits the checkbox value to the bound Margin at once, rather than when the cell loses
		/// focus, and then marks the control as modified.
		/// </summary>
		private void repositoryItemCheckEnable_CheckedChanged(object sender, EventArgs e)
		{
			gridViewMargins.CloseEditor();
			gridViewMargins.UpdateCurrentRow();
			SetDataChangedFlag();
		}

		/// <summary>
		/// The caption is chosen from the old state before the flag flips. Going from the short
		/// view to the full one shows "Show less", and the reverse shows "Show all".
		/// </summary>
		private void btnShowAll_Click(object sender, EventArgs e)
		{
			if (showAllMargins)
				btnShowAll.Text = Resources.Show_all1;
			else
				btnShowAll.Text = Resources.Show_less;

			// Commits any open cell edit before the list is cleared, so the typed value reaches
			// its Margin object first.
			gridViewMargins.CloseEditor();
			gridViewMargins.UpdateCurrentRow();

			showAllMargins = !showAllMargins;
			LoadChartMargins();

		}

		/// <summary>
		/// Marks the control as modified on each editor change. The value itself reaches the Margin
		/// when the grid commits the editor.
		/// </summary>
		private void repositoryItemPercentValue_EditValueChanged(object sender, EventArgs e)
		{
			SetDataChangedFlag();
		}

		/// <summary>
		/// Replaces the whole margins list and the layout choice with those of a freshly loaded
		/// WritableSettings. The grid is then rebuilt from the new list. A load failure shows a
		/// message and leaves the model unchanged.
		/// </summary>
		private void btnResetMargins_Click(object sender, EventArgs e)
		{
			try
			{
				WritableSettings ds = new WritableSettings();
				ds.Load(false, null);
				currentData.ChartMarginsList = ds.ChartMarginsList;
				currentData.DefaultMarginsLayout = ds.DefaultMarginsLayout;
				LoadChartMargins();
				SetDataChangedFlag();
			}
			catch (Exception ex)
			{
				ShowErrMessage(Resources.Error_Loading_Settings_File, ex);
			}
		}

		// Internal functions
		private bool CheckMarginsRestrictions()
		{
			// Checks fixed-name margins in currentData and stops at the first failure with its own
			// message. Every name used here must exist in BarsBubbles, hidden rows included.
			double topMargin;

			// Vertical chain: 0 ≤ TopOuter < TopInner < BottomInner < BottomAxisTitle ≤
			// BottomOuter ≤ 100. For example, 2, 10, 80, 90, 95 passes, while TopInner 80 with
			// BottomInner 80 fails at the TopInner-versus-BottomInner test.
			topMargin = currentData.ChartMarginsList.BarsBubbles["TopOuter"].Percent;
			if (topMargin < 0 || topMargin >= currentData.ChartMarginsList.BarsBubbles["TopInner"].Percent)
			{
				MessageBox.Show(Resources.The_Top_Outer_margin_value_sho, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			topMargin = currentData.ChartMarginsList.BarsBubbles["TopInner"].Percent;
			if (topMargin <= currentData.ChartMarginsList.BarsBubbles["TopOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Top_margin_value_should_be, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (topMargin >= currentData.ChartMarginsList.BarsBubbles["BottomInner"].Percent)
			{
				MessageBox.Show(Resources.The_Top_margin_value_should_no, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (topMargin >= currentData.ChartMarginsList.BarsBubbles["BottomAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Top_margin_value_should_no0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (topMargin >= currentData.ChartMarginsList.BarsBubbles["BottomOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Top_margin_value_should_no1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (topMargin > 100)
			{
				MessageBox.Show(Resources.The_Top_margin_value_should_no2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double bottomMargin;

			// BottomInner has to sit strictly between TopInner and both BottomAxisTitle and
			// BottomOuter, and may not exceed 100.
			bottomMargin = currentData.ChartMarginsList.BarsBubbles["BottomInner"].Percent;
			if (bottomMargin <= currentData.ChartMarginsList.BarsBubbles["TopInner"].Percent)
			{
				MessageBox.Show(Resources.The_Bottom_margin_value_should, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (bottomMargin >= currentData.ChartMarginsList.BarsBubbles["BottomAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Bottom_margin_value_should2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (bottomMargin >= currentData.ChartMarginsList.BarsBubbles["BottomOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Bottom_margin_value_should1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (bottomMargin > 100)
			{
				MessageBox.Show(Resources.The_Bottom_margin_value_should0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double axisTitleMargin;

			// The axis title may equal either neighbour. It fails only when it falls below
			// BottomInner or above BottomOuter.
			axisTitleMargin = currentData.ChartMarginsList.BarsBubbles["BottomAxisTitle"].Percent;
			if (axisTitleMargin < currentData.ChartMarginsList.BarsBubbles["BottomInner"].Percent || axisTitleMargin > currentData.ChartMarginsList.BarsBubbles["BottomOuter"].Percent)
			{
				MessageBox.Show(Resources.The_X_Axis_Title_margin_value_, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double outerMargin;

			// BottomOuter may not exceed 100 or be negative, and may not be below any other
			// vertical margin.
			outerMargin = currentData.ChartMarginsList.BarsBubbles["BottomOuter"].Percent;
			if (outerMargin > 100)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou4, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["BottomAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["BottomInner"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["TopInner"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["TopOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < 0)
			{
				MessageBox.Show(Resources.The_Data_Row_margin_value_shou3, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double leftMargin;

			// Horizontal chain: 0 ≤ LeftOuter < LeftInner ≤ HalfChartLeftInner < RightInner <
			// RightAxisTitle ≤ RightOuter ≤ 100. For example, 2, 12, 50, 85, 92, 97 passes.
			leftMargin = currentData.ChartMarginsList.BarsBubbles["LeftOuter"].Percent;
			if (leftMargin < 0)
			{
				MessageBox.Show(Resources.The_Left_Vertical_Axis_Title_m, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (leftMargin >= currentData.ChartMarginsList.BarsBubbles["LeftInner"].Percent)
			{
				MessageBox.Show(Resources.The_Left_Vertical_Axis_Title_m0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			leftMargin = currentData.ChartMarginsList.BarsBubbles["LeftInner"].Percent;
			if (leftMargin <= currentData.ChartMarginsList.BarsBubbles["LeftOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_b, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// LeftInner may equal HalfChartLeftInner, but RightInner must be strictly greater than
			// it.
			if (leftMargin > currentData.ChartMarginsList.BarsBubbles["HalfChartLeftInner"].Percent)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_b3, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (leftMargin > currentData.ChartMarginsList.BarsBubbles["RightInner"].Percent)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_b2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (leftMargin > currentData.ChartMarginsList.BarsBubbles["RightAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_b1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (leftMargin > currentData.ChartMarginsList.BarsBubbles["RightOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_b0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (leftMargin > 100)
			{
				MessageBox.Show(Resources.The_Left_margin_value_should_n, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double rightMargin;

			rightMargin = currentData.ChartMarginsList.BarsBubbles["RightInner"].Percent;
			if (rightMargin <= currentData.ChartMarginsList.BarsBubbles["HalfChartLeftInner"].Percent)
			{
				MessageBox.Show(Resources.The_Right_margin_value_should_2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (rightMargin >= currentData.ChartMarginsList.BarsBubbles["RightAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Right_margin_value_should_0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (rightMargin >= currentData.ChartMarginsList.BarsBubbles["RightOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Right_margin_value_should_, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (rightMargin > 100)
			{
				MessageBox.Show(Resources.The_Right_margin_value_should_1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The outer variable is reused for RightOuter, which gets the same bounds as
			// BottomOuter on the horizontal axis.
			outerMargin = currentData.ChartMarginsList.BarsBubbles["RightOuter"].Percent;
			if (outerMargin > 100)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s4, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["RightAxisTitle"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["RightInner"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s0, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["LeftInner"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s1, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < currentData.ChartMarginsList.BarsBubbles["LeftOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s2, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (outerMargin < 0)
			{
				MessageBox.Show(Resources.The_Data_Column_margin_value_s3, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			double rightAxisTitleMargin;

			rightAxisTitleMargin = currentData.ChartMarginsList.BarsBubbles["RightAxisTitle"].Percent;
			if (rightAxisTitleMargin <= currentData.ChartMarginsList.BarsBubbles["RightInner"].Percent && rightAxisTitleMargin >= currentData.ChartMarginsList.BarsBubbles["RightOuter"].Percent)
			{
				MessageBox.Show(Resources.The_Right_Vertical_Axis_Title_, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the three sizes, clamping Min to Max. For example, Max 24 with Min 30 shows Min
		/// 24. Each spinner's range is then tied to the other, so Max cannot drop below Min and Min
		/// cannot rise above Max.
		/// </summary>
		private void LoadFontSizes()
		{
			numMaxFont.Value = currentData.FTMaxSize;
			numMinFont.Value = currentData.FTMinSize < currentData.FTMaxSize ? currentData.FTMinSize : currentData.FTMaxSize;
			numSPFont.Value = currentData.FTSPSize;

			numMaxFont.Properties.MinValue = numMinFont.Value;
			numMinFont.Properties.MaxValue = numMaxFont.Value;
		}

		private void SaveFontSizes()
		{
			currentData.FTMaxSize = (int)numMaxFont.Value;
			currentData.FTMinSize = (int)numMinFont.Value;
			currentData.FTSPSize = (int)numSPFont.Value;
		}

		/// <summary>
		/// Copies only the three sizes from a freshly loaded WritableSettings, then reloads the
		/// spinners so that their cross-limits follow the new values.
		/// </summary>
		private void btnRestoreFontSizes_Click(object sender, EventArgs e)
		{
			try
			{
				WritableSettings ds = new WritableSettings();
				ds.Load(false, null);
				currentData.FTMaxSize = ds.FTMaxSize;
				currentData.FTMinSize = ds.FTMinSize;
				currentData.FTSPSize = ds.FTSPSize;
				LoadFontSizes();
				SetDataChangedFlag();
			}
			catch (Exception ex)
			{
				ShowErrMessage(Resources.Error_Loading_Settings_File, ex);
			}
		}

		/// <summary>
		/// Rejects sizes below 1 without touching the control. On success, the smart-placed size is
		/// also lowered to fit under the new minimum.
		/// </summary>
		private bool SetMinFontSize(decimal fsize)
		{
			if (fsize < 1) return false;
			updatingFontSizes = true;
			numMinFont.Value = fsize;
			updatingFontSizes = false;
			CorrectSmPlacedFont();
			return true;
		}

		/// <summary>
		/// Rejects sizes above the spinner's MaxValue, which is 40 from the designer, so the caller
		/// can reload the stored sizes instead.
		/// </summary>
		private bool SetMaxFontSize(decimal fsize)
		{
			if (fsize > numMaxFont.Properties.MaxValue) return false;
			updatingFontSizes = true;
			numMaxFont.Value = fsize;
			updatingFontSizes = false;
			return true;
		}

		/// <summary>
		/// Keeps the smart-placed size at or below the minimum. For example, Min 8 with SP 10 sets
		/// SP to 8. The guard flag stops numSPFont_ValueChanged from running again.
		/// </summary>
		private void CorrectSmPlacedFont()
		{
			updatingFontSizes = true;
			if (numSPFont.Value > numMinFont.Value)
			{
				numSPFont.Value = numMinFont.Value;
			}
			updatingFontSizes = false;
		}

		/// <summary>
		/// Keeps at least FTSRSize points between Max and Min by pulling Min down. For example,
		/// with a gap of 6, lowering Max to 20 while Min is 16 sets Min to 14.
		/// </summary>
		private void numMaxFont_ValueChanged(object sender, EventArgs e)
		{
			if (updatingFontSizes) return;
			if (numMaxFont.Value - numMinFont.Value < currentData.FTSRSize)
			{
				// If the lowered Min would be below 1, such as Max 4 with a gap of 6, which gives
				// −2, the spinners are reset from the stored values.
				if (!SetMinFontSize(numMaxFont.Value - currentData.FTSRSize))
				{
					LoadFontSizes();
				}
			}
			SetDataChangedFlag();
		}

		/// <summary>
		/// The mirror of the Max handler: raising Min pushes Max up to keep the gap. For example,
		/// Min 36 with a gap of 6 asks for Max 42, which is over 40, so the stored sizes are
		/// reloaded and nothing is marked changed.
		/// </summary>
		private void numMinFont_ValueChanged(object sender, EventArgs e)
		{
			if (updatingFontSizes) return;
			if (numMaxFont.Value - numMinFont.Value < currentData.FTSRSize)
			{
				if (!SetMaxFontSize(numMinFont.Value + currentData.FTSRSize))
				{
					LoadFontSizes();
					return;
				}
			}
			CorrectSmPlacedFont();
			SetDataChangedFlag();
		}

		/// <summary>
		/// An SP value above Min is pulled back down before the change is recorded.
		/// </summary>
		private void numSPFont_ValueChanged(object sender, EventArgs e)
		{
			if (updatingFontSizes) return;
			CorrectSmPlacedFont();
			SetDataChangedFlag();
		}

		/// <summary>
		/// Lets the host force the restore-defaults button on or off. LoadData and
		/// SetDataChangedFlag may change it again afterwards.
		/// </summary>
		public bool RestoreAllDefaultsEnabled
		{
			set
			{
				btnSetDefaults.Enabled = value;
			}
		}

		/// <summary>
		/// The one place that records an edit. It enables the restore button, sets hasChanges and
		/// notifies subscribers, with Parent as the sender.
		/// </summary>
		private void SetDataChangedFlag()
		{
			btnSetDefaults.Enabled = true;
			hasChanges = true;
			if (Modified != null)
				Modified(this.Parent, new EventArgs());
		}

		/// <summary>
		/// Shared handler for the radio groups and font spinners in the designer. Only edits whose
		/// editor reports IsModified count. Each such edit also re-ties the Min/Max spinner ranges
		/// to their current values.
		/// </summary>
		private void xtraEditValueChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;

			if ((sender as BaseEdit).IsModified)
			{
				numMaxFont.Properties.MinValue = numMinFont.Value;
				numMinFont.Properties.MaxValue = numMaxFont.Value;
				SetDataChangedFlag();
			}
		}

		/// <summary>
		/// A font picked by the user turns off "use PPT Latin font" and checks that the family can
		/// be built in Regular style. lblFontErr is shared with the Far East combo, so the last
		/// check run decides whether it shows.
		/// </summary>
		private void cmbDefaultFont_SelectedValueChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;

			// uxUsePPTLatin_CheckedChanged clears IsModified before it sets the text in code, so
			// that change returns here and the checkbox it just set stays on.
			if (uxDefaultFont.IsModified == false)
				return;

			SetDataChangedFlag();
			uxUsePPTLatin.Checked = false;

			string font = uxDefaultFont.Text;
			if (CheckFontStyle(font))
			{
				lblFontErr.Visible = false;
				// An empty string clears the ErrorProvider icon for this combo.
				err.SetError(uxDefaultFont, "");
			}
			else
			{
				lblFontErr.Visible = true;
				err.SetError(uxDefaultFont, lblFontErr.Text);
			}
		}

		/// <summary>
		/// Far East twin of cmbDefaultFont_SelectedValueChanged. It turns off uxUsePPTAsian and
		/// uses the same shared error label.
		/// </summary>
		private void cmbDefaultFarEastFont_SelectedValueChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;

			if (uxDefaultFarEastFont.IsModified == false)
				return;

			SetDataChangedFlag();

			uxUsePPTAsian.Checked = false;

			string font = uxDefaultFarEastFont.Text;
			if (CheckFontStyle(font))
			{
				err.SetError(uxDefaultFarEastFont, "");
				lblFontErr.Visible = false;
			}
			else
			{
				lblFontErr.Visible = true;
				err.SetError(uxDefaultFarEastFont, lblFontErr.Text);
			}
		}

		/// <summary>
		/// Returns true only if the family exists, has a Regular style, and a 10-point Regular Font
		/// can be created. The FontFamily constructor throws for a name that is not installed, such
		/// as a "Foo?" placeholder, so that case is logged and gives false.
		/// </summary>
		private bool CheckFontStyle(string fontFamilyName)
		{
			try
			{
				FontFamily FaN = new FontFamily(fontFamilyName);
				if (FaN.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					Font f = new Font(fontFamilyName, 10, System.Drawing.FontStyle.Regular);
					f.Dispose();
					return true;
				};
				return false;
			}
			catch (Exception ex)
			{
				Logger.LogError("CheckFontStyle", ex);
				return false;
			}
		}

		/// <summary>
		/// The user settings file is deleted before LoadData. The reload then rebuilds everything,
		/// and EnableRestoreDefaults inside it no longer finds the file, so the button ends up
		/// disabled.
		/// </summary>
		private void btnSetDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				string mgUserSettingsFile = Settings.Current.MGFiles.UserMGSettingsFile;
				if (File.Exists(mgUserSettingsFile))
				{
					File.Delete(mgUserSettingsFile);
				}
				LoadData();

				MessageBox			.Show(Resources.Default_Settings_are_loaded);
			}
			catch (Exception ex)
			{
				ShowErrMessage(Resources.Error_Loading_Settings_File, ex);
			}
		}

		/// <summary>
		/// The dialog opens in the user's Documents folder with the first filter selected.
		/// RestoreDirectory puts the process's working directory back after the dialog closes.
		/// </summary>
		private void btnFromFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog settingsFileDialog = new OpenFileDialog();

			settingsFileDialog.Title = Resources.Load_Setting_File;
			settingsFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			settingsFileDialog.Filter = Resources.XML_Files_xml_All_Files;
			settingsFileDialog.FilterIndex = 1;
			settingsFileDialog.RestoreDirectory = true;

			if (settingsFileDialog.ShowDialog() != DialogResult.OK)
				return;
			String filePath = settingsFileDialog.FileName;

			try
			{
				// This throws for a file that is not well-formed XML. The catch below then shows
				// the loading error, and none of the branches run.
				var doc = XDocument.Load(filePath);
				// Formats are tried in order: current
				// (Software/Knowledge_Management/Slide_Wizard), then the PriravioGraphicsSettings
				// file, then legacy. The file must parse as XML before any branch runs. If no
				// loader accepts it, nothing changes and no message is shown.
				if (doc.Element("Software") != null && doc.Element("Software").Element("Knowledge_Management") != null && doc.Element("Software").Element("Knowledge_Management").Element("Slide_Wizard") != null)
				{

					// Loads into the existing currentData instance. Chart lines are handed to the
					// controller after InitUI, because InitUI never touches them. Only this branch
					// raises Reloaded.
					currentData.Load(true, filePath);
					InitUI();
					chartLinesViewController.Data = currentData.ChartLines;
					OnReloaded();
					SetDataChangedFlag();
				}
				else if (LoadSettingsFromMG6File(filePath))
				{
					// The two fallback loaders have already written into currentData when they
					// return true. InitUI only needs to show the new values, and the chart lines
					// are left unchanged.
					InitUI();
					SetDataChangedFlag();
				}
				else if (LoadSettingsFromLegacyFile(filePath))
				{
					InitUI();
					SetDataChangedFlag();
				}
			}
			catch (Exception ex)
			{
				ShowErrMessage(Resources.Error_Loading_Settings_File, ex);
			}
		}

		/// <summary>
		/// The control writes no file itself. Saving depends entirely on whoever handles
		/// OnSaveToFile, so without a subscriber the click does nothing.
		/// </summary>
		private void btnToFile_Click(object sender, EventArgs e)
		{
			if (OnSaveToFile != null)
                OnSaveToFile(this, new EventArgs());
        }

		/// <summary>
		/// Shows the message box first and then logs the message together with the exception.
		/// </summary>
		private void ShowErrMessage(string msg, Exception ex)
		{
			MessageBox.Show(msg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			Logger.LogError(msg, ex);
		}

		/// <summary>
		/// Reads the layout that SaveSettingsToFile writes and applies it to currentData in place.
		/// It returns false when the file is missing, the root is not PriravioGraphicsSettings, or
		/// anything throws. Values applied before an exception stay applied.
		/// </summary>
		public bool LoadSettingsFromMG6File(string filePath)
		{
			try
			{

				if (System.IO.File.Exists(filePath) == false)
					return false;
				WritableSettings d = this.currentData;

				// DTDs are skipped and no resolver is set, so the parse fetches no external
				// resources.
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Ignore;
				readerSettings.XmlResolver = null;
				XPathDocument document;
				using (XmlReader r = XmlReader.Create(filePath, readerSettings))
				{
					document = new XPathDocument(r);
				}
				XPathNavigator node = document.CreateNavigator();

				XPathNodeIterator iter = node.Select("PriravioGraphicsSettings");
				if (iter.MoveNext() == false)
					return false;

				iter = node.Select("PriravioGraphicsSettings/Style");
				if (iter.MoveNext())
				{
					// The second argument of each Get is the model's current value. The exceptions
					// are UseDefaultSettings, which gets false, and the string fields below, which
					// get fixed values.
					d.DefaultChartStyle = iter.Get<Wizard2004.FormatChartStyleEnum>("DefaultChartStyle", d.DefaultChartStyle);
					d.PatternAlgorithm = iter.Get<PatternAlgorithmEnum>("PatternAlgorithm", d.PatternAlgorithm);
					d.ColoringMode = iter.Get<ColoringMode>("ColoringMode", d.ColoringMode);
					d.SegmentBorderStyle = iter.Get("SegmentBorderStyle", d.SegmentBorderStyle);
					d.AxisLineWidth = iter.Get("AxisLineWidth", d.AxisLineWidth);
					d.ChartBorderLineWidth = iter.Get("ChartBorderLineWidth", d.ChartBorderLineWidth);
					d.SegmentsBorderLineWidth = iter.Get("SegmentsBorderLineWidth", d.SegmentsBorderLineWidth);
					d.LineSeriesWidth = iter.Get("LineSeriesWidth", d.LineSeriesWidth);
					d.AdornmentLineWidth = iter.Get("AdornmentLineWidth", d.AdornmentLineWidth);
				}

				iter = node.Select("PriravioGraphicsSettings/FitTestParameters");
				if (iter.MoveNext())
				{
					d.FTMaxSize = iter.Get("FTMaxSize", d.FTMaxSize);
					d.FTMinSize = iter.Get("FTMinSize", d.FTMinSize);
					d.FTSPSize = iter.Get("FTSPSize", d.FTSPSize);
				}

				iter = node.Select("PriravioGraphicsSettings/Regional");
				if (iter.MoveNext())
				{
					d.UseSystemNumberFormat = iter.Get("UseDefaultSettings", false);
					d.DefaultFont = iter.Get("Font", d.DefaultFont);
					d.DefaultFarEastFont = iter.Get("FarEastFont", d.DefaultFarEastFont);
					d.DecimalSeparator = iter.Get("DecimalSeparator", d.DecimalSeparator);
					d.ThousandsSeparator = iter.Get("ThousandsSeparator", d.ThousandsSeparator);
					string negative = iter.Get("NegativeSeparator", "");
					d.NegativeNumberFormat = GetNegativeNF(negative);
					string axis = iter.Get("YAxisTitleOrientation", "");
					d.YAxisTitleLocation = GetAxisLocation(axis);
					// Accepts both the older "Top Only" text and the "True"/"False" that
					// SaveSettingsToFile writes, ignoring case. When the attribute is missing the
					// value is "top only", which gives true, while "False" gives false.
					string valy = iter.Get("ShowYAxisUnit", "Top Only").ToLower();
					d.FormatOuterTicLabelsOnly = "top only".Equals(valy) || "true".Equals(valy);
				}

				iter = node.Select("PriravioGraphicsSettings/Margins");
				d.DefaultMarginsLayout = iter.Get("DefaultLayout", d.DefaultMarginsLayout);

				// Only names already present in BarsBubbles are updated. Unknown margin names in
				// the file are skipped, and no new entries are added.
				iter = node.Select("PriravioGraphicsSettings/Margins/Margin");
				while (iter.MoveNext())
				{
					string name = iter.Get("Name", "");
					if (d.ChartMarginsList.BarsBubbles.ContainsKey(name))
                    {
						Margin margin = d.ChartMarginsList.BarsBubbles[name];
						if (margin != null)
						{
							margin.Percent = iter.Get("Percent", margin.Percent);
							margin.Enable = iter.Get("Enabled", margin.Enable);
						}
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError("LoadSettingsFromMG6File", ex);
				return false;
			}
		}

		/// <summary>
		/// Imports the older format through PreferenceData and copies a subset into currentData.
		/// The system number format is switched off, and the whole margins list is replaced by the
		/// legacy object. It is tried only after LoadSettingsFromMG6File returns false.
		/// </summary>
		public bool LoadSettingsFromLegacyFile(string filePath)
		{
			try
			{
				PreferenceData ds = new PreferenceData(false);
				ds.LoadLegacyFile(filePath, true);
				WritableSettings d= this.currentData;

				d.DefaultChartStyle = ds.DefaultChartStyle;
				d.PatternAlgorithm = ds.PatternAlgorithm;

				d.FTMaxSize = ds.FTMaxSize;
				d.FTMinSize = ds.FTMinSize;
				d.FTSPSize = ds.FTSPSize;
				d.DefaultFont = ds.DefaultFont;
				d.DefaultFarEastFont = ds.DefaultFarEastFont;
				d.UseSystemNumberFormat = false;
				d.DecimalSeparator = ds.NFDecimal;
				d.ThousandsSeparator = ds.NFThousand;
				d.NegativeNumberFormat = GetNegativeNF(ds.NFNegative);
				d.YAxisTitleLocation = GetAxisLocation(ds.YAxisTitleOrientation);
				// Unlike the other import, only the text "top only" counts here, in any case.
				d.FormatOuterTicLabelsOnly = "top only".Equals(ds.ShowYAxisUnit.ToLower());
				d.ChartMarginsList = ds.ChartMarginsList;

				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError("LoadsettingsFromLegacyFile", ex);
				return false;
			}
		}

		/// <summary>
		/// Maps the stored orientation text to a title location. "horizontal" maps to Top,
		/// "vertical" to Side, and "right"/"left" keep their sides. Any other text, including an
		/// empty string, gives "Top". The argument must not be null.
		/// </summary>
		private string GetAxisLocation(string v)
		{
			switch (v.ToLower())
			{
				case "horizontal":
					return "Top";
				case "vertical":
					return "Side";
				case "right":
					return "Right";
				case "left":
					return "Left";
			}
			return "Top";
		}

		/// <summary>
		/// Accepts the descriptive legacy texts, ignoring case, such as "Dash After" giving
		/// DashAfter. Other strings go to Enum.TryParse, which also accepts numeric text. Anything
		/// unparsable falls back to DashBefore.
		/// </summary>
		private NegativeNumberFormatStyleEnum GetNegativeNF(string v)
		{
			switch (v.ToLower())
			{
				case "dash before":
					return NegativeNumberFormatStyleEnum.DashBefore;
				case "dash after":
					return NegativeNumberFormatStyleEnum.DashAfter;
				case "dash after with space":
					return NegativeNumberFormatStyleEnum.DashAfterWithSpace;
				case "dash before with space":
					return NegativeNumberFormatStyleEnum.DashBeforeWithSpace;
				case "parentheses":
					return NegativeNumberFormatStyleEnum.Parentheses;
			}
			// SaveSettingsToFile writes the enum name.
			NegativeNumberFormatStyleEnum nf;
			if (Enum.TryParse(v, true, out nf))
				return nf;
			return NegativeNumberFormatStyleEnum.DashBefore;
		}

		/// <summary>
		/// Writes the PriravioGraphicsSettings layout that LoadSettingsFromMG6File reads. Chart
		/// lines are not written; only the five widths under Style are.
		/// </summary>
		public void SaveSettingsToFile(string filePath)
		{
			XmlDocument doc = new XmlDocument();

			XmlElement root, elem;
			XmlDeclaration xmldecl;
			xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.InsertBefore(xmldecl, doc.DocumentElement);
			root = doc.CreateElement("PriravioGraphicsSettings");
			// The version is written as a fixed attribute. LoadSettingsFromMG6File does not read
			// it.
			root.SetAttribute("Version", "6.5");
			doc.AppendChild(root);

			elem = doc.CreateElement("Style");
			root.AppendChild(elem);
			elem.SetAttribute("DefaultChartStyle", currentData.DefaultChartStyle.ToString());
			elem.SetAttribute("PatternAlgorithm", currentData.PatternAlgorithm.ToString());
			elem.SetAttribute("ColoringMode", currentData.ColoringMode.ToString());
			elem.SetAttribute("SegmentBorderStyle", currentData.SegmentBorderStyle.ToString());
			elem.SetAttribute("SegmentsBorderLineWidth", currentData.SegmentsBorderLineWidth.ToString());
			elem.SetAttribute("ChartBorderLineWidth", currentData.ChartBorderLineWidth.ToString());
			elem.SetAttribute("AxisLineWidth", currentData.AxisLineWidth.ToString());
			elem.SetAttribute("LineSeriesWidth", currentData.LineSeriesWidth.ToString());
			elem.SetAttribute("AdornmentLineWidth", currentData.AdornmentLineWidth.ToString());

			elem = doc.CreateElement("FitTestParameters");
			elem.SetAttribute("FTMaxSize", currentData.FTMaxSize.ToString());
			elem.SetAttribute("FTMinSize", currentData.FTMinSize.ToString());
			elem.SetAttribute("FTSPSize", currentData.FTSPSize.ToString());
			root.AppendChild(elem);

			elem = doc.CreateElement("Regional");
			root.AppendChild(elem);

			elem.SetAttribute("UseDefaultSettings", currentData.UseSystemNumberFormat.ToString());
			elem.SetAttribute("Font", currentData.DefaultFont.ToString());
			elem.SetAttribute("FarEastFont", currentData.DefaultFarEastFont.ToString());
			elem.SetAttribute("DecimalSeparator", currentData.DecimalSeparator.ToString());
			elem.SetAttribute("NegativeSeparator", currentData.NegativeNumberFormat.ToString());
			elem.SetAttribute("ThousandsSeparator", currentData.ThousandsSeparator.ToString());
			elem.SetAttribute("YAxisTitleOrientation", currentData.YAxisTitleLocation.ToString());
			elem.SetAttribute("ShowYAxisUnit", currentData.FormatOuterTicLabelsOnly.ToString());

			XmlElement elemMargins = doc.CreateElement("Margins");
			root.AppendChild(elemMargins);

			// Every margin is written, including those the short grid view hides, in the
			// dictionary's enumeration order.
			foreach (Margin margin in currentData.ChartMarginsList.BarsBubbles.Values)
			{
				elem = doc.CreateElement("Margin");

				elem.SetAttribute("Name", margin.Name);
				elem.SetAttribute("Percent", margin.Percent.ToString());
				elem.SetAttribute("Enabled", margin.Enable.ToString());
				elemMargins.AppendChild(elem);
			}

			// Save overwrites any existing file at this path.
			doc.Save(filePath);
		}

		/// <summary>
		/// Turning the box on resets currentData.DefaultFont to the freshly loaded default. The
		/// combo then shows the PPT theme font if one is set, otherwise that default, using the
		/// same last-installed-name and "?" rules as InitFontsCombos. Turning it off only records
		/// the change.
		/// </summary>
		private void uxUsePPTLatin_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			if ((sender as BaseEdit).IsModified == false)
				return;

			if (uxUsePPTLatin.Checked)
			{
				// Cleared before the text changes below, so that
				// cmbDefaultFont_SelectedValueChanged returns early instead of unticking this box
				// again.
				uxDefaultFont.IsModified = false;
				WritableSettings ds = new WritableSettings();
				ds.Load(false, null);
				currentData.DefaultFont = ds.DefaultFont;

				string fontName2 = (string.IsNullOrEmpty(PPTLatinFont)) ? currentData.DefaultFont : PPTLatinFont;

				string[] fontNames = fontName2.Split(new char[] { ';' });
				bool hasInstalledFonts = false;
				foreach (string name in fontNames)
				{
					if (FontFamilySubstitution.IsFontFamilyInstalled(name))
					{
						fontName2 = Localization.GetLocalizedFontName(name);
						uxDefaultFont.Text = fontName2;
						hasInstalledFonts = true;
					}
				}

				if (hasInstalledFonts == false)
				{
					string newFontName = fontName2 + "?";
					uxDefaultFont.Properties.Items.Add(new ImageComboBoxItem(newFontName));
					uxDefaultFont.Text = newFontName;
				}
			}
			SetDataChangedFlag();
		}

		/// <summary>
		/// Far East twin of uxUsePPTLatin_CheckedChanged. It resets DefaultFarEastFont and shows
		/// PPTAsianFont, or the default when that name is empty.
		/// </summary>
		private void uxUsetPPTAsian_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;

			if ((sender as BaseEdit).IsModified == false)
				return;

			if (uxUsePPTAsian.Checked)
			{
				uxDefaultFarEastFont.IsModified = false;
				WritableSettings ds = new WritableSettings();
				ds.Load(false, null);
				currentData.DefaultFarEastFont = ds.DefaultFarEastFont;

				string fontName2 = (string.IsNullOrEmpty(PPTAsianFont)) ? currentData.DefaultFarEastFont : PPTAsianFont;
				string[] fontNames = fontName2.Split(new char[] { ';' });
				bool hasInstalledFonts = false;
				foreach (string name in fontNames)
				{
					if (FontFamilySubstitution.IsFontFamilyInstalled(name))
					{
						fontName2 = Localization.GetLocalizedFontName(name);
						uxDefaultFarEastFont.Text = fontName2;
						hasInstalledFonts = true;
					}
				}

				if (hasInstalledFonts == false)
				{
					string newFontName = fontName2 + "?";
					uxDefaultFarEastFont.EditValue = newFontName;
					uxDefaultFarEastFont.Properties.Items.Add(new ImageComboBoxItem(newFontName));
					uxDefaultFarEastFont.Text = newFontName;
				}
			}
			SetDataChangedFlag();
		}

		/// <summary>
		/// Shared by the checkboxes whose only effect is a stored flag. Their values are read back
		/// later in GetValuesFromControls.
		/// </summary>
		private void ux_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			if ((sender as BaseEdit).IsModified == false)
				return;
			SetDataChangedFlag();
		}

		/// <summary>
		/// A change from the number-format sub-control counts whenever it happens outside InitUI.
		/// No IsModified test is made here.
		/// </summary>
		private void uxNumberFormat_ValueChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			SetDataChangedFlag();
		}

		private void uxVAxisPreferences_ValueChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			SetDataChangedFlag();
		}

		private void uxAsianEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			if ((sender as BaseEdit).IsModified == false)
				return;
			SetDataChangedFlag();
		}

		/// <summary>
		/// The controller and currentData receive the same ChartLines object from a freshly loaded
		/// WritableSettings. A failed load leaves both unchanged and shows the error.
		/// </summary>
		private void uxRestoreLinesDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				WritableSettings ds = new WritableSettings();
				ds.Load(false, null);
				chartLinesViewController.Data = ds.ChartLines;
				currentData.ChartLines = ds.ChartLines;
				SetDataChangedFlag();
				return;
			}
			catch(Exception exc)
			{
				ShowErrMessage(Resources.Error_Loading_Settings_File, exc);
			}
		}

		/// <summary>
		/// Unlike ux_CheckedChanged, this handler does not consult IsModified, so any change raised
		/// outside InitUI counts as an edit.
		/// </summary>
		private void uxAutoAdjustLeftMargin_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing == true)
				return;
			SetDataChangedFlag();
		}
	}
}
