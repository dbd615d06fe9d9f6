namespace Wizard2004 {
	public partial class ChartFormBBS : System.Windows.Forms.Form, IAppWindow, IChartForm {

		#region Windows Form Designer generated code

		private void InitializeComponentPart5() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartFormBBS));
			// 
			// menuSeriesPattern
			// 
			this.menuSeriesPattern.ImageOptions.ImageIndex = 100;
			this.menuSeriesPattern.Name = "menuSeriesPattern";
			// 
			// menuSeriesShow
			// 
			resources.ApplyResources(this.menuSeriesShow, "menuSeriesShow");
			this.menuSeriesShow.Id = 142;
			this.menuSeriesShow.ImageOptions.ImageIndex = 82;
			this.menuSeriesShow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesShowOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesShowInData)});
			this.menuSeriesShow.Name = "menuSeriesShow";
			this.menuSeriesShow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
			this.barButtonItem1.Down = true;
			this.barButtonItem1.Id = 143;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// menuSegmentBorder
			// 
			resources.ApplyResources(this.menuSegmentBorder, "menuSegmentBorder");
			this.menuSegmentBorder.Id = 144;
			this.menuSegmentBorder.ImageOptions.ImageIndex = 97;
			this.menuSegmentBorder.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentBorderBottom)});
			this.menuSegmentBorder.Name = "menuSegmentBorder";
			// 
			// menuSeriesBorder
			// 
			resources.ApplyResources(this.menuSeriesBorder, "menuSeriesBorder");
			this.menuSeriesBorder.Id = 146;
			this.menuSeriesBorder.ImageOptions.ImageIndex = 97;
			this.menuSeriesBorder.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderAuto),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesBorderBottom)});
			this.menuSeriesBorder.Name = "menuSeriesBorder";
			// 
			// menuExportXML
			// 
			resources.ApplyResources(this.menuExportXML, "menuExportXML");
			this.menuExportXML.Id = 155;
			this.menuExportXML.Name = "menuExportXML";
			this.menuExportXML.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuImportXML
			// 
			resources.ApplyResources(this.menuImportXML, "menuImportXML");
			this.menuImportXML.Id = 156;
			this.menuImportXML.Name = "menuImportXML";
			this.menuImportXML.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuBarFormatTotals
			// 
			resources.ApplyResources(this.menuBarFormatTotals, "menuBarFormatTotals");
			this.menuBarFormatTotals.Id = 157;
			this.menuBarFormatTotals.ImageOptions.ImageIndex = 92;
			this.menuBarFormatTotals.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatTotalsShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatTotalsFormat)});
			this.menuBarFormatTotals.Name = "menuBarFormatTotals";
			// 
			// menuBarsFormatTotalsFormat
			// 
			resources.ApplyResources(this.menuBarsFormatTotalsFormat, "menuBarsFormatTotalsFormat");
			this.menuBarsFormatTotalsFormat.Id = 158;
			this.menuBarsFormatTotalsFormat.Name = "menuBarsFormatTotalsFormat";
			// 
			// menuBarShow
			// 
			resources.ApplyResources(this.menuBarShow, "menuBarShow");
			this.menuBarShow.Id = 1159;
			this.menuBarShow.ImageOptions.ImageIndex = 63;
			this.menuBarShow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBarShowOnChart, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBarShowInData),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBarShowInCAGR)});
			this.menuBarShow.Name = "menuBarShow";
			this.menuBarShow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuBarShowOnChart
			// 
			resources.ApplyResources(this.menuBarShowOnChart, "menuBarShowOnChart");
			this.menuBarShowOnChart.Id = 1160;
			this.menuBarShowOnChart.Name = "menuBarShowOnChart";
			// 
			// menuBarShowInData
			// 
			resources.ApplyResources(this.menuBarShowInData, "menuBarShowInData");
			this.menuBarShowInData.Id = 1161;
			this.menuBarShowInData.Name = "menuBarShowInData";
			// 
			// menuBarTotalCascade
			// 
			resources.ApplyResources(this.menuBarTotalCascade, "menuBarTotalCascade");
			this.menuBarTotalCascade.Id = 1164;
			this.menuBarTotalCascade.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.menuBarTotalCascade.Name = "menuBarTotalCascade";
			this.menuBarTotalCascade.Tag = "Bars";
			// 
			// menuBarFormatCascadeTotals
			// 
			resources.ApplyResources(this.menuBarFormatCascadeTotals, "menuBarFormatCascadeTotals");
			this.menuBarFormatCascadeTotals.Id = 1165;
			this.menuBarFormatCascadeTotals.ImageOptions.ImageIndex = 67;
			this.menuBarFormatCascadeTotals.Name = "menuBarFormatCascadeTotals";
			// 
			// menuBarFormatGaps
			// 
			resources.ApplyResources(this.menuBarFormatGaps, "menuBarFormatGaps");
			this.menuBarFormatGaps.Id = 1166;
			this.menuBarFormatGaps.ImageOptions.ImageIndex = 66;
			this.menuBarFormatGaps.Name = "menuBarFormatGaps";
			// 
			// cmbTLStartMarker
			// 
			this.cmbTLStartMarker.Edit = this.rcmbMarker;
			resources.ApplyResources(this.cmbTLStartMarker, "cmbTLStartMarker");
			this.cmbTLStartMarker.Id = 1171;
			this.cmbTLStartMarker.Name = "cmbTLStartMarker";
			// 
			// rcmbMarker
			// 
			this.rcmbMarker.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbMarker.Buttons"))))});
			this.rcmbMarker.DropDownRows = 16;
			this.rcmbMarker.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items"), resources.GetObject("rcmbMarker.Items1"), ((int)(resources.GetObject("rcmbMarker.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items3"), resources.GetObject("rcmbMarker.Items4"), ((int)(resources.GetObject("rcmbMarker.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items6"), resources.GetObject("rcmbMarker.Items7"), ((int)(resources.GetObject("rcmbMarker.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items9"), resources.GetObject("rcmbMarker.Items10"), ((int)(resources.GetObject("rcmbMarker.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items12"), resources.GetObject("rcmbMarker.Items13"), ((int)(resources.GetObject("rcmbMarker.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items15"), resources.GetObject("rcmbMarker.Items16"), ((int)(resources.GetObject("rcmbMarker.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items18"), resources.GetObject("rcmbMarker.Items19"), ((int)(resources.GetObject("rcmbMarker.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items21"), resources.GetObject("rcmbMarker.Items22"), ((int)(resources.GetObject("rcmbMarker.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items24"), resources.GetObject("rcmbMarker.Items25"), ((int)(resources.GetObject("rcmbMarker.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items27"), resources.GetObject("rcmbMarker.Items28"), ((int)(resources.GetObject("rcmbMarker.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items30"), resources.GetObject("rcmbMarker.Items31"), ((int)(resources.GetObject("rcmbMarker.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items33"), resources.GetObject("rcmbMarker.Items34"), ((int)(resources.GetObject("rcmbMarker.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items36"), resources.GetObject("rcmbMarker.Items37"), ((int)(resources.GetObject("rcmbMarker.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items39"), resources.GetObject("rcmbMarker.Items40"), ((int)(resources.GetObject("rcmbMarker.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items42"), resources.GetObject("rcmbMarker.Items43"), ((int)(resources.GetObject("rcmbMarker.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbMarker.Items45"), resources.GetObject("rcmbMarker.Items46"), ((int)(resources.GetObject("rcmbMarker.Items47"))))});
			this.rcmbMarker.Name = "rcmbMarker";
			this.rcmbMarker.SmallImages = this.imMarkerStyles;
			// 
			// imMarkerStyles
			// 
			this.imMarkerStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imMarkerStyles.ImageStream")));
			this.imMarkerStyles.TransparentColor = System.Drawing.Color.Transparent;
			this.imMarkerStyles.Images.SetKeyName(0, "M1.bmp");
			this.imMarkerStyles.Images.SetKeyName(1, "M2.bmp");
			this.imMarkerStyles.Images.SetKeyName(2, "M3.bmp");
			this.imMarkerStyles.Images.SetKeyName(3, "M4.bmp");
			this.imMarkerStyles.Images.SetKeyName(4, "M5.bmp");
			this.imMarkerStyles.Images.SetKeyName(5, "M6.bmp");
			this.imMarkerStyles.Images.SetKeyName(6, "M7.bmp");
			this.imMarkerStyles.Images.SetKeyName(7, "M8.bmp");
			this.imMarkerStyles.Images.SetKeyName(8, "M9.bmp");
			this.imMarkerStyles.Images.SetKeyName(9, "M10.bmp");
			this.imMarkerStyles.Images.SetKeyName(10, "M11.bmp");
			this.imMarkerStyles.Images.SetKeyName(11, "M12.bmp");
			this.imMarkerStyles.Images.SetKeyName(12, "M13.bmp");
			this.imMarkerStyles.Images.SetKeyName(13, "M14.bmp");
			this.imMarkerStyles.Images.SetKeyName(14, "M15.bmp");
			this.imMarkerStyles.Images.SetKeyName(15, "M16.bmp");
			// 
			// cmbTLEndMarker
			// 
			this.cmbTLEndMarker.Edit = this.rcmbMarker;
			resources.ApplyResources(this.cmbTLEndMarker, "cmbTLEndMarker");
			this.cmbTLEndMarker.Id = 1172;
			this.cmbTLEndMarker.Name = "cmbTLEndMarker";
			// 
			// cmbTLLineStyle
			// 
			this.cmbTLLineStyle.Edit = this.rcmbLineStyle;
			resources.ApplyResources(this.cmbTLLineStyle, "cmbTLLineStyle");
			this.cmbTLLineStyle.Id = 1173;
			this.cmbTLLineStyle.Name = "cmbTLLineStyle";
			this.cmbTLLineStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// menuTLStartMarkerWeight
			// 
			this.menuTLStartMarkerWeight.Edit = this.rspnWeight;
			this.menuTLStartMarkerWeight.Id = 1174;
			this.menuTLStartMarkerWeight.Name = "menuTLStartMarkerWeight";
			// 
			// rspnWeight
			// 
			resources.ApplyResources(this.rspnWeight, "rspnWeight");
			this.rspnWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rspnWeight.DisplayFormat.FormatString = "0.0";
			this.rspnWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.rspnWeight.EditFormat.FormatString = "0.0";
			this.rspnWeight.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.rspnWeight.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.rspnWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.rspnWeight.MaxLength = 3;
			this.rspnWeight.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.rspnWeight.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.rspnWeight.Name = "rspnWeight";
			this.rspnWeight.ValidateOnEnterKey = true;
			// 
			// menuTLEndMarkerWeight
			// 
			this.menuTLEndMarkerWeight.Edit = this.rspnWeight;
			this.menuTLEndMarkerWeight.Id = 1175;
			this.menuTLEndMarkerWeight.Name = "menuTLEndMarkerWeight";
			// 
			// menuTLLineWeight
			// 
			this.menuTLLineWeight.Edit = this.rspnWeight;
			this.menuTLLineWeight.Id = 1176;
			this.menuTLLineWeight.Name = "menuTLLineWeight";
			this.menuTLLineWeight.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// menuTLColor
			// 
			this.menuTLColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuTLColor, "menuTLColor");
			this.menuTLColor.DropDownControl = this.popColor;
			this.menuTLColor.Id = 1177;
			this.menuTLColor.ImageOptions.ImageIndex = 133;
			this.menuTLColor.Name = "menuTLColor";
			this.menuTLColor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// cmbMSMarker
			// 
			this.cmbMSMarker.Edit = this.rcmbMarker;
			resources.ApplyResources(this.cmbMSMarker, "cmbMSMarker");
			this.cmbMSMarker.Id = 182;
			this.cmbMSMarker.Name = "cmbMSMarker";
			// 
			// menuTLSelectedStartDate
			// 
			resources.ApplyResources(this.menuTLSelectedStartDate, "menuTLSelectedStartDate");
			this.menuTLSelectedStartDate.Id = 183;
			this.menuTLSelectedStartDate.ImageOptions.ImageIndex = 106;
			this.menuTLSelectedStartDate.Name = "menuTLSelectedStartDate";
			// 
			// menuTLSelectedEndDate
			// 
			resources.ApplyResources(this.menuTLSelectedEndDate, "menuTLSelectedEndDate");
			this.menuTLSelectedEndDate.Id = 1184;
			this.menuTLSelectedEndDate.ImageOptions.ImageIndex = 108;
			this.menuTLSelectedEndDate.Name = "menuTLSelectedEndDate";
			// 
			// menuTLSelectedDuration
			// 
			resources.ApplyResources(this.menuTLSelectedDuration, "menuTLSelectedDuration");
			this.menuTLSelectedDuration.Id = 185;
			this.menuTLSelectedDuration.ImageOptions.ImageIndex = 107;
			this.menuTLSelectedDuration.Name = "menuTLSelectedDuration";
			// 
			// menuTLSelectedFreeForm
			// 
			resources.ApplyResources(this.menuTLSelectedFreeForm, "menuTLSelectedFreeForm");
			this.menuTLSelectedFreeForm.Id = 186;
			this.menuTLSelectedFreeForm.ImageOptions.ImageIndex = 109;
			this.menuTLSelectedFreeForm.Name = "menuTLSelectedFreeForm";
			// 
			// menuMSDate
			// 
			resources.ApplyResources(this.menuMSDate, "menuMSDate");
			this.menuMSDate.Id = 187;
			this.menuMSDate.ImageOptions.ImageIndex = 111;
			this.menuMSDate.Name = "menuMSDate";
			this.menuMSDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// menuMSFreeForm
			// 
			resources.ApplyResources(this.menuMSFreeForm, "menuMSFreeForm");
			this.menuMSFreeForm.Id = 188;
			this.menuMSFreeForm.ImageOptions.ImageIndex = 110;
			this.menuMSFreeForm.Name = "menuMSFreeForm";
			this.menuMSFreeForm.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// menuSeriesFormatOtlier
			// 
			resources.ApplyResources(this.menuSeriesFormatOtlier, "menuSeriesFormatOtlier");
			this.menuSeriesFormatOtlier.Id = 194;
			this.menuSeriesFormatOtlier.ImageOptions.ImageIndex = 72;
			this.menuSeriesFormatOtlier.Name = "menuSeriesFormatOtlier";
			// 
			// menuMSWeight
			// 
			this.menuMSWeight.Edit = this.rspnWeight;
			this.menuMSWeight.Id = 1196;
			this.menuMSWeight.Name = "menuMSWeight";
			// 
			// menuSeriesFormatRegression
			// 
			resources.ApplyResources(this.menuSeriesFormatRegression, "menuSeriesFormatRegression");
			this.menuSeriesFormatRegression.Id = 197;
			this.menuSeriesFormatRegression.ImageOptions.ImageIndex = 64;
			this.menuSeriesFormatRegression.Name = "menuSeriesFormatRegression";
			// 
			// menuScatterLineShow
			// 
			resources.ApplyResources(this.menuScatterLineShow, "menuScatterLineShow");
			this.menuScatterLineShow.Id = 198;
			this.menuScatterLineShow.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
			this.menuScatterLineShow.Name = "menuScatterLineShow";
			// 
			// menuScatterLineStyle
			// 
			this.menuScatterLineStyle.Edit = this.rcmbLineStyle;
			resources.ApplyResources(this.menuScatterLineStyle, "menuScatterLineStyle");
			this.menuScatterLineStyle.Id = 1200;
			this.menuScatterLineStyle.Name = "menuScatterLineStyle";
			// 
			// menuGrowthLineStyle
			// 
			this.menuGrowthLineStyle.Edit = this.rcmbLineStyle;
			this.menuGrowthLineStyle.Id = 2031;
			this.menuGrowthLineStyle.Name = "menuGrowthLineStyle";
			// 
			// menuScatterLineColor
			// 
			this.menuScatterLineColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.menuScatterLineColor.DropDownControl = this.popColor;
			this.menuScatterLineColor.Id = 201;
			this.menuScatterLineColor.ImageOptions.ImageIndex = WM_NCHITTEST;
			this.menuScatterLineColor.Name = "menuScatterLineColor";
			// 
			// menuGrowthLineColor
			// 
			this.menuGrowthLineColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.menuGrowthLineColor.DropDownControl = this.popColor;
			this.menuGrowthLineColor.Id = 2028;
			this.menuGrowthLineColor.ImageOptions.ImageIndex = 134;
			this.menuGrowthLineColor.Name = "menuGrowthLineColor";
			// 
			// menuScatterLineRestore
			// 
			resources.ApplyResources(this.menuScatterLineRestore, "menuScatterLineRestore");
			this.menuScatterLineRestore.Id = 202;
			this.menuScatterLineRestore.Name = "menuScatterLineRestore";
			// 
			// menuScatterLineWidth
			// 
			this.menuScatterLineWidth.Edit = this.rspnWidth;
			resources.ApplyResources(this.menuScatterLineWidth, "menuScatterLineWidth");
			this.menuScatterLineWidth.Id = 203;
			this.menuScatterLineWidth.Name = "menuScatterLineWidth";
			// 
			// rspnWidth
			// 
			resources.ApplyResources(this.rspnWidth, "rspnWidth");
			this.rspnWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rspnWidth.Buttons"))))});
			this.rspnWidth.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.rspnWidth.MaxLength = 5;
			this.rspnWidth.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.rspnWidth.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.rspnWidth.Name = "rspnWidth";
			this.rspnWidth.Tag = "rspnWidth";
			// 
			// menuGrowthLineWidth
			// 
			this.menuGrowthLineWidth.Edit = this.rspnWidth;
			resources.ApplyResources(this.menuGrowthLineWidth, "menuGrowthLineWidth");
			this.menuGrowthLineWidth.Id = 2029;
			this.menuGrowthLineWidth.Name = "menuGrowthLineWidth";
			// 
			// menuScatterMarkerStyle
			// 
			this.menuScatterMarkerStyle.Edit = this.rcmbMarker;
			resources.ApplyResources(this.menuScatterMarkerStyle, "menuScatterMarkerStyle");
			this.menuScatterMarkerStyle.Id = 204;
			this.menuScatterMarkerStyle.Name = "menuScatterMarkerStyle";
			// 
			// menuScatterMarkerWeight
			// 
			this.menuScatterMarkerWeight.Edit = this.rspnWeight;
			resources.ApplyResources(this.menuScatterMarkerWeight, "menuScatterMarkerWeight");
			this.menuScatterMarkerWeight.Id = 205;
			this.menuScatterMarkerWeight.Name = "menuScatterMarkerWeight";
			// 
			// menuGrowthMarkerWeight
			// 
			this.menuGrowthMarkerWeight.Edit = this.rspnWeight;
			this.menuGrowthMarkerWeight.Id = 2030;
			this.menuGrowthMarkerWeight.Name = "menuGrowthMarkerWeight";
			// 
			// menuTLRestore
			// 
			resources.ApplyResources(this.menuTLRestore, "menuTLRestore");
			this.menuTLRestore.Id = 207;
			this.menuTLRestore.Name = "menuTLRestore";
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
			this.barStaticItem1.Id = 212;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// menuSelectedLinearRestore
			// 
			resources.ApplyResources(this.menuSelectedLinearRestore, "menuSelectedLinearRestore");
			this.menuSelectedLinearRestore.Id = 215;
			this.menuSelectedLinearRestore.Name = "menuSelectedLinearRestore";
			// 
			// menuSelectedLineSeriesColor
			// 
			this.menuSelectedLineSeriesColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSelectedLineSeriesColor, "menuSelectedLineSeriesColor");
			this.menuSelectedLineSeriesColor.DropDownControl = this.popColor;
			this.menuSelectedLineSeriesColor.Id = 216;
			this.menuSelectedLineSeriesColor.ImageOptions.ImageIndex = 115;
			this.menuSelectedLineSeriesColor.Name = "menuSelectedLineSeriesColor";
			// 
			// menuSelectedLineSeriesLineStyle
			// 
			this.menuSelectedLineSeriesLineStyle.Edit = this.rcmbLineStyle;
			resources.ApplyResources(this.menuSelectedLineSeriesLineStyle, "menuSelectedLineSeriesLineStyle");
			this.menuSelectedLineSeriesLineStyle.Id = 217;
			this.menuSelectedLineSeriesLineStyle.Name = "menuSelectedLineSeriesLineStyle";
			// 
			// menuSelectedLineSeriesLineWidth
			// 
			this.menuSelectedLineSeriesLineWidth.Edit = this.rspnWidth;
			resources.ApplyResources(this.menuSelectedLineSeriesLineWidth, "menuSelectedLineSeriesLineWidth");
			this.menuSelectedLineSeriesLineWidth.Id = 218;
			this.menuSelectedLineSeriesLineWidth.Name = "menuSelectedLineSeriesLineWidth";
			// 
			// menuSelectedLineSeriesMarker
			// 
			this.menuSelectedLineSeriesMarker.Edit = this.rcmbMarker;
			resources.ApplyResources(this.menuSelectedLineSeriesMarker, "menuSelectedLineSeriesMarker");
			this.menuSelectedLineSeriesMarker.Id = 219;
			this.menuSelectedLineSeriesMarker.Name = "menuSelectedLineSeriesMarker";
			// 
			// menuSelectedLineSeriesMarkerWeight
			// 
			this.menuSelectedLineSeriesMarkerWeight.Edit = this.rspnWeight;
			resources.ApplyResources(this.menuSelectedLineSeriesMarkerWeight, "menuSelectedLineSeriesMarkerWeight");
			this.menuSelectedLineSeriesMarkerWeight.Id = 220;
			this.menuSelectedLineSeriesMarkerWeight.Name = "menuSelectedLineSeriesMarkerWeight";
			// 
			// menuPieSeriesHighlight
			// 
			this.menuPieSeriesHighlight.Id = 221;
			this.menuPieSeriesHighlight.ImageOptions.ImageIndex = 169;
			this.menuPieSeriesHighlight.Name = "menuPieSeriesHighlight";
			// 
			// menuFormatSeriesHighlight
			// 
			resources.ApplyResources(this.menuFormatSeriesHighlight, "menuFormatSeriesHighlight");
			this.menuFormatSeriesHighlight.Id = 222;
			this.menuFormatSeriesHighlight.ImageOptions.ImageIndex = 67;
			this.menuFormatSeriesHighlight.Name = "menuFormatSeriesHighlight";
			// 
			// menuScatterRegressionRestore
			// 
			resources.ApplyResources(this.menuScatterRegressionRestore, "menuScatterRegressionRestore");
			this.menuScatterRegressionRestore.Id = 223;
			this.menuScatterRegressionRestore.Name = "menuScatterRegressionRestore";
			// 
			// menuScatterRegressionColor
			// 
			this.menuScatterRegressionColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.menuScatterRegressionColor.DropDownControl = this.popColor;
			this.menuScatterRegressionColor.Id = 224;
			this.menuScatterRegressionColor.ImageOptions.ImageIndex = 135;
			this.menuScatterRegressionColor.Name = "menuScatterRegressionColor";
			// 
			// menuScatterRegressionShow
			// 
			resources.ApplyResources(this.menuScatterRegressionShow, "menuScatterRegressionShow");
			this.menuScatterRegressionShow.Id = 225;
			this.menuScatterRegressionShow.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control));
			this.menuScatterRegressionShow.Name = "menuScatterRegressionShow";
			// 
			// menuScatterRegressionStyle
			// 
			this.menuScatterRegressionStyle.Edit = this.rcmbLineStyle;
			resources.ApplyResources(this.menuScatterRegressionStyle, "menuScatterRegressionStyle");
			this.menuScatterRegressionStyle.Id = 226;
			this.menuScatterRegressionStyle.Name = "menuScatterRegressionStyle";
			// 
			// menuScatterRegressionWidth
			// 
			this.menuScatterRegressionWidth.Edit = this.rspnWidth;
			resources.ApplyResources(this.menuScatterRegressionWidth, "menuScatterRegressionWidth");
			this.menuScatterRegressionWidth.Id = 227;
			this.menuScatterRegressionWidth.Name = "menuScatterRegressionWidth";
			// 
			// menuShowAsLine
			// 
			resources.ApplyResources(this.menuShowAsLine, "menuShowAsLine");
			this.menuShowAsLine.Id = 231;
			this.menuShowAsLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.J | System.Windows.Forms.Keys.Control));
			this.menuShowAsLine.Name = "menuShowAsLine";
			this.menuShowAsLine.Tag = "Series";
			// 
			// menuPlotOn2YAxis
			// 
			resources.ApplyResources(this.menuPlotOn2YAxis, "menuPlotOn2YAxis");
			this.menuPlotOn2YAxis.Id = 232;
			this.menuPlotOn2YAxis.ImageOptions.ImageIndex = 203;
			this.menuPlotOn2YAxis.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
			this.menuPlotOn2YAxis.Name = "menuPlotOn2YAxis";
			this.menuPlotOn2YAxis.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuShowAsBar
			// 
			resources.ApplyResources(this.menuShowAsBar, "menuShowAsBar");
			this.menuShowAsBar.Id = 233;
			this.menuShowAsBar.Name = "menuShowAsBar";
			// 
			// menuFormatSeriesLink
			// 
			resources.ApplyResources(this.menuFormatSeriesLink, "menuFormatSeriesLink");
			this.menuFormatSeriesLink.Id = 234;
			this.menuFormatSeriesLink.ImageOptions.ImageIndex = 64;
			this.menuFormatSeriesLink.Name = "menuFormatSeriesLink";
			// 
			// menuFormatSeriesNetLine
			// 
			resources.ApplyResources(this.menuFormatSeriesNetLine, "menuFormatSeriesNetLine");
			this.menuFormatSeriesNetLine.Id = 235;
			this.menuFormatSeriesNetLine.ImageOptions.ImageIndex = 66;
			this.menuFormatSeriesNetLine.Name = "menuFormatSeriesNetLine";
			// 
			// menuStartAngle
			// 
			resources.ApplyResources(this.menuStartAngle, "menuStartAngle");
			this.menuStartAngle.Edit = this.rspStartAngle;
			this.menuStartAngle.Id = 236;
			this.menuStartAngle.Name = "menuStartAngle";
			// 
			// rspStartAngle
			// 
			resources.ApplyResources(this.rspStartAngle, "rspStartAngle");
			this.rspStartAngle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rspStartAngle.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.rspStartAngle.Name = "rspStartAngle";
			// 
			// menuMargins2
			// 
			resources.ApplyResources(this.menuMargins2, "menuMargins2");
			this.menuMargins2.Id = 238;
			this.menuMargins2.ImageOptions.ImageIndex = WM_SETCUROR;
			this.menuMargins2.Name = "menuMargins2";
			// 
			// barButtonGroup2
			// 
			resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
			this.barButtonGroup2.Id = 239;
			this.barButtonGroup2.ItemLinks.Add(this.menuLabelManager);
			this.barButtonGroup2.ItemLinks.Add(this.menuViewSpreadsheet);
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// menuSeriesFormatRegressionLabel
			// 
			resources.ApplyResources(this.menuSeriesFormatRegressionLabel, "menuSeriesFormatRegressionLabel");
			this.menuSeriesFormatRegressionLabel.Id = 241;
			this.menuSeriesFormatRegressionLabel.ImageOptions.ImageIndex = 63;
			this.menuSeriesFormatRegressionLabel.Name = "menuSeriesFormatRegressionLabel";
			// 
			// menuScatterRegressionLabelShow
			// 
			resources.ApplyResources(this.menuScatterRegressionLabelShow, "menuScatterRegressionLabelShow");
			this.menuScatterRegressionLabelShow.Id = 242;
			this.menuScatterRegressionLabelShow.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control));
			this.menuScatterRegressionLabelShow.Name = "menuScatterRegressionLabelShow";
			// 
			// menuTest
			// 
			resources.ApplyResources(this.menuTest, "menuTest");
			this.menuTest.Id = 243;
			this.menuTest.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control));
			this.menuTest.Name = "menuTest";
			this.menuTest.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuTestL
			// 
			resources.ApplyResources(this.menuTestL, "menuTestL");
			this.menuTestL.Id = 2450;
			this.menuTestL.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
			this.menuTestL.Name = "menuTestL";
			this.menuTestL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuApplyTheme
			// 
			resources.ApplyResources(this.menuApplyTheme, "menuApplyTheme");
			this.menuApplyTheme.Id = 2451;
			this.menuApplyTheme.ImageOptions.ImageIndex = 128;
			this.menuApplyTheme.ImageOptions.LargeImageIndex = 27;
			this.menuApplyTheme.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
			this.menuApplyTheme.Name = "menuApplyTheme";
			// 
			// mnuFormatChartHeaders
			// 
			resources.ApplyResources(this.mnuFormatChartHeaders, "mnuFormatChartHeaders");
			this.mnuFormatChartHeaders.Id = 244;
			this.mnuFormatChartHeaders.ImageOptions.ImageIndex = 125;
			this.mnuFormatChartHeaders.ImageOptions.LargeImageIndex = 22;
			this.mnuFormatChartHeaders.Name = "mnuFormatChartHeaders";
			// 
			// mnuFormatChartGridLines
			// 
			resources.ApplyResources(this.mnuFormatChartGridLines, "mnuFormatChartGridLines");
			this.mnuFormatChartGridLines.Id = 245;
			this.mnuFormatChartGridLines.ImageOptions.ImageIndex = 126;
			this.mnuFormatChartGridLines.ImageOptions.LargeImageIndex = 21;
			this.mnuFormatChartGridLines.Name = "mnuFormatChartGridLines";
			// 
			// menuFormatSeriesShowLines
			// 
			resources.ApplyResources(this.menuFormatSeriesShowLines, "menuFormatSeriesShowLines");
			this.menuFormatSeriesShowLines.Id = 246;
			this.menuFormatSeriesShowLines.ImageOptions.ImageIndex = 64;
			this.menuFormatSeriesShowLines.Name = "menuFormatSeriesShowLines";
			// 
			// menuFormatSeriesNormativeBand
			// 
			resources.ApplyResources(this.menuFormatSeriesNormativeBand, "menuFormatSeriesNormativeBand");
			this.menuFormatSeriesNormativeBand.Id = 247;
			this.menuFormatSeriesNormativeBand.ImageOptions.ImageIndex = 117;
			this.menuFormatSeriesNormativeBand.Name = "menuFormatSeriesNormativeBand";
			// 
			// menuFormatSeriesSet2YAxis
			// 
			resources.ApplyResources(this.menuFormatSeriesSet2YAxis, "menuFormatSeriesSet2YAxis");
			this.menuFormatSeriesSet2YAxis.Id = 248;
			this.menuFormatSeriesSet2YAxis.ImageOptions.ImageIndex = 116;
			this.menuFormatSeriesSet2YAxis.Name = "menuFormatSeriesSet2YAxis";
			this.menuFormatSeriesSet2YAxis.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			// 
			// menuFormatSeriesShowAsLine
			// 
			resources.ApplyResources(this.menuFormatSeriesShowAsLine, "menuFormatSeriesShowAsLine");
			this.menuFormatSeriesShowAsLine.Id = 249;
			this.menuFormatSeriesShowAsLine.ImageOptions.ImageIndex = 118;
			this.menuFormatSeriesShowAsLine.Name = "menuFormatSeriesShowAsLine";
			// 
			// menuRegister
			// 
			resources.ApplyResources(this.menuRegister, "menuRegister");
			this.menuRegister.Id = 253;
			this.menuRegister.ImageOptions.LargeImageIndex = 24;
			this.menuRegister.Name = "menuRegister";
			// 
			// menuAbout
			// 
			resources.ApplyResources(this.menuAbout, "menuAbout");
			this.menuAbout.Id = 252;
			this.menuAbout.ImageOptions.ImageIndex = 25;
			this.menuAbout.Name = "menuAbout";
			this.menuAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAbout_ItemClick);
			// 
			// menuPriravioGraphicsHelp
			// 
			resources.ApplyResources(this.menuPriravioGraphicsHelp, "menuPriravioGraphicsHelp");
			this.menuPriravioGraphicsHelp.Id = 254;
			this.menuPriravioGraphicsHelp.Name = "menuPriravioGraphicsHelp";
			// 
			// mnuAvgLines
			// 
			resources.ApplyResources(this.mnuAvgLines, "mnuAvgLines");
			this.mnuAvgLines.Id = 255;
			this.mnuAvgLines.ImageOptions.ImageIndex = 129;
			this.mnuAvgLines.ImageOptions.LargeImageIndex = 26;
			this.mnuAvgLines.Name = "mnuAvgLines";
			// 
			// mnuGrwLines
			// 
			this.mnuGrwLines.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.mnuGrwLines, "mnuGrwLines");
			this.mnuGrwLines.DropDownControl = this.pmGrowthLines;
			this.mnuGrwLines.Id = 2003;
			this.mnuGrwLines.ImageOptions.LargeImageIndex = 30;
			this.mnuGrwLines.Name = "mnuGrwLines";
			this.mnuGrwLines.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.mnuGrwLines.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// pmGrowthLines
			// 
			this.pmGrowthLines.ItemLinks.Add(this.menuGrowthLineInsert);
			this.pmGrowthLines.ItemLinks.Add(this.menuGrowthLineRestoreAll, true);
			this.pmGrowthLines.ItemLinks.Add(this.menuGrowthLineRemoveAll);
			this.pmGrowthLines.Name = "pmGrowthLines";
			this.pmGrowthLines.Ribbon = this.ribbon;
			// 
			// menuGrowthLineInsert
			// 
			resources.ApplyResources(this.menuGrowthLineInsert, "menuGrowthLineInsert");
			this.menuGrowthLineInsert.Id = 2009;
			this.menuGrowthLineInsert.ImageOptions.ImageIndex = 140;
			this.menuGrowthLineInsert.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.G);
			this.menuGrowthLineInsert.Name = "menuGrowthLineInsert";
			// 
			// menuGrowthLineRestoreAll
			// 
			resources.ApplyResources(this.menuGrowthLineRestoreAll, "menuGrowthLineRestoreAll");
			this.menuGrowthLineRestoreAll.Id = 2011;
			this.menuGrowthLineRestoreAll.Name = "menuGrowthLineRestoreAll";
			// 
			// menuGrowthLineRemoveAll
			// 
			resources.ApplyResources(this.menuGrowthLineRemoveAll, "menuGrowthLineRemoveAll");
			this.menuGrowthLineRemoveAll.Id = 2012;
			this.menuGrowthLineRemoveAll.ImageOptions.ImageIndex = HTTOPLEFT;
			this.menuGrowthLineRemoveAll.Name = "menuGrowthLineRemoveAll";
			// 
			// menuGrowthLineRestore
			// 
			resources.ApplyResources(this.menuGrowthLineRestore, "menuGrowthLineRestore");
			this.menuGrowthLineRestore.GroupIndex = 1026;
			this.menuGrowthLineRestore.Id = 2005;
			this.menuGrowthLineRestore.Name = "menuGrowthLineRestore";
			this.menuGrowthLineRestore.Tag = ".menuRestoreSelected";
			// 
			// menuFormatGrowthLine
			// 
			resources.ApplyResources(this.menuFormatGrowthLine, "menuFormatGrowthLine");
			this.menuFormatGrowthLine.Id = 2006;
			this.menuFormatGrowthLine.ImageOptions.ImageIndex = 85;
			this.menuFormatGrowthLine.Name = "menuFormatGrowthLine";
			this.menuFormatGrowthLine.Tag = ".menuFormatSelected";
			// 
			// menuGrowthLineRemove
			// 
			resources.ApplyResources(this.menuGrowthLineRemove, "menuGrowthLineRemove");
			this.menuGrowthLineRemove.Id = 2007;
			this.menuGrowthLineRemove.ImageOptions.ImageIndex = HTTOPLEFT;
			this.menuGrowthLineRemove.Name = "menuGrowthLineRemove";
			this.menuGrowthLineRemove.Tag = ".menuDeleteSelected";
			// 
			// menuFormatGrowthLinesPopup
			// 
			resources.ApplyResources(this.menuFormatGrowthLinesPopup, "menuFormatGrowthLinesPopup");
			this.menuFormatGrowthLinesPopup.Id = 2008;
			this.menuFormatGrowthLinesPopup.ImageOptions.ImageIndex = 140;
			this.menuFormatGrowthLinesPopup.Name = "menuFormatGrowthLinesPopup";
			// 
			// menuGrowthLineInsertCustom
			// 
			resources.ApplyResources(this.menuGrowthLineInsertCustom, "menuGrowthLineInsertCustom");
			this.menuGrowthLineInsertCustom.Id = 2010;
			this.menuGrowthLineInsertCustom.Name = "menuGrowthLineInsertCustom";
			// 
			// grSegmentStyle
			// 
			resources.ApplyResources(this.grSegmentStyle, "grSegmentStyle");
			this.grSegmentStyle.Id = 2014;
			this.grSegmentStyle.ItemLinks.Add(this.menuSegmentColor);
			this.grSegmentStyle.ItemLinks.Add(this.menuSegmentPattern);
			this.grSegmentStyle.ItemLinks.Add(this.menuSegmentBorderStyleAll);
			this.grSegmentStyle.Name = "grSegmentStyle";
			// 
			// grSeriesStyle
			// 
			resources.ApplyResources(this.grSeriesStyle, "grSeriesStyle");
			this.grSeriesStyle.Id = 2019;
			this.grSeriesStyle.ItemLinks.Add(this.menuSeriesColor);
			this.grSeriesStyle.ItemLinks.Add(this.menuSeriesPattern);
			this.grSeriesStyle.ItemLinks.Add(this.menuSeriesBorderStyleAll);
			this.grSeriesStyle.ItemLinks.Add(this.menuPlotOn2YAxis);
			this.grSeriesStyle.Name = "grSeriesStyle";
			// 
			// grOrientation
			// 
			resources.ApplyResources(this.grOrientation, "grOrientation");
			this.grOrientation.Id = 2015;
			this.grOrientation.ItemLinks.Add(this.menuOrientation);
			this.grOrientation.Name = "grOrientation";
			// 
			// menuEditData
			// 
			resources.ApplyResources(this.menuEditData, "menuEditData");
			this.menuEditData.Id = 2016;
			this.menuEditData.ImageOptions.ImageIndex = 136;
			this.menuEditData.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("menuEditData.ItemAppearance.Normal.Font")));
			this.menuEditData.ItemAppearance.Normal.Options.UseFont = true;
			this.menuEditData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Return);
			this.menuEditData.Name = "menuEditData";
			this.menuEditData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuEditData_ItemClick);
			// 
			// barTxtSegment
			// 
			resources.ApplyResources(this.barTxtSegment, "barTxtSegment");
			this.barTxtSegment.Id = 2017;
			this.barTxtSegment.Name = "barTxtSegment";
			this.barTxtSegment.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barTxtSeries
			// 
			resources.ApplyResources(this.barTxtSeries, "barTxtSeries");
			this.barTxtSeries.Id = 2018;
			this.barTxtSeries.Name = "barTxtSeries";
			this.barTxtSeries.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// grChartStyle
			// 
			this.grChartStyle.Id = 2018;
			this.grChartStyle.ItemLinks.Add(this.subMenuChartStyleMultiColor);
			this.grChartStyle.ItemLinks.Add(this.menuChartStyleBlackAndWhite);
			this.grChartStyle.ItemLinks.Add(this.menuChartStyleNoShading);
			this.grChartStyle.Name = "grChartStyle";
			this.grChartStyle.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuChartLabels
			// 
			resources.ApplyResources(this.menuChartLabels, "menuChartLabels");
			this.menuChartLabels.Id = 2019;
			this.menuChartLabels.ImageOptions.ImageIndex = 148;
			this.menuChartLabels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSelectModifiedLabels, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRestoreAllModifiedLabels),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRestoreSelectedModifiedLabels),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRestoreAll)});
			this.menuChartLabels.Name = "menuChartLabels";
			// 
			// menuEditInWizard
			// 
			resources.ApplyResources(this.menuEditInWizard, "menuEditInWizard");
			this.menuEditInWizard.Id = 2020;
			this.menuEditInWizard.ImageOptions.ImageIndex = 123;
			this.menuEditInWizard.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.menuEditInWizard.Name = "menuEditInWizard";
			this.menuEditInWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuEditInWizard_ItemClick);
			// 
			// barTxtStart
			// 
			resources.ApplyResources(this.barTxtStart, "barTxtStart");
			this.barTxtStart.Id = 2023;
			this.barTxtStart.Name = "barTxtStart";
			this.barTxtStart.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// barTxtEnd
			// 
			resources.ApplyResources(this.barTxtEnd, "barTxtEnd");
			this.barTxtEnd.Id = 2024;
			this.barTxtEnd.Name = "barTxtEnd";
			this.barTxtEnd.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// barTxtX
			// 
			resources.ApplyResources(this.barTxtX, "barTxtX");
			this.barTxtX.Id = 2025;
			this.barTxtX.Name = "barTxtX";
			this.barTxtX.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// grAlignH
			// 
			resources.ApplyResources(this.grAlignH, "grAlignH");
			this.grAlignH.Id = 2026;
			this.grAlignH.ItemLinks.Add(this.menuAlignLefts);
			this.grAlignH.ItemLinks.Add(this.menuAlignCenters);
			this.grAlignH.ItemLinks.Add(this.menuAlignRights);
			this.grAlignH.ItemLinks.Add(this.menuSpaceHorizontal);
			this.grAlignH.Name = "grAlignH";
			// 
			// grAlignV
			// 
			resources.ApplyResources(this.grAlignV, "grAlignV");
			this.grAlignV.Id = 2027;
			this.grAlignV.ItemLinks.Add(this.menuAlignTops);
			this.grAlignV.ItemLinks.Add(this.menuAlignMiddles);
			this.grAlignV.ItemLinks.Add(this.menuAlignBottoms);
			this.grAlignV.ItemLinks.Add(this.menuSpaceVertical);
			this.grAlignV.Name = "grAlignV";
			// 
			// menuCloseEditor
			// 
			resources.ApplyResources(this.menuCloseEditor, "menuCloseEditor");
			this.menuCloseEditor.Enabled = false;
			this.menuCloseEditor.Id = 2032;
			this.menuCloseEditor.ImageOptions.ImageIndex = 21;
			this.menuCloseEditor.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Escape);
			this.menuCloseEditor.Name = "menuCloseEditor";
			this.menuCloseEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCloseEditor_ItemClick);
			// 
			// menuGrwNumPcnt
			// 
			this.menuGrwNumPcnt.Id = 2034;
			this.menuGrwNumPcnt.ImageOptions.ImageIndex = 229;
			this.menuGrwNumPcnt.Name = "menuGrwNumPcnt";
			this.menuGrwNumPcnt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// barTxtArrow
			// 
			resources.ApplyResources(this.barTxtArrow, "barTxtArrow");
			this.barTxtArrow.Id = 2035;
			this.barTxtArrow.Name = "barTxtArrow";
			this.barTxtArrow.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// menuSeriesShowAsNetLine
			// 
			resources.ApplyResources(this.menuSeriesShowAsNetLine, "menuSeriesShowAsNetLine");
			this.menuSeriesShowAsNetLine.Id = 2036;
			this.menuSeriesShowAsNetLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
			this.menuSeriesShowAsNetLine.Name = "menuSeriesShowAsNetLine";
			this.menuSeriesShowAsNetLine.Tag = "Series";
		}
		#endregion
	}
}
