/*
 * Builds a fourteen-tab dialog, applying resource-stored settings and wiring control events to
 * handlers.
 */
namespace Wizard2004
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Wizard2004;
	using Wizard2004.Controls;

	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended while controls are configured, then resumed at the end.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatChartDlg));
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.absoluteDateLineCtrl = new Wizard2004.Controls.DateLineAbsoluteCtrl();
			this.grpResources = new System.Windows.Forms.GroupBox();
			this.ebV6qrYOT8 = new System.Windows.Forms.Label();
			this.tVP6VNMgvC = new System.Windows.Forms.Label();
			this.qmSXBV5PV7 = new System.Windows.Forms.Label();
			this.resource1AlignmentCtrl = new Wizard2004.Controls.AlignmentCtrl();
			this.resource2AlignmentCtrl = new Wizard2004.Controls.AlignmentCtrl();
			this.resourceColumnsCtrl = new Wizard2004.Controls.ResourcesCtrl();
			this.grpStartAngle = new System.Windows.Forms.GroupBox();
			this.numStartAngle = new WizNumericUpDown();
			this.grpTransparent = new System.Windows.Forms.GroupBox();
			this.chkTransparent = new System.Windows.Forms.CheckBox();
			this.grpChartFrame = new System.Windows.Forms.GroupBox();
			this.chkViewChartFrame = new System.Windows.Forms.CheckBox();
			this.grpStyle = new System.Windows.Forms.GroupBox();
			this.rbStylePie = new System.Windows.Forms.RadioButton();
			this.rbStyleBar = new System.Windows.Forms.RadioButton();
			this.rbStyleStandard = new System.Windows.Forms.RadioButton();
			this.grpGeneralPreview = new System.Windows.Forms.GroupBox();
			this.pnlGeneralPreview = new System.Windows.Forms.Panel();
			this.chartGeneral = new ChartControl();
			this.relativeDateLineCtrl = new DateLineRelativeCtrl();
			this.tabTimeScale = new System.Windows.Forms.TabPage();
			this.grpPeriodLabels = new System.Windows.Forms.GroupBox();
			this.chkHighLightPeriod = new System.Windows.Forms.CheckBox();
			this.cboLabelPosition = new System.Windows.Forms.ComboBox();
			this.chkShowLabels = new System.Windows.Forms.CheckBox();
			this.grpTimeScalePreview = new System.Windows.Forms.GroupBox();
			this.pnlTimeScalePreview = new System.Windows.Forms.Panel();
			this.chartPreview = new ChartControl();
			this.grpTimeFormats = new System.Windows.Forms.GroupBox();
			this.ultraTimeformatLevel1Type = new System.Windows.Forms.ComboBox();
			this.ultraTimeformatLevel2Type = new System.Windows.Forms.ComboBox();
			this.lblTimeformatLevel1 = new System.Windows.Forms.Label();
			this.lblTimeformatLevel2 = new System.Windows.Forms.Label();
			this.pnlDateRange = new System.Windows.Forms.Panel();
			this.tabGridlines = new System.Windows.Forms.TabPage();
			this.wizHeadersCtrl = new Wizard2004.Controls.ShadingCtrl();
			this.gridlinesCtrl = new Wizard2004.Controls.GridLinesCtrl();
			this.grpGridlinesPreview = new System.Windows.Forms.GroupBox();
			this.pnlGridlinesPreview = new System.Windows.Forms.Panel();
			this.gridlinesPreview = new ChartControl();
			this.tabTotals = new System.Windows.Forms.TabPage();
			this.vBarTotals = new FormatTotalsCtrl();
			this.tabGrowthShare = new System.Windows.Forms.TabPage();
			this.grpGrowthShareLines = new System.Windows.Forms.GroupBox();
			this.lblCompetitiveLine = new System.Windows.Forms.Label();
			this.numCompetitiveLine = new WizNumericUpDown();
			this.lblGrowthLine = new System.Windows.Forms.Label();
			this.numGrowthLine = new WizNumericUpDown();
			this.lblShareLine = new System.Windows.Forms.Label();
			this.numShareLine = new WizNumericUpDown();
			this.grpGrowthSharePreview = new System.Windows.Forms.GroupBox();
			this.pnlGrowthSharePreview = new System.Windows.Forms.Panel();
			this.chartGrowthShare = new ChartControl();
			this.tabFitTest = new System.Windows.Forms.TabPage();
			this.fitTestTabCtrl = new FitTestCtrl();
			this.tabQuadrantLines = new System.Windows.Forms.TabPage();
			this.grpVerticalLine = new System.Windows.Forms.GroupBox();
			this.numVerticalLineValue = new WizNumericUpDown();
			this.lblVerticalLineValue = new System.Windows.Forms.Label();
			this.chkVerticalLineVisible = new System.Windows.Forms.CheckBox();
			this.grpHorizontalLine = new System.Windows.Forms.GroupBox();
			this.lblHorizontalLineValue = new System.Windows.Forms.Label();
			this.numHorizontalLineValue = new WizNumericUpDown();
			this.chkHorizontalLineVisible = new System.Windows.Forms.CheckBox();
			this.wSNXMclSRQ = new System.Windows.Forms.GroupBox();
			this.grpQuadrantLinesPreview = new System.Windows.Forms.GroupBox();
			this.pnlQuadrantLinesPreview = new System.Windows.Forms.Panel();
			this.chartQuadrantLines = new ChartControl();
			this.tabPageAverageLines = new System.Windows.Forms.TabPage();
			this.grpAverageLines = new System.Windows.Forms.GroupBox();
			this.btnRestoreAll = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnDeleteAll = new System.Windows.Forms.Button();
			this.lstAverageLines = new System.Windows.Forms.ListView();
			this.colAverageLineValue = new System.Windows.Forms.ColumnHeader();
			this.colAverageLineLabel = new System.Windows.Forms.ColumnHeader();
			this.colAverageLineStyle = new System.Windows.Forms.ColumnHeader();
			this.colAverageLineColor = new System.Windows.Forms.ColumnHeader();
			this.colAverageLineAxis = new System.Windows.Forms.ColumnHeader();
			this.colAverageLineWeight = new System.Windows.Forms.ColumnHeader();
			this.btnRestore = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.tabNormativeBand = new System.Windows.Forms.TabPage();
			this.grpNormativeBandPreview = new System.Windows.Forms.GroupBox();
			this.pnlNormativeBandPreview = new System.Windows.Forms.Panel();
			this.chartNormativeBand = new ChartControl();
			this.grpNormativeBand = new System.Windows.Forms.GroupBox();
			this.lblIntercept = new System.Windows.Forms.Label();
			this.lblBandWidth = new System.Windows.Forms.Label();
			this.lblSlope = new System.Windows.Forms.Label();
			this.numIntercept = new WizNumericUpDown();
			this.numBandWidth = new WizNumericUpDown();
			this.numSlope = new WizNumericUpDown();
			this.chkAutomaticBand = new System.Windows.Forms.CheckBox();
			this.tabRegressionLines = new System.Windows.Forms.TabPage();
			this.grpRegressionNumberFormat = new System.Windows.Forms.GroupBox();
			this.numberFormatCtrl = new NumberFormatEditor();
			this.grpRegressionIncludes = new System.Windows.Forms.GroupBox();
			this.chkIncludeObjectCount = new System.Windows.Forms.CheckBox();
			this.chkIncludeEquationBox = new System.Windows.Forms.CheckBox();
			this.chkIncludeIntercept = new System.Windows.Forms.CheckBox();
			this.chkIncludeSlope = new System.Windows.Forms.CheckBox();
			this.tabBorder = new System.Windows.Forms.TabPage();
			this.grpBorderPreview = new System.Windows.Forms.GroupBox();
			this.pnlBorderPreview = new System.Windows.Forms.Panel();
			this.chartBorder = new ChartControl();
			this.borderOptions = new BorderOptions();
			this.tabFont = new System.Windows.Forms.TabPage();
			this.UYp6JAXNAn = new System.Windows.Forms.PictureBox();
			this.aBW6nmNpdW = new System.Windows.Forms.PictureBox();
			this.BJF6955ld1 = new System.Windows.Forms.Label();
			this.do16Clhtit = new System.Windows.Forms.Label();
			this.txtANSIFont = new System.Windows.Forms.TextBox();
			this.txtAsianFont = new System.Windows.Forms.TextBox();
			this.Jlc6HaSCvd = new System.Windows.Forms.Label();
			this.hqu6phStyZ = new System.Windows.Forms.Label();
			this.lstExistingFonts = new System.Windows.Forms.ListBox();
			this.lstAsianFonts = new System.Windows.Forms.ListBox();
			this.Etn6tPcO4H = new System.Windows.Forms.Label();
			this.growthLinesTab = new System.Windows.Forms.TabPage();
			this.grpGrowthLines = new System.Windows.Forms.GroupBox();
			this.btnRestoreAllGrowthLines = new System.Windows.Forms.Button();
			this.btnDeleteGrowthLine = new System.Windows.Forms.Button();
			this.btnDeleteAllGrowthLines = new System.Windows.Forms.Button();
			this.lstGrowthLines = new System.Windows.Forms.ListView();
			this.colGrowthLineNumber = new System.Windows.Forms.ColumnHeader();
			this.colGrowthLineStart = new System.Windows.Forms.ColumnHeader();
			this.colGrowthLineEnd = new System.Windows.Forms.ColumnHeader();
			this.colGrowthLineLabel = new System.Windows.Forms.ColumnHeader();
			this.grpGrowthLinesPreview = new System.Windows.Forms.GroupBox();
			this.pnlGrowthLinesPreview = new System.Windows.Forms.Panel();
			this.chartGrowthLines = new ChartControl();
			this.btnRestoreGrowthLine = new System.Windows.Forms.Button();
			this.btnEditGrowthLine = new System.Windows.Forms.Button();
			this.btnAddGrowthLine = new System.Windows.Forms.Button();
			this.barComparisonTab = new System.Windows.Forms.TabPage();
			this.grpComparisonLines = new System.Windows.Forms.GroupBox();
			this.btnRestoreAllComparisonLines = new System.Windows.Forms.Button();
			this.btnDeleteComparisonLine = new System.Windows.Forms.Button();
			this.btnDeleteAllComparisonLines = new System.Windows.Forms.Button();
			this.lstComparisonLines = new System.Windows.Forms.ListView();
			this.colComparisonLineNumber = new System.Windows.Forms.ColumnHeader();
			this.colComparisonLineStart = new System.Windows.Forms.ColumnHeader();
			this.colComparisonLineEnd = new System.Windows.Forms.ColumnHeader();
			this.colComparisonLineLabel = new System.Windows.Forms.ColumnHeader();
			this.grpComparisonLinesPreview = new System.Windows.Forms.GroupBox();
			this.pnlComparisonLinesPreview = new System.Windows.Forms.Panel();
			this.chartComparisonLines = new ChartControl();
			this.btnRestoreComparisonLine = new System.Windows.Forms.Button();
			this.btnEditComparisonLine = new System.Windows.Forms.Button();
			this.btnAddComparisonLine = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tcMain.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.grpResources.SuspendLayout();
			this.grpStartAngle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStartAngle)).BeginInit();
			this.grpTransparent.SuspendLayout();
			this.grpChartFrame.SuspendLayout();
			this.grpStyle.SuspendLayout();
			this.grpGeneralPreview.SuspendLayout();
			this.pnlGeneralPreview.SuspendLayout();
			this.tabTimeScale.SuspendLayout();
			this.grpPeriodLabels.SuspendLayout();
			this.grpTimeScalePreview.SuspendLayout();
			this.pnlTimeScalePreview.SuspendLayout();
			this.grpTimeFormats.SuspendLayout();
			this.tabGridlines.SuspendLayout();
			this.grpGridlinesPreview.SuspendLayout();
			this.pnlGridlinesPreview.SuspendLayout();
			this.tabTotals.SuspendLayout();
			this.tabGrowthShare.SuspendLayout();
			this.grpGrowthShareLines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCompetitiveLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGrowthLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numShareLine)).BeginInit();
			this.grpGrowthSharePreview.SuspendLayout();
			this.pnlGrowthSharePreview.SuspendLayout();
			this.tabFitTest.SuspendLayout();
			this.tabQuadrantLines.SuspendLayout();
			this.grpVerticalLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVerticalLineValue)).BeginInit();
			this.grpHorizontalLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHorizontalLineValue)).BeginInit();
			this.grpQuadrantLinesPreview.SuspendLayout();
			this.pnlQuadrantLinesPreview.SuspendLayout();
			this.tabPageAverageLines.SuspendLayout();
			this.grpAverageLines.SuspendLayout();
			this.tabNormativeBand.SuspendLayout();
			this.grpNormativeBandPreview.SuspendLayout();
			this.pnlNormativeBandPreview.SuspendLayout();
			this.grpNormativeBand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numIntercept)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBandWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSlope)).BeginInit();
			this.tabRegressionLines.SuspendLayout();
			this.grpRegressionNumberFormat.SuspendLayout();
			this.grpRegressionIncludes.SuspendLayout();
			this.tabBorder.SuspendLayout();
			this.grpBorderPreview.SuspendLayout();
			this.pnlBorderPreview.SuspendLayout();
			this.tabFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UYp6JAXNAn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aBW6nmNpdW)).BeginInit();
			this.growthLinesTab.SuspendLayout();
			this.grpGrowthLines.SuspendLayout();
			this.grpGrowthLinesPreview.SuspendLayout();
			this.pnlGrowthLinesPreview.SuspendLayout();
			this.barComparisonTab.SuspendLayout();
			this.grpComparisonLines.SuspendLayout();
			this.grpComparisonLinesPreview.SuspendLayout();
			this.pnlComparisonLinesPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// q92rwkfcI0
			// 
			resources.ApplyResources(this.tcMain, "q92rwkfcI0");
			this.tcMain.Controls.Add(this.tabGeneral);
			this.tcMain.Controls.Add(this.tabTimeScale);
			this.tcMain.Controls.Add(this.tabGridlines);
			this.tcMain.Controls.Add(this.tabTotals);
			this.tcMain.Controls.Add(this.tabGrowthShare);
			this.tcMain.Controls.Add(this.tabFitTest);
			this.tcMain.Controls.Add(this.tabQuadrantLines);
			this.tcMain.Controls.Add(this.tabPageAverageLines);
			this.tcMain.Controls.Add(this.tabNormativeBand);
			this.tcMain.Controls.Add(this.tabRegressionLines);
			this.tcMain.Controls.Add(this.tabBorder);
			this.tcMain.Controls.Add(this.tabFont);
			this.tcMain.Controls.Add(this.growthLinesTab);
			this.tcMain.Controls.Add(this.barComparisonTab);
			this.tcMain.Name = "q92rwkfcI0";
			this.tcMain.SelectedIndex = 0;
			// 
			// wA5rJ3WYAQ
			// 
			resources.ApplyResources(this.tabGeneral, "wA5rJ3WYAQ");
			this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tabGeneral.Controls.Add(this.absoluteDateLineCtrl);
			this.tabGeneral.Controls.Add(this.grpResources);
			this.tabGeneral.Controls.Add(this.grpStartAngle);
			this.tabGeneral.Controls.Add(this.grpTransparent);
			this.tabGeneral.Controls.Add(this.grpChartFrame);
			this.tabGeneral.Controls.Add(this.grpStyle);
			this.tabGeneral.Controls.Add(this.grpGeneralPreview);
			this.tabGeneral.Controls.Add(this.relativeDateLineCtrl);
			this.tabGeneral.Name = "wA5rJ3WYAQ";
			// 
			// pkLXYjuD0a
			// 
			resources.ApplyResources(this.absoluteDateLineCtrl, "pkLXYjuD0a");
			this.absoluteDateLineCtrl.DateLineSelected = false;
			this.absoluteDateLineCtrl.DateSelected = new System.DateTime(2006, 4, 21, 9, 1, 5, 484);
			this.absoluteDateLineCtrl.Name = "pkLXYjuD0a";
			// 
			// YE1XxLhDqp
			// 
			resources.ApplyResources(this.grpResources, "YE1XxLhDqp");
			this.grpResources.Controls.Add(this.ebV6qrYOT8);
			this.grpResources.Controls.Add(this.tVP6VNMgvC);
			this.grpResources.Controls.Add(this.qmSXBV5PV7);
			this.grpResources.Controls.Add(this.resource1AlignmentCtrl);
			this.grpResources.Controls.Add(this.resource2AlignmentCtrl);
			this.grpResources.Controls.Add(this.resourceColumnsCtrl);
			this.grpResources.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpResources.Name = "YE1XxLhDqp";
			this.grpResources.TabStop = false;
			// 
			// ebV6qrYOT8
			// 
			resources.ApplyResources(this.ebV6qrYOT8, "ebV6qrYOT8");
			this.ebV6qrYOT8.Name = "ebV6qrYOT8";
			// 
			// tVP6VNMgvC
			// 
			resources.ApplyResources(this.tVP6VNMgvC, "tVP6VNMgvC");
			this.tVP6VNMgvC.Name = "tVP6VNMgvC";
			// 
			// qmSXBV5PV7
			// 
			resources.ApplyResources(this.qmSXBV5PV7, "qmSXBV5PV7");
			this.qmSXBV5PV7.Name = "qmSXBV5PV7";
			// 
			// ujBXamhwDk
			// 
			resources.ApplyResources(this.resource1AlignmentCtrl, "ujBXamhwDk");
			this.resource1AlignmentCtrl.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.resource1AlignmentCtrl.Name = "ujBXamhwDk";
			// 
			// jggX6bpX9A
			// 
			resources.ApplyResources(this.resource2AlignmentCtrl, "jggX6bpX9A");
			this.resource2AlignmentCtrl.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.resource2AlignmentCtrl.Name = "jggX6bpX9A";
			// 
			// jtUXNd9DBs
			// 
			resources.ApplyResources(this.resourceColumnsCtrl, "jtUXNd9DBs");
			this.resourceColumnsCtrl.Columns = ResourceColumnSelection.XAxis;
			this.resourceColumnsCtrl.Name = "jtUXNd9DBs";
			// 
			// Y9brkF9eOR
			// 
			resources.ApplyResources(this.grpStartAngle, "Y9brkF9eOR");
			this.grpStartAngle.Controls.Add(this.numStartAngle);
			this.grpStartAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpStartAngle.Name = "Y9brkF9eOR";
			this.grpStartAngle.TabStop = false;
			// 
			// F4JrgGAY1m
			// 
			resources.ApplyResources(this.numStartAngle, "F4JrgGAY1m");
			this.numStartAngle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
			this.numStartAngle.Name = "F4JrgGAY1m";
			this.numStartAngle.ValueChanged += new System.EventHandler(this.pieangleup_ValueChanged);
			// 
			// ADXXgcN8nF
			// 
			resources.ApplyResources(this.grpTransparent, "ADXXgcN8nF");
			this.grpTransparent.Controls.Add(this.chkTransparent);
			this.grpTransparent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTransparent.Name = "ADXXgcN8nF";
			this.grpTransparent.TabStop = false;
			// 
			// HmPXZ0aETq
			// 
			resources.ApplyResources(this.chkTransparent, "HmPXZ0aETq");
			this.chkTransparent.Name = "HmPXZ0aETq";
			this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
			// 
			// QPuXI0R24P
			// 
			resources.ApplyResources(this.grpChartFrame, "QPuXI0R24P");
			this.grpChartFrame.Controls.Add(this.chkViewChartFrame);
			this.grpChartFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpChartFrame.Name = "QPuXI0R24P";
			this.grpChartFrame.TabStop = false;
			// 
			// OiXXvNp4r8
			// 
			resources.ApplyResources(this.chkViewChartFrame, "OiXXvNp4r8");
			this.chkViewChartFrame.Name = "OiXXvNp4r8";
			this.chkViewChartFrame.CheckedChanged += new System.EventHandler(this.ViewChartFrame_CheckedChanged);
			// 
			// ntJrmnlwma
			// 
			resources.ApplyResources(this.grpStyle, "ntJrmnlwma");
			this.grpStyle.Controls.Add(this.rbStylePie);
			this.grpStyle.Controls.Add(this.rbStyleBar);
			this.grpStyle.Controls.Add(this.rbStyleStandard);
			this.grpStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpStyle.Name = "ntJrmnlwma";
			this.grpStyle.TabStop = false;
			// 
			// Ccar2NXAFr
			// 
			resources.ApplyResources(this.rbStylePie, "Ccar2NXAFr");
			this.rbStylePie.Name = "Ccar2NXAFr";
			this.rbStylePie.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			// 
			// nXJreUGGLc
			// 
			resources.ApplyResources(this.rbStyleBar, "nXJreUGGLc");
			this.rbStyleBar.Name = "nXJreUGGLc";
			this.rbStyleBar.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			// 
			// sSYrIH90B9
			// 
			resources.ApplyResources(this.rbStyleStandard, "sSYrIH90B9");
			this.rbStyleStandard.Name = "sSYrIH90B9";
			this.rbStyleStandard.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			// 
			// ah0rxkB69t
			// 
			resources.ApplyResources(this.grpGeneralPreview, "ah0rxkB69t");
			this.grpGeneralPreview.Controls.Add(this.pnlGeneralPreview);
			this.grpGeneralPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGeneralPreview.Name = "ah0rxkB69t";
			this.grpGeneralPreview.TabStop = false;
			// 
			// CU6rcuugXB
			// 
			resources.ApplyResources(this.pnlGeneralPreview, "CU6rcuugXB");
			this.pnlGeneralPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGeneralPreview.Controls.Add(this.chartGeneral);
			this.pnlGeneralPreview.Name = "CU6rcuugXB";
			// 
			// jTJrsf9iY7
			// 
			resources.ApplyResources(this.chartGeneral, "jTJrsf9iY7");
			this.chartGeneral.ChartPolicy = null;
			this.chartGeneral.IsEnabled = true;
			this.chartGeneral.Name = "jTJrsf9iY7";
			this.chartGeneral.ResizeMode = false;
			this.chartGeneral.TabStop = false;
			this.chartGeneral.Thumbnail = false;
			this.chartGeneral.ZoomPercentage = 1D;
			// 
			// r0DXSAgyQS
			// 
			resources.ApplyResources(this.relativeDateLineCtrl, "r0DXSAgyQS");
			this.relativeDateLineCtrl.DateLineSelected = false;
			this.relativeDateLineCtrl.DateSelected = ((long)(0));
			this.relativeDateLineCtrl.Name = "r0DXSAgyQS";
			// 
			// ambXRjeVkh
			// 
			resources.ApplyResources(this.tabTimeScale, "ambXRjeVkh");
			this.tabTimeScale.BackColor = System.Drawing.SystemColors.Control;
			this.tabTimeScale.Controls.Add(this.grpPeriodLabels);
			this.tabTimeScale.Controls.Add(this.grpTimeScalePreview);
			this.tabTimeScale.Controls.Add(this.grpTimeFormats);
			this.tabTimeScale.Controls.Add(this.pnlDateRange);
			this.tabTimeScale.Name = "ambXRjeVkh";
			// 
			// YA8XjVM5mV
			// 
			resources.ApplyResources(this.grpPeriodLabels, "YA8XjVM5mV");
			this.grpPeriodLabels.Controls.Add(this.chkHighLightPeriod);
			this.grpPeriodLabels.Controls.Add(this.cboLabelPosition);
			this.grpPeriodLabels.Controls.Add(this.chkShowLabels);
			this.grpPeriodLabels.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPeriodLabels.Name = "YA8XjVM5mV";
			this.grpPeriodLabels.TabStop = false;
			// 
			// I2t6AZXSTs
			// 
			resources.ApplyResources(this.chkHighLightPeriod, "I2t6AZXSTs");
			this.chkHighLightPeriod.Name = "I2t6AZXSTs";
			this.chkHighLightPeriod.CheckStateChanged += new System.EventHandler(this.chkLabels_CheckedChanged);
			this.chkHighLightPeriod.Click += new System.EventHandler(this.chkHighLightPeriod_CheckedChanged);
			// 
			// kD26GQTOhK
			// 
			resources.ApplyResources(this.cboLabelPosition, "kD26GQTOhK");
			this.cboLabelPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLabelPosition.Name = "kD26GQTOhK";
			this.cboLabelPosition.SelectionChangeCommitted += new System.EventHandler(this.cboLabelPosition_SelectedIndexChanged);
			// 
			// N5YXzUS4ur
			// 
			resources.ApplyResources(this.chkShowLabels, "N5YXzUS4ur");
			this.chkShowLabels.Name = "N5YXzUS4ur";
			this.chkShowLabels.Click += new System.EventHandler(this.chkShowGanttDispLab_CheckedChanged);
			// 
			// Yx0XWvkQZb
			// 
			resources.ApplyResources(this.grpTimeScalePreview, "Yx0XWvkQZb");
			this.grpTimeScalePreview.Controls.Add(this.pnlTimeScalePreview);
			this.grpTimeScalePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTimeScalePreview.Name = "Yx0XWvkQZb";
			this.grpTimeScalePreview.TabStop = false;
			// 
			// hS8XbZ8IG8
			// 
			resources.ApplyResources(this.pnlTimeScalePreview, "hS8XbZ8IG8");
			this.pnlTimeScalePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTimeScalePreview.Controls.Add(this.chartPreview);
			this.pnlTimeScalePreview.Name = "hS8XbZ8IG8";
			// 
			// zIhX5sOXqO
			// 
			resources.ApplyResources(this.chartPreview, "zIhX5sOXqO");
			this.chartPreview.ChartPolicy = null;
			this.chartPreview.IsEnabled = true;
			this.chartPreview.Name = "zIhX5sOXqO";
			this.chartPreview.ResizeMode = false;
			this.chartPreview.TabStop = false;
			this.chartPreview.Thumbnail = false;
			this.chartPreview.ZoomPercentage = 1D;
			// 
			// HbyXdvTa8P
			// 
			resources.ApplyResources(this.grpTimeFormats, "HbyXdvTa8P");
			this.grpTimeFormats.Controls.Add(this.ultraTimeformatLevel1Type);
			this.grpTimeFormats.Controls.Add(this.ultraTimeformatLevel2Type);
			this.grpTimeFormats.Controls.Add(this.lblTimeformatLevel1);
			this.grpTimeFormats.Controls.Add(this.lblTimeformatLevel2);
			this.grpTimeFormats.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTimeFormats.Name = "HbyXdvTa8P";
			this.grpTimeFormats.TabStop = false;
			// 
			// f9gXo50p4U
			// 
			resources.ApplyResources(this.ultraTimeformatLevel1Type, "f9gXo50p4U");
			this.ultraTimeformatLevel1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ultraTimeformatLevel1Type.DropDownWidth = 300;
			this.ultraTimeformatLevel1Type.Name = "f9gXo50p4U";
			this.ultraTimeformatLevel1Type.SelectionChangeCommitted += new System.EventHandler(this.cbTimeformatLevel1Type_SelectedIndexChanged);
			// 
			// o2BX4PQcpg
			// 
			resources.ApplyResources(this.ultraTimeformatLevel2Type, "o2BX4PQcpg");
			this.ultraTimeformatLevel2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ultraTimeformatLevel2Type.DropDownWidth = 300;
			this.ultraTimeformatLevel2Type.Name = "o2BX4PQcpg";
			this.ultraTimeformatLevel2Type.SelectionChangeCommitted += new System.EventHandler(this.cbTimeformatLevel2Type_SelectedIndexChanged);
			// 
			// IOLXfZ6Pwr
			// 
			resources.ApplyResources(this.lblTimeformatLevel1, "IOLXfZ6Pwr");
			this.lblTimeformatLevel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTimeformatLevel1.Name = "IOLXfZ6Pwr";
			// 
			// hBkXlYmXsL
			// 
			resources.ApplyResources(this.lblTimeformatLevel2, "hBkXlYmXsL");
			this.lblTimeformatLevel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTimeformatLevel2.Name = "hBkXlYmXsL";
			// 
			// feqXXAa3H8
			// 
			resources.ApplyResources(this.pnlDateRange, "feqXXAa3H8");
			this.pnlDateRange.Name = "feqXXAa3H8";
			// 
			// yc2XcIpEJy
			// 
			resources.ApplyResources(this.tabGridlines, "yc2XcIpEJy");
			this.tabGridlines.BackColor = System.Drawing.SystemColors.Control;
			this.tabGridlines.Controls.Add(this.wizHeadersCtrl);
			this.tabGridlines.Controls.Add(this.gridlinesCtrl);
			this.tabGridlines.Controls.Add(this.grpGridlinesPreview);
			this.tabGridlines.Name = "yc2XcIpEJy";
			// 
			// QPFXr5GXor
			// 
			resources.ApplyResources(this.wizHeadersCtrl, "QPFXr5GXor");
			this.wizHeadersCtrl.Name = "QPFXr5GXor";
			this.wizHeadersCtrl.ShadingPeriod = null;
			this.wizHeadersCtrl.ShadingType = ShadingTypeEnum.None;
			// 
			// fVMX7wRJeA
			// 
			resources.ApplyResources(this.gridlinesCtrl, "fVMX7wRJeA");
			this.gridlinesCtrl.HorizontalTimeLineSelected = false;
			this.gridlinesCtrl.Name = "fVMX7wRJeA";
			this.gridlinesCtrl.TabStop = false;
			this.gridlinesCtrl.TaskDescriptionSelected = false;
			this.gridlinesCtrl.VerticalTimeLineSelected = HeaderTypeEnum.Default;
			// 
			// f11XsP7DsC
			// 
			resources.ApplyResources(this.grpGridlinesPreview, "f11XsP7DsC");
			this.grpGridlinesPreview.Controls.Add(this.pnlGridlinesPreview);
			this.grpGridlinesPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGridlinesPreview.Name = "f11XsP7DsC";
			this.grpGridlinesPreview.TabStop = false;
			// 
			// wLdX8TgcmN
			// 
			resources.ApplyResources(this.pnlGridlinesPreview, "wLdX8TgcmN");
			this.pnlGridlinesPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGridlinesPreview.Controls.Add(this.gridlinesPreview);
			this.pnlGridlinesPreview.Name = "wLdX8TgcmN";
			// 
			// FpqXmGqGWJ
			// 
			resources.ApplyResources(this.gridlinesPreview, "FpqXmGqGWJ");
			this.gridlinesPreview.ChartPolicy = null;
			this.gridlinesPreview.IsEnabled = true;
			this.gridlinesPreview.Name = "FpqXmGqGWJ";
			this.gridlinesPreview.ResizeMode = false;
			this.gridlinesPreview.TabStop = false;
			this.gridlinesPreview.Thumbnail = false;
			this.gridlinesPreview.ZoomPercentage = 1D;
			// 
			// lJarfVLQrb
			// 
			resources.ApplyResources(this.tabTotals, "lJarfVLQrb");
			this.tabTotals.BackColor = System.Drawing.SystemColors.Control;
			this.tabTotals.Controls.Add(this.vBarTotals);
			this.tabTotals.Name = "lJarfVLQrb";
			// 
			// P32rQNX4AT
			// 
			resources.ApplyResources(this.vBarTotals, "P32rQNX4AT");
			this.vBarTotals.Name = "P32rQNX4AT";
			// 
			// a5tXthnjNf
			// 
			resources.ApplyResources(this.tabGrowthShare, "a5tXthnjNf");
			this.tabGrowthShare.BackColor = System.Drawing.SystemColors.Control;
			this.tabGrowthShare.Controls.Add(this.grpGrowthShareLines);
			this.tabGrowthShare.Controls.Add(this.grpGrowthSharePreview);
			this.tabGrowthShare.Name = "a5tXthnjNf";
			// 
			// BDbX3p1C74
			// 
			resources.ApplyResources(this.grpGrowthShareLines, "BDbX3p1C74");
			this.grpGrowthShareLines.Controls.Add(this.lblCompetitiveLine);
			this.grpGrowthShareLines.Controls.Add(this.numCompetitiveLine);
			this.grpGrowthShareLines.Controls.Add(this.lblGrowthLine);
			this.grpGrowthShareLines.Controls.Add(this.numGrowthLine);
			this.grpGrowthShareLines.Controls.Add(this.lblShareLine);
			this.grpGrowthShareLines.Controls.Add(this.numShareLine);
			this.grpGrowthShareLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGrowthShareLines.Name = "BDbX3p1C74";
			this.grpGrowthShareLines.TabStop = false;
			// 
			// PbhXCbLFGH
			// 
			resources.ApplyResources(this.lblCompetitiveLine, "PbhXCbLFGH");
			this.lblCompetitiveLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCompetitiveLine.Name = "PbhXCbLFGH";
			// 
			// Xu7XJtglmL
			// 
			resources.ApplyResources(this.numCompetitiveLine, "Xu7XJtglmL");
			this.numCompetitiveLine.DecimalPlaces = 1;
			this.numCompetitiveLine.Name = "Xu7XJtglmL";
			this.numCompetitiveLine.ValueChanged += new System.EventHandler(this.numCompetitiveLine_ValueChanged);
			// 
			// fTeXnP1ak2
			// 
			resources.ApplyResources(this.lblGrowthLine, "fTeXnP1ak2");
			this.lblGrowthLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGrowthLine.Name = "fTeXnP1ak2";
			// 
			// GDEX9U4pmV
			// 
			resources.ApplyResources(this.numGrowthLine, "GDEX9U4pmV");
			this.numGrowthLine.DecimalPlaces = 1;
			this.numGrowthLine.Name = "GDEX9U4pmV";
			this.numGrowthLine.ValueChanged += new System.EventHandler(this.numGrowthLine_ValueChanged);
			// 
			// WP4X0nesSh
			// 
			resources.ApplyResources(this.lblShareLine, "WP4X0nesSh");
			this.lblShareLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblShareLine.Name = "WP4X0nesSh";
			// 
			// dSDXET3Tye
			// 
			resources.ApplyResources(this.numShareLine, "dSDXET3Tye");
			this.numShareLine.DecimalPlaces = 1;
			this.numShareLine.Name = "dSDXET3Tye";
			this.numShareLine.ValueChanged += new System.EventHandler(this.numShareLine_ValueChanged);
			// 
			// BSgXUbbGD4
			// 
			resources.ApplyResources(this.grpGrowthSharePreview, "BSgXUbbGD4");
			this.grpGrowthSharePreview.Controls.Add(this.pnlGrowthSharePreview);
			this.grpGrowthSharePreview.Name = "BSgXUbbGD4";
			this.grpGrowthSharePreview.TabStop = false;
			// 
			// im1XuJHLnE
			// 
			resources.ApplyResources(this.pnlGrowthSharePreview, "im1XuJHLnE");
			this.pnlGrowthSharePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGrowthSharePreview.Controls.Add(this.chartGrowthShare);
			this.pnlGrowthSharePreview.Name = "im1XuJHLnE";
			// 
			// qhlX1ITv0B
			// 
			resources.ApplyResources(this.chartGrowthShare, "qhlX1ITv0B");
			this.chartGrowthShare.ChartPolicy = null;
			this.chartGrowthShare.IsEnabled = true;
			this.chartGrowthShare.Name = "qhlX1ITv0B";
			this.chartGrowthShare.ResizeMode = false;
			this.chartGrowthShare.TabStop = false;
			this.chartGrowthShare.Thumbnail = false;
			this.chartGrowthShare.ZoomPercentage = 1D;
			// 
			// Y7drdePwM4
			// 
			resources.ApplyResources(this.tabFitTest, "Y7drdePwM4");
			this.tabFitTest.BackColor = System.Drawing.SystemColors.Control;
			this.tabFitTest.Controls.Add(this.fitTestTabCtrl);
			this.tabFitTest.Name = "Y7drdePwM4";
			// 
			// oTDrlPwACC
			// 
			resources.ApplyResources(this.fitTestTabCtrl, "oTDrlPwACC");
			this.fitTestTabCtrl.Name = "oTDrlPwACC";
			// 
			// w6vXOY9jjc
			// 
			resources.ApplyResources(this.tabQuadrantLines, "w6vXOY9jjc");
			this.tabQuadrantLines.BackColor = System.Drawing.SystemColors.Control;
			this.tabQuadrantLines.Controls.Add(this.grpVerticalLine);
			this.tabQuadrantLines.Controls.Add(this.grpHorizontalLine);
			this.tabQuadrantLines.Controls.Add(this.wSNXMclSRQ);
			this.tabQuadrantLines.Controls.Add(this.grpQuadrantLinesPreview);
			this.tabQuadrantLines.Name = "w6vXOY9jjc";
			// 
			// LW8XPIo42E
			// 
			resources.ApplyResources(this.grpVerticalLine, "LW8XPIo42E");
			this.grpVerticalLine.Controls.Add(this.numVerticalLineValue);
			this.grpVerticalLine.Controls.Add(this.lblVerticalLineValue);
			this.grpVerticalLine.Controls.Add(this.chkVerticalLineVisible);
			this.grpVerticalLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpVerticalLine.Name = "LW8XPIo42E";
			this.grpVerticalLine.TabStop = false;
			// 
			// dtlXTEWrvB
			// 
			resources.ApplyResources(this.numVerticalLineValue, "dtlXTEWrvB");
			this.numVerticalLineValue.Name = "dtlXTEWrvB";
			this.numVerticalLineValue.ValueChanged += new System.EventHandler(this.VerticalLineValue_ValueChanged);
			// 
			// P8YXKbe0X1
			// 
			resources.ApplyResources(this.lblVerticalLineValue, "P8YXKbe0X1");
			this.lblVerticalLineValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblVerticalLineValue.Name = "P8YXKbe0X1";
			// 
			// gZ9XDYbJNX
			// 
			resources.ApplyResources(this.chkVerticalLineVisible, "gZ9XDYbJNX");
			this.chkVerticalLineVisible.Name = "gZ9XDYbJNX";
			this.chkVerticalLineVisible.CheckedChanged += new System.EventHandler(this.VerticalLineVisible_CheckedChanged);
			// 
			// iAZXFZ77Zu
			// 
			resources.ApplyResources(this.grpHorizontalLine, "iAZXFZ77Zu");
			this.grpHorizontalLine.Controls.Add(this.lblHorizontalLineValue);
			this.grpHorizontalLine.Controls.Add(this.numHorizontalLineValue);
			this.grpHorizontalLine.Controls.Add(this.chkHorizontalLineVisible);
			this.grpHorizontalLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpHorizontalLine.Name = "iAZXFZ77Zu";
			this.grpHorizontalLine.TabStop = false;
			// 
			// MjSXyKUFu3
			// 
			resources.ApplyResources(this.lblHorizontalLineValue, "MjSXyKUFu3");
			this.lblHorizontalLineValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHorizontalLineValue.Name = "MjSXyKUFu3";
			// 
			// LMCXkljHUZ
			// 
			resources.ApplyResources(this.numHorizontalLineValue, "LMCXkljHUZ");
			this.numHorizontalLineValue.Name = "LMCXkljHUZ";
			this.numHorizontalLineValue.ValueChanged += new System.EventHandler(this.HorizontalLineValue_ValueChanged);
			// 
			// qBkXQfL0Am
			// 
			resources.ApplyResources(this.chkHorizontalLineVisible, "qBkXQfL0Am");
			this.chkHorizontalLineVisible.Name = "qBkXQfL0Am";
			this.chkHorizontalLineVisible.CheckedChanged += new System.EventHandler(this.HorizontalLineVisible_CheckedChanged);
			// 
			// wSNXMclSRQ
			// 
			resources.ApplyResources(this.wSNXMclSRQ, "wSNXMclSRQ");
			this.wSNXMclSRQ.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wSNXMclSRQ.Name = "wSNXMclSRQ";
			this.wSNXMclSRQ.TabStop = false;
			// 
			// xaaXHZ2WL4
			// 
			resources.ApplyResources(this.grpQuadrantLinesPreview, "xaaXHZ2WL4");
			this.grpQuadrantLinesPreview.Controls.Add(this.pnlQuadrantLinesPreview);
			this.grpQuadrantLinesPreview.Name = "xaaXHZ2WL4";
			this.grpQuadrantLinesPreview.TabStop = false;
			// 
			// LWoXpHo1SW
			// 
			resources.ApplyResources(this.pnlQuadrantLinesPreview, "LWoXpHo1SW");
			this.pnlQuadrantLinesPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQuadrantLinesPreview.Controls.Add(this.chartQuadrantLines);
			this.pnlQuadrantLinesPreview.Name = "LWoXpHo1SW";
			// 
			// SmwXLFvQXE
			// 
			resources.ApplyResources(this.chartQuadrantLines, "SmwXLFvQXE");
			this.chartQuadrantLines.ChartPolicy = null;
			this.chartQuadrantLines.IsEnabled = true;
			this.chartQuadrantLines.Name = "SmwXLFvQXE";
			this.chartQuadrantLines.ResizeMode = false;
			this.chartQuadrantLines.TabStop = false;
			this.chartQuadrantLines.Thumbnail = false;
			this.chartQuadrantLines.ZoomPercentage = 1D;
			// 
			// rmDr4JebVb
			// 
			resources.ApplyResources(this.tabPageAverageLines, "rmDr4JebVb");
			this.tabPageAverageLines.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAverageLines.Controls.Add(this.grpAverageLines);
			this.tabPageAverageLines.Name = "rmDr4JebVb";
			// 
			// irXro7aKdH
			// 
			resources.ApplyResources(this.grpAverageLines, "irXro7aKdH");
			this.grpAverageLines.Controls.Add(this.btnRestoreAll);
			this.grpAverageLines.Controls.Add(this.btnDelete);
			this.grpAverageLines.Controls.Add(this.btnDeleteAll);
			this.grpAverageLines.Controls.Add(this.lstAverageLines);
			this.grpAverageLines.Controls.Add(this.btnRestore);
			this.grpAverageLines.Controls.Add(this.btnEdit);
			this.grpAverageLines.Controls.Add(this.btnAdd);
			this.grpAverageLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpAverageLines.Name = "irXro7aKdH";
			this.grpAverageLines.TabStop = false;
			// 
			// qyL6K1YvQ5
			// 
			resources.ApplyResources(this.btnRestoreAll, "qyL6K1YvQ5");
			this.btnRestoreAll.Name = "qyL6K1YvQ5";
			this.btnRestoreAll.Click += new System.EventHandler(this.btnRestoreAll_Click);
			// 
			// RxK6D82c96
			// 
			resources.ApplyResources(this.btnDelete, "RxK6D82c96");
			this.btnDelete.Name = "RxK6D82c96";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// IjX6F65YPF
			// 
			resources.ApplyResources(this.btnDeleteAll, "IjX6F65YPF");
			this.btnDeleteAll.Name = "IjX6F65YPF";
			this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
			// 
			// JqZr8D7Wje
			// 
			resources.ApplyResources(this.lstAverageLines, "JqZr8D7Wje");
			this.lstAverageLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstAverageLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.colAverageLineValue,
						this.colAverageLineLabel,
						this.colAverageLineStyle,
						this.colAverageLineColor,
						this.colAverageLineAxis,
						this.colAverageLineWeight});
			this.lstAverageLines.FullRowSelect = true;
			this.lstAverageLines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstAverageLines.HideSelection = false;
			this.lstAverageLines.MultiSelect = false;
			this.lstAverageLines.Name = "JqZr8D7Wje";
			this.lstAverageLines.Scrollable = false;
			this.lstAverageLines.UseCompatibleStateImageBehavior = false;
			this.lstAverageLines.View = System.Windows.Forms.View.Details;
			this.lstAverageLines.DoubleClick += new System.EventHandler(this.EditSelectedLine);
			// 
			// nbnrPXNSHS
			// 
			resources.ApplyResources(this.colAverageLineValue, "nbnrPXNSHS");
			// 
			// g0JrTUfbcL
			// 
			resources.ApplyResources(this.colAverageLineLabel, "g0JrTUfbcL");
			// 
			// CdgrKQiQDw
			// 
			resources.ApplyResources(this.colAverageLineStyle, "CdgrKQiQDw");
			// 
			// TWZrDnMnIA
			// 
			resources.ApplyResources(this.colAverageLineColor, "TWZrDnMnIA");
			// 
			// M6yrFawHTy
			// 
			resources.ApplyResources(this.colAverageLineAxis, "M6yrFawHTy");
			// 
			// kbCryX33Id
			// 
			resources.ApplyResources(this.colAverageLineWeight, "kbCryX33Id");
			// 
			// FWir58lIT5
			// 
			resources.ApplyResources(this.btnRestore, "FWir58lIT5");
			this.btnRestore.Name = "FWir58lIT5";
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// Jx5rWrxfj3
			// 
			resources.ApplyResources(this.btnEdit, "Jx5rWrxfj3");
			this.btnEdit.Name = "Jx5rWrxfj3";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// g7PrbrcQiZ
			// 
			resources.ApplyResources(this.btnAdd, "g7PrbrcQiZ");
			this.btnAdd.Name = "g7PrbrcQiZ";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// q1SrXkX0aU
			// 
			resources.ApplyResources(this.tabNormativeBand, "q1SrXkX0aU");
			this.tabNormativeBand.BackColor = System.Drawing.SystemColors.Control;
			this.tabNormativeBand.Controls.Add(this.grpNormativeBandPreview);
			this.tabNormativeBand.Controls.Add(this.grpNormativeBand);
			this.tabNormativeBand.Name = "q1SrXkX0aU";
			// 
			// t35rahPrky
			// 
			resources.ApplyResources(this.grpNormativeBandPreview, "t35rahPrky");
			this.grpNormativeBandPreview.Controls.Add(this.pnlNormativeBandPreview);
			this.grpNormativeBandPreview.Name = "t35rahPrky";
			this.grpNormativeBandPreview.TabStop = false;
			// 
			// n13rBJyROJ
			// 
			resources.ApplyResources(this.pnlNormativeBandPreview, "n13rBJyROJ");
			this.pnlNormativeBandPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNormativeBandPreview.Controls.Add(this.chartNormativeBand);
			this.pnlNormativeBandPreview.Name = "n13rBJyROJ";
			// 
			// iEmrjJcBso
			// 
			resources.ApplyResources(this.chartNormativeBand, "iEmrjJcBso");
			this.chartNormativeBand.ChartPolicy = null;
			this.chartNormativeBand.IsEnabled = true;
			this.chartNormativeBand.Name = "iEmrjJcBso";
			this.chartNormativeBand.ResizeMode = false;
			this.chartNormativeBand.TabStop = false;
			this.chartNormativeBand.Thumbnail = false;
			this.chartNormativeBand.ZoomPercentage = 1D;
			// 
			// GOqr60Ovm5
			// 
			resources.ApplyResources(this.grpNormativeBand, "GOqr60Ovm5");
			this.grpNormativeBand.Controls.Add(this.lblIntercept);
			this.grpNormativeBand.Controls.Add(this.lblBandWidth);
			this.grpNormativeBand.Controls.Add(this.lblSlope);
			this.grpNormativeBand.Controls.Add(this.numIntercept);
			this.grpNormativeBand.Controls.Add(this.numBandWidth);
			this.grpNormativeBand.Controls.Add(this.numSlope);
			this.grpNormativeBand.Controls.Add(this.chkAutomaticBand);
			this.grpNormativeBand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpNormativeBand.Name = "GOqr60Ovm5";
			this.grpNormativeBand.TabStop = false;
			// 
			// wPYXiPHeGO
			// 
			resources.ApplyResources(this.lblIntercept, "wPYXiPHeGO");
			this.lblIntercept.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblIntercept.Name = "wPYXiPHeGO";
			// 
			// xV8Xhfc0bv
			// 
			resources.ApplyResources(this.lblBandWidth, "xV8Xhfc0bv");
			this.lblBandWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblBandWidth.Name = "xV8Xhfc0bv";
			// 
			// terXqmw0SJ
			// 
			resources.ApplyResources(this.lblSlope, "terXqmw0SJ");
			this.lblSlope.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSlope.Name = "terXqmw0SJ";
			// 
			// jU9XV36QRq
			// 
			resources.ApplyResources(this.numIntercept, "jU9XV36QRq");
			this.numIntercept.DecimalPlaces = 2;
			this.numIntercept.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numIntercept.Name = "jU9XV36QRq";
			this.numIntercept.ValueChanged += new System.EventHandler(this.NormativeBandIntercept_ValueChanged);
			// 
			// yp6XALNSU0
			// 
			resources.ApplyResources(this.numBandWidth, "yp6XALNSU0");
			this.numBandWidth.DecimalPlaces = 2;
			this.numBandWidth.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numBandWidth.Name = "yp6XALNSU0";
			this.numBandWidth.ValueChanged += new System.EventHandler(this.NormativeBandWidth_ValueChanged);
			// 
			// FFoXG1muey
			// 
			resources.ApplyResources(this.numSlope, "FFoXG1muey");
			this.numSlope.DecimalPlaces = 2;
			this.numSlope.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numSlope.Name = "FFoXG1muey";
			this.numSlope.ValueChanged += new System.EventHandler(this.NormativeBandSlope_ValueChanged);
			// 
			// dPsrzFoW3X
			// 
			resources.ApplyResources(this.chkAutomaticBand, "dPsrzFoW3X");
			this.chkAutomaticBand.Name = "dPsrzFoW3X";
			this.chkAutomaticBand.CheckedChanged += new System.EventHandler(this.NormativeBandAutomatic_CheckedChanged);
			// 
			// BUrrNuHNeI
			// 
			resources.ApplyResources(this.tabRegressionLines, "BUrrNuHNeI");
			this.tabRegressionLines.BackColor = System.Drawing.SystemColors.Control;
			this.tabRegressionLines.Controls.Add(this.grpRegressionNumberFormat);
			this.tabRegressionLines.Controls.Add(this.grpRegressionIncludes);
			this.tabRegressionLines.Name = "BUrrNuHNeI";
			// 
			// cJgX2jfQsG
			// 
			resources.ApplyResources(this.grpRegressionNumberFormat, "cJgX2jfQsG");
			this.grpRegressionNumberFormat.Controls.Add(this.numberFormatCtrl);
			this.grpRegressionNumberFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRegressionNumberFormat.Name = "cJgX2jfQsG";
			this.grpRegressionNumberFormat.TabStop = false;
			// 
			// OrEXe4urIi
			// 
			resources.ApplyResources(this.numberFormatCtrl, "OrEXe4urIi");
			this.numberFormatCtrl.Name = "OrEXe4urIi";
			// 
			// EnPrYxsrw5
			// 
			resources.ApplyResources(this.grpRegressionIncludes, "EnPrYxsrw5");
			this.grpRegressionIncludes.Controls.Add(this.chkIncludeObjectCount);
			this.grpRegressionIncludes.Controls.Add(this.chkIncludeEquationBox);
			this.grpRegressionIncludes.Controls.Add(this.chkIncludeIntercept);
			this.grpRegressionIncludes.Controls.Add(this.chkIncludeSlope);
			this.grpRegressionIncludes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRegressionIncludes.Name = "EnPrYxsrw5";
			this.grpRegressionIncludes.TabStop = false;
			// 
			// fWGXwH0IDu
			// 
			resources.ApplyResources(this.chkIncludeObjectCount, "fWGXwH0IDu");
			this.chkIncludeObjectCount.Name = "fWGXwH0IDu";
			// 
			// tqZrr4PSlO
			// 
			resources.ApplyResources(this.chkIncludeEquationBox, "tqZrr4PSlO");
			this.chkIncludeEquationBox.Name = "tqZrr4PSlO";
			// 
			// kr9rS4GE09
			// 
			resources.ApplyResources(this.chkIncludeIntercept, "kr9rS4GE09");
			this.chkIncludeIntercept.Name = "kr9rS4GE09";
			// 
			// amKr7KJWTs
			// 
			resources.ApplyResources(this.chkIncludeSlope, "amKr7KJWTs");
			this.chkIncludeSlope.Name = "amKr7KJWTs";
			// 
			// XiY6ElH849
			// 
			resources.ApplyResources(this.tabBorder, "XiY6ElH849");
			this.tabBorder.BackColor = System.Drawing.SystemColors.Control;
			this.tabBorder.Controls.Add(this.grpBorderPreview);
			this.tabBorder.Controls.Add(this.borderOptions);
			this.tabBorder.Name = "XiY6ElH849";
			// 
			// tRu6ecbXkr
			// 
			resources.ApplyResources(this.grpBorderPreview, "tRu6ecbXkr");
			this.grpBorderPreview.Controls.Add(this.pnlBorderPreview);
			this.grpBorderPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBorderPreview.Name = "tRu6ecbXkr";
			this.grpBorderPreview.TabStop = false;
			// 
			// emA6IoQvLu
			// 
			resources.ApplyResources(this.pnlBorderPreview, "emA6IoQvLu");
			this.pnlBorderPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBorderPreview.Controls.Add(this.chartBorder);
			this.pnlBorderPreview.Name = "emA6IoQvLu";
			// 
			// i156vqrtle
			// 
			resources.ApplyResources(this.chartBorder, "i156vqrtle");
			this.chartBorder.ChartPolicy = null;
			this.chartBorder.IsEnabled = true;
			this.chartBorder.Name = "i156vqrtle";
			this.chartBorder.ResizeMode = false;
			this.chartBorder.TabStop = false;
			this.chartBorder.Thumbnail = false;
			this.chartBorder.ZoomPercentage = 1D;
			// 
			// Eu562i2Myq
			// 
			resources.ApplyResources(this.borderOptions, "Eu562i2Myq");
			this.borderOptions.Border = null;
			this.borderOptions.Colors = null;
			this.borderOptions.Name = "Eu562i2Myq";
			this.borderOptions.BackColor = System.Drawing.SystemColors.Control;
			this.borderOptions.BorderChange += new BorderOptions.BorderChanged(this.BorderOptions_Changed);
			// 
			// BtC6hwkHkT
			// 
			resources.ApplyResources(this.tabFont, "BtC6hwkHkT");
			this.tabFont.BackColor = System.Drawing.SystemColors.Control;
			this.tabFont.Controls.Add(this.UYp6JAXNAn);
			this.tabFont.Controls.Add(this.aBW6nmNpdW);
			this.tabFont.Controls.Add(this.BJF6955ld1);
			this.tabFont.Controls.Add(this.do16Clhtit);
			this.tabFont.Controls.Add(this.txtANSIFont);
			this.tabFont.Controls.Add(this.txtAsianFont);
			this.tabFont.Controls.Add(this.Jlc6HaSCvd);
			this.tabFont.Controls.Add(this.hqu6phStyZ);
			this.tabFont.Controls.Add(this.lstExistingFonts);
			this.tabFont.Controls.Add(this.lstAsianFonts);
			this.tabFont.Controls.Add(this.Etn6tPcO4H);
			this.tabFont.Name = "BtC6hwkHkT";
			// 
			// UYp6JAXNAn
			// 
			resources.ApplyResources(this.UYp6JAXNAn, "UYp6JAXNAn");
			this.UYp6JAXNAn.Name = "UYp6JAXNAn";
			this.UYp6JAXNAn.TabStop = false;
			// 
			// aBW6nmNpdW
			// 
			resources.ApplyResources(this.aBW6nmNpdW, "aBW6nmNpdW");
			this.aBW6nmNpdW.Name = "aBW6nmNpdW";
			this.aBW6nmNpdW.TabStop = false;
			// 
			// BJF6955ld1
			// 
			resources.ApplyResources(this.BJF6955ld1, "BJF6955ld1");
			this.BJF6955ld1.Name = "BJF6955ld1";
			// 
			// do16Clhtit
			// 
			resources.ApplyResources(this.do16Clhtit, "do16Clhtit");
			this.do16Clhtit.Name = "do16Clhtit";
			// 
			// FA96icmtgP
			// 
			resources.ApplyResources(this.txtANSIFont, "FA96icmtgP");
			this.txtANSIFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtANSIFont.Name = "FA96icmtgP";
			this.txtANSIFont.TextChanged += new System.EventHandler(this.txtANSIFont_TextChanged);
			// 
			// ow26OWcVYA
			// 
			resources.ApplyResources(this.txtAsianFont, "ow26OWcVYA");
			this.txtAsianFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAsianFont.Name = "ow26OWcVYA";
			this.txtAsianFont.TextChanged += new System.EventHandler(this.lshFonts_SelectedIndexChanged);
			// 
			// Jlc6HaSCvd
			// 
			resources.ApplyResources(this.Jlc6HaSCvd, "Jlc6HaSCvd");
			this.Jlc6HaSCvd.Name = "Jlc6HaSCvd";
			// 
			// hqu6phStyZ
			// 
			resources.ApplyResources(this.hqu6phStyZ, "hqu6phStyZ");
			this.hqu6phStyZ.Name = "hqu6phStyZ";
			// 
			// rdd6LeyFjr
			// 
			resources.ApplyResources(this.lstExistingFonts, "rdd6LeyFjr");
			this.lstExistingFonts.BackColor = System.Drawing.SystemColors.Window;
			this.lstExistingFonts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstExistingFonts.Name = "rdd6LeyFjr";
			this.lstExistingFonts.Sorted = true;
			this.lstExistingFonts.DoubleClick += new System.EventHandler(this.ddlFonts_SelectedIndexChanged);
			// 
			// aSf6MtY6nV
			// 
			resources.ApplyResources(this.lstAsianFonts, "aSf6MtY6nV");
			this.lstAsianFonts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstAsianFonts.Name = "aSf6MtY6nV";
			this.lstAsianFonts.Sorted = true;
			this.lstAsianFonts.DoubleClick += new System.EventHandler(this.lshFontChoices_SelectedIndexChanged);
			// 
			// Etn6tPcO4H
			// 
			resources.ApplyResources(this.Etn6tPcO4H, "Etn6tPcO4H");
			this.Etn6tPcO4H.Name = "Etn6tPcO4H";
			// 
			// AKv6RcUFtp
			// 
			resources.ApplyResources(this.growthLinesTab, "AKv6RcUFtp");
			this.growthLinesTab.BackColor = System.Drawing.SystemColors.Control;
			this.growthLinesTab.Controls.Add(this.grpGrowthLines);
			this.growthLinesTab.Name = "AKv6RcUFtp";
			// 
			// yqx6xIh7a6
			// 
			resources.ApplyResources(this.grpGrowthLines, "yqx6xIh7a6");
			this.grpGrowthLines.Controls.Add(this.btnRestoreAllGrowthLines);
			this.grpGrowthLines.Controls.Add(this.btnDeleteGrowthLine);
			this.grpGrowthLines.Controls.Add(this.btnDeleteAllGrowthLines);
			this.grpGrowthLines.Controls.Add(this.lstGrowthLines);
			this.grpGrowthLines.Controls.Add(this.grpGrowthLinesPreview);
			this.grpGrowthLines.Controls.Add(this.btnRestoreGrowthLine);
			this.grpGrowthLines.Controls.Add(this.btnEditGrowthLine);
			this.grpGrowthLines.Controls.Add(this.btnAddGrowthLine);
			this.grpGrowthLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGrowthLines.Name = "yqx6xIh7a6";
			this.grpGrowthLines.TabStop = false;
			// 
			// lU468uRZkA
			// 
			resources.ApplyResources(this.btnRestoreAllGrowthLines, "lU468uRZkA");
			this.btnRestoreAllGrowthLines.Name = "lU468uRZkA";
			this.btnRestoreAllGrowthLines.Click += new System.EventHandler(this.cmdClearBeta_Click);
			// 
			// uc66PiUwSx
			// 
			resources.ApplyResources(this.btnDeleteGrowthLine, "uc66PiUwSx");
			this.btnDeleteGrowthLine.Name = "uc66PiUwSx";
			this.btnDeleteGrowthLine.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// Ler6TPEcSK
			// 
			resources.ApplyResources(this.btnDeleteAllGrowthLines, "Ler6TPEcSK");
			this.btnDeleteAllGrowthLines.Name = "Ler6TPEcSK";
			this.btnDeleteAllGrowthLines.Click += new System.EventHandler(this.cmdClear_Click);
			// 
			// H7i64j54iT
			// 
			resources.ApplyResources(this.lstGrowthLines, "H7i64j54iT");
			this.lstGrowthLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstGrowthLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.colGrowthLineNumber,
						this.colGrowthLineStart,
						this.colGrowthLineEnd,
						this.colGrowthLineLabel});
			this.lstGrowthLines.FullRowSelect = true;
			this.lstGrowthLines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstGrowthLines.HideSelection = false;
			this.lstGrowthLines.MultiSelect = false;
			this.lstGrowthLines.Name = "H7i64j54iT";
			this.lstGrowthLines.Scrollable = false;
			this.lstGrowthLines.UseCompatibleStateImageBehavior = false;
			this.lstGrowthLines.View = System.Windows.Forms.View.Details;
			this.lstGrowthLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MoveComparisonLine);
			// 
			// oid6oK3OEP
			// 
			resources.ApplyResources(this.colGrowthLineNumber, "oid6oK3OEP");
			// 
			// V2t656MO4F
			// 
			resources.ApplyResources(this.colGrowthLineStart, "V2t656MO4F");
			// 
			// JgI6Wexufl
			// 
			resources.ApplyResources(this.colGrowthLineEnd, "JgI6Wexufl");
			// 
			// P4X6bUyesl
			// 
			resources.ApplyResources(this.colGrowthLineLabel, "P4X6bUyesl");
			// 
			// HHW6dgDZuA
			// 
			resources.ApplyResources(this.grpGrowthLinesPreview, "HHW6dgDZuA");
			this.grpGrowthLinesPreview.Controls.Add(this.pnlGrowthLinesPreview);
			this.grpGrowthLinesPreview.Name = "HHW6dgDZuA";
			this.grpGrowthLinesPreview.TabStop = false;
			// 
			// TKh6lNjb2B
			// 
			resources.ApplyResources(this.pnlGrowthLinesPreview, "TKh6lNjb2B");
			this.pnlGrowthLinesPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGrowthLinesPreview.Controls.Add(this.chartGrowthLines);
			this.pnlGrowthLinesPreview.Name = "TKh6lNjb2B";
			// 
			// pA06f4yM30
			// 
			resources.ApplyResources(this.chartGrowthLines, "pA06f4yM30");
			this.chartGrowthLines.ChartPolicy = null;
			this.chartGrowthLines.IsEnabled = true;
			this.chartGrowthLines.Name = "pA06f4yM30";
			this.chartGrowthLines.ResizeMode = false;
			this.chartGrowthLines.TabStop = false;
			this.chartGrowthLines.Thumbnail = false;
			this.chartGrowthLines.ZoomPercentage = 1D;
			// 
			// iug6cqAEHd
			// 
			resources.ApplyResources(this.btnRestoreGrowthLine, "iug6cqAEHd");
			this.btnRestoreGrowthLine.Name = "iug6cqAEHd";
			this.btnRestoreGrowthLine.Click += new System.EventHandler(this.cmdReset_Click);
			// 
			// HcS6sG966U
			// 
			resources.ApplyResources(this.btnEditGrowthLine, "HcS6sG966U");
			this.btnEditGrowthLine.Name = "HcS6sG966U";
			this.btnEditGrowthLine.Click += new System.EventHandler(this.cmdModify_Click);
			// 
			// kbd6m7fvsZ
			// 
			resources.ApplyResources(this.btnAddGrowthLine, "kbd6m7fvsZ");
			this.btnAddGrowthLine.Name = "kbd6m7fvsZ";
			this.btnAddGrowthLine.Click += new System.EventHandler(this.cmdNew_Click);
			// 
			// lTw6y9Lkax
			// 
			resources.ApplyResources(this.barComparisonTab, "lTw6y9Lkax");
			this.barComparisonTab.Controls.Add(this.grpComparisonLines);
			this.barComparisonTab.Name = "lTw6y9Lkax";
			// 
			// XsX6kcbFXr
			// 
			resources.ApplyResources(this.grpComparisonLines, "XsX6kcbFXr");
			this.grpComparisonLines.Controls.Add(this.btnRestoreAllComparisonLines);
			this.grpComparisonLines.Controls.Add(this.btnDeleteComparisonLine);
			this.grpComparisonLines.Controls.Add(this.btnDeleteAllComparisonLines);
			this.grpComparisonLines.Controls.Add(this.lstComparisonLines);
			this.grpComparisonLines.Controls.Add(this.grpComparisonLinesPreview);
			this.grpComparisonLines.Controls.Add(this.btnRestoreComparisonLine);
			this.grpComparisonLines.Controls.Add(this.btnEditComparisonLine);
			this.grpComparisonLines.Controls.Add(this.btnAddComparisonLine);
			this.grpComparisonLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpComparisonLines.Name = "XsX6kcbFXr";
			this.grpComparisonLines.TabStop = false;
			// 
			// DrP6QpKEv0
			// 
			resources.ApplyResources(this.btnRestoreAllComparisonLines, "DrP6QpKEv0");
			this.btnRestoreAllComparisonLines.Name = "DrP6QpKEv0";
			this.btnRestoreAllComparisonLines.Click += new System.EventHandler(this.buttonComparisonRestoreAll_Click);
			// 
			// sPg6ZmGiCK
			// 
			resources.ApplyResources(this.btnDeleteComparisonLine, "sPg6ZmGiCK");
			this.btnDeleteComparisonLine.Name = "sPg6ZmGiCK";
			this.btnDeleteComparisonLine.Click += new System.EventHandler(this.Button_ComparisonDelete_Click);
			// 
			// uRg6gMFt7h
			// 
			resources.ApplyResources(this.btnDeleteAllComparisonLines, "uRg6gMFt7h");
			this.btnDeleteAllComparisonLines.Name = "uRg6gMFt7h";
			this.btnDeleteAllComparisonLines.Click += new System.EventHandler(this.Button_ComparisonBarDeleteAll_Click);
			// 
			// saY6NqWUKa
			// 
			resources.ApplyResources(this.lstComparisonLines, "saY6NqWUKa");
			this.lstComparisonLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstComparisonLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.colComparisonLineNumber,
						this.colComparisonLineStart,
						this.colComparisonLineEnd,
						this.colComparisonLineLabel});
			this.lstComparisonLines.FullRowSelect = true;
			this.lstComparisonLines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstComparisonLines.HideSelection = false;
			this.lstComparisonLines.MultiSelect = false;
			this.lstComparisonLines.Name = "saY6NqWUKa";
			this.lstComparisonLines.Scrollable = false;
			this.lstComparisonLines.UseCompatibleStateImageBehavior = false;
			this.lstComparisonLines.View = System.Windows.Forms.View.Details;
			this.lstComparisonLines.DoubleClick += new System.EventHandler(this.listViewLines_DoubleClick);
			// 
			// e716YOvtW3
			// 
			resources.ApplyResources(this.colComparisonLineNumber, "e716YOvtW3");
			// 
			// yZh672Q5K1
			// 
			resources.ApplyResources(this.colComparisonLineStart, "yZh672Q5K1");
			// 
			// cVm6SDcJx6
			// 
			resources.ApplyResources(this.colComparisonLineEnd, "cVm6SDcJx6");
			// 
			// z5Y6rEh6fJ
			// 
			resources.ApplyResources(this.colComparisonLineLabel, "z5Y6rEh6fJ");
			// 
			// Ujb6Xj9l1S
			// 
			resources.ApplyResources(this.grpComparisonLinesPreview, "Ujb6Xj9l1S");
			this.grpComparisonLinesPreview.Controls.Add(this.pnlComparisonLinesPreview);
			this.grpComparisonLinesPreview.Name = "Ujb6Xj9l1S";
			this.grpComparisonLinesPreview.TabStop = false;
			// 
			// aGP66Omdsn
			// 
			resources.ApplyResources(this.pnlComparisonLinesPreview, "aGP66Omdsn");
			this.pnlComparisonLinesPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlComparisonLinesPreview.Controls.Add(this.chartComparisonLines);
			this.pnlComparisonLinesPreview.Name = "aGP66Omdsn";
			// 
			// EW96aktxOr
			// 
			resources.ApplyResources(this.chartComparisonLines, "EW96aktxOr");
			this.chartComparisonLines.ChartPolicy = null;
			this.chartComparisonLines.IsEnabled = true;
			this.chartComparisonLines.Name = "EW96aktxOr";
			this.chartComparisonLines.ResizeMode = false;
			this.chartComparisonLines.TabStop = false;
			this.chartComparisonLines.Thumbnail = false;
			this.chartComparisonLines.ZoomPercentage = 1D;
			// 
			// vD66BKCH5R
			// 
			resources.ApplyResources(this.btnRestoreComparisonLine, "vD66BKCH5R");
			this.btnRestoreComparisonLine.Name = "vD66BKCH5R";
			this.btnRestoreComparisonLine.Click += new System.EventHandler(this.ComparisonRestore_Click);
			// 
			// P5l6jUH91o
			// 
			resources.ApplyResources(this.btnEditComparisonLine, "P5l6jUH91o");
			this.btnEditComparisonLine.Name = "P5l6jUH91o";
			this.btnEditComparisonLine.Click += new System.EventHandler(this.comparisonbutton_Click);
			// 
			// c1L6zxrNp5
			// 
			resources.ApplyResources(this.btnAddComparisonLine, "c1L6zxrNp5");
			this.btnAddComparisonLine.Name = "c1L6zxrNp5";
			this.btnAddComparisonLine.Click += new System.EventHandler(this.Button_ComparisonAdd_Click);
			// 
			// PvyrELDDBW
			// 
			resources.ApplyResources(this.btnCancel, "PvyrELDDBW");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "PvyrELDDBW";
			// 
			// p3YrvQ2JpO
			// 
			resources.ApplyResources(this.btnOK, "p3YrvQ2JpO");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "p3YrvQ2JpO";
			this.btnOK.Click += new System.EventHandler(this.plotOKBtn_Click);
			// 
			// FormatChartDlg
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tcMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormatChartDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FormatChartDlg_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.tcMain.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.grpResources.ResumeLayout(false);
			this.grpStartAngle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numStartAngle)).EndInit();
			this.grpTransparent.ResumeLayout(false);
			this.grpChartFrame.ResumeLayout(false);
			this.grpStyle.ResumeLayout(false);
			this.grpGeneralPreview.ResumeLayout(false);
			this.pnlGeneralPreview.ResumeLayout(false);
			this.tabTimeScale.ResumeLayout(false);
			this.grpPeriodLabels.ResumeLayout(false);
			this.grpPeriodLabels.PerformLayout();
			this.grpTimeScalePreview.ResumeLayout(false);
			this.pnlTimeScalePreview.ResumeLayout(false);
			this.grpTimeFormats.ResumeLayout(false);
			this.tabGridlines.ResumeLayout(false);
			this.grpGridlinesPreview.ResumeLayout(false);
			this.pnlGridlinesPreview.ResumeLayout(false);
			this.tabTotals.ResumeLayout(false);
			this.tabGrowthShare.ResumeLayout(false);
			this.grpGrowthShareLines.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numCompetitiveLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGrowthLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numShareLine)).EndInit();
			this.grpGrowthSharePreview.ResumeLayout(false);
			this.pnlGrowthSharePreview.ResumeLayout(false);
			this.tabFitTest.ResumeLayout(false);
			this.tabQuadrantLines.ResumeLayout(false);
			this.grpVerticalLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numVerticalLineValue)).EndInit();
			this.grpHorizontalLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numHorizontalLineValue)).EndInit();
			this.grpQuadrantLinesPreview.ResumeLayout(false);
			this.pnlQuadrantLinesPreview.ResumeLayout(false);
			this.tabPageAverageLines.ResumeLayout(false);
			this.grpAverageLines.ResumeLayout(false);
			this.tabNormativeBand.ResumeLayout(false);
			this.grpNormativeBandPreview.ResumeLayout(false);
			this.pnlNormativeBandPreview.ResumeLayout(false);
			this.grpNormativeBand.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numIntercept)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBandWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSlope)).EndInit();
			this.tabRegressionLines.ResumeLayout(false);
			this.grpRegressionNumberFormat.ResumeLayout(false);
			this.grpRegressionIncludes.ResumeLayout(false);
			this.tabBorder.ResumeLayout(false);
			this.grpBorderPreview.ResumeLayout(false);
			this.pnlBorderPreview.ResumeLayout(false);
			this.tabFont.ResumeLayout(false);
			this.tabFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UYp6JAXNAn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aBW6nmNpdW)).EndInit();
			this.growthLinesTab.ResumeLayout(false);
			this.grpGrowthLines.ResumeLayout(false);
			this.grpGrowthLinesPreview.ResumeLayout(false);
			this.pnlGrowthLinesPreview.ResumeLayout(false);
			this.barComparisonTab.ResumeLayout(false);
			this.grpComparisonLines.ResumeLayout(false);
			this.grpComparisonLinesPreview.ResumeLayout(false);
			this.pnlComparisonLinesPreview.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
