/*
 * Builds part of the chart form's ribbon by creating editors, popup menus and scroll bars,
 * suspending their initialization and layout, then applying localized resources, ids, images and
 * shortcuts.
 */
using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Media;
using DevExpress.XtraEditors.Repository;

namespace Wizard2004
{
    public partial class ChartFormBBS : System.Windows.Forms.Form, IAppWindow, IChartForm
    {
        /// <summary>
        /// The label filter items all share GroupIndex 20 and carry Tag strings "0" to "9".
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartFormBBS));
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rcmbNumberFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.pccNumberFormat = new DevExpress.XtraEditors.PopupContainerControl();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.submenuSgmtLineLabelDisplay = new DevExpress.XtraBars.PopupMenu(this.components);
            this.submenuSgmtLineLabelDisplayNoTitle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuChartOld = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuLegendLabel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuLegendItem = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmApp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmLabelSaved = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuSpreadsheetFunction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmChartFormat = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuSegment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuSeries = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuInPlaceEdit = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuLabelManagerStatus = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pMenuTimePeriod = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmChartLabels = new DevExpress.XtraBars.PopupMenu(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNextPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrevPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenuNetLine = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmUndoRedo = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnBCLines = new DevExpress.XtraBars.BarButtonItem();
            this._pmHiddenCommands = new DevExpress.XtraBars.PopupMenu(this.components);
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.popColor)).BeginInit();
            this.popColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccEditor)).BeginInit();
            this.pccEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbZoomFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbFontEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuSegmentLabelsDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuSegmentLabelsDisplayNoName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPattern)).BeginInit();
            this.popPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmSegmentStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSeriesStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbMarker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspnWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspnWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspStartAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmGrowthLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reAxisTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gddChartColorStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gddChartTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopQuickFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAnnotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteLineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteGrowthLineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteBCLineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAsianFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLFontEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLAsianFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmReferenceBubbleBorderStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteSgmtLineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteVerticalLineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuLineTitleAndValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuLineValueOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNumberFormat)).BeginInit();
            this.popNumberFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopSymbol)).BeginInit();
            this.uxPopSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popAxisNumberFormat)).BeginInit();
            this.popAxisNumberFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rspnMarginPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuRegressionLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuTimeline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuMilestone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuDateLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuGrwLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabelManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabelManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuAxisBreak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuAverageLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuBarComparisonLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuRefBubble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuSegmentComparisonLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuSegmentLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuVerticalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLegendFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbBorderStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rmeAxisTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbNumberFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccNumberFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuSgmtLineLabelDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submenuSgmtLineLabelDisplayNoTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuChartOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLegendLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLegendItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLabelSaved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuSpreadsheetFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmChartFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuInPlaceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabelManagerStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuTimePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmChartLabels)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuNetLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmUndoRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pmHiddenCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // grpJustification
            // 
            resources.ApplyResources(this.grpJustification, "grpJustification");
            this.grpJustification.Id = 2;
            this.grpJustification.ItemLinks.Add(this.menuAlignLeft);
            this.grpJustification.ItemLinks.Add(this.menuAlignCenter);
            this.grpJustification.ItemLinks.Add(this.menuAlignRight);
            this.grpJustification.ItemLinks.Add(this.menuFontColor);
            this.grpJustification.Name = "grpJustification";
            // 
            // menuAlignLeft
            // 
            resources.ApplyResources(this.menuAlignLeft, "menuAlignLeft");
            this.menuAlignLeft.GroupIndex = 2;
            this.menuAlignLeft.Id = 55;
            this.menuAlignLeft.ImageOptions.ImageIndex = 18;
            this.menuAlignLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control));
            this.menuAlignLeft.Name = "menuAlignLeft";
            this.menuAlignLeft.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.menuAlignLeft.Tag = "Font";
            // 
            // menuAlignCenter
            // 
            resources.ApplyResources(this.menuAlignCenter, "menuAlignCenter");
            this.menuAlignCenter.GroupIndex = 2;
            this.menuAlignCenter.Id = 56;
            this.menuAlignCenter.ImageOptions.ImageIndex = 19;
            this.menuAlignCenter.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.menuAlignCenter.Name = "menuAlignCenter";
            this.menuAlignCenter.Tag = "Font";
            // 
            // menuAlignRight
            // 
            resources.ApplyResources(this.menuAlignRight, "menuAlignRight");
            this.menuAlignRight.GroupIndex = 2;
            this.menuAlignRight.Id = 57;
            this.menuAlignRight.ImageOptions.ImageIndex = 20;
            this.menuAlignRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
            this.menuAlignRight.Name = "menuAlignRight";
            this.menuAlignRight.Tag = "Font";
            // 
            // menuFontColor
            // 
            this.menuFontColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.menuFontColor, "menuFontColor");
            this.menuFontColor.DropDownControl = this.popColor;
            this.menuFontColor.Id = 12;
            this.menuFontColor.ImageOptions.ImageIndex = 101;
            this.menuFontColor.Name = "menuFontColor";
            // 
            // popColor
            // 
            this.popColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popColor.Controls.Add(this.ucColor);
            resources.ApplyResources(this.popColor, "popColor");
            this.popColor.Name = "popColor";
            this.popColor.CloseUp += new System.EventHandler(this.pop_CloseUp);
            this.popColor.Popup += new System.EventHandler(this.popColor_Popup);
            // 
            // ucColor
            // 
            resources.ApplyResources(this.ucColor, "ucColor");
            this.ucColor.Name = "ucColor";
            // 
            // menuLegendBold
            // 
            resources.ApplyResources(this.menuLegendBold, "menuLegendBold");
            this.menuLegendBold.Id = 3;
            this.menuLegendBold.ItemLinks.Add(this.menuBold);
            this.menuLegendBold.ItemLinks.Add(this.menuItalic);
            this.menuLegendBold.ItemLinks.Add(this.menuUnderline);
            this.menuLegendBold.Name = "menuLegendBold";
            // 
            // menuBold
            // 
            resources.ApplyResources(this.menuBold, "menuBold");
            this.menuBold.Id = 44;
            this.menuBold.ImageOptions.ImageIndex = 15;
            this.menuBold.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control));
            this.menuBold.Name = "menuBold";
            this.menuBold.Tag = "Font";
            // 
            // menuItalic
            // 
            resources.ApplyResources(this.menuItalic, "menuItalic");
            this.menuItalic.Id = 45;
            this.menuItalic.ImageOptions.ImageIndex = 16;
            this.menuItalic.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.menuItalic.Name = "menuItalic";
            this.menuItalic.Tag = "Font";
            // 
            // menuUnderline
            // 
            resources.ApplyResources(this.menuUnderline, "menuUnderline");
            this.menuUnderline.Id = 46;
            this.menuUnderline.ImageOptions.ImageIndex = 17;
            this.menuUnderline.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control));
            this.menuUnderline.Name = "menuUnderline";
            this.menuUnderline.Tag = "Font";
            // 
            // grLCR
            // 
            resources.ApplyResources(this.grLCR, "grLCR");
            this.grLCR.Id = 3;
            this.grLCR.Name = "grLCR";
            // 
            // grIncDec
            // 
            resources.ApplyResources(this.grIncDec, "grIncDec");
            this.grIncDec.Id = 7;
            this.grIncDec.ItemLinks.Add(this.menuIncreaseFont);
            this.grIncDec.ItemLinks.Add(this.menuDecreaseFont);
            this.grIncDec.Name = "grIncDec";
            // 
            // menuIncreaseFont
            // 
            resources.ApplyResources(this.menuIncreaseFont, "menuIncreaseFont");
            this.menuIncreaseFont.Id = 42;
            this.menuIncreaseFont.ImageOptions.ImageIndex = 40;
            this.menuIncreaseFont.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.menuIncreaseFont.Name = "menuIncreaseFont";
            this.menuIncreaseFont.Tag = "Font";
            // 
            // menuDecreaseFont
            // 
            resources.ApplyResources(this.menuDecreaseFont, "menuDecreaseFont");
            this.menuDecreaseFont.Id = 43;
            this.menuDecreaseFont.ImageOptions.ImageIndex = 41;
            this.menuDecreaseFont.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.F17 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.menuDecreaseFont.Name = "menuDecreaseFont";
            this.menuDecreaseFont.Tag = "Font";
            // 
            // pccEditor
            // 
            this.pccEditor.Controls.Add(this.meEditor);
            resources.ApplyResources(this.pccEditor, "pccEditor");
            this.pccEditor.Name = "pccEditor";
            // 
            // meEditor
            // 
            resources.ApplyResources(this.meEditor, "meEditor");
            this.meEditor.MenuManager = this.ribbon;
            this.meEditor.Name = "meEditor";
            this.meEditor.Properties.EditValueChangedDelay = 100;
            this.meEditor.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ButtonGroupsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories3"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories4"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("ribbon.Categories5")))});
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageSmall;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.menuRemoveAllVerticalLine,
            this.mnuFilterBy,
            this.menuTimePeriodStyle,
            this.menuTimelineStartDate,
            this.menuTimelineEndDate,
            this.menuTimelineDuration,
            this.menuTimelineFreeForm,
            this.menuTimelineStyle,
            this.menuMilestoneDate,
            this.menuMilestoneFreeForm,
            this.menuMilestoneStyle,
            this.menuShowAll,
            this.menuShowPlaced,
            this.menuShowUnplaced,
            this.menuShowSmartPlaced,
            this.menuShowAnnotated,
            this.menuShowInOther,
            this.menuShowManual,
            this.menuShowEdited,
            this.menuShowHidden,
            this.menuShowResized,
            this.menuLegendFont,
            this.menuLegendReset,
            this.menuFormatLegendPopup,
            this.menuAlignment,
            this.menuAnnotation,
            this.menuRegressionLineVisible,
            this.menuDataSetStyle,
            this.menuFuncNone,
            this.menuFuncAverage,
            this.menuFuncCount,
            this.menuFuncCountNums,
            this.menuFuncMax,
            this.menuFuncMin,
            this.menuFuncSum,
            this.menuLegendItemVisible,
            this.menuAddToOther,
            this.menuRemoveFromOther,
            this.menuAnnotate,
            this.menuSmartPlace,
            this.menuRestore,
            this.menuPlace,
            this.menuShowLabel,
            this.menuHideLabel,
            this.menuSmartPlaceAllUnplaced,
            this.menuAnnotateAllUnplaced,
            this.menuAddAllUnplacedToOther,
            this.menuRestoreAll,
            this.menuPlaceAllManual,
            this.menuShowAllLMLabels,
            this.menuHideAllLMLabels,
            this.menuShowGanttAll,
            this.menuHideGanttAll,
            this.menuShowTLStartDate,
            this.menuShowTLEndDate,
            this.menuShowTLDuration,
            this.menuShowTLCustomLabel,
            this.menuShowMSDate,
            this.menuShowMSCustomLabel,
            this.menuLabelFont,
            this.menuFormatLegendItemKeyPopup,
            this.menuFormatAverageLines,
            this.menuFormatRegrassionLines,
            this.menuFormatAverageLinesPopup,
            this.menuFormatRegrassionLinesPopup,
            this.menuFormatDataSet,
            this.menuAlign,
            this.menuSpacing,
            this.menuOrientation,
            this.menuSelectLabel,
            this.menuSeriesStyle,
            this.menuSegmentStyle,
            this.menuDefaultDataView,
            this.menuDefaultFormatView,
            this.menuDefaultViewAll,
            this.menuMargins,
            this.menuZoomIn,
            this.menuZoomOut,
            this.groupView,
            this.groupZoom,
            this.cmbZoomFactor,
            this.groupMargin,
            this.mnu_ChartLines,
            this.groupBIU,
            this.menuBold,
            this.menuItalic,
            this.menuUnderline,
            this.groupFontSize,
            this.menuIncreaseFont,
            this.menuDecreaseFont,
            this.cmbFontSize,
            this.cmbFontName,
            this.menuFontColor,
            this.menuAnnotateLabel,
            this.menuSmartAnnotate,
            this.menuIncAnnotation,
            this.menuDecAnnotation,
            this.menuHorizontal,
            this.menuSlanted,
            this.menuVertical,
            this.menuAsianVertical,
            this.menuAlignLeft,
            this.menuAlignCenter,
            this.menuAlignRight,
            this.groupAnnotationIndent,
            this.groupAnnotate,
            this.groupAlignment,
            this.groupDirection,
            this.menuAlignLefts,
            this.menuAlignCenters,
            this.menuAlignRights,
            this.menuAlignTops,
            this.menuAlignMiddles,
            this.menuAlignBottoms,
            this.menuSpaceHorizontal,
            this.menuSpaceVertical,
            this.menuSpellCheck,
            this.cmbLanguage,
            this.menuSelectModifiedLabels,
            this.menuRestoreSelectedModifiedLabels,
            this.menuRestoreAllModifiedLabels,
            this.menuAutoRecalcFitTest,
            this.menuBestFitFont,
            this.mnu_ChartColor,
            this.mnu_ChartLabels,
            this.menuBackColor,
            this.statusBarInformationPanel,
            this.statusBarStatusPanel,
            this.groupFontColor,
            this.statusBarFunctionPanel,
            this.menuPaintStyle,
            this.menuStyleFlat,
            this.menuStyleUltraFlat,
            this.menuStyle3D,
            this.menuStyleOffice2003,
            this.menuStyleXP,
            this.barButtonGroup1,
            this.menuLabelsShowAll,
            this.menuLabelsHideAll,
            this.menuLabelsShowFirstBarOnly,
            this.menuLabelsShowLastBarOnly,
            this.barButtonGroup4,
            this.barButtonGroup5,
            this.menuShowLegend,
            this.barButtonGroup6,
            this.menuFormatAxes,
            this.menuFormatBars,
            this.menuFormatSeries,
            this.menuFormatChart,
            this.menuFormatLegend,
            this.menuFormatNumbers,
            this.menuLinkToExcel,
            this.menuRemoveExcelLink,
            this.menuRefreshExcelLink,
            this.menuOpenLinkedExcelFile,
            this.menuExcel,
            this.menuShowLabelsBars,
            this.menuShowSegmentText,
            this.menuFormatLegendItemKey,
            this.menuResetMargins,
            this.menuLabelManager,
            this.menuViewSpreadsheet,
            this.menuSegmentColor,
            this.menuSegmentPattern,
            this.menuSegmentBorderAuto,
            this.menuSegmentBorderTop,
            this.menuSegmentBorderLeft,
            this.menuSegmentBorderRight,
            this.menuSegmentBorderBottom,
            this.menuSegmentBorderAll,
            this.menuSegmentBorderNone,
            this.menuSegmentBorderColor,
            this.menuSegmentBorderStyleAll,
            this.menuSeriesBorderStyleAll,
            this.menuSeriesShowOnChart,
            this.menuSeriesShowInData,
            this.menuBarShowInCAGR,
            this.menuBarShowBarLabel,
            this.menuBarIncludedInSort,
            this.menuSeriesFormatStyle,
            this.menuSeriesFormatRows,
            this.menuSeriesFormatOther,
            this.menuSeriesFormatSort,
            this.menuSeriesSortAsc,
            this.menuSeriesSortDesc,
            this.menuSeriesSortNone,
            this.menuBarsFormatPlaceholders,
            this.menuBarsFormatSort,
            this.menuBarsFormatSortAsc,
            this.menuBarsFormatSortDesc,
            this.menuBarsFormatSortNone,
            this.menuBarsFormatWidths,
            this.menuBarFormatWidthsAuto,
            this.menuBarsFormatLabels,
            this.menuBarsFormatColumns,
            this.menuBarsFormatTotalsShow,
            this.menuBarsFormatSortColumns,
            this.menuChartStyleMultiColor,
            this.menuChartStyleBlackAndWhite,
            this.menuChartStyleNoShading,
            this.menuFormatTasks,
            this.menuShowValues,
            this.menuShowSeriesText,
            this.menuShowValueAndText,
            this.menuUseLineStyles,
            this.menuResetSegmentLink,
            this.menuRemoveAllSegmentLinks,
            this.menuSegmentLinksRemove,
            this.menuChartProperties,
            this.menuSeriesColor,
            this.menuSeriesPattern,
            this.menuSeriesBorderColor,
            this.menuSeriesShow,
            this.barButtonItem1,
            this.menuSegmentBorder,
            this.menuSeriesBorder,
            this.menuSeriesBorderAuto,
            this.menuSeriesBorderAll,
            this.menuSeriesBorderNone,
            this.menuSeriesBorderTop,
            this.menuSeriesBorderLeft,
            this.menuSeriesBorderRight,
            this.menuSeriesBorderBottom,
            this.menuSeriesBorderStyle,
            this.menuExportXML,
            this.menuImportXML,
            this.menuBarFormatTotals,
            this.menuBarsFormatTotalsFormat,
            this.menuBarShow,
            this.menuBarShowOnChart,
            this.menuBarShowInData,
            this.menuSegmentBorderStyle,
            this.menuBarTotalCascade,
            this.menuBarFormatCascadeTotals,
            this.menuBarFormatGaps,
            this.cmbTLStartMarker,
            this.cmbTLEndMarker,
            this.cmbTLLineStyle,
            this.menuTLStartMarkerWeight,
            this.menuTLEndMarkerWeight,
            this.menuTLLineWeight,
            this.menuTLColor,
            this.cmbMSMarker,
            this.menuTLSelectedStartDate,
            this.menuTLSelectedEndDate,
            this.menuTLSelectedDuration,
            this.menuTLSelectedFreeForm,
            this.menuMSDate,
            this.menuMSFreeForm,
            this.menuSeriesFormatOtlier,
            this.menuMSWeight,
            this.menuSeriesFormatRegression,
            this.menuScatterLineShow,
            this.menuScatterLineStyle,
            this.menuGrowthLineStyle,
            this.menuScatterLineColor,
            this.menuGrowthLineColor,
            this.menuScatterLineRestore,
            this.menuScatterLineWidth,
            this.menuGrowthLineWidth,
            this.menuScatterMarkerStyle,
            this.menuScatterMarkerWeight,
            this.menuGrowthMarkerWeight,
            this.menuTLRestore,
            this.barStaticItem1,
            this.menuSelectedLinearRestore,
            this.menuSelectedLineSeriesColor,
            this.menuSelectedLineSeriesLineStyle,
            this.menuSelectedLineSeriesLineWidth,
            this.menuSelectedLineSeriesMarker,
            this.menuSelectedLineSeriesMarkerWeight,
            this.menuPieSeriesHighlight,
            this.menuFormatSeriesHighlight,
            this.menuScatterRegressionRestore,
            this.menuScatterRegressionColor,
            this.menuScatterRegressionShow,
            this.menuScatterRegressionStyle,
            this.menuScatterRegressionWidth,
            this.menuLabelsShowOutside,
            this.menuShowAsLine,
            this.menuPlotOn2YAxis,
            this.menuShowAsBar,
            this.menuFormatSeriesLink,
            this.menuFormatSeriesNetLine,
            this.menuStartAngle,
            this.menuMargins2,
            this.barButtonGroup2,
            this.menuSeriesFormatRegressionLabel,
            this.menuScatterRegressionLabelShow,
            this.menuTest,
            this.menuTestL,
            this.menuApplyTheme,
            this.mnuFormatChartHeaders,
            this.mnuFormatChartGridLines,
            this.menuFormatSeriesShowLines,
            this.menuFormatSeriesNormativeBand,
            this.menuFormatSeriesSet2YAxis,
            this.menuFormatSeriesShowAsLine,
            this.menuRegister,
            this.menuAbout,
            this.menuPriravioGraphicsHelp,
            this.mnuAvgLines,
            this.menuUseBackground,
            this.subMenuChartStyleMultiColor,
            this.mnuGrwLines,
            this.menuGrowthLineRestore,
            this.menuFormatGrowthLine,
            this.menuGrowthLineRemove,
            this.menuFormatGrowthLinesPopup,
            this.menuGrowthLineInsert,
            this.menuGrowthLineInsertCustom,
            this.menuGrowthLineRestoreAll,
            this.menuGrowthLineRemoveAll,
            this.grpJustification,
            this.menuLegendBold,
            this.grIncDec,
            this.grSegmentStyle,
            this.grSeriesStyle,
            this.grOrientation,
            this.menuEditData,
            this.barTxtSegment,
            this.barTxtSeries,
            this.grChartStyle,
            this.menuChartLabels,
            this.menuEditInWizard,
            this.barTxtStart,
            this.barTxtEnd,
            this.barTxtX,
            this.grAlignH,
            this.grAlignV,
            this.menuCloseEditor,
            this.menuGrwNumPcnt,
            this.barTxtArrow,
            this.menuSeriesShowAsNetLine,
            this.menuSeriesShowAsBar,
            this.menuAxisXVisible,
            this.menuAxisYVisible,
            this.menuAxisY2Visible,
            this.grAxes,
            this.menuAxisLabelsVisible,
            this.menuAxisTitleVisible,
            this.menuAxisTMarksVisible,
            this.menuAxisLineVisible,
            this.menuAxisPcnt,
            this.menuAxisHide,
            this.menuAxisTitle,
            this.menuAxisVisible,
            this.menuShowLabelManager,
            this.subMenuColorStyle_DefaultMultiColor,
            this.menuSelectAll,
            this.menuUnselectAll,
            this.menuSelectAllLabels,
            this.menuUndo,
            this.menuRedo,
            this.menuUnselectAllLabels,
            this.menuReverseSelection,
            this.menuFormatAll,
            this.submenuChartLabels,
            this.submenuBar,
            this.submenuSeries,
            this.barButtonGroup3,
            this.staticBarsFormatSort,
            this.galleryChartColorStyle,
            this.barStaticItem2,
            this.menuFormatChartRegressionLines,
            this.menuFormatChartQuadrantLines,
            this.menuFormatChartNormativeBand,
            this.menuFormatGrowthShareLines,
            this.menuFormatRefBubble,
            this.menuHideRefBubble,
            this.menuToggleRefBubbleLabel,
            this.galleryChartType,
            this.bartextAxisTitle,
            this.grAxisItemsVisibility,
            this.menuDeleteSelected,
            this.menuCutChart,
            this.menuCopyChart,
            this.menuAnnotateLabelAsDrop,
            this.grFont,
            this.grAnnot,
            this.grOrient,
            this.grJustif,
            this.menuBarInSort,
            this.menuAxisBreakInsert,
            this.menuAxisBreakRemove,
            this.menuAxisBrkStyleSlanted,
            this.menuAxisBrkStyleHoriz,
            this.menuAxisBrkInc,
            this.menuAxisBrkDec,
            this.menuAxisBreakResize,
            this.menuRemoveAverageLine,
            this.menuEditAverageLine,
            this.menuAverageLineInsert,
            this.menuAverageLineColor,
            this.menuAverageLineStyle,
            this.menuAverageLineWidth,
            this.menuRestoreAverageLine,
            this.menuShowTitleAndValue,
            this.menuShowValue,
            this.menuShowTitle,
            this.menuAverageLineComputedAverage,
            this.menuAvrgLineTitle,
            this.menuAverageLineVisual,
            this.staticTextAvrgLines,
            this.menuGrowthLineTitle,
            this.menuGrowthLineVisual,
            this.menuGrowthLineVisual2,
            this.menuGrowthLineCAGR,
            this.staticTextGrowthLines,
            this.menuUngroupChart,
            this.menuRemovebcLine,
            this.menuFormatbcLine,
            this.menuRestorebcLine,
            this.menuBCNumPcnt,
            this.menuBCLineVisual,
            this.menuBCLineVisual2,
            this.menuBCLineStyle,
            this.menuBCLineWidth,
            this.menuBCMarkerWeight,
            this.menuBCLineColor,
            this.menuBCLineTitle,
            this.menuAxisColor,
            this.menuAxisLineWidth,
            this.menuFormatBCLines,
            this.menuBCLineInsertChartMenu,
            this.menuUngroupChart1,
            this.menuShowHideAnnotation,
            this.grJustEdit,
            this.menuAxisReset,
            this.menuAutomaticBarGaps,
            this.menuTextCopy,
            this.menuTextPaste,
            this.menuTextCut,
            this.menuTextSelectAll,
            this.menuTextEnd,
            this.menuShowBarAsDataColumn,
            this.menuShowSeriesAsDataRow,
            this.menuFormatSelected,
            this.grLegendItemStyle,
            this.grLegendItemStyleScatter,
            this.grLegendItemStyleLine,
            this.menuIncludeNetLineValues,
            this.menuShowBarAs,
            this.menuBarOnChart,
            this.menuBarAsDataColumn,
            this.menuBarOnChartAndAsDataColumn,
            this.menuBarAsCAGRColumn,
            this.menuHideBar,
            this.menuShowSeriesAs,
            this.menuSeriesOnChart,
            this.menuSeriesAsDataRow,
            this.menuSeriesOnChartAndAsDataRow,
            this.menuHideSeries,
            this.cmbAsianFontName,
            this.barButtonItem2,
            this.barButtonGroup7,
            this.barButtonGroup8,
            this.barButtonGroup9,
            this.grLegendHAlign,
            this.menuLegendAlignLeft,
            this.menuLegendAlignMiddle,
            this.menuLegendAlignRight,
            this.menuLegendAlignJustfify,
            this.grLegendVAlign,
            this.menuLegendAlignTop,
            this.menuLegendAlignCenter,
            this.menuLegendAlignBottom,
            this.menuLegendEqualSpread,
            this.grLegendDisplayOrder,
            this.menuLegendByRow,
            this.menuLegendByColumn,
            this.bartxtLegend,
            this.barTxtLegendItem,
            this.grLegendBIU,
            this.menuLBold,
            this.menuLItalic,
            this.menuLUnderline,
            this.grLegendIncDecl,
            this.menuLIncreaseFont,
            this.menuLDecreaseFont,
            this.menuLegendTop1,
            this.menuLegendRight1,
            this.menuLegendLeft1,
            this.menuLegendBottom1,
            this.menuLegendRight,
            this.menuLegendTop,
            this.menuLegendBottom,
            this.menuLegendLeft,
            this.cmbLFontName,
            this.cmbLAsianFontName,
            this.cmbLFontSize,
            this.menuLFontColor,
            this.grpLegendFont,
            this.menuShowValueOnly,
            this.menuShowPercentOnly,
            this.menuShowValueAndPercent,
            this.menuLineShowNumberTitleAndValue,
            this.menuLineShowPercentTitleAndValue,
            this.menuLineShowNumberAndPercentTitleAndValue,
            this.menuLineShowNumberValueOnly,
            this.menuLineShowPercentValueOnly,
            this.menuLineShowNumberAndPercentValueOnly,
            this.menuNumberOnly,
            this.menuPercentOnly,
            this.menuNumberAndPercent,
            this.menuShowLineSegmentValues,
            this.menuLegendLowerRight,
            this.menuLegendUpperRight,
            this.menuLegendSpreadRight,
            this.menuLegendLowerLeft,
            this.menuLegendAlignToCAGR,
            this.barStaticItem3,
            this.barStaticItem4,
            this.menuVerticalLineInsert,
            this.menuRestoreVerticalLine,
            this.menuRestoreAllVerticalLines,
            this.menuRemoveVerticalLine,
            this.barButtonItem3,
            this.menuFormatVerticalLines,
            this.groupJustify,
            this.menuReferenceBubbleColor,
            this.menuReferenceBubblePattern,
            this.groupFonts,
            this.menuReferenceBubbleBorderStyleAll,
            this.groupReferenceBubbleStyle,
            this.menuReferenceBubbleBorderColor,
            this.menuReferenceBubbleBorderStyle,
            this.menuReferenceBubbleBorderAuto,
            this.menuReferenceBubbleBorderAll,
            this.menuReferenceBubbleBorderNone,
            this.menuRestoreSgmtLine,
            this.menuRemoveSgmtLine,
            this.menuFormatSgmtLine,
            this.menuSgmtLineVisual2,
            this.menuSgmtLineVisual,
            this.menuSgmtLineColor,
            this.menuSgmtLineStyle,
            this.menuSgmtLineMarkerWeight,
            this.menuSgmtLineWidth,
            this.menuSgmtLineTitle,
            this.menuSegmentLinkColor,
            this.menuSegmentLinkStyle,
            this.menuSegmentLinkWidth,
            this.menuSgmtLineInsertChartMenu,
            this.menuVerticalLineColor,
            this.menuVerticalLineDashStyle,
            this.menuVerticalLineWidth,
            this.menuVerticalLineTitle,
            this.groupVerticaLineStyle,
            this.menuIncludeSeriesInTotal,
            this.menuSeriesIncludedInSort,
            this.menuBarInSortSubMenu,
            this.subMenuBarIncludeInSort,
            this.subMenuBarInSortLeft,
            this.subMenuBarInSortRight,
            this.menuSeriesInSortSubMenu,
            this.subMenuSeriesIncludeInSort,
            this.subMenuSeriesInSortTop,
            this.subMenuSeriesInSortBottom,
            this.menuAddBarGap,
            this.menuLabelShowOnOneLine,
            this.menuLinkSeriesComparisonLines,
            this.staticTextVerticalLine,
            this.menuSeriesFirstOnTop,
            this.menuReverseOrderForNegativeSegments,
            this.menuSeriesCustomSort,
            this.menuBarsFirstOnRight,
            this.menuBarsCustomSort,
            this.menuEditLabel,
            this.menuRestoreSelected,
            this.menuPercent,
            this.menuNumber,
            this.menuNumberPercent,
            this.menuRemoveAllAverageLines,
            this.menuRestoreAllAverageLines,
            this.menuRestoreAllGrowthLines,
            this.menuRemoveAllGrowthLines,
            this.menuRestoreAllBarComparisonLines,
            this.menuRemoveAllBarComparisonLines,
            this.menuRestoreAllSegmentComparisonLines,
            this.menuRemoveAllSegmentComparisonLines,
            this.menuRestoreAllVerticalLinesContext,
            this.menuRemoveAllVerticalLinesContext,
            this.menuRestoreSegmentLinkFormatting,
            this.menuRemoveAllManualSegmentLinks,
            this.menuChartAxesOrientationHorizontal,
            this.menuChartAxesOrientationVertical,
            this.menuYAxisSideSwap,
            this.menuReverseXAxis,
            this.menuLinkToSelectedRange,
            this.menuOpenPrefManager,
            this.menuToggleOrientationHV,
            this.menuChangeDirection,
            this.menuLineShowTitleOnly,
            this.menuLineShowTitleAndValue,
            this.menuLineShowNumberOnly,
            this.menuLineShowPercentOnly,
            this.menuLineShowNumberAndPercent,
            this.menuLineShowValueOnly,
            this.menuObjectHideLabel,
            this.menuBarsWidestOnRight,
            this.menuBarsWidestOnLeft,
            this.mnuDevExSpreadsheet,
            this.menuSetPreviousBar,
            this.subMenuPreviousBarNone,
            this.menuBubbleOrder,
            this.menuBubbleOrderSorted,
            this.menuBubbleOrderFront,
            this.menuBubbleOrderBack,
            this.menuBarColor,
            this.menuBarPattern,
            this.menuNumberFormat,
            this.menuHideAllLabelsType,
            this.menuTransparentBacground,
            this.menuFormatStyle,
            this.menuSymbols,
            this.menuQuickFormat,
            this.menuAxisNumberFormat,
            this.menuMarginPosition,
            this.menuResetMarginsNarrow,
            this.menuAutoAdjustLeftMargin});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.LargeImages = this.imageLarge;
            this.ribbon.MaxItemId = 1404;
            this.ribbon.MiniToolbars.Add(this.tLabel);
            this.ribbon.MiniToolbars.Add(this.tChart);
            this.ribbon.MiniToolbars.Add(this.tLineSeries);
            this.ribbon.MiniToolbars.Add(this.tDataSet);
            this.ribbon.MiniToolbars.Add(this.tRegressionLine);
            this.ribbon.MiniToolbars.Add(this.tTimeline);
            this.ribbon.MiniToolbars.Add(this.tMilestone);
            this.ribbon.MiniToolbars.Add(this.tDateline);
            this.ribbon.MiniToolbars.Add(this.tGrwLine);
            this.ribbon.MiniToolbars.Add(this.tAxis);
            this.ribbon.MiniToolbars.Add(this.tLabelManager);
            this.ribbon.MiniToolbars.Add(this.tLabelManager2);
            this.ribbon.MiniToolbars.Add(this.tAxisBreak);
            this.ribbon.MiniToolbars.Add(this.tAverageLine);
            this.ribbon.MiniToolbars.Add(this.tBarComparisonLine);
            this.ribbon.MiniToolbars.Add(this.tLegendItem);
            this.ribbon.MiniToolbars.Add(this.tLabelEdit);
            this.ribbon.MiniToolbars.Add(this.tLegendLabel);
            this.ribbon.MiniToolbars.Add(this.tLegend);
            this.ribbon.MiniToolbars.Add(this.tLegendItem1);
            this.ribbon.MiniToolbars.Add(this.tReferenceBubble);
            this.ribbon.MiniToolbars.Add(this.tSegmentComparisonLine);
            this.ribbon.MiniToolbars.Add(this.tSegmentLink);
            this.ribbon.MiniToolbars.Add(this.tVerticalLine);
            this.ribbon.MiniToolbars.Add(this.tMargin);
            this.ribbon.Name = "ribbon";
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcmbLanguage,
            this.rcmbFontSize,
            this.rcmbZoomFactor,
            this.rcmbFontEdit,
            this.rLegendFontName,
            this.ricmbBorderStyle,
            this.rcmbMarker,
            this.rcmbLineStyle,
            this.rspnWeight,
            this.rspStartAngle,
            this.reAxisTitle,
            this.rmeAxisTitle,
            this.rteLineTitle,
            this.rteGrowthLineTitle,
            this.rteBCLineTitle,
            this.rcmbLFontEdit,
            this.rcmbLFontSize,
            this.rcmbLAsianFontName,
            this.repositoryItemComboBox1,
            this.repositoryItemRadioGroup1,
            this.repositoryItemComboBox2,
            this.rteSgmtLineTitle,
            this.repositoryItemComboBox4,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit4,
            this.rteVerticalLineTitle,
            this.rcmbNumberFormat,
            this.repositoryItemComboBox3,
            this.rspnWidth,
            this.rspnMarginPosition});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // imageSmall
            // 
            this.imageSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageSmall.ImageStream")));
            this.imageSmall.Images.SetKeyName(130, "GrowthLines Large.ico");
            this.imageSmall.Images.SetKeyName(131, "Format Charts.gif");
            this.imageSmall.Images.SetKeyName(132, "Bitmap2.bmp");
            this.imageSmall.Images.SetKeyName(133, "Bitmap2.bmp");
            this.imageSmall.Images.SetKeyName(134, "Bitmap2.bmp");
            this.imageSmall.Images.SetKeyName(135, "Bitmap2.bmp");
            this.imageSmall.Images.SetKeyName(136, "Chart Data.png");
            this.imageSmall.Images.SetKeyName(137, "Format Axes.png");
            this.imageSmall.Images.SetKeyName(138, "Format_Bars.png");
            this.imageSmall.Images.SetKeyName(139, "Format_Series.png");
            this.imageSmall.Images.SetKeyName(140, "Growth Lines.png");
            this.imageSmall.Images.SetKeyName(141, "Regression Line.png");
            this.imageSmall.Images.SetKeyName(142, "Chart Style.png");
            this.imageSmall.Images.SetKeyName(143, "Show Legend.png");
            this.imageSmall.Images.SetKeyName(144, "Show Margins.png");
            this.imageSmall.Images.SetKeyName(145, "Show Totals.png");
            this.imageSmall.Images.SetKeyName(146, "Regression Line.png");
            this.imageSmall.Images.SetKeyName(147, "6.0-Restore-Labels.png");
            this.imageSmall.Images.SetKeyName(148, "6.0-Select-labels.png");
            this.imageSmall.Images.SetKeyName(149, "Format_Numbers.png");
            this.imageSmall.Images.SetKeyName(150, "Label Manager.png");
            this.imageSmall.Images.SetKeyName(151, "Tasks.png");
            this.imageSmall.Images.SetKeyName(152, "Show Legend.png");
            this.imageSmall.Images.SetKeyName(153, "Growth Share.png");
            this.imageSmall.Images.SetKeyName(154, "ROS ROA vs RMS.png");
            this.imageSmall.Images.SetKeyName(155, "Insert Four Charts.png");
            this.imageSmall.Images.SetKeyName(156, "Modified_Labels.png");
            this.imageSmall.Images.SetKeyName(157, "Restore_All_Labels.png");
            this.imageSmall.Images.SetKeyName(158, "Selected_Labels.png");
            this.imageSmall.Images.SetKeyName(159, "Plot on 2Y.png");
            this.imageSmall.Images.SetKeyName(160, "Show X Axis.png");
            this.imageSmall.Images.SetKeyName(161, "Show 2Y Axis.png");
            this.imageSmall.Images.SetKeyName(162, "Show Y Axis.png");
            this.imageSmall.Images.SetKeyName(163, "Show-Hide Axis Label.png");
            this.imageSmall.Images.SetKeyName(164, "Show-Hide Axis.png");
            this.imageSmall.Images.SetKeyName(165, "Format Chart.png");
            this.imageSmall.Images.SetKeyName(166, "Show-Hide Axis Tick Marks.png");
            this.imageSmall.Images.SetKeyName(167, "Series_Labels.png");
            this.imageSmall.Images.SetKeyName(168, "Quadrant Lines.png");
            this.imageSmall.Images.SetKeyName(169, "Pie Highlight.png");
            this.imageSmall.Images.SetKeyName(170, "Bars Labels.png");
            this.imageSmall.Images.SetKeyName(171, "Show Margins.png");
            this.imageSmall.Images.SetKeyName(172, "Average Lines.png");
            this.imageSmall.Images.SetKeyName(173, "Format Legend.png");
            this.imageSmall.Images.SetKeyName(174, "Show-Hide Axis Title.gif");
            this.imageSmall.Images.SetKeyName(175, "Show Labels as Percent.gif");
            this.imageSmall.Images.SetKeyName(176, "Show-Hide Axis Tick Marks.gif");
            this.imageSmall.Images.SetKeyName(177, "Show-Hide Axis Labels.gif");
            this.imageSmall.Images.SetKeyName(178, "Show-Hide Axis.gif");
            this.imageSmall.Images.SetKeyName(179, "Change Chart Type.png");
            this.imageSmall.Images.SetKeyName(180, "Show Labels as Percent.gif");
            this.imageSmall.Images.SetKeyName(181, "Show-Hide Axis Labels.gif");
            this.imageSmall.Images.SetKeyName(182, "Show-Hide Axis Tick Marks.gif");
            this.imageSmall.Images.SetKeyName(183, "Show-Hide Axis Title.gif");
            this.imageSmall.Images.SetKeyName(184, "Show-Hide Axis.gif");
            this.imageSmall.Images.SetKeyName(185, "Series_Labels.png");
            this.imageSmall.Images.SetKeyName(186, "Bars Labels.png");
            this.imageSmall.Images.SetKeyName(187, "Show Legend.png");
            this.imageSmall.Images.SetKeyName(188, "Format_Numbers.png");
            this.imageSmall.Images.SetKeyName(189, "GrwLine_Chage_Direction.png");
            this.imageSmall.Images.SetKeyName(190, "Sort_Top_Bottom.png");
            this.imageSmall.Images.SetKeyName(191, "Sort_Left_Right.png");
            this.imageSmall.Images.SetKeyName(192, "Show-Hide Axis Tick Marks.gif");
            this.imageSmall.Images.SetKeyName(193, "Plot on 2Y.gif");
            this.imageSmall.Images.SetKeyName(194, "Show 2Y Axis.gif");
            this.imageSmall.Images.SetKeyName(195, "Show X Axis.gif");
            this.imageSmall.Images.SetKeyName(196, "Show Y Axis.gif");
            this.imageSmall.Images.SetKeyName(197, "Show-Hide Axis.gif");
            this.imageSmall.Images.SetKeyName(198, "Show-Hide Axis Title.gif");
            this.imageSmall.Images.SetKeyName(199, "Show-Hide Axis Labels.gif");
            this.imageSmall.Images.SetKeyName(200, "Show Labels as Percent.gif");
            this.imageSmall.Images.SetKeyName(201, "Show-Hide Axis.png");
            this.imageSmall.Images.SetKeyName(202, "Show X Axis.png");
            this.imageSmall.Images.SetKeyName(203, "Plot on 2Y.png");
            this.imageSmall.Images.SetKeyName(204, "Show Legend.png");
            this.imageSmall.Images.SetKeyName(205, "Show Totals.png");
            this.imageSmall.Images.SetKeyName(206, "Show 2Y Axis.png");
            this.imageSmall.Images.SetKeyName(207, "Show Y Axis.png");
            this.imageSmall.Images.SetKeyName(208, "Show-Hide Axis Title.png");
            this.imageSmall.Images.SetKeyName(209, "Format Axis.png");
            this.imageSmall.Images.SetKeyName(210, "Show-Hide Axis Tick Marks.png");
            this.imageSmall.Images.SetKeyName(211, "Show-Hide Axis Labels.png");
            this.imageSmall.Images.SetKeyName(212, "Show Labels as Percent.png");
            this.imageSmall.Images.SetKeyName(213, "Series Labels Small.png");
            this.imageSmall.Images.SetKeyName(214, "Show Legend Small.png");
            this.imageSmall.Images.SetKeyName(215, "Show Totals Small.png");
            this.imageSmall.Images.SetKeyName(216, "Bar Comparison Lines.png");
            this.imageSmall.Images.SetKeyName(217, "Mekko Regroup.gif");
            this.imageSmall.Images.SetKeyName(218, "Mekko Ungroup.gif");
            this.imageSmall.Images.SetKeyName(219, "Show 2Y Axis.gif");
            this.imageSmall.Images.SetKeyName(220, "AxisBreak.gif");
            this.imageSmall.Images.SetKeyName(221, "AxisBreakStyle2.gif");
            this.imageSmall.Images.SetKeyName(222, "AxisBreakStyle1.gif");
            this.imageSmall.Images.SetKeyName(223, "Show-Hide Axis Title Label.gif");
            this.imageSmall.Images.SetKeyName(224, "Show X Axis.gif");
            this.imageSmall.Images.SetKeyName(225, "Show Y Axis.gif");
            this.imageSmall.Images.SetKeyName(226, "xN.bmp");
            this.imageSmall.Images.SetKeyName(227, "Absolute.png");
            this.imageSmall.Images.SetKeyName(228, "CAGR.png");
            this.imageSmall.Images.SetKeyName(229, "Percent.gif");
            this.imageSmall.Images.SetKeyName(230, "btnAlignJustify.png");
            this.imageSmall.Images.SetKeyName(231, "VAlignMiddle.gif");
            this.imageSmall.Images.SetKeyName(232, "VAlignJust.png");
            this.imageSmall.Images.SetKeyName(233, "VAlignBottom.png");
            this.imageSmall.Images.SetKeyName(234, "VAlignTop.gif");
            this.imageSmall.Images.SetKeyName(235, "RowFirst.png");
            this.imageSmall.Images.SetKeyName(236, "CollFirst.png");
            this.imageSmall.Images.SetKeyName(237, "98.png");
            this.imageSmall.Images.SetKeyName(238, "Seg3.png");
            this.imageSmall.Images.SetKeyName(239, "V2.png");
            this.imageSmall.Images.SetKeyName(240, "100.png");
            this.imageSmall.Images.SetKeyName(241, "L.png");
            this.imageSmall.Images.SetKeyName(242, "Chart Style.png");
            this.imageSmall.Images.SetKeyName(243, "omega.png");
            this.imageSmall.Images.SetKeyName(244, "1044 AA.png");
            // 
            // menuRemoveAllVerticalLine
            // 
            this.menuRemoveAllVerticalLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.menuRemoveAllVerticalLine, "menuRemoveAllVerticalLine");
            this.menuRemoveAllVerticalLine.Id = 179;
            this.menuRemoveAllVerticalLine.Name = "menuRemoveAllVerticalLine";
            // 
            // mnuFilterBy
            // 
            resources.ApplyResources(this.mnuFilterBy, "mnuFilterBy");
            this.mnuFilterBy.Id = 184;
            this.mnuFilterBy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowPlaced, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowUnplaced),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowSmartPlaced),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowAnnotated),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowInOther),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowManual),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowHidden),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowEdited),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShowResized)});
            this.mnuFilterBy.Name = "mnuFilterBy";
            // 
            // menuShowAll
            // 
            resources.ApplyResources(this.menuShowAll, "menuShowAll");
            this.menuShowAll.CategoryGuid = new System.Guid("f34a8cd3-6700-4fec-ab5d-a76a81c331a3");
            this.menuShowAll.GroupIndex = 20;
            this.menuShowAll.Id = 160;
            this.menuShowAll.Name = "menuShowAll";
            this.menuShowAll.Tag = "0";
            // 
            // menuShowPlaced
            // 
            resources.ApplyResources(this.menuShowPlaced, "menuShowPlaced");
            this.menuShowPlaced.CategoryGuid = new System.Guid("f34a8cd3-6700-4fec-ab5d-a76a81c331a3");
            this.menuShowPlaced.GroupIndex = 20;
            this.menuShowPlaced.Id = 161;
            this.menuShowPlaced.Name = "menuShowPlaced";
            this.menuShowPlaced.Tag = "1";
            // 
            // menuShowUnplaced
            // 
            resources.ApplyResources(this.menuShowUnplaced, "menuShowUnplaced");
            this.menuShowUnplaced.CategoryGuid = new System.Guid("f34a8cd3-6700-4fec-ab5d-a76a81c331a3");
            this.menuShowUnplaced.GroupIndex = 20;
            this.menuShowUnplaced.Id = 162;
            this.menuShowUnplaced.Name = "menuShowUnplaced";
            this.menuShowUnplaced.Tag = "2";
            // 
            // menuShowSmartPlaced
            // 
            resources.ApplyResources(this.menuShowSmartPlaced, "menuShowSmartPlaced");
            this.menuShowSmartPlaced.GroupIndex = 20;
            this.menuShowSmartPlaced.Id = 163;
            this.menuShowSmartPlaced.ImageOptions.ImageIndex = 105;
            this.menuShowSmartPlaced.Name = "menuShowSmartPlaced";
            this.menuShowSmartPlaced.Tag = "3";
            // 
            // menuShowAnnotated
            // 
            resources.ApplyResources(this.menuShowAnnotated, "menuShowAnnotated");
            this.menuShowAnnotated.GroupIndex = 20;
            this.menuShowAnnotated.Id = 164;
            this.menuShowAnnotated.ImageOptions.ImageIndex = 103;
            this.menuShowAnnotated.Name = "menuShowAnnotated";
            this.menuShowAnnotated.Tag = "4";
            // 
            // menuShowInOther
            // 
            resources.ApplyResources(this.menuShowInOther, "menuShowInOther");
            this.menuShowInOther.GroupIndex = 20;
            this.menuShowInOther.Id = 165;
            this.menuShowInOther.Name = "menuShowInOther";
            this.menuShowInOther.Tag = "5";
            // 
            // menuShowManual
            // 
            resources.ApplyResources(this.menuShowManual, "menuShowManual");
            this.menuShowManual.GroupIndex = 20;
            this.menuShowManual.Id = 166;
            this.menuShowManual.Name = "menuShowManual";
            this.menuShowManual.Tag = "6";
            // 
            // menuShowHidden
            // 
            resources.ApplyResources(this.menuShowHidden, "menuShowHidden");
            this.menuShowHidden.GroupIndex = 20;
            this.menuShowHidden.Id = 168;
            this.menuShowHidden.Name = "menuShowHidden";
            this.menuShowHidden.Tag = "8";
            // 
            // menuShowEdited
            // 
            resources.ApplyResources(this.menuShowEdited, "menuShowEdited");
            this.menuShowEdited.GroupIndex = 20;
            this.menuShowEdited.Id = 167;
            this.menuShowEdited.Name = "menuShowEdited";
            this.menuShowEdited.Tag = "7";
            // 
            // menuShowResized
            // 
            resources.ApplyResources(this.menuShowResized, "menuShowResized");
            this.menuShowResized.GroupIndex = 20;
            this.menuShowResized.Id = 169;
            this.menuShowResized.Name = "menuShowResized";
            this.menuShowResized.Tag = "9";
            // 
            // menuTimePeriodStyle
            // 
            resources.ApplyResources(this.menuTimePeriodStyle, "menuTimePeriodStyle");
            this.menuTimePeriodStyle.Id = 170;
            this.menuTimePeriodStyle.Name = "menuTimePeriodStyle";
            // 
            // menuTimelineStartDate
            // 
            resources.ApplyResources(this.menuTimelineStartDate, "menuTimelineStartDate");
            this.menuTimelineStartDate.Id = 171;
            this.menuTimelineStartDate.ImageOptions.ImageIndex = 106;
            this.menuTimelineStartDate.Name = "menuTimelineStartDate";
            this.menuTimelineStartDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // menuTimelineEndDate
            // 
            resources.ApplyResources(this.menuTimelineEndDate, "menuTimelineEndDate");
            this.menuTimelineEndDate.Id = 172;
            this.menuTimelineEndDate.ImageOptions.ImageIndex = 108;
            this.menuTimelineEndDate.Name = "menuTimelineEndDate";
            this.menuTimelineEndDate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // menuTimelineDuration
            // 
            resources.ApplyResources(this.menuTimelineDuration, "menuTimelineDuration");
            this.menuTimelineDuration.Id = 173;
            this.menuTimelineDuration.ImageOptions.ImageIndex = 107;
            this.menuTimelineDuration.Name = "menuTimelineDuration";
            this.menuTimelineDuration.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // menuTimelineFreeForm
            // 
            resources.ApplyResources(this.menuTimelineFreeForm, "menuTimelineFreeForm");
            this.menuTimelineFreeForm.Id = 174;
            this.menuTimelineFreeForm.ImageOptions.ImageIndex = 109;
            this.menuTimelineFreeForm.Name = "menuTimelineFreeForm";
            this.menuTimelineFreeForm.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // menuTimelineStyle
            // 
            resources.ApplyResources(this.menuTimelineStyle, "menuTimelineStyle");
            this.menuTimelineStyle.Id = 175;
            this.menuTimelineStyle.Name = "menuTimelineStyle";
            // 
            // menuMilestoneDate
            // 
            resources.ApplyResources(this.menuMilestoneDate, "menuMilestoneDate");
            this.menuMilestoneDate.Id = 176;
            this.menuMilestoneDate.ImageOptions.ImageIndex = 111;
            this.menuMilestoneDate.Name = "menuMilestoneDate";
            // 
            // menuMilestoneFreeForm
            // 
            resources.ApplyResources(this.menuMilestoneFreeForm, "menuMilestoneFreeForm");
            this.menuMilestoneFreeForm.Id = 177;
            this.menuMilestoneFreeForm.ImageOptions.ImageIndex = 110;
            this.menuMilestoneFreeForm.Name = "menuMilestoneFreeForm";
        }
    }
}
