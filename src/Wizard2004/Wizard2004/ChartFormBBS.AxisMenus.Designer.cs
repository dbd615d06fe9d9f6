namespace Wizard2004 {
    public partial class ChartFormBBS : System.Windows.Forms.Form, IAppWindow, IChartForm {
        private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager a = new System.ComponentModel.ComponentResourceManager(typeof(ChartFormBBS));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup b = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup c = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();

            // 
            // menuSeriesShowAsBar
            // 
            a.ApplyResources(this.menuSeriesShowAsBar, "menuSeriesShowAsBar");
            this.menuSeriesShowAsBar.Id = 2037;
            this.menuSeriesShowAsBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.menuSeriesShowAsBar.Name = "menuSeriesShowAsBar";

            // 
            // menuAxisXVisible
            // 
            a.ApplyResources(this.menuAxisXVisible, "menuAxisXVisible");
            this.menuAxisXVisible.Id = 2040;
            this.menuAxisXVisible.ImageOptions.ImageIndex = 224;
            this.menuAxisXVisible.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.menuAxisXVisible.Name = "menuAxisXVisible";

            // 
            // menuAxisYVisible
            // 
            a.ApplyResources(this.menuAxisYVisible, "menuAxisYVisible");
            this.menuAxisYVisible.Id = 2041;
            this.menuAxisYVisible.ImageOptions.ImageIndex = 225;
            this.menuAxisYVisible.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Alt)));
            this.menuAxisYVisible.Name = "menuAxisYVisible";

            // 
            // menuAxisY2Visible
            // 
            a.ApplyResources(this.menuAxisY2Visible, "menuAxisY2Visible");
            this.menuAxisY2Visible.Id = 2042;
            this.menuAxisY2Visible.ImageOptions.ImageIndex = 219;
            this.menuAxisY2Visible.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Alt))));
            this.menuAxisY2Visible.Name = "menuAxisY2Visible";

            // 
            // grAxes
            // 
            a.ApplyResources(this.grAxes, "grAxes");
            this.grAxes.Id = 2043;
            this.grAxes.ItemLinks.Add(this.menuAxisXVisible);
            this.grAxes.ItemLinks.Add(this.menuAxisYVisible);
            this.grAxes.ItemLinks.Add(this.menuAxisY2Visible);
            this.grAxes.Name = "grAxes";

            // 
            // menuAxisLabelsVisible
            // 
            a.ApplyResources(this.menuAxisLabelsVisible, "menuAxisLabelsVisible");
            this.menuAxisLabelsVisible.Id = 2044;
            this.menuAxisLabelsVisible.ImageOptions.ImageIndex = 211;
            this.menuAxisLabelsVisible.Name = "menuAxisLabelsVisible";

            // 
            // menuAxisTitleVisible
            // 
            a.ApplyResources(this.menuAxisTitleVisible, "menuAxisTitleVisible");
            this.menuAxisTitleVisible.Id = 2045;
            this.menuAxisTitleVisible.ImageOptions.ImageIndex = 223;
            this.menuAxisTitleVisible.Name = "menuAxisTitleVisible";

            // 
            // menuAxisTMarksVisible
            // 
            a.ApplyResources(this.menuAxisTMarksVisible, "menuAxisTMarksVisible");
            this.menuAxisTMarksVisible.Id = 2046;
            this.menuAxisTMarksVisible.ImageOptions.ImageIndex = 210;
            this.menuAxisTMarksVisible.Name = "menuAxisTMarksVisible";

            // 
            // menuAxisLineVisible
            // 
            a.ApplyResources(this.menuAxisLineVisible, "menuAxisLineVisible");
            this.menuAxisLineVisible.Id = 2154;
            this.menuAxisLineVisible.ImageOptions.ImageIndex = 226;
            this.menuAxisLineVisible.Name = "menuAxisLineVisible";

            // 
            // menuAxisPcnt
            // 
            a.ApplyResources(this.menuAxisPcnt, "menuAxisPcnt");
            this.menuAxisPcnt.Id = 2047;
            this.menuAxisPcnt.ImageOptions.ImageIndex = 212;
            this.menuAxisPcnt.Name = "menuAxisPcnt";

            // 
            // menuAxisHide
            // 
            a.ApplyResources(this.menuAxisHide, "menuAxisHide");
            this.menuAxisHide.Id = 2049;
            this.menuAxisHide.ImageOptions.ImageIndex = 164;
            this.menuAxisHide.Name = "menuAxisHide";

            // 
            // menuAxisTitle
            // 
            a.ApplyResources(this.menuAxisTitle, "menuAxisTitle");
            this.menuAxisTitle.Edit = this.reAxisTitle;
            this.menuAxisTitle.Id = 2050;
            this.menuAxisTitle.Name = "menuAxisTitle";

            // 
            // reAxisTitle
            // 
            a.ApplyResources(this.reAxisTitle, "reAxisTitle");
            this.reAxisTitle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reAxisTitle.EditValueChangedDelay = 100;
            this.reAxisTitle.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.reAxisTitle.Name = "reAxisTitle";
            this.reAxisTitle.PopupControl = this.pccEditor;
            this.reAxisTitle.PopupFormSize = new System.Drawing.Size(250, 100);
            this.reAxisTitle.ShowPopupCloseButton = false;
            this.reAxisTitle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.reAxisTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reAxisTitle_KeyDown);

            // 
            // menuAxisVisible
            // 
            a.ApplyResources(this.menuAxisVisible, "menuAxisVisible");
            this.menuAxisVisible.Id = 2051;
            this.menuAxisVisible.ImageOptions.ImageIndex = 201;
            this.menuAxisVisible.Name = "menuAxisVisible";

            // 
            // menuShowLabelManager
            // 
            a.ApplyResources(this.menuShowLabelManager, "menuShowLabelManager");
            this.menuShowLabelManager.Id = 2052;
            this.menuShowLabelManager.ImageOptions.ImageIndex = 150;
            this.menuShowLabelManager.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.Control))));
            this.menuShowLabelManager.Name = "menuShowLabelManager";
            this.menuShowLabelManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuShowLabelManager_ItemClick);

            // 
            // menuSelectAll
            // 
            a.ApplyResources(this.menuSelectAll, "menuSelectAll");
            this.menuSelectAll.Id = 2054;
            this.menuSelectAll.Name = "menuSelectAll";

            // 
            // menuUnselectAll
            // 
            a.ApplyResources(this.menuUnselectAll, "menuUnselectAll");
            this.menuUnselectAll.Id = 2055;
            this.menuUnselectAll.Name = "menuUnselectAll";

            // 
            // menuSelectAllLabels
            // 
            a.ApplyResources(this.menuSelectAllLabels, "menuSelectAllLabels");
            this.menuSelectAllLabels.Id = 2054;
            this.menuSelectAllLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.menuSelectAllLabels.Name = "menuSelectAllLabels";
            this.menuSelectAllLabels.Tag = "Visible";

            // 
            // menuUndo
            // 
            a.ApplyResources(this.menuUndo, "menuUndo");
            this.menuUndo.Enabled = false;
            this.menuUndo.Id = 2;
            this.menuUndo.ImageOptions.ImageIndex = HTRIGHT;
            this.menuUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.menuUndo.Name = "menuUndo";
            this.menuUndo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // menuRedo
            // 
            a.ApplyResources(this.menuRedo, "menuRedo");
            this.menuRedo.Enabled = false;
            this.menuRedo.Id = 1;
            this.menuRedo.ImageOptions.ImageIndex = 23;
            this.menuRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.menuRedo.Name = "menuRedo";
            this.menuRedo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // menuUnselectAllLabels
            // 
            a.ApplyResources(this.menuUnselectAllLabels, "menuUnselectAllLabels");
            this.menuUnselectAllLabels.Id = 2055;
            this.menuUnselectAllLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Control))));
            this.menuUnselectAllLabels.Name = "menuUnselectAllLabels";
            this.menuUnselectAllLabels.Tag = "Visible";

            // 
            // menuReverseSelection
            // 
            a.ApplyResources(this.menuReverseSelection, "menuReverseSelection");
            this.menuReverseSelection.Id = 2056;
            this.menuReverseSelection.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Control))));
            this.menuReverseSelection.Name = "menuReverseSelection";

            // 
            // menuFormatAll
            // 
            a.ApplyResources(this.menuFormatAll, "menuFormatAll");
            this.menuFormatAll.Id = 2057;
            this.menuFormatAll.ImageOptions.ImageIndex = 33;
            this.menuFormatAll.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatChart),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatAxes),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatBars),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatSeries),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatTasks),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatNumbers)});
            this.menuFormatAll.Name = "menuFormatAll";

            // 
            // submenuChartLabels
            // 
            a.ApplyResources(this.submenuChartLabels, "submenuChartLabels");
            this.submenuChartLabels.Id = 2058;
            this.submenuChartLabels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuShowSegmentText),new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatTotalsShow),new DevExpress.XtraBars.LinkPersistInfo(this.menuFormatNumbers)});
            this.submenuChartLabels.Name = "submenuChartLabels";
            this.submenuChartLabels.Tag = "ChartLabels";

            // 
            // submenuBar
            // 
            a.ApplyResources(this.submenuBar, "submenuBar");
            this.submenuBar.Id = 2059;
            this.submenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuBarTotalCascade, true),new DevExpress.XtraBars.LinkPersistInfo(this.menuBarIncludedInSort, true)});
            this.submenuBar.Name = "submenuBar";

            // 
            // submenuSeries
            // 
            a.ApplyResources(this.submenuSeries, "submenuSeries");
            this.submenuSeries.Id = 2060;
            this.submenuSeries.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo((DevExpress.XtraBars.BarLinkUserDefines.KeyTip | DevExpress.XtraBars.BarLinkUserDefines.DropDownKeyTip), this.menuSeriesShowAsNetLine, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),new DevExpress.XtraBars.LinkPersistInfo(this.menuShowAsLine)});
            this.submenuSeries.Name = "submenuSeries";

            // 
            // barButtonGroup3
            // 
            a.ApplyResources(this.barButtonGroup3, "barButtonGroup3");
            this.barButtonGroup3.Id = 2061;
            this.barButtonGroup3.Name = "barButtonGroup3";

            // 
            // staticBarsFormatSort
            // 
            this.staticBarsFormatSort.Id = 2062;
            this.staticBarsFormatSort.Name = "staticBarsFormatSort";
            this.staticBarsFormatSort.TextAlignment = System.Drawing.StringAlignment.Near;

            // 
            // galleryChartColorStyle
            // 
            this.galleryChartColorStyle.ActAsDropDown = true;
            this.galleryChartColorStyle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            a.ApplyResources(this.galleryChartColorStyle, "galleryChartColorStyle");
            this.galleryChartColorStyle.CloseSubMenuOnClick = false;
            this.galleryChartColorStyle.DropDownControl = this.gddChartColorStyle;
            this.galleryChartColorStyle.Id = 2065;
            this.galleryChartColorStyle.ImageOptions.ImageIndex = 142;
            this.galleryChartColorStyle.ImageOptions.LargeImageIndex = 2;
            this.galleryChartColorStyle.Name = "galleryChartColorStyle";
            this.galleryChartColorStyle.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // gddChartColorStyle
            // 
            this.gddChartColorStyle.AllowRibbonQATMenu = false;
            this.gddChartColorStyle.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            this.gddChartColorStyle.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gddChartColorStyle.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.gddChartColorStyle.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gddChartColorStyle.Gallery.AutoHideGallery = false;
            this.gddChartColorStyle.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Default;
            this.gddChartColorStyle.Gallery.CheckDrawMode = DevExpress.XtraBars.Ribbon.Gallery.CheckDrawMode.Always;
            this.gddChartColorStyle.Gallery.ColumnCount = 1;
            this.gddChartColorStyle.Gallery.DrawImageBackground = false;
            this.gddChartColorStyle.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            b});
            this.gddChartColorStyle.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.gddChartColorStyle.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.TopLeft;
            this.gddChartColorStyle.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
            this.gddChartColorStyle.Gallery.ShowGroupCaption = false;
            this.gddChartColorStyle.Gallery.ShowItemText = true;
            this.gddChartColorStyle.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.gddChartColorStyle.Gallery.SizeMode = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            this.gddChartColorStyle.Gallery.UseMaxImageSize = true;
            this.gddChartColorStyle.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.gddChartColorStyle.Name = "gddChartColorStyle";
            this.gddChartColorStyle.Ribbon = this.ribbon;

            // 
            // barStaticItem2
            // 
            this.barStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            a.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 2066;
            this.barStaticItem2.ItemAppearance.Disabled.BackColor = ((System.Drawing.Color)(a.GetObject("barStaticItem2.ItemAppearance.Disabled.BackColor")));
            this.barStaticItem2.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.barStaticItem2.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(a.GetObject("barStaticItem2.ItemAppearance.Normal.BackColor")));
            this.barStaticItem2.ItemAppearance.Normal.Font = ((System.Drawing.Font)(a.GetObject("barStaticItem2.ItemAppearance.Normal.Font")));
            this.barStaticItem2.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;

            // 
            // menuFormatChartRegressionLines
            // 
            a.ApplyResources(this.menuFormatChartRegressionLines, "menuFormatChartRegressionLines");
            this.menuFormatChartRegressionLines.Id = 2067;
            this.menuFormatChartRegressionLines.ImageOptions.ImageIndex = 146;
            this.menuFormatChartRegressionLines.Name = "menuFormatChartRegressionLines";

            // 
            // menuFormatChartQuadrantLines
            // 
            a.ApplyResources(this.menuFormatChartQuadrantLines, "menuFormatChartQuadrantLines");
            this.menuFormatChartQuadrantLines.Id = 2068;
            this.menuFormatChartQuadrantLines.ImageOptions.ImageIndex = 168;
            this.menuFormatChartQuadrantLines.Name = "menuFormatChartQuadrantLines";

            // 
            // menuFormatChartNormativeBand
            // 
            a.ApplyResources(this.menuFormatChartNormativeBand, "menuFormatChartNormativeBand");
            this.menuFormatChartNormativeBand.Id = 2069;
            this.menuFormatChartNormativeBand.ImageOptions.ImageIndex = 154;
            this.menuFormatChartNormativeBand.Name = "menuFormatChartNormativeBand";

            // 
            // menuFormatGrowthShareLines
            // 
            a.ApplyResources(this.menuFormatGrowthShareLines, "menuFormatGrowthShareLines");
            this.menuFormatGrowthShareLines.Id = 2070;
            this.menuFormatGrowthShareLines.ImageOptions.ImageIndex = 153;
            this.menuFormatGrowthShareLines.Name = "menuFormatGrowthShareLines";

            // 
            // menuFormatRefBubble
            // 
            a.ApplyResources(this.menuFormatRefBubble, "menuFormatRefBubble");
            this.menuFormatRefBubble.Id = 2071;
            this.menuFormatRefBubble.Name = "menuFormatRefBubble";

            // 
            // menuHideRefBubble
            // 
            a.ApplyResources(this.menuHideRefBubble, "menuHideRefBubble");
            this.menuHideRefBubble.Id = 2072;
            this.menuHideRefBubble.Name = "menuHideRefBubble";

            // 
            // menuToggleRefBubbleLabel
            // 
            a.ApplyResources(this.menuToggleRefBubbleLabel, "menuToggleRefBubbleLabel");
            this.menuToggleRefBubbleLabel.Id = 2073;
            this.menuToggleRefBubbleLabel.Name = "menuToggleRefBubbleLabel";

            // 
            // galleryChartType
            // 
            this.galleryChartType.ActAsDropDown = true;
            this.galleryChartType.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            a.ApplyResources(this.galleryChartType, "galleryChartType");
            this.galleryChartType.DropDownControl = this.gddChartTypes;
            this.galleryChartType.Id = 2075;
            this.galleryChartType.ImageOptions.ImageIndex = 179;
            this.galleryChartType.Name = "galleryChartType";
            this.galleryChartType.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // gddChartTypes
            // 
            this.gddChartTypes.AllowRibbonQATMenu = false;
            this.gddChartTypes.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            this.gddChartTypes.Gallery.ColumnCount = 6;
            this.gddChartTypes.Gallery.DrawImageBackground = false;
            this.gddChartTypes.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            c});
            this.gddChartTypes.Gallery.Images = this.imageLarge;
            this.gddChartTypes.Gallery.ImageSize = new System.Drawing.Size(24, 24);
            this.gddChartTypes.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.gddChartTypes.Gallery.RowCount = 6;
            this.gddChartTypes.Gallery.ShowGroupCaption = false;
            this.gddChartTypes.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.gddChartTypes.Gallery.SizeMode = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
            this.gddChartTypes.Name = "gddChartTypes";
            this.gddChartTypes.Ribbon = this.ribbon;

            // 
            // imageLarge
            // 
            a.ApplyResources(this.imageLarge, "imageLarge");
            this.imageLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(a.GetObject("imageLarge.ImageStream")));
            this.imageLarge.Images.SetKeyName(28, "GrowthLines Large.gif");
            this.imageLarge.Images.SetKeyName(29, "Format Charts.gif");
            this.imageLarge.Images.SetKeyName(30, "GrowthLines Large.ico");

            // 
            // bartextAxisTitle
            // 
            a.ApplyResources(this.bartextAxisTitle, "bartextAxisTitle");
            this.bartextAxisTitle.Id = 2076;
            this.bartextAxisTitle.Name = "bartextAxisTitle";
            this.bartextAxisTitle.TextAlignment = System.Drawing.StringAlignment.Near;

            // 
            // grAxisItemsVisibility
            // 
            a.ApplyResources(this.grAxisItemsVisibility, "grAxisItemsVisibility");
            this.grAxisItemsVisibility.Id = 2077;
            this.grAxisItemsVisibility.ItemLinks.Add(this.barStaticItem4);
            this.grAxisItemsVisibility.ItemLinks.Add(this.barStaticItem4);
            this.grAxisItemsVisibility.ItemLinks.Add(this.barStaticItem4);
            this.grAxisItemsVisibility.ItemLinks.Add(this.menuQuickFormat);
            this.grAxisItemsVisibility.Name = "grAxisItemsVisibility";

            // 
            // barStaticItem4
            // 
            this.barStaticItem4.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            a.ApplyResources(this.barStaticItem4, "barStaticItem4");
            this.barStaticItem4.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barStaticItem4.Id = 1130;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem4.Width = 2;

            // 
            // menuQuickFormat
            // 
            this.menuQuickFormat.ActAsDropDown = true;
            this.menuQuickFormat.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            a.ApplyResources(this.menuQuickFormat, "menuQuickFormat");
            this.menuQuickFormat.DropDownControl = this.uxPopQuickFormat;
            this.menuQuickFormat.Id = 1399;
            this.menuQuickFormat.ImageOptions.ImageIndex = 244;
            this.menuQuickFormat.Name = "menuQuickFormat";
            this.menuQuickFormat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // uxPopQuickFormat
            // 
            a.ApplyResources(this.uxPopQuickFormat, "uxPopQuickFormat");
            this.uxPopQuickFormat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPopQuickFormat.Name = "uxPopQuickFormat";
            this.uxPopQuickFormat.Ribbon = this.ribbon;
            this.uxPopQuickFormat.Popup += new System.EventHandler(this.uxPopQuickFormat_Popup);

            // 
            // menuDeleteSelected
            // 
            a.ApplyResources(this.menuDeleteSelected, "menuDeleteSelected");
            this.menuDeleteSelected.Id = 2081;
            this.menuDeleteSelected.ImageOptions.ImageIndex = HTTOPLEFT;
            this.menuDeleteSelected.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete)));
            this.menuDeleteSelected.Name = "menuDeleteSelected";

            // 
            // menuCutChart
            // 
            a.ApplyResources(this.menuCutChart, "menuCutChart");
            this.menuCutChart.Enabled = false;
            this.menuCutChart.Id = 2082;
            this.menuCutChart.ImageOptions.ImageIndex = 2;
            this.menuCutChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.menuCutChart.Name = "menuCutChart";
            this.menuCutChart.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuCutChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCutChart_ItemClick);

            // 
            // menuCopyChart
            // 
            a.ApplyResources(this.menuCopyChart, "menuCopyChart");
            this.menuCopyChart.Enabled = false;
            this.menuCopyChart.Id = 2083;
            this.menuCopyChart.ImageOptions.ImageIndex = 1;
            this.menuCopyChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.menuCopyChart.Name = "menuCopyChart";
            this.menuCopyChart.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuCopyChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCopyChart_ItemClick);

            // 
            // menuAnnotateLabelAsDrop
            // 
            this.menuAnnotateLabelAsDrop.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            a.ApplyResources(this.menuAnnotateLabelAsDrop, "menuAnnotateLabelAsDrop");
            this.menuAnnotateLabelAsDrop.DropDownControl = this.pmAnnotation;
            this.menuAnnotateLabelAsDrop.Id = 2085;
            this.menuAnnotateLabelAsDrop.ImageOptions.ImageIndex = 48;
            this.menuAnnotateLabelAsDrop.Name = "menuAnnotateLabelAsDrop";
            this.menuAnnotateLabelAsDrop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // pmAnnotation
            // 
            this.pmAnnotation.ItemLinks.Add(this.menuShowHideAnnotation);
            this.pmAnnotation.ItemLinks.Add(this.menuIncAnnotation);
            this.pmAnnotation.ItemLinks.Add(this.menuDecAnnotation);
            this.pmAnnotation.ItemLinks.Add(this.menuSmartAnnotate);
            this.pmAnnotation.Name = "pmAnnotation";
            this.pmAnnotation.Ribbon = this.ribbon;

            // 
            // menuShowHideAnnotation
            // 
            a.ApplyResources(this.menuShowHideAnnotation, "menuShowHideAnnotation");
            this.menuShowHideAnnotation.Id = 2157;
            this.menuShowHideAnnotation.ImageOptions.ImageIndex = 48;
            this.menuShowHideAnnotation.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.OemPipe | System.Windows.Forms.Keys.Control)));
            this.menuShowHideAnnotation.Name = "menuShowHideAnnotation";

            // 
            // grFont
            // 
            a.ApplyResources(this.grFont, "grFont");
            this.grFont.Id = 2086;
            this.grFont.Name = "grFont";

            // 
            // grAnnot
            // 
            a.ApplyResources(this.grAnnot, "grAnnot");
            this.grAnnot.Id = 2087;
            this.grAnnot.ItemLinks.Add(this.menuAnnotateLabelAsDrop);
            this.grAnnot.Name = "grAnnot";

            // 
            // grOrient
            // 
            a.ApplyResources(this.grOrient, "grOrient");
            this.grOrient.Id = 2088;
            this.grOrient.ItemLinks.Add(this.menuOrientation);
            this.grOrient.Name = "grOrient";

            // 
            // grJustif
            // 
            a.ApplyResources(this.grJustif, "grJustif");
            this.grJustif.Id = 2089;
            this.grJustif.ItemLinks.Add(this.menuAlignLeft);
            this.grJustif.ItemLinks.Add(this.menuAlignCenter);
            this.grJustif.ItemLinks.Add(this.menuAlignRight);
            this.grJustif.ItemLinks.Add(this.menuFontColor);
            this.grJustif.Name = "grJustif";

            // 
            // menuBarInSort
            // 
            a.ApplyResources(this.menuBarInSort, "menuBarInSort");
            this.menuBarInSort.Id = 2090;
            this.menuBarInSort.Name = "menuBarInSort";

            // 
            // menuAxisBreakInsert
            // 
            a.ApplyResources(this.menuAxisBreakInsert, "menuAxisBreakInsert");
            this.menuAxisBreakInsert.Id = 2092;
            this.menuAxisBreakInsert.ImageOptions.ImageIndex = 220;
            this.menuAxisBreakInsert.Name = "menuAxisBreakInsert";

            // 
            // menuAxisBreakRemove
            // 
            a.ApplyResources(this.menuAxisBreakRemove, "menuAxisBreakRemove");
            this.menuAxisBreakRemove.Id = 2093;
            this.menuAxisBreakRemove.ImageOptions.ImageIndex = HTTOPLEFT;
            this.menuAxisBreakRemove.Name = "menuAxisBreakRemove";

            // 
            // menuAxisBrkStyleSlanted
            // 
            this.menuAxisBrkStyleSlanted.GroupIndex = 201;
            this.menuAxisBrkStyleSlanted.Id = 2096;
            this.menuAxisBrkStyleSlanted.ImageOptions.ImageIndex = 222;
            this.menuAxisBrkStyleSlanted.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
            | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.F17)
            | System.Windows.Forms.Keys.Control))));
            this.menuAxisBrkStyleSlanted.Name = "menuAxisBrkStyleSlanted";

            // 
            // menuAxisBrkStyleHoriz
            // 
            this.menuAxisBrkStyleHoriz.GroupIndex = 201;
            this.menuAxisBrkStyleHoriz.Id = 2097;
            this.menuAxisBrkStyleHoriz.ImageOptions.ImageIndex = 221;
            this.menuAxisBrkStyleHoriz.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.OemPipe | System.Windows.Forms.Keys.Control)));
            this.menuAxisBrkStyleHoriz.Name = "menuAxisBrkStyleHoriz";

            // 
            // menuAxisBrkInc
            // 
            a.ApplyResources(this.menuAxisBrkInc, "menuAxisBrkInc");
            this.menuAxisBrkInc.Id = 2098;
            this.menuAxisBrkInc.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
            | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.F17)
            | System.Windows.Forms.Keys.Control)))));
            this.menuAxisBrkInc.Name = "menuAxisBrkInc";

            // 
            // menuAxisBrkDec
            // 
            a.ApplyResources(this.menuAxisBrkDec, "menuAxisBrkDec");
            this.menuAxisBrkDec.Id = 2099;
            this.menuAxisBrkDec.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
            | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.F17)
            | System.Windows.Forms.Keys.Control)))));
            this.menuAxisBrkDec.Name = "menuAxisBrkDec";

            // 
            // menuAxisBreakResize
            // 
            a.ApplyResources(this.menuAxisBreakResize, "menuAxisBreakResize");
            this.menuAxisBreakResize.Id = 2101;
            this.menuAxisBreakResize.ImageOptions.ImageIndex = 171;
            this.menuAxisBreakResize.Name = "menuAxisBreakResize";

            // 
            // menuRemoveAverageLine
            // 
            a.ApplyResources(this.menuRemoveAverageLine, "menuRemoveAverageLine");
            this.menuRemoveAverageLine.Id = 2102;
            this.menuRemoveAverageLine.ImageOptions.ImageIndex = HTTOPLEFT;
            this.menuRemoveAverageLine.Name = "menuRemoveAverageLine";
            this.menuRemoveAverageLine.Tag = ".menuDeleteSelected";

            // 
            // menuEditAverageLine
            // 
            a.ApplyResources(this.menuEditAverageLine, "menuEditAverageLine");
            this.menuEditAverageLine.Id = 2103;
            this.menuEditAverageLine.ImageOptions.ImageIndex = 85;
            this.menuEditAverageLine.Name = "menuEditAverageLine";
            this.menuEditAverageLine.Tag = ".menuFormatSelected";

            // 
            // menuAverageLineInsert
            // 
            a.ApplyResources(this.menuAverageLineInsert, "menuAverageLineInsert");
            this.menuAverageLineInsert.Id = 2104;
            this.menuAverageLineInsert.ImageOptions.ImageIndex = 172;
            this.menuAverageLineInsert.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.A);
            this.menuAverageLineInsert.Name = "menuAverageLineInsert";

            // 
            // menuAverageLineColor
            // 
            this.menuAverageLineColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.menuAverageLineColor.DropDownControl = this.popColor;
            this.menuAverageLineColor.Id = 2106;
            this.menuAverageLineColor.ImageOptions.ImageIndex = 85;
            this.menuAverageLineColor.Name = "menuAverageLineColor";

            // 
            // menuAverageLineStyle
            // 
            this.menuAverageLineStyle.Edit = this.rcmbLineStyle;
            this.menuAverageLineStyle.Id = 2107;
            this.menuAverageLineStyle.Name = "menuAverageLineStyle";

            // 
            // menuAverageLineWidth
            // 
            this.menuAverageLineWidth.Edit = this.rspnWidth;
            a.ApplyResources(this.menuAverageLineWidth, "menuAverageLineWidth");
            this.menuAverageLineWidth.Id = 2108;
            this.menuAverageLineWidth.Name = "menuAverageLineWidth";

            // 
            // menuRestoreAverageLine
            // 
            a.ApplyResources(this.menuRestoreAverageLine, "menuRestoreAverageLine");
            this.menuRestoreAverageLine.Id = 2109;
            this.menuRestoreAverageLine.Name = "menuRestoreAverageLine";
            this.menuRestoreAverageLine.Tag = ".menuRestoreSelected";

            // 
            // menuShowTitleAndValue
            // 
            a.ApplyResources(this.menuShowTitleAndValue, "menuShowTitleAndValue");
            this.menuShowTitleAndValue.GroupIndex = 1024;
            this.menuShowTitleAndValue.Id = 2110;
            this.menuShowTitleAndValue.Name = "menuShowTitleAndValue";
            this.menuShowTitleAndValue.Tag = ".menuLineShowTitleAndValue";

            // 
            // menuShowValue
            // 
            a.ApplyResources(this.menuShowValue, "menuShowValue");
            this.menuShowValue.GroupIndex = 1024;
            this.menuShowValue.Id = 2111;
            this.menuShowValue.Name = "menuShowValue";
            this.menuShowValue.Tag = ".menuLineShowValueOnly";

            // 
            // menuShowTitle
            // 
            a.ApplyResources(this.menuShowTitle, "menuShowTitle");
            this.menuShowTitle.GroupIndex = 1024;
            this.menuShowTitle.Id = 2112;
            this.menuShowTitle.Name = "menuShowTitle";
            this.menuShowTitle.Tag = ".menuLineShowTitleOnly";

            // 
            // menuAverageLineComputedAverage
            // 
            a.ApplyResources(this.menuAverageLineComputedAverage, "menuAverageLineComputedAverage");
            this.menuAverageLineComputedAverage.Id = 2113;
            this.menuAverageLineComputedAverage.Name = "menuAverageLineComputedAverage";

            // 
            // menuAvrgLineTitle
            // 
            a.ApplyResources(this.menuAvrgLineTitle, "menuAvrgLineTitle");
            this.menuAvrgLineTitle.Edit = this.rteLineTitle;
            this.menuAvrgLineTitle.Id = 2114;
            this.menuAvrgLineTitle.Name = "menuAvrgLineTitle";

            // 
            // rteLineTitle
            // 
            a.ApplyResources(this.rteLineTitle, "rteLineTitle");
            this.rteLineTitle.EditValueChangedDelay = 100;
            this.rteLineTitle.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.rteLineTitle.Name = "rteLineTitle";

            // 
            // menuAverageLineVisual
            // 
            this.menuAverageLineVisual.Id = 2117;
            this.menuAverageLineVisual.ItemLinks.Add(this.menuAverageLineColor);
            this.menuAverageLineVisual.ItemLinks.Add(this.menuAverageLineStyle, true);
            this.menuAverageLineVisual.ItemLinks.Add(this.menuAverageLineWidth);
            this.menuAverageLineVisual.Name = "menuAverageLineVisual";

            // 
            // staticTextAvrgLines
            // 
            this.staticTextAvrgLines.Id = 2118;
            this.staticTextAvrgLines.Name = "staticTextAvrgLines";
            this.staticTextAvrgLines.TextAlignment = System.Drawing.StringAlignment.Near;
            this.staticTextAvrgLines.Width = 30;

            // 
            // menuGrowthLineTitle
            // 
            a.ApplyResources(this.menuGrowthLineTitle, "menuGrowthLineTitle");
            this.menuGrowthLineTitle.Edit = this.rteGrowthLineTitle;
            this.menuGrowthLineTitle.Id = 2122;
            this.menuGrowthLineTitle.Name = "menuGrowthLineTitle";

            // 
            // rteGrowthLineTitle
            // 
            a.ApplyResources(this.rteGrowthLineTitle, "rteGrowthLineTitle");
            this.rteGrowthLineTitle.EditValueChangedDelay = 100;
            this.rteGrowthLineTitle.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.rteGrowthLineTitle.Name = "rteGrowthLineTitle";

            // 
            // menuGrowthLineVisual
            // 
            this.menuGrowthLineVisual.Id = 2123;
            this.menuGrowthLineVisual.ItemLinks.Add(this.menuGrowthLineStyle);
            this.menuGrowthLineVisual.ItemLinks.Add(this.barTxtArrow);
            this.menuGrowthLineVisual.ItemLinks.Add(this.menuGrowthMarkerWeight);
            this.menuGrowthLineVisual.Name = "menuGrowthLineVisual";

            // 
            // menuGrowthLineVisual2
            // 
            this.menuGrowthLineVisual2.Id = 2124;
            this.menuGrowthLineVisual2.ItemLinks.Add(this.menuGrowthLineWidth);
            this.menuGrowthLineVisual2.ItemLinks.Add(this.staticTextGrowthLines);
            this.menuGrowthLineVisual2.ItemLinks.Add(this.menuGrowthLineTitle);
            this.menuGrowthLineVisual2.Name = "menuGrowthLineVisual2";

            // 
            // staticTextGrowthLines
            // 
            this.staticTextGrowthLines.Id = 2126;
            this.staticTextGrowthLines.Name = "staticTextGrowthLines";
            this.staticTextGrowthLines.TextAlignment = System.Drawing.StringAlignment.Near;

            // 
            // menuGrowthLineCAGR
            // 
            a.ApplyResources(this.menuGrowthLineCAGR, "menuGrowthLineCAGR");
            this.menuGrowthLineCAGR.Id = 2125;
            this.menuGrowthLineCAGR.ImageOptions.ImageIndex = 228;
            this.menuGrowthLineCAGR.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Control))));
            this.menuGrowthLineCAGR.Name = "menuGrowthLineCAGR";
            this.menuGrowthLineCAGR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // menuUngroupChart
            // 
            a.ApplyResources(this.menuUngroupChart, "menuUngroupChart");
            this.menuUngroupChart.Enabled = false;
            this.menuUngroupChart.Id = 2127;
            this.menuUngroupChart.ImageOptions.ImageIndex = 218;
            this.menuUngroupChart.Name = "menuUngroupChart";
            this.menuUngroupChart.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuUngroupChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuUngroupChart_ItemClick);

            // 
            // menuRemovebcLine
            // 
            a.ApplyResources(this.menuRemovebcLine, "menuRemovebcLine");
            this.menuRemovebcLine.Id = 2127;
            this.menuRemovebcLine.ImageOptions.ImageIndex = HTTOPLEFT;
            this.menuRemovebcLine.Name = "menuRemovebcLine";
            this.menuRemovebcLine.Tag = ".menuDeleteSelected";

            // 
            // menuFormatbcLine
            // 
            a.ApplyResources(this.menuFormatbcLine, "menuFormatbcLine");
            this.menuFormatbcLine.Id = 2129;
            this.menuFormatbcLine.ImageOptions.ImageIndex = 85;
            this.menuFormatbcLine.Name = "menuFormatbcLine";
            this.menuFormatbcLine.Tag = ".menuFormatSelected";

            // 
            // menuRestorebcLine
            // 
            a.ApplyResources(this.menuRestorebcLine, "menuRestorebcLine");
            this.menuRestorebcLine.Id = 2130;
            this.menuRestorebcLine.Name = "menuRestorebcLine";
            this.menuRestorebcLine.Tag = ".menuRestoreSelected";

            // 
            // menuBCNumPcnt
            // 
            this.menuBCNumPcnt.Id = 2135;
            this.menuBCNumPcnt.ImageOptions.ImageIndex = 229;
            this.menuBCNumPcnt.Name = "menuBCNumPcnt";
            this.menuBCNumPcnt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;

            // 
            // menuBCLineVisual
            // 
            this.menuBCLineVisual.Id = 2137;
            this.menuBCLineVisual.ItemLinks.Add(this.menuBCLineStyle);
            this.menuBCLineVisual.ItemLinks.Add(this.barTxtArrow);
            this.menuBCLineVisual.ItemLinks.Add(this.menuBCMarkerWeight);
            this.menuBCLineVisual.Name = "menuBCLineVisual";

            // 
            // menuBCLineStyle
            // 
            this.menuBCLineStyle.Edit = this.rcmbLineStyle;
            this.menuBCLineStyle.Id = 2139;
            this.menuBCLineStyle.Name = "menuBCLineStyle";

            // 
            // menuBCMarkerWeight
            // 
            this.menuBCMarkerWeight.Edit = this.rspnWeight;
            this.menuBCMarkerWeight.Id = 2141;
            this.menuBCMarkerWeight.Name = "menuBCMarkerWeight";

            // 
            // menuBCLineVisual2
            // 
            this.menuBCLineVisual2.Id = 2138;
            this.menuBCLineVisual2.ItemLinks.Add(this.menuBCLineWidth);
            this.menuBCLineVisual2.ItemLinks.Add(this.staticTextGrowthLines);
            this.menuBCLineVisual2.ItemLinks.Add(this.menuBCLineTitle);
            this.menuBCLineVisual2.Name = "menuBCLineVisual2";

            // 
            // menuBCLineWidth
            // 
            this.menuBCLineWidth.Edit = this.rspnWidth;
            a.ApplyResources(this.menuBCLineWidth, "menuBCLineWidth");
            this.menuBCLineWidth.Id = 2140;
            this.menuBCLineWidth.Name = "menuBCLineWidth";

            // 
            // menuBCLineTitle
            // 
            a.ApplyResources(this.menuBCLineTitle, "menuBCLineTitle");
            this.menuBCLineTitle.Edit = this.rteBCLineTitle;
            this.menuBCLineTitle.Id = 2143;
            this.menuBCLineTitle.Name = "menuBCLineTitle";

            // 
            // rteBCLineTitle
            // 
            a.ApplyResources(this.rteBCLineTitle, "rteBCLineTitle");
            this.rteBCLineTitle.EditValueChangedDelay = 100;
            this.rteBCLineTitle.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.rteBCLineTitle.Name = "rteBCLineTitle";

            // 
            // menuBCLineColor
            // 
            this.menuBCLineColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            a.ApplyResources(this.menuBCLineColor, "menuBCLineColor");
            this.menuBCLineColor.DropDownControl = this.popColor;
            this.menuBCLineColor.Id = 2142;
            this.menuBCLineColor.ImageOptions.ImageIndex = 85;
            this.menuBCLineColor.Name = "menuBCLineColor";

            // 
            // menuAxisColor
            // 
            this.menuAxisColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.menuAxisColor.DropDownControl = this.popColor;
            a.ApplyResources(this.menuAxisColor, "menuAxisColor");
            this.menuAxisColor.Id = 2155;
            this.menuAxisColor.ImageOptions.ImageIndex = 85;
            this.menuAxisColor.Name = "menuAxisColor";

            // 
            // menuAxisLineWidth
            // 
            this.menuAxisLineWidth.Edit = this.rspnWidth;
            a.ApplyResources(this.menuAxisLineWidth, "menuAxisLineWidth");
            this.menuAxisLineWidth.Id = 2156;
            this.menuAxisLineWidth.Name = "menuAxisLineWidth";

            // 
            // menuFormatBCLines
            // 
            a.ApplyResources(this.menuFormatBCLines, "menuFormatBCLines");
            this.menuFormatBCLines.Id = 2144;
            this.menuFormatBCLines.ImageOptions.ImageIndex = 216;
            this.menuFormatBCLines.Name = "menuFormatBCLines";

            // 
            // menuBCLineInsertChartMenu
            // 
            a.ApplyResources(this.menuBCLineInsertChartMenu, "menuBCLineInsertChartMenu");
            this.menuBCLineInsertChartMenu.Id = 2145;
            this.menuBCLineInsertChartMenu.ImageOptions.ImageIndex = 216;
            this.menuBCLineInsertChartMenu.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.B);
            this.menuBCLineInsertChartMenu.Name = "menuBCLineInsertChartMenu";

            // 
            // menuUngroupChart1
            // 
            a.ApplyResources(this.menuUngroupChart1, "menuUngroupChart1");
            this.menuUngroupChart1.Enabled = false;
            this.menuUngroupChart1.Id = 2146;
            this.menuUngroupChart1.ImageOptions.ImageIndex = 218;
            this.menuUngroupChart1.Name = "menuUngroupChart1";
            this.menuUngroupChart1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuUngroupChart1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuUngroupChart1_ItemClick);

            // 
            // grJustEdit
            // 
            a.ApplyResources(this.grJustEdit, "grJustEdit");
            this.grJustEdit.Id = 2150;
            this.grJustEdit.ItemLinks.Add(this.menuAlignLeft);
            this.grJustEdit.ItemLinks.Add(this.menuAlignCenter);
            this.grJustEdit.ItemLinks.Add(this.menuAlignRight);
            this.grJustEdit.Name = "grJustEdit";

            // 
            // menuAxisReset
            // 
            a.ApplyResources(this.menuAxisReset, "menuAxisReset");
            this.menuAxisReset.Id = 2151;
            this.menuAxisReset.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F9)));
            this.menuAxisReset.Name = "menuAxisReset";

            // 
            // menuAutomaticBarGaps
            // 
            a.ApplyResources(this.menuAutomaticBarGaps, "menuAutomaticBarGaps");
            this.menuAutomaticBarGaps.Id = 2152;
        }
    }
}
