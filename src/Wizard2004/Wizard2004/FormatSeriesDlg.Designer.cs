namespace Wizard2004
{
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatSeriesDlg));
            this.tabPageFill = new System.Windows.Forms.TabPage();
            this.groupBorder = new System.Windows.Forms.GroupBox();
            this.borderLineButton = new LineStyleOptions();
            this.groupSeriesColor = new System.Windows.Forms.GroupBox();
            this.chkSeriesColor = new System.Windows.Forms.CheckBox();
            this.fillColorButton = new ColorOptions();
            this.groupPointsColor = new System.Windows.Forms.GroupBox();
            this.lvPoints = new System.Windows.Forms.CheckedListBox();
            this.tabPageAppearance = new System.Windows.Forms.TabPage();
            this.groupMarker = new System.Windows.Forms.GroupBox();
            this.markerButton = new MarkerStyleOptions();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.markerColorButton = new ColorOptions();
            this.chkMarkerComb = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lineButton = new LineStyleOptions();
            this.groupStyle = new System.Windows.Forms.GroupBox();
            this.styleGridCtrl = new Wizard2004.Controls.StyleGridCtrl();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.chkEffect3D = new System.Windows.Forms.CheckBox();
            this.patternButton = new PatternOptions();
            this.tabPageDataTable = new System.Windows.Forms.TabPage();
            this.dataTablePreview = new DialogChartPreview();
            this.groupDataTable = new System.Windows.Forms.GroupBox();
            this.chkDataTableAlso = new System.Windows.Forms.CheckBox();
            this.dataTableCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageOtherSeries = new System.Windows.Forms.TabPage();
            this.otherSeriesCtrl = new Wizard2004.Controls.OtherSeriesCtrl();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.shadowButton = new BorderOptions();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.shadowList = new System.Windows.Forms.ListBox();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.previewChartPreview = new DialogChartPreview();
            this.chkShowOtherSeries = new System.Windows.Forms.CheckBox();
            this.chkFieldMapping = new System.Windows.Forms.CheckBox();
            this.groupBox2d = new System.Windows.Forms.GroupBox();
            this.overlapCtrl = new VisibilityCtrlGrid();
            this.tabPagePointLabels = new System.Windows.Forms.TabPage();
            this.pointLabelsPreview = new DialogChartPreview();
            this.groupPointLabels = new System.Windows.Forms.GroupBox();
            this.pointLabelsCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageSeriesLabels = new System.Windows.Forms.TabPage();
            this.seriesLabelsPreview = new DialogChartPreview();
            this.groupSeriesLabels = new System.Windows.Forms.GroupBox();
            this.seriesLabelsCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageTotals = new System.Windows.Forms.TabPage();
            this.totalsPreview = new DialogChartPreview();
            this.groupTotals = new System.Windows.Forms.GroupBox();
            this.totalsCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.formattingPreview = new DialogChartPreview();
            this.chkNameAlternative = new System.Windows.Forms.CheckBox();
            this.tabPageApply = new System.Windows.Forms.TabPage();
            this.applyPreview = new DialogChartPreview();
            this.groupApply = new System.Windows.Forms.GroupBox();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.radioPoints = new System.Windows.Forms.RadioButton();
            this.radioSeries = new System.Windows.Forms.RadioButton();
            this.tabPageHighlight = new System.Windows.Forms.TabPage();
            this.highlightPreview = new DialogChartPreview();
            this.groupHighlight = new System.Windows.Forms.GroupBox();
            this.highlightCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageLines = new System.Windows.Forms.TabPage();
            this.groupLine = new System.Windows.Forms.GroupBox();
            this.seriesLineButton = new LineStyleOptions();
            this.groupFrame = new System.Windows.Forms.GroupBox();
            this.rbShadowOff = new System.Windows.Forms.RadioButton();
            this.rbShadowOn = new System.Windows.Forms.RadioButton();
            this.groupLinePoints = new System.Windows.Forms.GroupBox();
            this.lineCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageOverlay = new System.Windows.Forms.TabPage();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelHint = new System.Windows.Forms.Label();
            this.overlayPreview = new DialogChartPreview();
            this.groupOverlay = new System.Windows.Forms.GroupBox();
            this.overlayCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabPageMarkers = new System.Windows.Forms.TabPage();
            this.groupMarkerPoints = new System.Windows.Forms.GroupBox();
            this.markerCheckList = new System.Windows.Forms.CheckedListBox();
            this.tabControl.SuspendLayout();
            this.tabPageFill.SuspendLayout();
            this.groupBorder.SuspendLayout();
            this.groupSeriesColor.SuspendLayout();
            this.groupPointsColor.SuspendLayout();
            this.tabPageAppearance.SuspendLayout();
            this.groupMarker.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupStyle.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPageDataTable.SuspendLayout();
            this.groupDataTable.SuspendLayout();
            this.tabPageOtherSeries.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.groupBox2d.SuspendLayout();
            this.tabPagePointLabels.SuspendLayout();
            this.groupPointLabels.SuspendLayout();
            this.tabPageSeriesLabels.SuspendLayout();
            this.groupSeriesLabels.SuspendLayout();
            this.tabPageTotals.SuspendLayout();
            this.groupTotals.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabPageApply.SuspendLayout();
            this.groupApply.SuspendLayout();
            this.tabPageHighlight.SuspendLayout();
            this.groupHighlight.SuspendLayout();
            this.tabPageLines.SuspendLayout();
            this.groupLine.SuspendLayout();
            this.groupFrame.SuspendLayout();
            this.groupLinePoints.SuspendLayout();
            this.tabPageOverlay.SuspendLayout();
            this.groupOverlay.SuspendLayout();
            this.tabPageMarkers.SuspendLayout();
            this.groupMarkerPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageAppearance);
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Controls.Add(this.tabPageLines);
            this.tabControl.Controls.Add(this.tabPageFill);
            this.tabControl.Controls.Add(this.tabPageMarkers);
            this.tabControl.Controls.Add(this.tabPageOtherSeries);
            this.tabControl.Controls.Add(this.tabPageDataTable);
            this.tabControl.Controls.Add(this.tabPageOptions);
            this.tabControl.Controls.Add(this.tabPagePointLabels);
            this.tabControl.Controls.Add(this.tabPageSeriesLabels);
            this.tabControl.Controls.Add(this.tabPageTotals);
            this.tabControl.Controls.Add(this.tabPagePreview);
            this.tabControl.Controls.Add(this.tabPageApply);
            this.tabControl.Controls.Add(this.tabPageHighlight);
            this.tabControl.Controls.Add(this.tabPageOverlay);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControlSelectedIndexChanged);
            // 
            // tabPageFill
            // 
            this.tabPageFill.Controls.Add(this.groupBorder);
            this.tabPageFill.Controls.Add(this.groupSeriesColor);
            this.tabPageFill.Controls.Add(this.groupPointsColor);
            resources.ApplyResources(this.tabPageFill, "tabPageFill");
            this.tabPageFill.Name = "tabPageFill";
            // 
            // groupBorder
            // 
            this.groupBorder.Controls.Add(this.borderLineButton);
            this.groupBorder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBorder, "groupBorder");
            this.groupBorder.Name = "groupBorder";
            this.groupBorder.TabStop = false;
            // 
            // borderLineButton
            // 
            resources.ApplyResources(this.borderLineButton, "borderLineButton");
            this.borderLineButton.Name = "borderLineButton";
            this.borderLineButton.LineChange += new LineStyleOptions.LineChanged(this.RegressionLineStyleChanged);
            // 
            // groupSeriesColor
            // 
            this.groupSeriesColor.Controls.Add(this.chkSeriesColor);
            this.groupSeriesColor.Controls.Add(this.fillColorButton);
            this.groupSeriesColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupSeriesColor, "groupSeriesColor");
            this.groupSeriesColor.Name = "groupSeriesColor";
            this.groupSeriesColor.TabStop = false;
            // 
            // chkSeriesColor
            // 
            resources.ApplyResources(this.chkSeriesColor, "chkSeriesColor");
            this.chkSeriesColor.Name = "chkSeriesColor";
            this.chkSeriesColor.CheckedChanged += new System.EventHandler(this.RegressionAutoColorCheckedChanged);
            // 
            // fillColorButton
            // 
            this.fillColorButton.AutoHeight = false;
            this.fillColorButton.Color = null;
            resources.ApplyResources(this.fillColorButton, "fillColorButton");
            this.fillColorButton.Name = "fillColorButton";
            this.fillColorButton.ColorClicked += new ColorOptions.ColorSingleClicked(this.RegressionColorChanged);
            // 
            // groupPointsColor
            // 
            this.groupPointsColor.Controls.Add(this.lvPoints);
            this.groupPointsColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupPointsColor, "groupPointsColor");
            this.groupPointsColor.Name = "groupPointsColor";
            this.groupPointsColor.TabStop = false;
            // 
            // lvPoints
            // 
            resources.ApplyResources(this.lvPoints, "lvPoints");
            this.lvPoints.Name = "lvPoints";
            this.lvPoints.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.RegressionLinesItemCheck);
            this.lvPoints.SelectedIndexChanged += new System.EventHandler(this.RegressionLinesSelectedIndexChanged);
            // 
            // tabPageAppearance
            // 
            this.tabPageAppearance.Controls.Add(this.groupMarker);
            this.tabPageAppearance.Controls.Add(this.groupBox5);
            this.tabPageAppearance.Controls.Add(this.groupBox2);
            this.tabPageAppearance.Controls.Add(this.groupStyle);
            this.tabPageAppearance.Controls.Add(this.groupBox12);
            resources.ApplyResources(this.tabPageAppearance, "tabPageAppearance");
            this.tabPageAppearance.Name = "tabPageAppearance";
            // 
            // groupMarker
            // 
            this.groupMarker.Controls.Add(this.markerButton);
            this.groupMarker.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupMarker, "groupMarker");
            this.groupMarker.Name = "groupMarker";
            this.groupMarker.TabStop = false;
            // 
            // markerButton
            // 
            resources.ApplyResources(this.markerButton, "markerButton");
            this.markerButton.Name = "markerButton";
            this.markerButton.MarkerChange += new MarkerStyleOptions.MarkerChanged(this.MarkerStyleOptionsRefreshed);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.markerColorButton);
            this.groupBox5.Controls.Add(this.chkMarkerComb);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // markerColorButton
            // 
            this.markerColorButton.AutoHeight = false;
            this.markerColorButton.Color = null;
            resources.ApplyResources(this.markerColorButton, "markerColorButton");
            this.markerColorButton.Name = "markerColorButton";
            this.markerColorButton.ColorClicked += new ColorOptions.ColorSingleClicked(this.colorOption_OnColorChanged);
            // 
            // chkMarkerComb
            // 
            resources.ApplyResources(this.chkMarkerComb, "chkMarkerComb");
            this.chkMarkerComb.Name = "chkMarkerComb";
            this.chkMarkerComb.CheckedChanged += new System.EventHandler(this.colorOptionsCtrl_ColorRefreshed);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lineButton);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lineButton
            // 
            resources.ApplyResources(this.lineButton, "lineButton");
            this.lineButton.Name = "lineButton";
            this.lineButton.LineChange += new LineStyleOptions.LineChanged(this.LineStyleOptionsRefreshed);
            // 
            // groupStyle
            // 
            this.groupStyle.Controls.Add(this.styleGridCtrl);
            this.groupStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupStyle, "groupStyle");
            this.groupStyle.Name = "groupStyle";
            this.groupStyle.TabStop = false;
            // 
            // styleGridCtrl
            // 
            resources.ApplyResources(this.styleGridCtrl, "styleGridCtrl");
            this.styleGridCtrl.Name = "styleGridCtrl";
            this.styleGridCtrl.PreviewBackcolor = System.Drawing.Color.White;
            this.styleGridCtrl.SelectedItemChanged += new Wizard2004.Controls.StyleGridCtrl.SelectedItemChangedHandler(this.seriesStyleGrid_OnSelectStyle);
            this.styleGridCtrl.ItemCheck += new Wizard2004.Controls.StyleGridCtrl.ItemCheckHandler(this.seriesStyleGrid_ItemCheck);
            this.styleGridCtrl.DrawPreview += new Wizard2004.Controls.StyleGridCtrl.DrawPreviewHandler(this.StyleGridCtrl_DrawPreview);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.chkEffect3D);
            this.groupBox12.Controls.Add(this.patternButton);
            this.groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // chkEffect3D
            // 
            resources.ApplyResources(this.chkEffect3D, "chkEffect3D");
            this.chkEffect3D.Name = "chkEffect3D";
            this.chkEffect3D.CheckedChanged += new System.EventHandler(this.patternOptionsCtrl_PatternRefreshed);
            // 
            // patternButton
            // 
            resources.ApplyResources(this.patternButton, "patternButton");
            this.patternButton.Name = "patternButton";
            this.patternButton.Pattern = null;
            this.patternButton.PatternClicked += new PatternOptions.PatternSingleClicked(this.patternOption_OnPatternChanged);
            // 
            // tabPageDataTable
            // 
            this.tabPageDataTable.Controls.Add(this.dataTablePreview);
            this.tabPageDataTable.Controls.Add(this.groupDataTable);
            resources.ApplyResources(this.tabPageDataTable, "tabPageDataTable");
            this.tabPageDataTable.Name = "tabPageDataTable";
            // 
            // dataTablePreview
            // 
            this.dataTablePreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.dataTablePreview, "dataTablePreview");
            this.dataTablePreview.Name = "dataTablePreview";
            this.dataTablePreview.TabStop = false;
            // 
            // groupDataTable
            // 
            this.groupDataTable.Controls.Add(this.chkDataTableAlso);
            this.groupDataTable.Controls.Add(this.dataTableCheckList);
            this.groupDataTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupDataTable, "groupDataTable");
            this.groupDataTable.Name = "groupDataTable";
            this.groupDataTable.TabStop = false;
            // 
            // chkDataTableAlso
            // 
            resources.ApplyResources(this.chkDataTableAlso, "chkDataTableAlso");
            this.chkDataTableAlso.Name = "chkDataTableAlso";
            this.chkDataTableAlso.CheckedChanged += new System.EventHandler(this.netLineValCB_CheckedChanged);
            // 
            // dataTableCheckList
            // 
            this.dataTableCheckList.CheckOnClick = true;
            resources.ApplyResources(this.dataTableCheckList, "dataTableCheckList");
            this.dataTableCheckList.Name = "dataTableCheckList";
            this.dataTableCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.netLineTypeLB_ItemCheck);
            // 
            // tabPageOtherSeries
            // 
            this.tabPageOtherSeries.Controls.Add(this.otherSeriesCtrl);
            resources.ApplyResources(this.tabPageOtherSeries, "tabPageOtherSeries");
            this.tabPageOtherSeries.Name = "tabPageOtherSeries";
            // 
            // otherSeriesCtrl
            // 
            resources.ApplyResources(this.otherSeriesCtrl, "otherSeriesCtrl");
            this.otherSeriesCtrl.Name = "otherSeriesCtrl";
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.shadowButton);
            this.tabPageOptions.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPageOptions, "tabPageOptions");
            this.tabPageOptions.Name = "tabPageOptions";
            // 
            // shadowButton
            // 
            this.shadowButton.Border = null;
            this.shadowButton.Colors = null;
            resources.ApplyResources(this.shadowButton, "shadowButton");
            this.shadowButton.Name = "shadowButton";
            this.shadowButton.PreviewBackcolor = System.Drawing.SystemColors.Control;
            this.shadowButton.BorderChange += new BorderOptions.BorderChanged(this.UseBorderCheckedChange);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.shadowList);
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // shadowList
            // 
            resources.ApplyResources(this.shadowList, "shadowList");
            this.shadowList.Name = "shadowList";
            this.shadowList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.shadowList.SelectedIndexChanged += new System.EventHandler(this.OnCheckboxIndexChanged);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.previewChartPreview);
            this.tabPageAdvanced.Controls.Add(this.chkShowOtherSeries);
            this.tabPageAdvanced.Controls.Add(this.chkFieldMapping);
            this.tabPageAdvanced.Controls.Add(this.groupBox2d);
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            // 
            // previewChartPreview
            // 
            this.previewChartPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.previewChartPreview, "previewChartPreview");
            this.previewChartPreview.Name = "previewChartPreview";
            this.previewChartPreview.TabStop = false;
            // 
            // chkShowOtherSeries
            // 
            resources.ApplyResources(this.chkShowOtherSeries, "chkShowOtherSeries");
            this.chkShowOtherSeries.Name = "chkShowOtherSeries";
            this.chkShowOtherSeries.CheckedChanged += new System.EventHandler(this.FixedDataTable_OnOk);
            // 
            // chkFieldMapping
            // 
            resources.ApplyResources(this.chkFieldMapping, "chkFieldMapping");
            this.chkFieldMapping.Name = "chkFieldMapping";
            this.chkFieldMapping.CheckedChanged += new System.EventHandler(this.ReverseData_OnOk);
            // 
            // groupBox2d
            // 
            this.groupBox2d.Controls.Add(this.overlapCtrl);
            this.groupBox2d.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2d, "groupBox2d");
            this.groupBox2d.Name = "groupBox2d";
            this.groupBox2d.TabStop = false;
            // 
            // overlapCtrl
            // 
            this.overlapCtrl.DataTableNumberFormat = null;
            resources.ApplyResources(this.overlapCtrl, "overlapCtrl");
            this.overlapCtrl.Name = "overlapCtrl";
            this.overlapCtrl.NameColumnCaption = "Series";
            this.overlapCtrl.ItemChanged += new ItemChangedHandler(this.visibilityCtrlGrid1_ItemChanged);
            this.overlapCtrl.NumberFormatChanged += new NumberFormatChangedHandler(this.NumberFormatCb_OnNumberFormatChanged);
            // 
            // tabPagePointLabels
            // 
            this.tabPagePointLabels.Controls.Add(this.pointLabelsPreview);
            this.tabPagePointLabels.Controls.Add(this.groupPointLabels);
            resources.ApplyResources(this.tabPagePointLabels, "tabPagePointLabels");
            this.tabPagePointLabels.Name = "tabPagePointLabels";
            // 
            // pointLabelsPreview
            // 
            this.pointLabelsPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.pointLabelsPreview, "pointLabelsPreview");
            this.pointLabelsPreview.Name = "pointLabelsPreview";
            this.pointLabelsPreview.TabStop = false;
            // 
            // groupPointLabels
            // 
            this.groupPointLabels.Controls.Add(this.pointLabelsCheckList);
            this.groupPointLabels.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupPointLabels, "groupPointLabels");
            this.groupPointLabels.Name = "groupPointLabels";
            this.groupPointLabels.TabStop = false;
            // 
            // pointLabelsCheckList
            // 
            this.pointLabelsCheckList.CheckOnClick = true;
            resources.ApplyResources(this.pointLabelsCheckList, "pointLabelsCheckList");
            this.pointLabelsCheckList.Name = "pointLabelsCheckList";
            this.pointLabelsCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnItemCheck);
            // 
            // tabPageSeriesLabels
            // 
            this.tabPageSeriesLabels.Controls.Add(this.seriesLabelsPreview);
            this.tabPageSeriesLabels.Controls.Add(this.groupSeriesLabels);
            resources.ApplyResources(this.tabPageSeriesLabels, "tabPageSeriesLabels");
            this.tabPageSeriesLabels.Name = "tabPageSeriesLabels";
            // 
            // seriesLabelsPreview
            // 
            this.seriesLabelsPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.seriesLabelsPreview, "seriesLabelsPreview");
            this.seriesLabelsPreview.Name = "seriesLabelsPreview";
            this.seriesLabelsPreview.TabStop = false;
            // 
            // groupSeriesLabels
            // 
            this.groupSeriesLabels.Controls.Add(this.seriesLabelsCheckList);
            this.groupSeriesLabels.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupSeriesLabels, "groupSeriesLabels");
            this.groupSeriesLabels.Name = "groupSeriesLabels";
            this.groupSeriesLabels.TabStop = false;
            // 
            // seriesLabelsCheckList
            // 
            this.seriesLabelsCheckList.CheckOnClick = true;
            resources.ApplyResources(this.seriesLabelsCheckList, "seriesLabelsCheckList");
            this.seriesLabelsCheckList.Name = "seriesLabelsCheckList";
            this.seriesLabelsCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LineSeriesItemCheck);
            // 
            // tabPageTotals
            // 
            this.tabPageTotals.Controls.Add(this.totalsPreview);
            this.tabPageTotals.Controls.Add(this.groupTotals);
            resources.ApplyResources(this.tabPageTotals, "tabPageTotals");
            this.tabPageTotals.Name = "tabPageTotals";
            // 
            // totalsPreview
            // 
            this.totalsPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.totalsPreview, "totalsPreview");
            this.totalsPreview.Name = "totalsPreview";
            this.totalsPreview.TabStop = false;
            // 
            // groupTotals
            // 
            this.groupTotals.Controls.Add(this.totalsCheckList);
            this.groupTotals.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupTotals, "groupTotals");
            this.groupTotals.Name = "groupTotals";
            this.groupTotals.TabStop = false;
            // 
            // totalsCheckList
            // 
            this.totalsCheckList.CheckOnClick = true;
            resources.ApplyResources(this.totalsCheckList, "totalsCheckList");
            this.totalsCheckList.Name = "totalsCheckList";
            this.totalsCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnNormativeBandItemCheck);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Controls.Add(this.formattingPreview);
            this.tabPagePreview.Controls.Add(this.chkNameAlternative);
            resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // formattingPreview
            // 
            this.formattingPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.formattingPreview, "formattingPreview");
            this.formattingPreview.Name = "formattingPreview";
            this.formattingPreview.TabStop = false;
            // 
            // chkNameAlternative
            // 
            resources.ApplyResources(this.chkNameAlternative, "chkNameAlternative");
            this.chkNameAlternative.Name = "chkNameAlternative";
            this.chkNameAlternative.CheckedChanged += new System.EventHandler(this.chkComparisonLines_CheckedChanged);
            // 
            // tabPageApply
            // 
            this.tabPageApply.Controls.Add(this.applyPreview);
            this.tabPageApply.Controls.Add(this.groupApply);
            resources.ApplyResources(this.tabPageApply, "tabPageApply");
            this.tabPageApply.Name = "tabPageApply";
            // 
            // applyPreview
            // 
            this.applyPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.applyPreview, "applyPreview");
            this.applyPreview.Name = "applyPreview";
            this.applyPreview.TabStop = false;
            // 
            // groupApply
            // 
            this.groupApply.Controls.Add(this.radioAll);
            this.groupApply.Controls.Add(this.radioPoints);
            this.groupApply.Controls.Add(this.radioSeries);
            this.groupApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupApply, "groupApply");
            this.groupApply.Name = "groupApply";
            this.groupApply.TabStop = false;
            // 
            // radioAll
            // 
            resources.ApplyResources(this.radioAll, "radioAll");
            this.radioAll.Name = "radioAll";
            this.radioAll.CheckedChanged += new System.EventHandler(this.rbOrder_CheckedChanged);
            // 
            // radioPoints
            // 
            resources.ApplyResources(this.radioPoints, "radioPoints");
            this.radioPoints.Name = "radioPoints";
            this.radioPoints.CheckedChanged += new System.EventHandler(this.rbOrder_CheckedChanged);
            // 
            // radioSeries
            // 
            resources.ApplyResources(this.radioSeries, "radioSeries");
            this.radioSeries.Name = "radioSeries";
            this.radioSeries.CheckedChanged += new System.EventHandler(this.rbOrder_CheckedChanged);
            // 
            // tabPageHighlight
            // 
            this.tabPageHighlight.Controls.Add(this.highlightPreview);
            this.tabPageHighlight.Controls.Add(this.groupHighlight);
            resources.ApplyResources(this.tabPageHighlight, "tabPageHighlight");
            this.tabPageHighlight.Name = "tabPageHighlight";
            // 
            // highlightPreview
            // 
            this.highlightPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.highlightPreview, "highlightPreview");
            this.highlightPreview.Name = "highlightPreview";
            this.highlightPreview.TabStop = false;
            // 
            // groupHighlight
            // 
            this.groupHighlight.Controls.Add(this.highlightCheckList);
            this.groupHighlight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupHighlight, "groupHighlight");
            this.groupHighlight.Name = "groupHighlight";
            this.groupHighlight.TabStop = false;
            // 
            // highlightCheckList
            // 
            this.highlightCheckList.CheckOnClick = true;
            resources.ApplyResources(this.highlightCheckList, "highlightCheckList");
            this.highlightCheckList.Name = "highlightCheckList";
            this.highlightCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxPieSlices_ItemCheck);
            // 
            // tabPageLines
            // 
            this.tabPageLines.Controls.Add(this.groupLine);
            this.tabPageLines.Controls.Add(this.groupFrame);
            this.tabPageLines.Controls.Add(this.groupLinePoints);
            resources.ApplyResources(this.tabPageLines, "tabPageLines");
            this.tabPageLines.Name = "tabPageLines";
            // 
            // groupLine
            // 
            this.groupLine.Controls.Add(this.seriesLineButton);
            this.groupLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupLine, "groupLine");
            this.groupLine.Name = "groupLine";
            this.groupLine.TabStop = false;
            // 
            // seriesLineButton
            // 
            resources.ApplyResources(this.seriesLineButton, "seriesLineButton");
            this.seriesLineButton.Name = "seriesLineButton";
            this.seriesLineButton.LineChange += new LineStyleOptions.LineChanged(this.DataSetLineStyleChanged);
            // 
            // groupFrame
            // 
            this.groupFrame.Controls.Add(this.rbShadowOff);
            this.groupFrame.Controls.Add(this.rbShadowOn);
            this.groupFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupFrame, "groupFrame");
            this.groupFrame.Name = "groupFrame";
            this.groupFrame.TabStop = false;
            // 
            // rbShadowOff
            // 
            resources.ApplyResources(this.rbShadowOff, "rbShadowOff");
            this.rbShadowOff.Name = "rbShadowOff";
            this.rbShadowOff.CheckedChanged += new System.EventHandler(this.ConnectionTypeCheckedChanged);
            // 
            // rbShadowOn
            // 
            resources.ApplyResources(this.rbShadowOn, "rbShadowOn");
            this.rbShadowOn.Name = "rbShadowOn";
            this.rbShadowOn.CheckedChanged += new System.EventHandler(this.ConnectionTypeCheckedChanged);
            // 
            // groupLinePoints
            // 
            this.groupLinePoints.Controls.Add(this.lineCheckList);
            this.groupLinePoints.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupLinePoints, "groupLinePoints");
            this.groupLinePoints.Name = "groupLinePoints";
            this.groupLinePoints.TabStop = false;
            // 
            // lineCheckList
            // 
            this.lineCheckList.CheckOnClick = true;
            resources.ApplyResources(this.lineCheckList, "lineCheckList");
            this.lineCheckList.Name = "lineCheckList";
            this.lineCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DataSetLinesItemCheck);
            this.lineCheckList.SelectedIndexChanged += new System.EventHandler(this.DataSetLinesSelectedIndexChanged);
            // 
            // tabPageOverlay
            // 
            this.tabPageOverlay.Controls.Add(this.labelInfo);
            this.tabPageOverlay.Controls.Add(this.labelHint);
            this.tabPageOverlay.Controls.Add(this.overlayPreview);
            this.tabPageOverlay.Controls.Add(this.groupOverlay);
            resources.ApplyResources(this.tabPageOverlay, "tabPageOverlay");
            this.tabPageOverlay.Name = "tabPageOverlay";
            // 
            // labelInfo
            // 
            this.labelInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // labelHint
            // 
            this.labelHint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelHint, "labelHint");
            this.labelHint.Name = "labelHint";
            // 
            // overlayPreview
            // 
            this.overlayPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.overlayPreview, "overlayPreview");
            this.overlayPreview.Name = "overlayPreview";
            this.overlayPreview.TabStop = false;
            // 
            // groupOverlay
            // 
            this.groupOverlay.Controls.Add(this.overlayCheckList);
            this.groupOverlay.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupOverlay, "groupOverlay");
            this.groupOverlay.Name = "groupOverlay";
            this.groupOverlay.TabStop = false;
            // 
            // overlayCheckList
            // 
            this.overlayCheckList.CheckOnClick = true;
            resources.ApplyResources(this.overlayCheckList, "overlayCheckList");
            this.overlayCheckList.Name = "overlayCheckList";
            this.overlayCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSeriesMultiAxis_ItemCheck);
            // 
            // tabPageMarkers
            // 
            this.tabPageMarkers.Controls.Add(this.groupMarkerPoints);
            resources.ApplyResources(this.tabPageMarkers, "tabPageMarkers");
            this.tabPageMarkers.Name = "tabPageMarkers";
            // 
            // groupMarkerPoints
            // 
            this.groupMarkerPoints.Controls.Add(this.markerCheckList);
            this.groupMarkerPoints.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupMarkerPoints, "groupMarkerPoints");
            this.groupMarkerPoints.Name = "groupMarkerPoints";
            this.groupMarkerPoints.TabStop = false;
            // 
            // markerCheckList
            // 
            this.markerCheckList.CheckOnClick = true;
            resources.ApplyResources(this.markerCheckList, "markerCheckList");
            this.markerCheckList.Name = "markerCheckList";
            this.markerCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.RegressionLabelsItemCheck);
            // 
            // FormatSeriesDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormatSeriesDlg";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpReq);
            this.tabControl.ResumeLayout(false);
            this.tabPageFill.ResumeLayout(false);
            this.groupBorder.ResumeLayout(false);
            this.groupSeriesColor.ResumeLayout(false);
            this.groupPointsColor.ResumeLayout(false);
            this.tabPageAppearance.ResumeLayout(false);
            this.groupMarker.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupStyle.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.tabPageDataTable.ResumeLayout(false);
            this.groupDataTable.ResumeLayout(false);
            this.tabPageOtherSeries.ResumeLayout(false);
            this.tabPageOptions.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.groupBox2d.ResumeLayout(false);
            this.tabPagePointLabels.ResumeLayout(false);
            this.groupPointLabels.ResumeLayout(false);
            this.tabPageSeriesLabels.ResumeLayout(false);
            this.groupSeriesLabels.ResumeLayout(false);
            this.tabPageTotals.ResumeLayout(false);
            this.groupTotals.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabPageApply.ResumeLayout(false);
            this.groupApply.ResumeLayout(false);
            this.tabPageHighlight.ResumeLayout(false);
            this.groupHighlight.ResumeLayout(false);
            this.tabPageLines.ResumeLayout(false);
            this.groupLine.ResumeLayout(false);
            this.groupFrame.ResumeLayout(false);
            this.groupLinePoints.ResumeLayout(false);
            this.tabPageOverlay.ResumeLayout(false);
            this.groupOverlay.ResumeLayout(false);
            this.tabPageMarkers.ResumeLayout(false);
            this.groupMarkerPoints.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.TabPage tabPageFill;
        private System.Windows.Forms.GroupBox groupBorder;
        private LineStyleOptions borderLineButton;
        private System.Windows.Forms.GroupBox groupSeriesColor;
        private System.Windows.Forms.CheckBox chkSeriesColor;
        private ColorOptions fillColorButton;
        private System.Windows.Forms.GroupBox groupPointsColor;
        private System.Windows.Forms.CheckedListBox lvPoints;
        private System.Windows.Forms.TabPage tabPageAppearance;
        private System.Windows.Forms.GroupBox groupMarker;
        private MarkerStyleOptions markerButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private ColorOptions markerColorButton;
        private System.Windows.Forms.CheckBox chkMarkerComb;
        private System.Windows.Forms.GroupBox groupBox2;
        private LineStyleOptions lineButton;
        private System.Windows.Forms.GroupBox groupStyle;
        private Wizard2004.Controls.StyleGridCtrl styleGridCtrl;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox chkEffect3D;
        private PatternOptions patternButton;
        private System.Windows.Forms.TabPage tabPageDataTable;
        private DialogChartPreview dataTablePreview;
        private System.Windows.Forms.GroupBox groupDataTable;
        private System.Windows.Forms.CheckBox chkDataTableAlso;
        private System.Windows.Forms.CheckedListBox dataTableCheckList;
        private System.Windows.Forms.TabPage tabPageOtherSeries;
        private Wizard2004.Controls.OtherSeriesCtrl otherSeriesCtrl;
        private System.Windows.Forms.TabPage tabPageOptions;
        private BorderOptions shadowButton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox shadowList;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private DialogChartPreview previewChartPreview;
        private System.Windows.Forms.CheckBox chkShowOtherSeries;
        private System.Windows.Forms.CheckBox chkFieldMapping;
        private System.Windows.Forms.GroupBox groupBox2d;
        private VisibilityCtrlGrid overlapCtrl;
        private System.Windows.Forms.TabPage tabPagePointLabels;
        private DialogChartPreview pointLabelsPreview;
        private System.Windows.Forms.GroupBox groupPointLabels;
        private System.Windows.Forms.CheckedListBox pointLabelsCheckList;
        private System.Windows.Forms.TabPage tabPageSeriesLabels;
        private DialogChartPreview seriesLabelsPreview;
        private System.Windows.Forms.GroupBox groupSeriesLabels;
        private System.Windows.Forms.CheckedListBox seriesLabelsCheckList;
        private System.Windows.Forms.TabPage tabPageTotals;
        private DialogChartPreview totalsPreview;
        private System.Windows.Forms.GroupBox groupTotals;
        private System.Windows.Forms.CheckedListBox totalsCheckList;
        private System.Windows.Forms.TabPage tabPagePreview;
        private DialogChartPreview formattingPreview;
        private System.Windows.Forms.CheckBox chkNameAlternative;
        private System.Windows.Forms.TabPage tabPageApply;
        private DialogChartPreview applyPreview;
        private System.Windows.Forms.GroupBox groupApply;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.RadioButton radioPoints;
        private System.Windows.Forms.RadioButton radioSeries;
        private System.Windows.Forms.TabPage tabPageHighlight;
        private DialogChartPreview highlightPreview;
        private System.Windows.Forms.GroupBox groupHighlight;
        private System.Windows.Forms.CheckedListBox highlightCheckList;
        private System.Windows.Forms.TabPage tabPageLines;
        private System.Windows.Forms.GroupBox groupLine;
        private LineStyleOptions seriesLineButton;
        private System.Windows.Forms.GroupBox groupFrame;
        private System.Windows.Forms.RadioButton rbShadowOff;
        private System.Windows.Forms.RadioButton rbShadowOn;
        private System.Windows.Forms.GroupBox groupLinePoints;
        private System.Windows.Forms.CheckedListBox lineCheckList;
        private System.Windows.Forms.TabPage tabPageOverlay;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelHint;
        private DialogChartPreview overlayPreview;
        private System.Windows.Forms.GroupBox groupOverlay;
        private System.Windows.Forms.CheckedListBox overlayCheckList;
        private System.Windows.Forms.TabPage tabPageMarkers;
        private System.Windows.Forms.GroupBox groupMarkerPoints;
        private System.Windows.Forms.CheckedListBox markerCheckList;
    }
}
