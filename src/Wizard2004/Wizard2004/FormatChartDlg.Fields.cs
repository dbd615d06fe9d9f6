namespace Wizard2004
{
	using System;
	using System.Windows.Forms;
	using Wizard2004.Controls;

	/// <summary>
	/// The declarations of the dialog's controls and state. The other pieces name some of them
	/// differently; those names are properties over the one field.
	/// </summary>
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The chart the dialog formats.
		/// </summary>
		private IChartPolicy m_chartPolicy;
		private IChartPolicy activeChart { get { return m_chartPolicy; } }
		private IChartPolicy m_obj { get { return m_chartPolicy; } }

		// Units and currencies of the number-format editors, shared so new ones are kept on OK.
		private System.Collections.SortedList validator;
		private System.Collections.SortedList formatHandler;

		private string m_ANSIFontName;
		private string m_AsianFontName;
		private bool m_initializingFonts;
		private bool m_ansiFontInstalled;
		private bool m_asianFontInstalled;
		private string defaultFontName { get { return m_ANSIFontName; } }
		private string defaultAsianFontName { get { return m_AsianFontName; } }
		private bool loadingFonts { get { return m_initializingFonts; } }

		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tabGeneral;
		private DateLineAbsoluteCtrl absoluteDateLineCtrl;
		private System.Windows.Forms.GroupBox grpResources;
		private System.Windows.Forms.Label ebV6qrYOT8;
		private System.Windows.Forms.Label tVP6VNMgvC;
		private System.Windows.Forms.Label qmSXBV5PV7;
		private AlignmentCtrl resource1AlignmentCtrl;
		private AlignmentCtrl resource2AlignmentCtrl;
		private ResourcesCtrl resourceColumnsCtrl;
		private System.Windows.Forms.GroupBox grpStartAngle;
		private WizNumericUpDown numStartAngle;
		private System.Windows.Forms.GroupBox grpTransparent;
		private System.Windows.Forms.CheckBox chkTransparent;
		private System.Windows.Forms.GroupBox grpChartFrame;
		private System.Windows.Forms.CheckBox chkViewChartFrame;
		private System.Windows.Forms.GroupBox grpStyle;
		private System.Windows.Forms.RadioButton rbStylePie;
		private System.Windows.Forms.RadioButton rbStyleBar;
		private System.Windows.Forms.RadioButton rbStyleStandard;
		private System.Windows.Forms.GroupBox grpGeneralPreview;
		private System.Windows.Forms.Panel pnlGeneralPreview;
		private ChartControl chartGeneral;
		private DateLineRelativeCtrl relativeDateLineCtrl;
		private System.Windows.Forms.TabPage tabTimeScale;
		private System.Windows.Forms.GroupBox grpPeriodLabels;
		private System.Windows.Forms.CheckBox chkHighLightPeriod;
		private System.Windows.Forms.ComboBox cboLabelPosition;
		private System.Windows.Forms.CheckBox chkShowLabels;
		private System.Windows.Forms.GroupBox grpTimeScalePreview;
		private System.Windows.Forms.Panel pnlTimeScalePreview;
		private ChartControl chartPreview;
		private System.Windows.Forms.GroupBox grpTimeFormats;
		private System.Windows.Forms.ComboBox ultraTimeformatLevel1Type;
		private System.Windows.Forms.ComboBox ultraTimeformatLevel2Type;
		private System.Windows.Forms.Label lblTimeformatLevel1;
		private System.Windows.Forms.Label lblTimeformatLevel2;
		private System.Windows.Forms.Panel pnlDateRange;
		private System.Windows.Forms.TabPage tabGridlines;
		private ShadingCtrl wizHeadersCtrl;
		private GridLinesCtrl gridlinesCtrl;
		private System.Windows.Forms.GroupBox grpGridlinesPreview;
		private System.Windows.Forms.Panel pnlGridlinesPreview;
		private ChartControl gridlinesPreview;
		private System.Windows.Forms.TabPage tabTotals;
		private FormatTotalsCtrl vBarTotals;
		private System.Windows.Forms.TabPage tabGrowthShare;
		private System.Windows.Forms.GroupBox grpGrowthShareLines;
		private System.Windows.Forms.Label lblCompetitiveLine;
		private WizNumericUpDown numCompetitiveLine;
		private System.Windows.Forms.Label lblGrowthLine;
		private WizNumericUpDown numGrowthLine;
		private System.Windows.Forms.Label lblShareLine;
		private WizNumericUpDown numShareLine;
		private System.Windows.Forms.GroupBox grpGrowthSharePreview;
		private System.Windows.Forms.Panel pnlGrowthSharePreview;
		private ChartControl chartGrowthShare;
		private System.Windows.Forms.TabPage tabFitTest;
		private FitTestCtrl fitTestTabCtrl;
		private System.Windows.Forms.TabPage tabQuadrantLines;
		private System.Windows.Forms.GroupBox grpVerticalLine;
		private WizNumericUpDown numVerticalLineValue;
		private System.Windows.Forms.Label lblVerticalLineValue;
		private System.Windows.Forms.CheckBox chkVerticalLineVisible;
		private System.Windows.Forms.GroupBox grpHorizontalLine;
		private System.Windows.Forms.Label lblHorizontalLineValue;
		private WizNumericUpDown numHorizontalLineValue;
		private System.Windows.Forms.CheckBox chkHorizontalLineVisible;
		private System.Windows.Forms.GroupBox wSNXMclSRQ;
		private System.Windows.Forms.GroupBox grpQuadrantLinesPreview;
		private System.Windows.Forms.Panel pnlQuadrantLinesPreview;
		private ChartControl chartQuadrantLines;
		private System.Windows.Forms.TabPage tabPageAverageLines;
		private System.Windows.Forms.GroupBox grpAverageLines;
		private System.Windows.Forms.Button btnRestoreAll;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnDeleteAll;
		private System.Windows.Forms.ListView lstAverageLines;
		private System.Windows.Forms.ColumnHeader colAverageLineValue;
		private System.Windows.Forms.ColumnHeader colAverageLineLabel;
		private System.Windows.Forms.ColumnHeader colAverageLineStyle;
		private System.Windows.Forms.ColumnHeader colAverageLineColor;
		private System.Windows.Forms.ColumnHeader colAverageLineAxis;
		private System.Windows.Forms.ColumnHeader colAverageLineWeight;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.TabPage tabNormativeBand;
		private System.Windows.Forms.GroupBox grpNormativeBandPreview;
		private System.Windows.Forms.Panel pnlNormativeBandPreview;
		private ChartControl chartNormativeBand;
		private System.Windows.Forms.GroupBox grpNormativeBand;
		private System.Windows.Forms.Label lblIntercept;
		private System.Windows.Forms.Label lblBandWidth;
		private System.Windows.Forms.Label lblSlope;
		private WizNumericUpDown numIntercept;
		private WizNumericUpDown numBandWidth;
		private WizNumericUpDown numSlope;
		private System.Windows.Forms.CheckBox chkAutomaticBand;
		private System.Windows.Forms.TabPage tabRegressionLines;
		private System.Windows.Forms.GroupBox grpRegressionNumberFormat;
		private NumberFormatEditor numberFormatCtrl;
		private System.Windows.Forms.GroupBox grpRegressionIncludes;
		private System.Windows.Forms.CheckBox chkIncludeObjectCount;
		private System.Windows.Forms.CheckBox chkIncludeEquationBox;
		private System.Windows.Forms.CheckBox chkIncludeIntercept;
		private System.Windows.Forms.CheckBox chkIncludeSlope;
		private System.Windows.Forms.TabPage tabBorder;
		private System.Windows.Forms.GroupBox grpBorderPreview;
		private System.Windows.Forms.Panel pnlBorderPreview;
		private ChartControl chartBorder;
		private BorderOptions borderOptions;
		private System.Windows.Forms.TabPage tabFont;
		private System.Windows.Forms.PictureBox UYp6JAXNAn;
		private System.Windows.Forms.PictureBox aBW6nmNpdW;
		private System.Windows.Forms.Label BJF6955ld1;
		private System.Windows.Forms.Label do16Clhtit;
		private System.Windows.Forms.TextBox txtANSIFont;
		private System.Windows.Forms.TextBox txtAsianFont;
		private System.Windows.Forms.Label Jlc6HaSCvd;
		private System.Windows.Forms.Label hqu6phStyZ;
		private System.Windows.Forms.ListBox lstExistingFonts;
		private System.Windows.Forms.ListBox lstAsianFonts;
		private System.Windows.Forms.Label Etn6tPcO4H;
		private System.Windows.Forms.TabPage growthLinesTab;
		private System.Windows.Forms.GroupBox grpGrowthLines;
		private System.Windows.Forms.Button btnRestoreAllGrowthLines;
		private System.Windows.Forms.Button btnDeleteGrowthLine;
		private System.Windows.Forms.Button btnDeleteAllGrowthLines;
		private System.Windows.Forms.ListView lstGrowthLines;
		private System.Windows.Forms.ColumnHeader colGrowthLineNumber;
		private System.Windows.Forms.ColumnHeader colGrowthLineStart;
		private System.Windows.Forms.ColumnHeader colGrowthLineEnd;
		private System.Windows.Forms.ColumnHeader colGrowthLineLabel;
		private System.Windows.Forms.GroupBox grpGrowthLinesPreview;
		private System.Windows.Forms.Panel pnlGrowthLinesPreview;
		private ChartControl chartGrowthLines;
		private System.Windows.Forms.Button btnRestoreGrowthLine;
		private System.Windows.Forms.Button btnEditGrowthLine;
		private System.Windows.Forms.Button btnAddGrowthLine;
		private System.Windows.Forms.TabPage barComparisonTab;
		private System.Windows.Forms.GroupBox grpComparisonLines;
		private System.Windows.Forms.Button btnRestoreAllComparisonLines;
		private System.Windows.Forms.Button btnDeleteComparisonLine;
		private System.Windows.Forms.Button btnDeleteAllComparisonLines;
		private System.Windows.Forms.ListView lstComparisonLines;
		private System.Windows.Forms.ColumnHeader colComparisonLineNumber;
		private System.Windows.Forms.ColumnHeader colComparisonLineStart;
		private System.Windows.Forms.ColumnHeader colComparisonLineEnd;
		private System.Windows.Forms.ColumnHeader colComparisonLineLabel;
		private System.Windows.Forms.GroupBox grpComparisonLinesPreview;
		private System.Windows.Forms.Panel pnlComparisonLinesPreview;
		private ChartControl chartComparisonLines;
		private System.Windows.Forms.Button btnRestoreComparisonLine;
		private System.Windows.Forms.Button btnEditComparisonLine;
		private System.Windows.Forms.Button btnAddComparisonLine;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.PictureBox pbFontNotInstalled;
		private System.Windows.Forms.PictureBox pbRegularStyleWarning;
		private System.Windows.Forms.Label lblFontNotInstalled;
		private System.Windows.Forms.Label lblRegularStyleWarning;
		private System.Windows.Forms.TextBox textBoxTest;
		private System.Windows.Forms.Label lblFontTest;
		private System.Windows.Forms.CheckBox chkIncludeEquation { get { return chkIncludeEquationBox; } }
		private System.Windows.Forms.TabPage axisTab;
		private System.Windows.Forms.TabPage tabPlotBar;
		private System.Windows.Forms.TabPage calcTab;
		private System.Windows.Forms.TabPage ganttChartTab;
		private System.Windows.Forms.TabPage ganttDateLinesTab;
		private System.Windows.Forms.TabPage horizTimeLineTab;
		private System.Windows.Forms.TabPage vertTimeLineTab;
		private System.Windows.Forms.TabPage legendTab;

		private System.Windows.Forms.TabControl ribbonTabControl { get { return tcMain; } }
		private System.Windows.Forms.TabPage gridlinesTab { get { return tabGridlines; } }
		private System.Windows.Forms.TabPage periodHeaderTab { get { return tabTimeScale; } }
		private ChartControl timeScalePreview { get { return chartPreview; } }
		private ChartControl PolChartDates { get { return chartPreview; } }
		private ChartControl PolChartGridlines { get { return gridlinesPreview; } }
		private ChartControl PolChart { get { return chartGeneral; } }
		private System.Windows.Forms.ComboBox cbHeaderPeriod { get { return cboLabelPosition; } }
		private System.Windows.Forms.CheckBox cbHeaderBackground { get { return chkShowLabels; } }
		private System.Windows.Forms.CheckBox cbBackgroundOverride { get { return chkHighLightPeriod; } }
		private GridLinesCtrl fullChartGridlines { get { return gridlinesCtrl; } }
		private ShadingCtrl ganttShading { get { return wizHeadersCtrl; } }
		private DateLineAbsoluteCtrl ganttDateLine { get { return absoluteDateLineCtrl; } }
		private DateLineRelativeCtrl relativeDateLines { get { return relativeDateLineCtrl; } }
		private ResourcesCtrl ganttShowResourceSummary { get { return resourceColumnsCtrl; } }
		private AlignmentCtrl ganttPrimaryResourceLeftAlign { get { return resource1AlignmentCtrl; } }
		private AlignmentCtrl ganttPrimaryResourceAlignment { get { return resource2AlignmentCtrl; } }
		private System.Windows.Forms.ListBox lshFonts { get { return lstExistingFonts; } }
		private System.Windows.Forms.ListBox lshFontChoices { get { return lstAsianFonts; } }
		private System.Windows.Forms.TextBox textBoxFontName { get { return txtANSIFont; } }
		private System.Windows.Forms.TextBox textBoxFontSearch { get { return txtAsianFont; } }

		/// <summary>
		/// Fills every page from the chart; pages that do not apply to it remove themselves.
		/// </summary>
		private void LoadChartSettings()
		{
			InitializeGeneralPage();
			ReloadGanttValues();
			InitTotalsTab();
			InitGrowthShareTab();
			InitializeQuadrantLinesPage();
			InitAverageLinesTab();
			RefreshAverageLinesList();
			InitializeNormativeBandPage();
			InitializeRegressionPage();
			InitializeBorderPage();
			InitializeFonts();
		}

		private void LoadGrowthLines()
		{
			InitializeGrowthLinesPage();
			OnCheckAvailability();
		}

		private void LoadBarComparisonLines()
		{
			InitializeBarComparisonPage();
			UpdateComparisonControls();
		}

		private void InitializeChartStylePage(IChartStyle chartStyle)
		{
			grpStyle.Visible = true;
			ReloadStyleVariaton(chartStyle);
		}

		/// <summary>
		/// Shows the chart as a thumbnail in the preview panel of a page still on the dialog.
		/// </summary>
		private void ShowPreview(TabPage page, ChartControl preview, Panel panel)
		{
			if (tcMain.TabPages.Contains(page) && panel.Parent is GroupBox)
				AddCorrelationCalibrationThumbnail(panel, preview, (GroupBox)panel.Parent);
		}

		private static bool IsFontAvailable(string fontName)
		{
			return FontFamilySubstitution.IsFontFamilyInstalled(fontName);
		}

		/// <summary>
		/// Shows or hides the chart's date line.
		/// </summary>
		private static void FormatLine(IGanttChartPolicy chart, bool dateLineSelected)
		{
			chart.DisplayTodayLine = dateLineSelected;
		}

		/// <summary>
		/// Brings the header controls in line with the chart after its date range changed.
		/// </summary>
		private void LoadGanttVisibilityControls(IGanttChartPolicy chart, object unused)
		{
			if (chart != null)
				wizHeadersCtrl.Populate(chart.Header);
		}
	}
}
