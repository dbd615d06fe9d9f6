#pragma warning disable IDE1006

namespace Wizard2004
{
    partial class ChartFormBBS
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartFormBBS));
            resources.ApplyResources(this.menuMilestoneStyle, "menuMilestoneStyle");
            this.menuMilestoneStyle.Id = 178;
            this.menuMilestoneStyle.Name = "menuMilestoneStyle";
            //
            // menuLegendFont
            //
            resources.ApplyResources(this.menuLegendFont, "menuLegendFont");
            this.menuLegendFont.CategoryGuid = new System.Guid("15eb9c04-0ae5-4a46-9e47-abc09ac8dc0d");
            this.menuLegendFont.Id = 1153;
            this.menuLegendFont.ImageOptions.ImageIndex = 4;
            this.menuLegendFont.Name = "menuLegendFont";
            //
            // menuLegendReset
            //
            resources.ApplyResources(this.menuLegendReset, "menuLegendReset");
            this.menuLegendReset.CategoryGuid = new System.Guid("15eb9c04-0ae5-4a46-9e47-abc09ac8dc0d");
            this.menuLegendReset.Id = 1154;
            this.menuLegendReset.Name = "menuLegendReset";
            //
            // menuFormatLegendPopup
            //
            resources.ApplyResources(this.menuFormatLegendPopup, "menuFormatLegendPopup");
            this.menuFormatLegendPopup.CategoryGuid = new System.Guid("15eb9c04-0ae5-4a46-9e47-abc09ac8dc0d");
            this.menuFormatLegendPopup.Id = 1155;
            this.menuFormatLegendPopup.ImageOptions.ImageIndex = 173;
            this.menuFormatLegendPopup.Name = "menuFormatLegendPopup";
            //
            // menuAlignment
            //
            resources.ApplyResources(this.menuAlignment, "menuAlignment");
            this.menuAlignment.Id = 1157;
            this.menuAlignment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignRight)});
            this.menuAlignment.Name = "menuAlignment";
            //
            // menuAnnotation
            //
            resources.ApplyResources(this.menuAnnotation, "menuAnnotation");
            this.menuAnnotation.Id = 1169;
            this.menuAnnotation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.groupAnnotationIndent),
            new DevExpress.XtraBars.LinkPersistInfo(this.groupAnnotate)});
            this.menuAnnotation.Name = "menuAnnotation";
            //
            // groupAnnotationIndent
            //
            resources.ApplyResources(this.groupAnnotationIndent, "groupAnnotationIndent");
            this.groupAnnotationIndent.Id = 15;
            this.groupAnnotationIndent.ItemLinks.Add(this.menuDecAnnotation);
            this.groupAnnotationIndent.Name = "groupAnnotationIndent";
            //
            // menuDecAnnotation
            //
            resources.ApplyResources(this.menuDecAnnotation, "menuDecAnnotation");
            this.menuDecAnnotation.Id = 50;
            this.menuDecAnnotation.ImageOptions.ImageIndex = 49;
            this.menuDecAnnotation.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemOpenBrackets));
            this.menuDecAnnotation.Name = "menuDecAnnotation";
            //
            // groupAnnotate
            //
            resources.ApplyResources(this.groupAnnotate, "groupAnnotate");
            this.groupAnnotate.Id = 16;
            this.groupAnnotate.ItemLinks.Add(this.menuAnnotateLabel);
            this.groupAnnotate.Name = "groupAnnotate";
            //
            // menuAnnotateLabel
            //
            resources.ApplyResources(this.menuAnnotateLabel, "menuAnnotateLabel");
            this.menuAnnotateLabel.Id = 47;
            this.menuAnnotateLabel.ImageOptions.ImageIndex = 48;
            this.menuAnnotateLabel.Name = "menuAnnotateLabel";
            //
            // menuRegressionLineVisible
            //
            resources.ApplyResources(this.menuRegressionLineVisible, "menuRegressionLineVisible");
            this.menuRegressionLineVisible.Id = 1158;
            this.menuRegressionLineVisible.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K));
            this.menuRegressionLineVisible.Name = "menuRegressionLineVisible";
            //
            // menuDataSetStyle
            //
            resources.ApplyResources(this.menuDataSetStyle, "menuDataSetStyle");
            this.menuDataSetStyle.Id = 159;
            this.menuDataSetStyle.Name = "menuDataSetStyle";
            //
            // menuFuncNone
            //
            resources.ApplyResources(this.menuFuncNone, "menuFuncNone");
            this.menuFuncNone.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncNone.GroupIndex = 11;
            this.menuFuncNone.Id = 1146;
            this.menuFuncNone.Name = "menuFuncNone";
            //
            // menuFuncAverage
            //
            resources.ApplyResources(this.menuFuncAverage, "menuFuncAverage");
            this.menuFuncAverage.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncAverage.GroupIndex = 11;
            this.menuFuncAverage.Id = 1147;
            this.menuFuncAverage.Name = "menuFuncAverage";
            //
            // menuFuncCount
            //
            resources.ApplyResources(this.menuFuncCount, "menuFuncCount");
            this.menuFuncCount.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncCount.GroupIndex = 11;
            this.menuFuncCount.Id = 1148;
            this.menuFuncCount.Name = "menuFuncCount";
            //
            // menuFuncCountNums
            //
            resources.ApplyResources(this.menuFuncCountNums, "menuFuncCountNums");
            this.menuFuncCountNums.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncCountNums.GroupIndex = 11;
            this.menuFuncCountNums.Id = 1149;
            this.menuFuncCountNums.Name = "menuFuncCountNums";
            //
            // menuFuncMax
            //
            resources.ApplyResources(this.menuFuncMax, "menuFuncMax");
            this.menuFuncMax.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncMax.GroupIndex = 11;
            this.menuFuncMax.Id = 1150;
            this.menuFuncMax.Name = "menuFuncMax";
            //
            // menuFuncMin
            //
            resources.ApplyResources(this.menuFuncMin, "menuFuncMin");
            this.menuFuncMin.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncMin.GroupIndex = 11;
            this.menuFuncMin.Id = 1151;
            this.menuFuncMin.Name = "menuFuncMin";
            //
            // menuFuncSum
            //
            this.menuFuncSum.BindableChecked = true;
            resources.ApplyResources(this.menuFuncSum, "menuFuncSum");
            this.menuFuncSum.CategoryGuid = new System.Guid("fa849ef6-47b6-4373-83b3-d129e5559695");
            this.menuFuncSum.Checked = true;
            this.menuFuncSum.GroupIndex = 11;
            this.menuFuncSum.Id = 1152;
            this.menuFuncSum.Name = "menuFuncSum";
            //
            // menuLegendItemVisible
            //
            resources.ApplyResources(this.menuLegendItemVisible, "menuLegendItemVisible");
            this.menuLegendItemVisible.CategoryGuid = new System.Guid("15eb9c04-0ae5-4a46-9e47-abc09ac8dc0d");
            this.menuLegendItemVisible.Id = 126;
            this.menuLegendItemVisible.Name = "menuLegendItemVisible";
            //
            // menuAddToOther
            //
            resources.ApplyResources(this.menuAddToOther, "menuAddToOther");
            this.menuAddToOther.Id = 131;
            this.menuAddToOther.Name = "menuAddToOther";
            //
            // menuRemoveFromOther
            //
            resources.ApplyResources(this.menuRemoveFromOther, "menuRemoveFromOther");
            this.menuRemoveFromOther.Enabled = false;
            this.menuRemoveFromOther.Id = 132;
            this.menuRemoveFromOther.Name = "menuRemoveFromOther";
            //
            // menuAnnotate
            //
            resources.ApplyResources(this.menuAnnotate, "menuAnnotate");
            this.menuAnnotate.Enabled = false;
            this.menuAnnotate.Id = 1133;
            this.menuAnnotate.ImageOptions.ImageIndex = 103;
            this.menuAnnotate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.menuAnnotate.Name = "menuAnnotate";
            //
            // menuSmartPlace
            //
            resources.ApplyResources(this.menuSmartPlace, "menuSmartPlace");
            this.menuSmartPlace.Enabled = false;
            this.menuSmartPlace.Id = 1134;
            this.menuSmartPlace.ImageOptions.ImageIndex = 105;
            this.menuSmartPlace.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F11);
            this.menuSmartPlace.Name = "menuSmartPlace";
            //
            // menuRestore
            //
            resources.ApplyResources(this.menuRestore, "menuRestore");
            this.menuRestore.Enabled = false;
            this.menuRestore.Id = 1135;
            this.menuRestore.ImageOptions.ImageIndex = 157;
            this.menuRestore.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.menuRestore.Name = "menuRestore";
            //
            // menuPlace
            //
            resources.ApplyResources(this.menuPlace, "menuPlace");
            this.menuPlace.Enabled = false;
            this.menuPlace.Id = 1136;
            this.menuPlace.ImageOptions.ImageIndex = 104;
            this.menuPlace.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5));
            this.menuPlace.Name = "menuPlace";
            //
            // menuShowLabel
            //
            resources.ApplyResources(this.menuShowLabel, "menuShowLabel");
            this.menuShowLabel.Enabled = false;
            this.menuShowLabel.Id = 137;
            this.menuShowLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton);
            this.menuShowLabel.Name = "menuShowLabel";
            //
            // menuHideLabel
            //
            resources.ApplyResources(this.menuHideLabel, "menuHideLabel");
            this.menuHideLabel.Enabled = false;
            this.menuHideLabel.Id = 138;
            this.menuHideLabel.Name = "menuHideLabel";
            this.menuHideLabel.Tag = ".menuDeleteSelected";
            //
            // menuSmartPlaceAllUnplaced
            //
            resources.ApplyResources(this.menuSmartPlaceAllUnplaced, "menuSmartPlaceAllUnplaced");
            this.menuSmartPlaceAllUnplaced.Id = 1139;
            this.menuSmartPlaceAllUnplaced.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F11));
            this.menuSmartPlaceAllUnplaced.Name = "menuSmartPlaceAllUnplaced";
            //
            // menuAnnotateAllUnplaced
            //
            resources.ApplyResources(this.menuAnnotateAllUnplaced, "menuAnnotateAllUnplaced");
            this.menuAnnotateAllUnplaced.Id = 1140;
            this.menuAnnotateAllUnplaced.ImageOptions.ImageIndex = 103;
            this.menuAnnotateAllUnplaced.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F6));
            this.menuAnnotateAllUnplaced.Name = "menuAnnotateAllUnplaced";
            //
            // menuAddAllUnplacedToOther
            //
            resources.ApplyResources(this.menuAddAllUnplacedToOther, "menuAddAllUnplacedToOther");
            this.menuAddAllUnplacedToOther.Id = 1141;
            this.menuAddAllUnplacedToOther.Name = "menuAddAllUnplacedToOther";
            //
            // menuRestoreAll
            //
            resources.ApplyResources(this.menuRestoreAll, "menuRestoreAll");
            this.menuRestoreAll.Id = 1142;
            this.menuRestoreAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5));
            this.menuRestoreAll.Name = "menuRestoreAll";
            //
            // menuPlaceAllManual
            //
            resources.ApplyResources(this.menuPlaceAllManual, "menuPlaceAllManual");
            this.menuPlaceAllManual.Enabled = false;
            this.menuPlaceAllManual.Id = 1143;
            this.menuPlaceAllManual.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F5));
            this.menuPlaceAllManual.Name = "menuPlaceAllManual";
            //
            // menuShowAllLMLabels
            //
            this.menuShowAllLMLabels.AllowAllUp = true;
            resources.ApplyResources(this.menuShowAllLMLabels, "menuShowAllLMLabels");
            this.menuShowAllLMLabels.GroupIndex = 1;
            this.menuShowAllLMLabels.Id = 1144;
            this.menuShowAllLMLabels.Name = "menuShowAllLMLabels";
            //
            // menuHideAllLMLabels
            //
            this.menuHideAllLMLabels.AllowAllUp = true;
            resources.ApplyResources(this.menuHideAllLMLabels, "menuHideAllLMLabels");
            this.menuHideAllLMLabels.GroupIndex = 1;
            this.menuHideAllLMLabels.Id = 1145;
            this.menuHideAllLMLabels.Name = "menuHideAllLMLabels";
            //
            // menuShowGanttAll
            //
            resources.ApplyResources(this.menuShowGanttAll, "menuShowGanttAll");
            this.menuShowGanttAll.GroupIndex = 2;
            this.menuShowGanttAll.Id = 114;
            this.menuShowGanttAll.Name = "menuShowGanttAll";
            this.menuShowGanttAll.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuHideGanttAll
            //
            resources.ApplyResources(this.menuHideGanttAll, "menuHideGanttAll");
            this.menuHideGanttAll.GroupIndex = 2;
            this.menuHideGanttAll.Id = 1115;
            this.menuHideGanttAll.Name = "menuHideGanttAll";
            this.menuHideGanttAll.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowTLStartDate
            //
            resources.ApplyResources(this.menuShowTLStartDate, "menuShowTLStartDate");
            this.menuShowTLStartDate.Id = 1116;
            this.menuShowTLStartDate.Name = "menuShowTLStartDate";
            this.menuShowTLStartDate.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowTLEndDate
            //
            resources.ApplyResources(this.menuShowTLEndDate, "menuShowTLEndDate");
            this.menuShowTLEndDate.Id = 1117;
            this.menuShowTLEndDate.Name = "menuShowTLEndDate";
            this.menuShowTLEndDate.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowTLDuration
            //
            resources.ApplyResources(this.menuShowTLDuration, "menuShowTLDuration");
            this.menuShowTLDuration.Id = 1118;
            this.menuShowTLDuration.Name = "menuShowTLDuration";
            this.menuShowTLDuration.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowTLCustomLabel
            //
            resources.ApplyResources(this.menuShowTLCustomLabel, "menuShowTLCustomLabel");
            this.menuShowTLCustomLabel.Id = 1119;
            this.menuShowTLCustomLabel.Name = "menuShowTLCustomLabel";
            this.menuShowTLCustomLabel.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowMSDate
            //
            resources.ApplyResources(this.menuShowMSDate, "menuShowMSDate");
            this.menuShowMSDate.Id = 1122;
            this.menuShowMSDate.Name = "menuShowMSDate";
            this.menuShowMSDate.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuShowMSCustomLabel
            //
            resources.ApplyResources(this.menuShowMSCustomLabel, "menuShowMSCustomLabel");
            this.menuShowMSCustomLabel.Id = 1123;
            this.menuShowMSCustomLabel.Name = "menuShowMSCustomLabel";
            this.menuShowMSCustomLabel.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuLabelFont
            //
            resources.ApplyResources(this.menuLabelFont, "menuLabelFont");
            this.menuLabelFont.Id = 87;
            this.menuLabelFont.ImageOptions.ImageIndex = 4;
            this.menuLabelFont.Name = "menuLabelFont";
            //
            // menuFormatLegendItemKeyPopup
            //
            resources.ApplyResources(this.menuFormatLegendItemKeyPopup, "menuFormatLegendItemKeyPopup");
            this.menuFormatLegendItemKeyPopup.Id = 200;
            this.menuFormatLegendItemKeyPopup.Name = "menuFormatLegendItemKeyPopup";
            //
            // menuFormatAverageLines
            //
            resources.ApplyResources(this.menuFormatAverageLines, "menuFormatAverageLines");
            this.menuFormatAverageLines.Id = 95;
            this.menuFormatAverageLines.ImageOptions.ImageIndex = 172;
            this.menuFormatAverageLines.Name = "menuFormatAverageLines";
            //
            // menuFormatRegrassionLines
            //
            resources.ApplyResources(this.menuFormatRegrassionLines, "menuFormatRegrassionLines");
            this.menuFormatRegrassionLines.Id = 96;
            this.menuFormatRegrassionLines.ImageOptions.ImageIndex = 146;
            this.menuFormatRegrassionLines.Name = "menuFormatRegrassionLines";
            this.menuFormatRegrassionLines.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuFormatAverageLinesPopup
            //
            resources.ApplyResources(this.menuFormatAverageLinesPopup, "menuFormatAverageLinesPopup");
            this.menuFormatAverageLinesPopup.Id = 195;
            this.menuFormatAverageLinesPopup.ImageOptions.ImageIndex = 172;
            this.menuFormatAverageLinesPopup.Name = "menuFormatAverageLinesPopup";
            //
            // menuFormatRegrassionLinesPopup
            //
            resources.ApplyResources(this.menuFormatRegrassionLinesPopup, "menuFormatRegrassionLinesPopup");
            this.menuFormatRegrassionLinesPopup.Id = 196;
            this.menuFormatRegrassionLinesPopup.Name = "menuFormatRegrassionLinesPopup";
            this.menuFormatRegrassionLinesPopup.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuFormatDataSet
            //
            resources.ApplyResources(this.menuFormatDataSet, "menuFormatDataSet");
            this.menuFormatDataSet.Id = 97;
            this.menuFormatDataSet.Name = "menuFormatDataSet";
            this.menuFormatDataSet.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuAlign
            //
            resources.ApplyResources(this.menuAlign, "menuAlign");
            this.menuAlign.Enabled = false;
            this.menuAlign.Id = 99;
            this.menuAlign.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignLefts),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignCenters),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignRights),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignTops, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignMiddles),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAlignBottoms)});
            this.menuAlign.Name = "menuAlign";
            //
            // menuAlignLefts
            //
            resources.ApplyResources(this.menuAlignLefts, "menuAlignLefts");
            this.menuAlignLefts.Id = 34;
            this.menuAlignLefts.ImageOptions.ImageIndex = 54;
            this.menuAlignLefts.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton));
            this.menuAlignLefts.Name = "menuAlignLefts";
            //
            // menuAlignCenters
            //
            resources.ApplyResources(this.menuAlignCenters, "menuAlignCenters");
            this.menuAlignCenters.Id = 35;
            this.menuAlignCenters.ImageOptions.ImageIndex = 53;
            this.menuAlignCenters.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E));
            this.menuAlignCenters.Name = "menuAlignCenters";
            //
            // menuAlignRights
            //
            resources.ApplyResources(this.menuAlignRights, "menuAlignRights");
            this.menuAlignRights.Id = 36;
            this.menuAlignRights.ImageOptions.ImageIndex = 56;
            this.menuAlignRights.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.LButton));
            this.menuAlignRights.Name = "menuAlignRights";
            //
            // menuAlignTops
            //
            resources.ApplyResources(this.menuAlignTops, "menuAlignTops");
            this.menuAlignTops.Id = 37;
            this.menuAlignTops.ImageOptions.ImageIndex = 57;
            this.menuAlignTops.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton));
            this.menuAlignTops.Name = "menuAlignTops";
            //
            // menuAlignMiddles
            //
            resources.ApplyResources(this.menuAlignMiddles, "menuAlignMiddles");
            this.menuAlignMiddles.Id = 38;
            this.menuAlignMiddles.ImageOptions.ImageIndex = 55;
            this.menuAlignMiddles.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.M));
            this.menuAlignMiddles.Name = "menuAlignMiddles";
            //
            // menuAlignBottoms
            //
            resources.ApplyResources(this.menuAlignBottoms, "menuAlignBottoms");
            this.menuAlignBottoms.Id = 39;
            this.menuAlignBottoms.ImageOptions.ImageIndex = 52;
            this.menuAlignBottoms.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space));
            this.menuAlignBottoms.Name = "menuAlignBottoms";
            //
            // menuSpacing
            //
            resources.ApplyResources(this.menuSpacing, "menuSpacing");
            this.menuSpacing.Enabled = false;
            this.menuSpacing.Id = 100;
            this.menuSpacing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSpaceHorizontal),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSpaceVertical)});
            this.menuSpacing.Name = "menuSpacing";
            //
            // menuSpaceHorizontal
            //
            resources.ApplyResources(this.menuSpaceHorizontal, "menuSpaceHorizontal");
            this.menuSpaceHorizontal.Id = 40;
            this.menuSpaceHorizontal.ImageOptions.ImageIndex = 61;
            this.menuSpaceHorizontal.Name = "menuSpaceHorizontal";
            //
            // menuSpaceVertical
            //
            resources.ApplyResources(this.menuSpaceVertical, "menuSpaceVertical");
            this.menuSpaceVertical.Id = 41;
            this.menuSpaceVertical.ImageOptions.ImageIndex = 62;
            this.menuSpaceVertical.Name = "menuSpaceVertical";
            //
            // menuOrientation
            //
            resources.ApplyResources(this.menuOrientation, "menuOrientation");
            this.menuOrientation.Enabled = false;
            this.menuOrientation.Id = 101;
            this.menuOrientation.ImageOptions.ImageIndex = 39;
            this.menuOrientation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHorizontal),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSlanted),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuVertical),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAsianVertical)});
            this.menuOrientation.Name = "menuOrientation";
            //
            // menuHorizontal
            //
            this.menuHorizontal.AllowAllUp = true;
            resources.ApplyResources(this.menuHorizontal, "menuHorizontal");
            this.menuHorizontal.GroupIndex = 1;
            this.menuHorizontal.Id = 51;
            this.menuHorizontal.ImageOptions.ImageIndex = 38;
            this.menuHorizontal.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.H));
            this.menuHorizontal.Name = "menuHorizontal";
            //
            // menuSlanted
            //
            this.menuSlanted.AllowAllUp = true;
            resources.ApplyResources(this.menuSlanted, "menuSlanted");
            this.menuSlanted.GroupIndex = 1;
            this.menuSlanted.Id = 52;
            this.menuSlanted.ImageOptions.ImageIndex = 39;
            this.menuSlanted.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S));
            this.menuSlanted.Name = "menuSlanted";
            //
            // menuVertical
            //
            this.menuVertical.AllowAllUp = true;
            resources.ApplyResources(this.menuVertical, "menuVertical");
            this.menuVertical.GroupIndex = 1;
            this.menuVertical.Id = 53;
            this.menuVertical.ImageOptions.ImageIndex = 36;
            this.menuVertical.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.V));
            this.menuVertical.Name = "menuVertical";
            //
            // menuAsianVertical
            //
            this.menuAsianVertical.AllowAllUp = true;
            resources.ApplyResources(this.menuAsianVertical, "menuAsianVertical");
            this.menuAsianVertical.GroupIndex = 1;
            this.menuAsianVertical.Id = 54;
            this.menuAsianVertical.ImageOptions.ImageIndex = 37;
            this.menuAsianVertical.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D));
            this.menuAsianVertical.Name = "menuAsianVertical";
            //
            // menuSelectLabel
            //
            resources.ApplyResources(this.menuSelectLabel, "menuSelectLabel");
            this.menuSelectLabel.CategoryGuid = new System.Guid("a76c1b36-e940-4f44-9fad-07956eb81e34");
            this.menuSelectLabel.Id = 1156;
            this.menuSelectLabel.ImageOptions.ImageIndex = 158;
            this.menuSelectLabel.Name = "menuSelectLabel";
            //
            // menuSeriesStyle
            //
            resources.ApplyResources(this.menuSeriesStyle, "menuSeriesStyle");
            this.menuSeriesStyle.Id = 63;
            this.menuSeriesStyle.ImageOptions.ImageIndex = 139;
            this.menuSeriesStyle.Name = "menuSeriesStyle";
            //
            // menuSegmentStyle
            //
            resources.ApplyResources(this.menuSegmentStyle, "menuSegmentStyle");
            this.menuSegmentStyle.Id = 64;
            this.menuSegmentStyle.ImageOptions.ImageIndex = 77;
            this.menuSegmentStyle.Name = "menuSegmentStyle";
            //
            // menuDefaultDataView
            //
            resources.ApplyResources(this.menuDefaultDataView, "menuDefaultDataView");
            this.menuDefaultDataView.Id = 28;
            this.menuDefaultDataView.ImageOptions.ImageIndex = 34;
            this.menuDefaultDataView.Name = "menuDefaultDataView";
            //
            // menuDefaultFormatView
            //
            resources.ApplyResources(this.menuDefaultFormatView, "menuDefaultFormatView");
            this.menuDefaultFormatView.Id = 29;
            this.menuDefaultFormatView.ImageOptions.ImageIndex = 33;
            this.menuDefaultFormatView.Name = "menuDefaultFormatView";
            //
            // menuDefaultViewAll
            //
            resources.ApplyResources(this.menuDefaultViewAll, "menuDefaultViewAll");
            this.menuDefaultViewAll.Id = 30;
            this.menuDefaultViewAll.ImageOptions.ImageIndex = 35;
            this.menuDefaultViewAll.Name = "menuDefaultViewAll";
            //
            // menuMargins
            //
            resources.ApplyResources(this.menuMargins, "menuMargins");
            this.menuMargins.Id = 31;
            this.menuMargins.ImageOptions.ImageIndex = 171;
            this.menuMargins.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M));
            this.menuMargins.Name = "menuMargins";
            this.menuMargins.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            //
            // menuZoomIn
            //
            this.menuZoomIn.Id = 32;
            this.menuZoomIn.ImageOptions.ImageIndex = 30;
            this.menuZoomIn.Name = "menuZoomIn";
            //
            // menuZoomOut
            //
            resources.ApplyResources(this.menuZoomOut, "menuZoomOut");
            this.menuZoomOut.Id = 33;
            this.menuZoomOut.ImageOptions.ImageIndex = 31;
            this.menuZoomOut.Name = "menuZoomOut";
            //
            // groupView
            //
            resources.ApplyResources(this.groupView, "groupView");
            this.groupView.Id = 1001;
            this.groupView.ItemLinks.Add(this.menuDefaultDataView);
            this.groupView.ItemLinks.Add(this.menuDefaultFormatView);
            this.groupView.ItemLinks.Add(this.menuDefaultViewAll);
            this.groupView.Name = "groupView";
            //
            // groupZoom
            //
            resources.ApplyResources(this.groupZoom, "groupZoom");
            this.groupZoom.Id = 1002;
            this.groupZoom.ItemLinks.Add(this.menuZoomIn);
            this.groupZoom.ItemLinks.Add(this.menuZoomOut);
            this.groupZoom.Name = "groupZoom";
            //
            // cmbZoomFactor
            //
            this.cmbZoomFactor.Edit = this.rcmbZoomFactor;
            resources.ApplyResources(this.cmbZoomFactor, "cmbZoomFactor");
            this.cmbZoomFactor.Id = 3;
            this.cmbZoomFactor.Name = "cmbZoomFactor";
            //
            // rcmbZoomFactor
            //
            this.rcmbZoomFactor.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rcmbZoomFactor, "rcmbZoomFactor");
            this.rcmbZoomFactor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbZoomFactor.Buttons"))))});
            this.rcmbZoomFactor.Items.AddRange(new object[] {
            resources.GetString("rcmbZoomFactor.Items"),
            resources.GetString("rcmbZoomFactor.Items1"),
            resources.GetString("rcmbZoomFactor.Items2"),
            resources.GetString("rcmbZoomFactor.Items3"),
            resources.GetString("rcmbZoomFactor.Items4"),
            resources.GetString("rcmbZoomFactor.Items5")});
            this.rcmbZoomFactor.Name = "rcmbZoomFactor";
            this.rcmbZoomFactor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // groupMargin
            //
            resources.ApplyResources(this.groupMargin, "groupMargin");
            this.groupMargin.Id = 4;
            this.groupMargin.Name = "groupMargin";
            //
            // mnu_ChartLines
            //
            resources.ApplyResources(this.mnu_ChartLines, "mnu_ChartLines");
            this.mnu_ChartLines.Id = 7;
            this.mnu_ChartLines.ImageOptions.ImageIndex = 64;
            this.mnu_ChartLines.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuResetSegmentLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRemoveAllSegmentLinks),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSegmentLinksRemove)});
            this.mnu_ChartLines.Name = "mnu_ChartLines";
            //
            // menuResetSegmentLink
            //
            resources.ApplyResources(this.menuResetSegmentLink, "menuResetSegmentLink");
            this.menuResetSegmentLink.Id = 84;
            this.menuResetSegmentLink.Name = "menuResetSegmentLink";
            //
            // menuRemoveAllSegmentLinks
            //
            resources.ApplyResources(this.menuRemoveAllSegmentLinks, "menuRemoveAllSegmentLinks");
            this.menuRemoveAllSegmentLinks.Id = 85;
            this.menuRemoveAllSegmentLinks.Name = "menuRemoveAllSegmentLinks";
            //
            // menuSegmentLinksRemove
            //
            resources.ApplyResources(this.menuSegmentLinksRemove, "menuSegmentLinksRemove");
            this.menuSegmentLinksRemove.Id = 86;
            this.menuSegmentLinksRemove.Name = "menuSegmentLinksRemove";
            this.menuSegmentLinksRemove.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // groupBIU
            //
            resources.ApplyResources(this.groupBIU, "groupBIU");
            this.groupBIU.Id = 8;
            this.groupBIU.ItemLinks.Add(this.menuBold);
            this.groupBIU.ItemLinks.Add(this.menuItalic);
            this.groupBIU.ItemLinks.Add(this.menuUnderline);
            this.groupBIU.Name = "groupBIU";
            //
            // groupFontSize
            //
            resources.ApplyResources(this.groupFontSize, "groupFontSize");
            this.groupFontSize.Id = 9;
            this.groupFontSize.ItemLinks.Add(this.menuIncreaseFont);
            this.groupFontSize.ItemLinks.Add(this.menuDecreaseFont);
            this.groupFontSize.Name = "groupFontSize";
            //
            // cmbFontSize
            //
            this.cmbFontSize.Edit = this.rcmbFontSize;
            this.cmbFontSize.Id = 10;
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.cmb_HiddenEditor);
            this.cmbFontSize.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.cmb_ShowingEditor);
            //
            // rcmbFontSize
            //
            resources.ApplyResources(this.rcmbFontSize, "rcmbFontSize");
            this.rcmbFontSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbFontSize.Buttons"))))});
            this.rcmbFontSize.DropDownRows = 12;
            this.rcmbFontSize.Name = "rcmbFontSize";
            //
            // cmbFontName
            //
            this.cmbFontName.Edit = this.rcmbFontEdit;
            resources.ApplyResources(this.cmbFontName, "cmbFontName");
            this.cmbFontName.Id = 11;
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.cmb_HiddenEditor);
            this.cmbFontName.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.cmb_ShowingEditor);
            //
            // rcmbFontEdit
            //
            resources.ApplyResources(this.rcmbFontEdit, "rcmbFontEdit");
            this.rcmbFontEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbFontEdit.Buttons"))))});
            this.rcmbFontEdit.DropDownRows = 20;
            this.rcmbFontEdit.Name = "rcmbFontEdit";
            //
            // menuSmartAnnotate
            //
            resources.ApplyResources(this.menuSmartAnnotate, "menuSmartAnnotate");
            this.menuSmartAnnotate.Id = 48;
            this.menuSmartAnnotate.ImageOptions.ImageIndex = 51;
            this.menuSmartAnnotate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemPipe));
            this.menuSmartAnnotate.Name = "menuSmartAnnotate";
            //
            // menuIncAnnotation
            //
            resources.ApplyResources(this.menuIncAnnotation, "menuIncAnnotation");
            this.menuIncAnnotation.Id = 49;
            this.menuIncAnnotation.ImageOptions.ImageIndex = 50;
            this.menuIncAnnotation.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemCloseBrackets));
            this.menuIncAnnotation.Name = "menuIncAnnotation";
            //
            // groupAlignment
            //
            resources.ApplyResources(this.groupAlignment, "groupAlignment");
            this.groupAlignment.Id = 17;
            this.groupAlignment.Name = "groupAlignment";
            //
            // groupDirection
            //
            resources.ApplyResources(this.groupDirection, "groupDirection");
            this.groupDirection.Id = 18;
            this.groupDirection.Name = "groupDirection";
            //
            // menuSpellCheck
            //
            resources.ApplyResources(this.menuSpellCheck, "menuSpellCheck");
            this.menuSpellCheck.Id = 1012;
            this.menuSpellCheck.ImageOptions.ImageIndex = 29;
            this.menuSpellCheck.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.menuSpellCheck.Name = "menuSpellCheck";
            //
            // cmbLanguage
            //
            this.cmbLanguage.Edit = this.rcmbLanguage;
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.Id = 19;
            this.cmbLanguage.Name = "cmbLanguage";
            //
            // rcmbLanguage
            //
            resources.ApplyResources(this.rcmbLanguage, "rcmbLanguage");
            this.rcmbLanguage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbLanguage.Buttons"))))});
            this.rcmbLanguage.DropDownRows = 15;
            this.rcmbLanguage.Name = "rcmbLanguage";
            this.rcmbLanguage.Sorted = true;
            //
            // menuSelectModifiedLabels
            //
            resources.ApplyResources(this.menuSelectModifiedLabels, "menuSelectModifiedLabels");
            this.menuSelectModifiedLabels.Id = 58;
            this.menuSelectModifiedLabels.ImageOptions.ImageIndex = 156;
            this.menuSelectModifiedLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M));
            this.menuSelectModifiedLabels.Name = "menuSelectModifiedLabels";
            //
            // menuRestoreSelectedModifiedLabels
            //
            resources.ApplyResources(this.menuRestoreSelectedModifiedLabels, "menuRestoreSelectedModifiedLabels");
            this.menuRestoreSelectedModifiedLabels.Id = 59;
            this.menuRestoreSelectedModifiedLabels.ImageOptions.ImageIndex = 158;
            this.menuRestoreSelectedModifiedLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.menuRestoreSelectedModifiedLabels.Name = "menuRestoreSelectedModifiedLabels";
            //
            // menuRestoreAllModifiedLabels
            //
            resources.ApplyResources(this.menuRestoreAllModifiedLabels, "menuRestoreAllModifiedLabels");
            this.menuRestoreAllModifiedLabels.Id = 60;
            this.menuRestoreAllModifiedLabels.ImageOptions.ImageIndex = 147;
            this.menuRestoreAllModifiedLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F5));
            this.menuRestoreAllModifiedLabels.Name = "menuRestoreAllModifiedLabels";
            //
            // menuAutoRecalcFitTest
            //
            resources.ApplyResources(this.menuAutoRecalcFitTest, "menuAutoRecalcFitTest");
            this.menuAutoRecalcFitTest.Id = 61;
            this.menuAutoRecalcFitTest.ImageOptions.ImageIndex = 58;
            this.menuAutoRecalcFitTest.Name = "menuAutoRecalcFitTest";
            this.menuAutoRecalcFitTest.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            //
            // menuBestFitFont
            //
            resources.ApplyResources(this.menuBestFitFont, "menuBestFitFont");
            this.menuBestFitFont.Id = 62;
            this.menuBestFitFont.ImageOptions.ImageIndex = 60;
            this.menuBestFitFont.Name = "menuBestFitFont";
            this.menuBestFitFont.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            //
            // mnu_ChartColor
            //
            this.mnu_ChartColor.Id = 23;
            this.mnu_ChartColor.ImageOptions.ImageIndex = 119;
            this.mnu_ChartColor.ImageOptions.LargeImageIndex = 2;
            this.mnu_ChartColor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuChartStyleMultiColor),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.subMenuChartStyleMultiColor, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuChartStyleBlackAndWhite),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuChartStyleNoShading),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuUseBackground, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuUseLineStyles, true)});
            this.mnu_ChartColor.Name = "mnu_ChartColor";
            this.mnu_ChartColor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            //
            // menuChartStyleMultiColor
            //
            this.menuChartStyleMultiColor.GroupIndex = 21;
            resources.ApplyResources(this.menuChartStyleMultiColor, "menuChartStyleMultiColor");
            this.menuChartStyleMultiColor.Id = 134;
            this.menuChartStyleMultiColor.Name = "menuChartStyleMultiColor";
            //
            // subMenuChartStyleMultiColor
            //
            resources.ApplyResources(this.subMenuChartStyleMultiColor, "subMenuChartStyleMultiColor");
            this.subMenuChartStyleMultiColor.Id = 2002;
            this.subMenuChartStyleMultiColor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.subMenuColorStyle_DefaultMultiColor)});
            this.subMenuChartStyleMultiColor.Name = "subMenuChartStyleMultiColor";
            //
            // subMenuColorStyle_DefaultMultiColor
            //
            this.subMenuColorStyle_DefaultMultiColor.GroupIndex = 21;
            resources.ApplyResources(this.subMenuColorStyle_DefaultMultiColor, "subMenuColorStyle_DefaultMultiColor");
            this.subMenuColorStyle_DefaultMultiColor.Id = 2053;
            this.subMenuColorStyle_DefaultMultiColor.Name = "subMenuColorStyle_DefaultMultiColor";
            //
            // menuChartStyleBlackAndWhite
            //
            this.menuChartStyleBlackAndWhite.GroupIndex = 21;
            resources.ApplyResources(this.menuChartStyleBlackAndWhite, "menuChartStyleBlackAndWhite");
            this.menuChartStyleBlackAndWhite.Id = 135;
            this.menuChartStyleBlackAndWhite.Name = "menuChartStyleBlackAndWhite";
            //
            // menuChartStyleNoShading
            //
            this.menuChartStyleNoShading.GroupIndex = 21;
            resources.ApplyResources(this.menuChartStyleNoShading, "menuChartStyleNoShading");
            this.menuChartStyleNoShading.Id = 136;
            this.menuChartStyleNoShading.Name = "menuChartStyleNoShading";
            //
            // menuUseBackground
            //
            resources.ApplyResources(this.menuUseBackground, "menuUseBackground");
            this.menuUseBackground.Enabled = false;
            this.menuUseBackground.Id = 2001;
            this.menuUseBackground.Name = "menuUseBackground";
            this.menuUseBackground.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // menuUseLineStyles
            //
            resources.ApplyResources(this.menuUseLineStyles, "menuUseLineStyles");
            this.menuUseLineStyles.Enabled = false;
            this.menuUseLineStyles.Id = 83;
            this.menuUseLineStyles.Name = "menuUseLineStyles";
            this.menuUseLineStyles.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            //
            // mnu_ChartLabels
            //
            this.mnu_ChartLabels.Id = 1137;
            this.mnu_ChartLabels.Name = "mnu_ChartLabels";
            //
            // menuBackColor
            //
            this.menuBackColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.menuBackColor.Id = 27;
            this.menuBackColor.ImageOptions.ImageIndex = 45;
            this.menuBackColor.Name = "menuBackColor";
            //
            // statusBarInformationPanel
            //
            this.statusBarInformationPanel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            resources.ApplyResources(this.statusBarInformationPanel, "statusBarInformationPanel");
            this.statusBarInformationPanel.Id = 1028;
            this.statusBarInformationPanel.Name = "statusBarInformationPanel";
            this.statusBarInformationPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            //
            // statusBarStatusPanel
            //
            this.statusBarStatusPanel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.statusBarStatusPanel, "statusBarStatusPanel");
            this.statusBarStatusPanel.Id = 1031;
            this.statusBarStatusPanel.Name = "statusBarStatusPanel";
            this.statusBarStatusPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            //
            // groupFontColor
            //
            resources.ApplyResources(this.groupFontColor, "groupFontColor");
            this.groupFontColor.Id = 1033;
            this.groupFontColor.ItemLinks.Add(this.menuFontColor);
            this.groupFontColor.Name = "groupFontColor";
            //
            // statusBarFunctionPanel
            //
            this.statusBarFunctionPanel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.statusBarFunctionPanel, "statusBarFunctionPanel");
            this.statusBarFunctionPanel.Id = 1034;
            this.statusBarFunctionPanel.Name = "statusBarFunctionPanel";
            this.statusBarFunctionPanel.TextAlignment = System.Drawing.StringAlignment.Near;
            //
            // menuPaintStyle
            //
            resources.ApplyResources(this.menuPaintStyle, "menuPaintStyle");
            this.menuPaintStyle.Id = 1040;
            this.menuPaintStyle.ImageOptions.ImageIndex = 26;
            this.menuPaintStyle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStyleFlat),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStyleUltraFlat),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStyle3D),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStyleOffice2003),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStyleXP)});
            this.menuPaintStyle.Name = "menuPaintStyle";
            //
            // menuStyleFlat
            //
            resources.ApplyResources(this.menuStyleFlat, "menuStyleFlat");
            this.menuStyleFlat.GroupIndex = 999;
            this.menuStyleFlat.Id = 1042;
            this.menuStyleFlat.Name = "menuStyleFlat";
            this.menuStyleFlat.Tag = 0;
            //
            // menuStyleUltraFlat
            //
            resources.ApplyResources(this.menuStyleUltraFlat, "menuStyleUltraFlat");
            this.menuStyleUltraFlat.GroupIndex = 999;
            this.menuStyleUltraFlat.Id = 1043;
            this.menuStyleUltraFlat.Name = "menuStyleUltraFlat";
            this.menuStyleUltraFlat.Tag = 1;
            //
            // menuStyle3D
            //
            resources.ApplyResources(this.menuStyle3D, "menuStyle3D");
            this.menuStyle3D.GroupIndex = 999;
            this.menuStyle3D.Id = 1044;
            this.menuStyle3D.Name = "menuStyle3D";
            this.menuStyle3D.Tag = 2;
            //
            // menuStyleOffice2003
            //
            resources.ApplyResources(this.menuStyleOffice2003, "menuStyleOffice2003");
            this.menuStyleOffice2003.GroupIndex = 999;
        }
    }
}
