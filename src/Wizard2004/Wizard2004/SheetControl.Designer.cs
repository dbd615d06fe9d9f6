using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using SpreadsheetGear;
using SpreadsheetGear.Advanced.Cells;
using SpreadsheetGear.Windows.Forms;
using RenreTra;
using RenreTra.MetaData;

using Form   = System.Windows.Forms.Form;
using Cursor = System.Windows.Forms.Cursor;
using Control = System.Windows.Forms.Control;

using WizardResourceManager;

namespace Wizard2004
{
	partial class SheetControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetControl));
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.cellEditBar = new DevExpress.XtraBars.Bar();
			this.mnuUndo = new DevExpress.XtraBars.BarButtonItem();
			this.mnuRedo = new DevExpress.XtraBars.BarButtonItem();
			this.deleteColumnsButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertColumnButton = new DevExpress.XtraBars.BarButtonItem();
			this.deleteRowsButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertRowsButton = new DevExpress.XtraBars.BarButtonItem();
			this.deleteCellsButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertCellsButton = new DevExpress.XtraBars.BarButtonItem();
			this.cutButton = new DevExpress.XtraBars.BarButtonItem();
			this.copyButton = new DevExpress.XtraBars.BarButtonItem();
			this.pasteButton = new DevExpress.XtraBars.BarButtonItem();
			this.pasteSpecialButton = new DevExpress.XtraBars.BarButtonItem();
			this.pasteValuesButton = new DevExpress.XtraBars.BarButtonItem();
			this.fillLeftButton = new DevExpress.XtraBars.BarButtonItem();
			this.fillRightButton = new DevExpress.XtraBars.BarButtonItem();
			this.fillUpButton = new DevExpress.XtraBars.BarButtonItem();
			this.fillDownButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertDateButton = new DevExpress.XtraBars.BarButtonItem();
			this.customSortButton = new DevExpress.XtraBars.BarButtonItem();
			this.sortAscendingButton = new DevExpress.XtraBars.BarButtonItem();
			this.sortDescendingButton = new DevExpress.XtraBars.BarButtonItem();
			this.findButton = new DevExpress.XtraBars.BarButtonItem();
			this.replaceButton = new DevExpress.XtraBars.BarButtonItem();
			this.formatButton = new DevExpress.XtraBars.BarButtonItem();
			this.categoryEditItem = new DevExpress.XtraBars.BarEditItem();
			this.categoryComboRepository = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.increaseDecimalButton = new DevExpress.XtraBars.BarButtonItem();
			this.decreaseDecimalButton = new DevExpress.XtraBars.BarButtonItem();
			this.closeButton = new DevExpress.XtraBars.BarButtonItem();
			this.positionStatusItem = new DevExpress.XtraBars.BarStaticItem();
			this.mnuTransposeDataOnly = new DevExpress.XtraBars.BarButtonItem();
			this.mnuTransposeChart = new DevExpress.XtraBars.BarButtonItem();
			this.mnuTransposePartially = new DevExpress.XtraBars.BarCheckItem();
			this.mnuEditInExcel = new DevExpress.XtraBars.BarButtonItem();
			this.menuClose = new DevExpress.XtraBars.BarButtonItem();
			this.barDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.topDock = new DevExpress.XtraBars.BarDockControl();
			this.bottomDock = new DevExpress.XtraBars.BarDockControl();
			this.leftDock = new DevExpress.XtraBars.BarDockControl();
			this.rightDock = new DevExpress.XtraBars.BarDockControl();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.clearContentButton = new DevExpress.XtraBars.BarButtonItem();
			this.toolsBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.pasteSpecialButton2 = new DevExpress.XtraBars.BarButtonItem();
			this.recentFilesContainer = new DevExpress.XtraBars.BarLinkContainerItem();
			this.saveAsButton = new DevExpress.XtraBars.BarButtonItem();
			this.autoFitCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.workbookView = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.cutRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.copyRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.pasteRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.pasteSpecialRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.dataLabelsButton = new DevExpress.XtraBars.BarButtonItem();
			this.deleteCellsRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.pageSetupButton = new DevExpress.XtraBars.BarButtonItem();
			this.regressionButton = new DevExpress.XtraBars.BarButtonItem();
			this.sortSubItem = new DevExpress.XtraBars.BarSubItem();
			this.sortAscendingRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.sortDescendingRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.customSortRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.formatRibbonButton = new DevExpress.XtraBars.BarButtonItem();
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.uxShowOnChart = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowInData = new DevExpress.XtraBars.BarCheckItem();
			this.uxDataFormat = new DevExpress.XtraBars.BarEditItem();
			this.reFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.dataFormatPopup = new DevExpress.XtraEditors.PopupContainerControl();
			this.ucDataFormat = new Wizard2004.TaskPane.ucDataFormat();
			this.uxShowAsNetLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsLine = new DevExpress.XtraBars.BarCheckItem();
			this.showAsGroup = new DevExpress.XtraBars.BarButtonGroup();
			this.filterSubItem = new DevExpress.XtraBars.BarSubItem();
			this.uxIsOutlier = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowRegressionLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowRegressionLabels = new DevExpress.XtraBars.BarCheckItem();
			this.uxInNormativeBand = new DevExpress.XtraBars.BarCheckItem();
			this.uxBarWidths = new DevExpress.XtraBars.BarCheckItem();
			this.uxSerie100Percent = new DevExpress.XtraBars.BarCheckItem();
			this.uxPlotOn2YAxis = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsCAGR = new DevExpress.XtraBars.BarCheckItem();
			this.uxIsPlaceholderBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxIsTotalCascadeBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxPH1 = new DevExpress.XtraBars.BarStaticItem();
			this.uxIncludeInSort = new DevExpress.XtraBars.BarCheckItem();
			this.uxTotalLabelText = new DevExpress.XtraBars.BarEditItem();
			this.reTotalLabelText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.uxShowBarLabel = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowBarLabel2 = new DevExpress.XtraBars.BarEditItem();
			this.uxreShowBarLabel2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.zoomOutButton = new DevExpress.XtraBars.BarButtonItem();
			this.lineStyleGroup = new DevExpress.XtraBars.BarButtonGroup();
			this.formatSubItem = new DevExpress.XtraBars.BarSubItem();
			this.uxShowBarOnChart = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowBarAsData = new DevExpress.XtraBars.BarCheckItem();
			this.gridlinesCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.legendCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.cursorStatusItem = new DevExpress.XtraBars.BarStaticItem();
			this.selectionStatusItem = new DevExpress.XtraBars.BarStaticItem();
			this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
			this.transposeGroup = new DevExpress.XtraBars.BarButtonGroup();
			this.itemtodelete1 = new DevExpress.XtraBars.BarButtonItem();
			this.itemtodelete2 = new DevExpress.XtraBars.BarButtonItem();
			this.tbSeries = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
			this.tbBars = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
			this.barCheckRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.rowHeaderContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rowHeaderHideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator6 = new System.Windows.Forms.ToolStripSeparator();
			this.rowHeaderShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellStyleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellBorderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellFillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rowHeaderHeightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusTextLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBarFunctionPanel = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.formulaBar = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteSpecialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteValueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.separator4 = new System.Windows.Forms.ToolStripSeparator();
			this.copyLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.insertCellsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insertCellsMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCellsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCellsMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.clearConditionalFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearContentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator5 = new System.Windows.Forms.ToolStripSeparator();
			this.insertTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insertDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insertTodayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator3 = new System.Windows.Forms.ToolStripSeparator();
			this.fontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chartContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.sortAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowInData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowInData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsNetLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsBar = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowOn2Y = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowOnChart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowRegressionLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowRegressionLabels = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesIsOutlier = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsPlaceholder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsTotalCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowBarLabel = new System.Windows.Forms.ToolStripMenuItem();
			this.menuIncludeBarInSort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowOnChart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsCAGR = new System.Windows.Forms.ToolStripMenuItem();
			this.menuIncludeSeriesInNormativeBand = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetAsBarWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetAs100 = new System.Windows.Forms.ToolStripMenuItem();
			this.showCellMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showCellMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.areaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generalFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.percentageFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scientificFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dateFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.numberFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.currencyFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editInExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previousPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFormatPopup)).BeginInit();
			this.dataFormatPopup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barCheckRepository)).BeginInit();
			this.statusBar.SuspendLayout();
			this.rowHeaderContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
			this.cellContextMenu.SuspendLayout();
			this.chartContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.cellEditBar});
			this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category2")))});
			this.barManager.Controller = this.barDockingController;
			this.barManager.DockControls.Add(this.topDock);
			this.barManager.DockControls.Add(this.bottomDock);
			this.barManager.DockControls.Add(this.leftDock);
			this.barManager.DockControls.Add(this.rightDock);
			this.barManager.Form = this;
			this.barManager.Images = this.imageList;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.insertColumnButton,
            this.deleteColumnsButton,
            this.deleteRowsButton,
            this.insertRowsButton,
            this.insertCellsButton,
            this.formatButton,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.pasteSpecialButton,
            this.pasteValuesButton,
            this.fillRightButton,
            this.fillDownButton,
            this.deleteCellsButton,
            this.insertDateButton,
            this.clearContentButton,
            this.customSortButton,
            this.findButton,
            this.replaceButton,
            this.toolsBarSubItem,
            this.pasteSpecialButton2,
            this.sortAscendingButton,
            this.sortDescendingButton,
            this.categoryEditItem,
            this.increaseDecimalButton,
            this.decreaseDecimalButton,
            this.mnuEditInExcel,
            this.recentFilesContainer,
            this.fillUpButton,
            this.fillLeftButton,
            this.menuClose,
            this.mnuUndo,
            this.mnuRedo,
            this.saveAsButton,
            this.closeButton,
            this.positionStatusItem,
            this.autoFitCheckItem,
            this.mnuTransposeDataOnly,
            this.mnuTransposePartially,
            this.mnuTransposeChart});
			this.barManager.MainMenu = this.cellEditBar;
			this.barManager.MaxItemId = 50;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.categoryComboRepository});
			this.barManager.UseAltKeyForMenu = false;
			this.barManager.UseF10KeyForMenu = false;
			this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEmptyItemClicked);
			// 
			// cellEditBar
			// 
			this.cellEditBar.BarName = "Main menu";
			this.cellEditBar.DockCol = 0;
			this.cellEditBar.DockRow = 0;
			this.cellEditBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.cellEditBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteColumnsButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertColumnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertRowsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteCellsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertCellsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteSpecialButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteValuesButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.fillLeftButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.fillRightButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.fillUpButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.fillDownButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertDateButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.customSortButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.sortAscendingButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.sortDescendingButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.findButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.replaceButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.formatButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.categoryEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.increaseDecimalButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.decreaseDecimalButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.closeButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.positionStatusItem, ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeDataOnly, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposePartially),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditInExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuClose, true)});
			this.cellEditBar.OptionsBar.AllowQuickCustomization = false;
			this.cellEditBar.OptionsBar.DisableClose = true;
			this.cellEditBar.OptionsBar.DisableCustomization = true;
			this.cellEditBar.OptionsBar.DrawDragBorder = false;
			this.cellEditBar.OptionsBar.MultiLine = true;
			this.cellEditBar.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.cellEditBar, "z5VRTw4Ee7");
			// 
			// mnuUndo
			// 
			resources.ApplyResources(this.mnuUndo, "mnuUndo");
			this.mnuUndo.Id = 36;
			this.mnuUndo.ImageIndex = 26;
			this.mnuUndo.Name = "mnuUndo";
			this.mnuUndo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mnuUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnChartUndoItemClicked);
			// 
			// mnuRedo
			// 
			resources.ApplyResources(this.mnuRedo, "mnuRedo");
			this.mnuRedo.Id = 37;
			this.mnuRedo.ImageIndex = 27;
			this.mnuRedo.Name = "mnuRedo";
			this.mnuRedo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mnuRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnChartRedoItemClicked);
			// 
			// deleteColumnsButton
			// 
			resources.ApplyResources(this.deleteColumnsButton, "pe6RZC47d7");
			this.deleteColumnsButton.CategoryGuid = System.Guid.Empty;
			this.deleteColumnsButton.Id = 1;
			this.deleteColumnsButton.ImageIndex = 6;
			this.deleteColumnsButton.Name = "pe6RZC47d7";
			this.deleteColumnsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteColumnsClick);
			// 
			// insertColumnButton
			// 
			resources.ApplyResources(this.insertColumnButton, "m0NRQtZQcH");
			this.insertColumnButton.CategoryGuid = System.Guid.Empty;
			this.insertColumnButton.Id = 0;
			this.insertColumnButton.ImageIndex = 7;
			this.insertColumnButton.Name = "m0NRQtZQcH";
			this.insertColumnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InsertColumnClick);
			// 
			// deleteRowsButton
			// 
			resources.ApplyResources(this.deleteRowsButton, "gc2Rg019oJ");
			this.deleteRowsButton.CategoryGuid = System.Guid.Empty;
			this.deleteRowsButton.Id = 2;
			this.deleteRowsButton.ImageIndex = 8;
			this.deleteRowsButton.Name = "gc2Rg019oJ";
			this.deleteRowsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteRowsClick);
			// 
			// insertRowsButton
			// 
			resources.ApplyResources(this.insertRowsButton, "QpRRNaW5NG");
			this.insertRowsButton.CategoryGuid = System.Guid.Empty;
			this.insertRowsButton.Id = 3;
			this.insertRowsButton.ImageIndex = 9;
			this.insertRowsButton.Name = "QpRRNaW5NG";
			this.insertRowsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InsertRowClick);
			// 
			// deleteCellsButton
			// 
			resources.ApplyResources(this.deleteCellsButton, "SU4xCIPCVl");
			this.deleteCellsButton.CategoryGuid = System.Guid.Empty;
			this.deleteCellsButton.Id = 15;
			this.deleteCellsButton.ImageIndex = 10;
			this.deleteCellsButton.Name = "SU4xCIPCVl";
			this.deleteCellsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteCellsClick);
			// 
			// insertCellsButton
			// 
			resources.ApplyResources(this.insertCellsButton, "ynjRYxWR9f");
			this.insertCellsButton.CategoryGuid = System.Guid.Empty;
			this.insertCellsButton.Id = 4;
			this.insertCellsButton.ImageIndex = 11;
			this.insertCellsButton.Name = "ynjRYxWR9f";
			this.insertCellsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InsertCellsClick);
			// 
			// cutButton
			// 
			resources.ApplyResources(this.cutButton, "WtARSsf6k1");
			this.cutButton.CategoryGuid = System.Guid.Empty;
			this.cutButton.Id = 7;
			this.cutButton.ImageIndex = 0;
			this.cutButton.Name = "WtARSsf6k1";
			this.cutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CutClick);
			// 
			// copyButton
			// 
			resources.ApplyResources(this.copyButton, "aHTRr2Y52x");
			this.copyButton.CategoryGuid = System.Guid.Empty;
			this.copyButton.Id = 8;
			this.copyButton.ImageIndex = 1;
			this.copyButton.Name = "aHTRr2Y52x";
			this.copyButton.Tag = "tag";
			this.copyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyClick);
			// 
			// pasteButton
			// 
			resources.ApplyResources(this.pasteButton, "YmkRXkSXta");
			this.pasteButton.CategoryGuid = System.Guid.Empty;
			this.pasteButton.Id = 9;
			this.pasteButton.ImageIndex = 2;
			this.pasteButton.Name = "YmkRXkSXta";
			this.pasteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteClick);
			// 
			// pasteSpecialButton
			// 
			resources.ApplyResources(this.pasteSpecialButton, "Hk6R6PKAdk");
			this.pasteSpecialButton.CategoryGuid = System.Guid.Empty;
			this.pasteSpecialButton.Id = 10;
			this.pasteSpecialButton.ImageIndex = 3;
			this.pasteSpecialButton.Name = "Hk6R6PKAdk";
			this.pasteSpecialButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteSpecialClick);
			// 
			// pasteValuesButton
			// 
			resources.ApplyResources(this.pasteValuesButton, "Lt2RaccDJh");
			this.pasteValuesButton.CategoryGuid = System.Guid.Empty;
			this.pasteValuesButton.Id = 11;
			this.pasteValuesButton.ImageIndex = 4;
			this.pasteValuesButton.Name = "Lt2RaccDJh";
			this.pasteValuesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteValueClick);
			// 
			// fillLeftButton
			// 
			resources.ApplyResources(this.fillLeftButton, "jU9xXj85VP");
			this.fillLeftButton.Id = 34;
			this.fillLeftButton.ImageIndex = 15;
			this.fillLeftButton.Name = "jU9xXj85VP";
			this.fillLeftButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyLeftItemClicked);
			// 
			// fillRightButton
			// 
			resources.ApplyResources(this.fillRightButton, "wIsx0w0wHW");
			this.fillRightButton.CategoryGuid = System.Guid.Empty;
			this.fillRightButton.Id = 13;
			this.fillRightButton.ImageIndex = 13;
			this.fillRightButton.Name = "wIsx0w0wHW";
			this.fillRightButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyRightClick);
			// 
			// fillUpButton
			// 
			resources.ApplyResources(this.fillUpButton, "zsJx6yIlrr");
			this.fillUpButton.Id = 33;
			this.fillUpButton.ImageIndex = 14;
			this.fillUpButton.Name = "zsJx6yIlrr";
			this.fillUpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyUpItemClicked);
			// 
			// fillDownButton
			// 
			resources.ApplyResources(this.fillDownButton, "OYJxnh7vGo");
			this.fillDownButton.CategoryGuid = System.Guid.Empty;
			this.fillDownButton.Id = 14;
			this.fillDownButton.ImageIndex = 12;
			this.fillDownButton.Name = "OYJxnh7vGo";
			this.fillDownButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyDownClick);
			// 
			// insertDateButton
			// 
			resources.ApplyResources(this.insertDateButton, "GEhx9Y04wS");
			this.insertDateButton.CategoryGuid = System.Guid.Empty;
			this.insertDateButton.Id = 16;
			this.insertDateButton.ImageIndex = 16;
			this.insertDateButton.Name = "GEhx9Y04wS";
			this.insertDateButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InsertDateItemClick);
			// 
			// customSortButton
			// 
			resources.ApplyResources(this.customSortButton, "E0nxeTpsT4");
			this.customSortButton.Id = 19;
			this.customSortButton.ImageIndex = 18;
			this.customSortButton.Name = "E0nxeTpsT4";
			this.customSortButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SortClick);
			// 
			// sortAscendingButton
			// 
			resources.ApplyResources(this.sortAscendingButton, "i60xdktEUR");
			this.sortAscendingButton.Id = 24;
			this.sortAscendingButton.ImageIndex = 19;
			this.sortAscendingButton.Name = "i60xdktEUR";
			this.sortAscendingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SortAscendingClick);
			// 
			// sortDescendingButton
			// 
			resources.ApplyResources(this.sortDescendingButton, "FwOxlWFeeh");
			this.sortDescendingButton.Id = 25;
			this.sortDescendingButton.ImageIndex = 20;
			this.sortDescendingButton.Name = "FwOxlWFeeh";
			this.sortDescendingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SortDescendingClick);
			// 
			// findButton
			// 
			resources.ApplyResources(this.findButton, "BEvxIJmgv9");
			this.findButton.Id = 20;
			this.findButton.ImageIndex = 21;
			this.findButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
			this.findButton.Name = "BEvxIJmgv9";
			this.findButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindClick);
			// 
			// replaceButton
			// 
			resources.ApplyResources(this.replaceButton, "pI5xvYk1Y0");
			this.replaceButton.Id = 21;
			this.replaceButton.ImageIndex = 22;
			this.replaceButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
			this.replaceButton.Name = "pI5xvYk1Y0";
			this.replaceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReplaceClick);
			// 
			// formatButton
			// 
			resources.ApplyResources(this.formatButton, "yJkR7NabuX");
			this.formatButton.Id = 5;
			this.formatButton.ImageIndex = 5;
			this.formatButton.Name = "yJkR7NabuX";
			this.formatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FormatClick);
			// 
			// categoryEditItem
			// 
			resources.ApplyResources(this.categoryEditItem, "gvDxWSZAql");
			this.categoryEditItem.Edit = this.categoryComboRepository;
			this.categoryEditItem.Id = 26;
			this.categoryEditItem.Name = "gvDxWSZAql";
			this.categoryEditItem.EditValueChanged += new System.EventHandler(this.OnCategoryEditValueChanged);
			// 
			// categoryComboRepository
			// 
			resources.ApplyResources(this.categoryComboRepository, "vSuxbQqWDb");
			this.categoryComboRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("vSuxbQqWDb.Buttons"))))});
			this.categoryComboRepository.DropDownRows = 11;
			this.categoryComboRepository.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items"), resources.GetObject("vSuxbQqWDb.Items1"), ((int)(resources.GetObject("vSuxbQqWDb.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items3"), resources.GetObject("vSuxbQqWDb.Items4"), ((int)(resources.GetObject("vSuxbQqWDb.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items6"), resources.GetObject("vSuxbQqWDb.Items7"), ((int)(resources.GetObject("vSuxbQqWDb.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items9"), resources.GetObject("vSuxbQqWDb.Items10"), ((int)(resources.GetObject("vSuxbQqWDb.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items12"), resources.GetObject("vSuxbQqWDb.Items13"), ((int)(resources.GetObject("vSuxbQqWDb.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items15"), resources.GetObject("vSuxbQqWDb.Items16"), ((int)(resources.GetObject("vSuxbQqWDb.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items18"), resources.GetObject("vSuxbQqWDb.Items19"), ((int)(resources.GetObject("vSuxbQqWDb.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items21"), resources.GetObject("vSuxbQqWDb.Items22"), ((int)(resources.GetObject("vSuxbQqWDb.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items24"), resources.GetObject("vSuxbQqWDb.Items25"), ((int)(resources.GetObject("vSuxbQqWDb.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items27"), resources.GetObject("vSuxbQqWDb.Items28"), ((int)(resources.GetObject("vSuxbQqWDb.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items30"), resources.GetObject("vSuxbQqWDb.Items31"), ((int)(resources.GetObject("vSuxbQqWDb.Items32"))))});
			this.categoryComboRepository.Name = "vSuxbQqWDb";
			// 
			// increaseDecimalButton
			// 
			resources.ApplyResources(this.increaseDecimalButton, "O0Ex8iCHkE");
			this.increaseDecimalButton.Id = 27;
			this.increaseDecimalButton.ImageIndex = 23;
			this.increaseDecimalButton.Name = "O0Ex8iCHkE";
			this.increaseDecimalButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IncreaseDecimalClick);
			// 
			// decreaseDecimalButton
			// 
			resources.ApplyResources(this.decreaseDecimalButton, "GyJxPgORxY");
			this.decreaseDecimalButton.Id = 28;
			this.decreaseDecimalButton.ImageIndex = 24;
			this.decreaseDecimalButton.Name = "GyJxPgORxY";
			this.decreaseDecimalButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DecreaseDecimalClick);
			// 
			// closeButton
			// 
			this.closeButton.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			resources.ApplyResources(this.closeButton, "XMAcbcR9q2");
			this.closeButton.Id = 41;
			this.closeButton.Name = "XMAcbcR9q2";
			this.closeButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleClicked);
			// 
			// positionStatusItem
			// 
			this.positionStatusItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.positionStatusItem, "q7Tc88jlYo");
			this.positionStatusItem.Id = 42;
			this.positionStatusItem.Name = "q7Tc88jlYo";
			this.positionStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
			this.positionStatusItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// mnuTransposeDataOnly
			// 
			this.mnuTransposeDataOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposeDataOnly, "mnuTransposeDataOnly");
			this.mnuTransposeDataOnly.Id = 46;
			this.mnuTransposeDataOnly.ImageIndex = 69;
			this.mnuTransposeDataOnly.Name = "mnuTransposeDataOnly";
			this.mnuTransposeDataOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTransposeDataClicked);
			// 
			// mnuTransposeChart
			// 
			this.mnuTransposeChart.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposeChart, "mnuTransposeChart");
			this.mnuTransposeChart.Id = 48;
			this.mnuTransposeChart.ImageIndex = 70;
			this.mnuTransposeChart.Name = "mnuTransposeChart";
			this.mnuTransposeChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTransposeChartClicked);
			// 
			// mnuTransposePartially
			// 
			this.mnuTransposePartially.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposePartially, "mnuTransposePartially");
			this.mnuTransposePartially.Id = 47;
			this.mnuTransposePartially.ImageIndex = 71;
			this.mnuTransposePartially.Name = "mnuTransposePartially";
			this.mnuTransposePartially.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTransposePartiallyClicked);
			// 
			// mnuEditInExcel
			// 
			this.mnuEditInExcel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuEditInExcel, "mnuEditInExcel");
			this.mnuEditInExcel.Enabled = false;
			this.mnuEditInExcel.Id = 30;
			this.mnuEditInExcel.ImageIndex = 25;
			this.mnuEditInExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.mnuEditInExcel.Name = "mnuEditInExcel";
			this.mnuEditInExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuClose
			// 
			this.menuClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.menuClose, "menuClose");
			this.menuClose.Id = 35;
			this.menuClose.Name = "menuClose";
			this.menuClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.menuClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCloseItemClicked);
			// 
			// barDockingController
			// 
			this.barDockingController.PropertiesBar.AllowLinkLighting = false;
			this.barDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			// 
			// topDock
			// 
			this.topDock.CausesValidation = false;
			resources.ApplyResources(this.topDock, "pg1RK9HXFY");
			// 
			// bottomDock
			// 
			this.bottomDock.CausesValidation = false;
			resources.ApplyResources(this.bottomDock, "Qm2RDjpj0q");
			// 
			// leftDock
			// 
			this.leftDock.CausesValidation = false;
			resources.ApplyResources(this.leftDock, "G22RFYOLuG");
			// 
			// rightDock
			// 
			this.rightDock.CausesValidation = false;
			resources.ApplyResources(this.rightDock, "SGIRyiKa1m");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tFnRPVCkb1.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Image0.png");
			this.imageList.Images.SetKeyName(1, "Image1.png");
			this.imageList.Images.SetKeyName(2, "Image2.png");
			this.imageList.Images.SetKeyName(3, "Image3.png");
			this.imageList.Images.SetKeyName(4, "Image4.png");
			this.imageList.Images.SetKeyName(5, "Image5.png");
			this.imageList.Images.SetKeyName(6, "Image6.png");
			this.imageList.Images.SetKeyName(7, "Image7.png");
			this.imageList.Images.SetKeyName(8, "Image8.png");
			this.imageList.Images.SetKeyName(9, "Image9.png");
			this.imageList.Images.SetKeyName(10, "Image10.png");
			this.imageList.Images.SetKeyName(11, "Image11.png");
			this.imageList.Images.SetKeyName(12, "Image12.png");
			this.imageList.Images.SetKeyName(13, "Image13.png");
			this.imageList.Images.SetKeyName(14, "Image14.png");
			this.imageList.Images.SetKeyName(15, "Image15.png");
			this.imageList.Images.SetKeyName(16, "Image16.png");
			this.imageList.Images.SetKeyName(17, "Image17.png");
			this.imageList.Images.SetKeyName(18, "Image18.png");
			this.imageList.Images.SetKeyName(19, "Image19.png");
			this.imageList.Images.SetKeyName(20, "Image20.png");
			this.imageList.Images.SetKeyName(21, "Image21.png");
			this.imageList.Images.SetKeyName(22, "Image22.png");
			this.imageList.Images.SetKeyName(23, "Image23.png");
			this.imageList.Images.SetKeyName(24, "Image24.png");
			this.imageList.Images.SetKeyName(25, "Image25.png");
			this.imageList.Images.SetKeyName(26, "Image26.png");
			this.imageList.Images.SetKeyName(27, "Image27.png");
			this.imageList.Images.SetKeyName(28, "Image28.png");
			this.imageList.Images.SetKeyName(29, "Image29.png");
			this.imageList.Images.SetKeyName(30, "Image30.png");
			this.imageList.Images.SetKeyName(31, "Image31.png");
			this.imageList.Images.SetKeyName(32, "Image32.png");
			this.imageList.Images.SetKeyName(33, "Image33.png");
			this.imageList.Images.SetKeyName(34, "Image34.png");
			this.imageList.Images.SetKeyName(35, "Image35.png");
			this.imageList.Images.SetKeyName(36, "Image36.png");
			this.imageList.Images.SetKeyName(37, "Image37.png");
			this.imageList.Images.SetKeyName(38, "Image38.png");
			this.imageList.Images.SetKeyName(39, "Image39.png");
			this.imageList.Images.SetKeyName(40, "Image40.png");
			imageList.Images.SetKeyName(41, "_cursor.png");
			imageList.Images.SetKeyName(42, "_queryhelp.png");
			imageList.Images.SetKeyName(43, "Call.png");
			imageList.Images.SetKeyName(44, "Map.png");
			imageList.Images.SetKeyName(45, "Zone.png");
			imageList.Images.SetKeyName(46, "Cut.png");
			imageList.Images.SetKeyName(47, "NormativeBand.png");
			imageList.Images.SetKeyName(48, "MergedCell.png");
			this.imageList.Images.SetKeyName(49, "ALLco.png");
			imageList.Images.SetKeyName(50, "PlaceholderBar.png");
			imageList.Images.SetKeyName(51, "DeletedBar.png");
			imageList.Images.SetKeyName(52, "MergedSort.png");
			imageList.Images.SetKeyName(53, "SelectDistinct(4).png");
			imageList.Images.SetKeyName(54, "Dependencies(6).png");
			imageList.Images.SetKeyName(55, "RC_Regressionlabels.png");
			imageList.Images.SetKeyName(56, "Dropdown2.png");
			this.imageList.Images.SetKeyName(57, "Dropdown12.png");
			this.imageList.Images.SetKeyName(58, "Image58.png");
			this.imageList.Images.SetKeyName(59, "Image59.png");
			this.imageList.Images.SetKeyName(60, "Image60.png");
			this.imageList.Images.SetKeyName(61, "Image61.png");
			this.imageList.Images.SetKeyName(62, "Image62.png");
			this.imageList.Images.SetKeyName(63, "Image63.png");
			imageList.Images.SetKeyName(64, "Copy.png");
			imageList.Images.SetKeyName(65, "Paste.png");
			imageList.Images.SetKeyName(66, "Delete.png");
			this.imageList.Images.SetKeyName(67, "Image67.png");
			this.imageList.Images.SetKeyName(68, "Image68.png");
			this.imageList.Images.SetKeyName(69, "Image69.png");
			this.imageList.Images.SetKeyName(70, "Image70.png");
			this.imageList.Images.SetKeyName(71, "Image71.png");
			// 
			// clearContentButton
			// 
			resources.ApplyResources(this.clearContentButton, "h6ax2edb0s");
			this.clearContentButton.Id = 18;
			this.clearContentButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.clearContentButton.Name = "h6ax2edb0s";
			this.clearContentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearContentItemClick);
			// 
			// toolsBarSubItem
			// 
			resources.ApplyResources(this.toolsBarSubItem, "hV5xsmLWMe");
			this.toolsBarSubItem.Id = 22;
			this.toolsBarSubItem.Name = "hV5xsmLWMe";
			this.toolsBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// pasteSpecialButton2
			// 
			resources.ApplyResources(this.pasteSpecialButton2, "Pmyxmm1mmm");
			this.pasteSpecialButton2.Id = 23;
			this.pasteSpecialButton2.Name = "Pmyxmm1mmm";
			this.pasteSpecialButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PasteSpecialClick);
			// 
			// recentFilesContainer
			// 
			resources.ApplyResources(this.recentFilesContainer, "StDxr4u9bl");
			this.recentFilesContainer.Id = 31;
			this.recentFilesContainer.Name = "StDxr4u9bl";
			// 
			// saveAsButton
			// 
			resources.ApplyResources(this.saveAsButton, "K4rcWs0ZJX");
			this.saveAsButton.Id = 39;
			this.saveAsButton.Name = "K4rcWs0ZJX";
			this.saveAsButton.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
			// 
			// autoFitCheckItem
			// 
			this.autoFitCheckItem.Id = 49;
			this.autoFitCheckItem.Name = "OcVcKEQKjI";
			// 
			// workbookView
			// 
			resources.ApplyResources(this.workbookView, "E9ycAlAEjw");
			this.workbookView.ExtraColor = new System.Drawing.Color[] {
        (System.Drawing.Color)(resources.GetObject("E9ycAlAEjw.ExtraColor"))};
			this.workbookView.Name = "E9ycAlAEjw";
			this.barManager.SetPopupContextMenu(this.workbookView, this.popupMenu1);
			this.workbookView.WorkbookSetState = resources.GetString("E9ycAlAEjw.WorkbookSetState");
			this.workbookView.RangeChanged += new SpreadsheetGear.Windows.Forms.RangeChangedEventHandler(this.OnRangeChanged);
			this.workbookView.RangeSelectionChanged += new SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventHandler(this.OnRangeSelectionChanged);
			this.workbookView.Enter += new System.EventHandler(this.EnableRangeItem);
			this.workbookView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
			this.workbookView.Leave += new System.EventHandler(this.DisableRangeItem);
			// 
			// popupMenu1
			// 
			this.popupMenu1.ItemLinks.Add(this.cutRibbonButton);
			this.popupMenu1.ItemLinks.Add(this.copyRibbonButton);
			this.popupMenu1.ItemLinks.Add(this.pasteRibbonButton);
			this.popupMenu1.ItemLinks.Add(this.pasteSpecialRibbonButton);
			this.popupMenu1.ItemLinks.Add(this.dataLabelsButton, true);
			this.popupMenu1.ItemLinks.Add(this.deleteCellsRibbonButton);
			this.popupMenu1.ItemLinks.Add(this.pageSetupButton);
			this.popupMenu1.ItemLinks.Add(this.regressionButton);
			this.popupMenu1.ItemLinks.Add(this.sortSubItem, true);
			this.popupMenu1.ItemLinks.Add(this.formatRibbonButton, true);
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.Ribbon = this.ribbon;
			this.popupMenu1.RibbonToolbar = this.tbSeries;
			// 
			// cutRibbonButton
			// 
			resources.ApplyResources(this.cutRibbonButton, "x6FctUj4Zh");
			this.cutRibbonButton.Id = 22;
			this.cutRibbonButton.ImageIndex = 0;
			this.cutRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X
            | System.Windows.Forms.Keys.Control))));
			this.cutRibbonButton.Name = "x6FctUj4Zh";
			// 
			// copyRibbonButton
			// 
			resources.ApplyResources(this.copyRibbonButton, "Hegc3155aY");
			this.copyRibbonButton.Id = 23;
			this.copyRibbonButton.ImageIndex = 1;
			this.copyRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C
            | System.Windows.Forms.Keys.Control))));
			this.copyRibbonButton.Name = "Hegc3155aY";
			// 
			// pasteRibbonButton
			// 
			resources.ApplyResources(this.pasteRibbonButton, "MRvc0PqcpG");
			this.pasteRibbonButton.Id = 24;
			this.pasteRibbonButton.ImageIndex = 2;
			this.pasteRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V
            | System.Windows.Forms.Keys.Control))));
			this.pasteRibbonButton.Name = "MRvc0PqcpG";
			// 
			// pasteSpecialRibbonButton
			// 
			resources.ApplyResources(this.pasteSpecialRibbonButton, "imxcnF1OWH");
			this.pasteSpecialRibbonButton.Id = 25;
			this.pasteSpecialRibbonButton.ImageIndex = 3;
			this.pasteSpecialRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.pasteSpecialRibbonButton.Name = "imxcnF1OWH";
			// 
			// dataLabelsButton
			// 
			resources.ApplyResources(this.dataLabelsButton, "G9HcUuIh7i");
			this.dataLabelsButton.Id = 27;
			this.dataLabelsButton.Name = "G9HcUuIh7i";
			// 
			// deleteCellsRibbonButton
			// 
			resources.ApplyResources(this.deleteCellsRibbonButton, "f0rcuX4rxC");
			this.deleteCellsRibbonButton.Id = 28;
			this.deleteCellsRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control))));
			this.deleteCellsRibbonButton.Name = "f0rcuX4rxC";
			// 
			// pageSetupButton
			// 
			resources.ApplyResources(this.pageSetupButton, "UjGcos4PhI");
			this.pageSetupButton.Id = 52;
			this.pageSetupButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift))));
			this.pageSetupButton.Name = "UjGcos4PhI";
			// 
			// regressionButton
			// 
			resources.ApplyResources(this.regressionButton, "kC0c1RLh7m");
			this.regressionButton.Id = 29;
			this.regressionButton.Name = "kC0c1RLh7m";
			// 
			// sortSubItem
			// 
			resources.ApplyResources(this.sortSubItem, "MsHcJrnQUL");
			this.sortSubItem.Id = 31;
			this.sortSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.sortAscendingRibbonButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.sortDescendingRibbonButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.customSortRibbonButton)});
			this.sortSubItem.Name = "MsHcJrnQUL";
			// 
			// sortAscendingRibbonButton
			// 
			resources.ApplyResources(this.sortAscendingRibbonButton, "Cxvc9FQS4j");
			this.sortAscendingRibbonButton.Id = 32;
			this.sortAscendingRibbonButton.ImageIndex = 19;
			this.sortAscendingRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.sortAscendingRibbonButton.Name = "Cxvc9FQS4j";
			// 
			// sortDescendingRibbonButton
			// 
			resources.ApplyResources(this.sortDescendingRibbonButton, "aYbcEKMDuP");
			this.sortDescendingRibbonButton.Id = 33;
			this.sortDescendingRibbonButton.ImageIndex = 20;
			this.sortDescendingRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.sortDescendingRibbonButton.Name = "aYbcEKMDuP";
			// 
			// customSortRibbonButton
			// 
			resources.ApplyResources(this.customSortRibbonButton, "Dlcc26CqAU");
			this.customSortRibbonButton.Id = 34;
			this.customSortRibbonButton.ImageIndex = 18;
			this.customSortRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.customSortRibbonButton.Name = "Dlcc26CqAU";
			// 
			// formatRibbonButton
			// 
			resources.ApplyResources(this.formatRibbonButton, "KHicwdSZ0c");
			this.formatRibbonButton.Id = 30;
			this.formatRibbonButton.ImageIndex = 5;
			this.formatRibbonButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.formatRibbonButton.Name = "KHicwdSZ0c";
			// 
			// ribbon
			// 
			resources.ApplyResources(this.ribbon, "E3TcHa3KIK");
			this.ribbon.Controller = this.barDockingController;
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Images = this.imageList;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.uxShowOnChart,
            this.uxShowInData,
            this.uxDataFormat,
            this.uxShowAsNetLine,
            this.uxShowAsBar,
            this.uxShowAsLine,
            this.showAsGroup,
            this.uxShowAsCAGR,
            this.uxPlotOn2YAxis,
            this.uxIsPlaceholderBar,
            this.uxIsTotalCascadeBar,
            this.uxPH1,
            this.uxIncludeInSort,
            this.uxTotalLabelText,
            this.uxShowBarLabel,
            this.uxShowBarLabel2,
            this.cutRibbonButton,
            this.copyRibbonButton,
            this.pasteRibbonButton,
            this.pasteSpecialRibbonButton,
            this.zoomOutButton,
            this.dataLabelsButton,
            this.deleteCellsRibbonButton,
            this.regressionButton,
            this.formatRibbonButton,
            this.sortSubItem,
            this.sortAscendingRibbonButton,
            this.sortDescendingRibbonButton,
            this.customSortRibbonButton,
            this.lineStyleGroup,
            this.gridlinesCheckItem,
            this.legendCheckItem,
            this.cursorStatusItem,
            this.selectionStatusItem,
            this.uxBarWidths,
            this.uxIsOutlier,
            this.uxInNormativeBand,
            this.uxShowLine,
            this.uxShowRegressionLine,
            this.uxShowRegressionLabels,
            this.filterSubItem,
            this.formatSubItem,
            this.barButtonGroup2,
            this.pageSetupButton,
            this.uxSerie100Percent,
            this.transposeGroup,
            this.itemtodelete1,
            this.itemtodelete2,
            this.uxShowBarOnChart,
            this.uxShowBarAsData});
			this.ribbon.MaxItemId = 58;
			this.ribbon.MiniToolbars.Add(this.tbSeries);
			this.ribbon.MiniToolbars.Add(this.tbBars);
			this.ribbon.Name = "E3TcHa3KIK";
			this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reFormat,
            this.barCheckRepository,
            this.reTotalLabelText,
            this.uxreShowBarLabel2});
			this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
			this.ribbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRibbonCommand);
			// 
			// uxShowOnChart
			// 
			resources.ApplyResources(this.uxShowOnChart, "uxShowOnChart");
			this.uxShowOnChart.Id = 2;
			this.uxShowOnChart.ImageIndex = 60;
			this.uxShowOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Control))));
			this.uxShowOnChart.Name = "uxShowOnChart";
			this.uxShowOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowInData
			// 
			resources.ApplyResources(this.uxShowInData, "uxShowInData");
			this.uxShowInData.Id = 3;
			this.uxShowInData.ImageIndex = 57;
			this.uxShowInData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxShowInData.Name = "uxShowInData";
			this.uxShowInData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxDataFormat
			// 
			resources.ApplyResources(this.uxDataFormat, "uxDataFormat");
			this.uxDataFormat.Edit = this.reFormat;
			this.uxDataFormat.Id = 4;
			this.uxDataFormat.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("uxDataFormat.ItemAppearance.Normal.BackColor")));
			this.uxDataFormat.ItemAppearance.Normal.Options.UseBackColor = true;
			this.uxDataFormat.Name = "uxDataFormat";
			// 
			// reFormat
			// 
			this.reFormat.Appearance.Options.UseTextOptions = true;
			this.reFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.reFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reFormat.Buttons"))))});
			this.reFormat.Name = "reFormat";
			this.reFormat.PopupControl = this.dataFormatPopup;
			this.reFormat.PopupSizeable = false;
			this.reFormat.ShowPopupCloseButton = false;
			// 
			// dataFormatPopup
			// 
			resources.ApplyResources(this.dataFormatPopup, "tRXcpTLfTi");
			this.dataFormatPopup.Controls.Add(this.ucDataFormat);
			this.dataFormatPopup.Name = "tRXcpTLfTi";
			// 
			// ucDataFormat
			// 
			this.ucDataFormat.DefaultFormat = null;
			resources.ApplyResources(this.ucDataFormat, "ucDataFormat");
			this.ucDataFormat.IsCustomFormat = true;
			this.ucDataFormat.Name = "ucDataFormat";
			this.ucDataFormat.NumberFormat = null;
			// 
			// uxShowAsNetLine
			// 
			resources.ApplyResources(this.uxShowAsNetLine, "uxShowAsNetLine");
			this.uxShowAsNetLine.Id = 7;
			this.uxShowAsNetLine.ImageIndex = 58;
			this.uxShowAsNetLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control))));
			this.uxShowAsNetLine.Name = "uxShowAsNetLine";
			// 
			// uxShowAsBar
			// 
			resources.ApplyResources(this.uxShowAsBar, "uxShowAsBar");
			this.uxShowAsBar.Id = 8;
			this.uxShowAsBar.ImageIndex = 48;
			this.uxShowAsBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control))));
			this.uxShowAsBar.Name = "uxShowAsBar";
			// 
			// uxShowAsLine
			// 
			resources.ApplyResources(this.uxShowAsLine, "uxShowAsLine");
			this.uxShowAsLine.Id = 9;
			this.uxShowAsLine.ImageIndex = 60;
			this.uxShowAsLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.J | System.Windows.Forms.Keys.Control))));
			this.uxShowAsLine.Name = "uxShowAsLine";
			// 
			// showAsGroup
			// 
			this.showAsGroup.Id = 10;
			this.showAsGroup.ItemLinks.Add(this.filterSubItem);
			this.showAsGroup.Name = "mVhcMnHkxd";
			// 
			// filterSubItem
			// 
			resources.ApplyResources(this.filterSubItem, "uWtcffRN7K");
			this.filterSubItem.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.filterSubItem.Id = 48;
			this.filterSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowInData),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsOutlier),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowRegressionLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowRegressionLabels),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxInNormativeBand),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxBarWidths),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxSerie100Percent),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsNetLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxPlotOn2YAxis)});
			this.filterSubItem.Name = "uWtcffRN7K";
			this.filterSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.filterSubItem.ShowMenuCaption = true;
			// 
			// uxIsOutlier
			// 
			resources.ApplyResources(this.uxIsOutlier, "uxIsOutlier");
			this.uxIsOutlier.CategoryGuid = new System.Guid("b66f2e32-23cd-45a8-b10e-f3e58c0024a8");
			this.uxIsOutlier.Id = 43;
			this.uxIsOutlier.ImageIndex = 53;
			this.uxIsOutlier.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control))));
			this.uxIsOutlier.Name = "uxIsOutlier";
			this.uxIsOutlier.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowLine
			// 
			resources.ApplyResources(this.uxShowLine, "uxShowLine");
			this.uxShowLine.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowLine.Id = 45;
			this.uxShowLine.ImageIndex = 63;
			this.uxShowLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control))));
			this.uxShowLine.Name = "uxShowLine";
			this.uxShowLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowRegressionLine
			// 
			resources.ApplyResources(this.uxShowRegressionLine, "uxShowRegressionLine");
			this.uxShowRegressionLine.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowRegressionLine.Id = 46;
			this.uxShowRegressionLine.ImageIndex = 54;
			this.uxShowRegressionLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control))));
			this.uxShowRegressionLine.Name = "uxShowRegressionLine";
			this.uxShowRegressionLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowRegressionLabels
			// 
			resources.ApplyResources(this.uxShowRegressionLabels, "uxShowRegressionLabels");
			this.uxShowRegressionLabels.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowRegressionLabels.Id = 47;
			this.uxShowRegressionLabels.ImageIndex = 55;
			this.uxShowRegressionLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control))));
			this.uxShowRegressionLabels.Name = "uxShowRegressionLabels";
			this.uxShowRegressionLabels.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxInNormativeBand
			// 
			resources.ApplyResources(this.uxInNormativeBand, "uxInNormativeBand");
			this.uxInNormativeBand.CategoryGuid = new System.Guid("29931f44-eb80-4bd2-a3a1-33213145a099");
			this.uxInNormativeBand.Id = 44;
			this.uxInNormativeBand.ImageIndex = 59;
			this.uxInNormativeBand.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxInNormativeBand.Name = "uxInNormativeBand";
			this.uxInNormativeBand.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxBarWidths
			// 
			resources.ApplyResources(this.uxBarWidths, "uxBarWidths");
			this.uxBarWidths.CategoryGuid = new System.Guid("bcb84e74-65a2-4e32-8342-05a466e3ce28");
			this.uxBarWidths.Id = 42;
			this.uxBarWidths.ImageIndex = 56;
			this.uxBarWidths.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxBarWidths.Name = "uxBarWidths";
			// 
			// uxSerie100Percent
			// 
			resources.ApplyResources(this.uxSerie100Percent, "uxSerie100Percent");
			this.uxSerie100Percent.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.uxSerie100Percent.Id = 53;
			this.uxSerie100Percent.ImageIndex = 68;
			this.uxSerie100Percent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxSerie100Percent.Name = "uxSerie100Percent";
			// 
			// uxPlotOn2YAxis
			// 
			resources.ApplyResources(this.uxPlotOn2YAxis, "uxPlotOn2YAxis");
			this.uxPlotOn2YAxis.Id = 12;
			this.uxPlotOn2YAxis.ImageIndex = 64;
			this.uxPlotOn2YAxis.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxPlotOn2YAxis.Name = "uxPlotOn2YAxis";
			// 
			// uxShowAsCAGR
			// 
			resources.ApplyResources(this.uxShowAsCAGR, "uxShowAsCAGR");
			this.uxShowAsCAGR.Id = 11;
			this.uxShowAsCAGR.ImageIndex = 66;
			this.uxShowAsCAGR.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowAsCAGR.Name = "uxShowAsCAGR";
			this.uxShowAsCAGR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxIsPlaceholderBar
			// 
			resources.ApplyResources(this.uxIsPlaceholderBar, "uxIsPlaceholderBar");
			this.uxIsPlaceholderBar.Id = 14;
			this.uxIsPlaceholderBar.ImageIndex = 65;
			this.uxIsPlaceholderBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIsPlaceholderBar.Name = "uxIsPlaceholderBar";
			this.uxIsPlaceholderBar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxIsTotalCascadeBar
			// 
			resources.ApplyResources(this.uxIsTotalCascadeBar, "uxIsTotalCascadeBar");
			this.uxIsTotalCascadeBar.Id = 15;
			this.uxIsTotalCascadeBar.ImageIndex = 47;
			this.uxIsTotalCascadeBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIsTotalCascadeBar.Name = "uxIsTotalCascadeBar";
			// 
			// uxPH1
			// 
			resources.ApplyResources(this.uxPH1, "uxPH1");
			this.uxPH1.Id = 16;
			this.uxPH1.Name = "uxPH1";
			this.uxPH1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// uxIncludeInSort
			// 
			resources.ApplyResources(this.uxIncludeInSort, "uxIncludeInSort");
			this.uxIncludeInSort.Id = 17;
			this.uxIncludeInSort.ImageIndex = 52;
			this.uxIncludeInSort.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIncludeInSort.Name = "uxIncludeInSort";
			this.uxIncludeInSort.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxTotalLabelText
			// 
			resources.ApplyResources(this.uxTotalLabelText, "uxTotalLabelText");
			this.uxTotalLabelText.Edit = this.reTotalLabelText;
			this.uxTotalLabelText.Id = 18;
			this.uxTotalLabelText.Name = "uxTotalLabelText";
			// 
			// reTotalLabelText
			// 
			resources.ApplyResources(this.reTotalLabelText, "reTotalLabelText");
			this.reTotalLabelText.Name = "reTotalLabelText";
			// 
			// uxShowBarLabel
			// 
			resources.ApplyResources(this.uxShowBarLabel, "uxShowBarLabel");
			this.uxShowBarLabel.Id = 19;
			this.uxShowBarLabel.ImageIndex = 62;
			this.uxShowBarLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarLabel.Name = "uxShowBarLabel";
			this.uxShowBarLabel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowBarLabel2
			// 
			resources.ApplyResources(this.uxShowBarLabel2, "uxShowBarLabel2");
			this.uxShowBarLabel2.CaptionAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.uxShowBarLabel2.Edit = this.uxreShowBarLabel2;
			this.uxShowBarLabel2.Id = 21;
			this.uxShowBarLabel2.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("uxShowBarLabel2.ItemAppearance.Normal.BackColor")));
			this.uxShowBarLabel2.ItemAppearance.Normal.Options.UseBackColor = true;
			this.uxShowBarLabel2.Name = "uxShowBarLabel2";
			this.uxreShowBarLabel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxreShowBarLabel2.Appearance.BackColor")));
			this.uxreShowBarLabel2.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.uxreShowBarLabel2, "uxreShowBarLabel2");
			this.uxreShowBarLabel2.FullFocusRect = true;
			this.uxreShowBarLabel2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxreShowBarLabel2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxreShowBarLabel2.Name = "uxreShowBarLabel2";
			// 
			// zoomOutButton
			// 
			resources.ApplyResources(this.zoomOutButton, "vlPcC7lnlY");
			this.zoomOutButton.Id = 26;
			this.zoomOutButton.ImageIndex = 3;
			this.zoomOutButton.Name = "vlPcC7lnlY";
			// 
			// lineStyleGroup
			// 
			resources.ApplyResources(this.lineStyleGroup, "HE5ceMgUD2");
			this.lineStyleGroup.Id = 36;
			this.lineStyleGroup.ItemLinks.Add(this.formatSubItem);
			this.lineStyleGroup.Name = "HE5ceMgUD2";
			// 
			// formatSubItem
			// 
			resources.ApplyResources(this.formatSubItem, "HWWc4ED8ma");
			this.formatSubItem.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.formatSubItem.Id = 49;
			this.formatSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarAsData),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsCAGR),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsPlaceholderBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsTotalCascadeBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIncludeInSort),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarLabel)});
			this.formatSubItem.Name = "HWWc4ED8ma";
			this.formatSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.formatSubItem.ShowMenuCaption = true;
			// 
			// uxShowBarOnChart
			// 
			resources.ApplyResources(this.uxShowBarOnChart, "uxShowBarOnChart");
			this.uxShowBarOnChart.Id = 56;
			this.uxShowBarOnChart.ImageIndex = 48;
			this.uxShowBarOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarOnChart.Name = "uxShowBarOnChart";
			this.uxShowBarOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowBarAsData
			// 
			resources.ApplyResources(this.uxShowBarAsData, "uxShowBarAsData");
			this.uxShowBarAsData.Id = 57;
			this.uxShowBarAsData.ImageIndex = 45;
			this.uxShowBarAsData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarAsData.Name = "uxShowBarAsData";
			this.uxShowBarAsData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// gridlinesCheckItem
			// 
			resources.ApplyResources(this.gridlinesCheckItem, "XS6cIm0mIy");
			this.gridlinesCheckItem.Id = 37;
			this.gridlinesCheckItem.Name = "XS6cIm0mIy";
			// 
			// legendCheckItem
			// 
			resources.ApplyResources(this.legendCheckItem, "nGJcvVjTLP");
			this.legendCheckItem.Id = 38;
			this.legendCheckItem.Name = "nGJcvVjTLP";
			// 
			// cursorStatusItem
			// 
			resources.ApplyResources(this.cursorStatusItem, "OS0cx1xuCt");
			this.cursorStatusItem.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.cursorStatusItem.Id = 39;
			this.cursorStatusItem.Name = "OS0cx1xuCt";
			this.cursorStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// selectionStatusItem
			// 
			resources.ApplyResources(this.selectionStatusItem, "GkCccGxI4K");
			this.selectionStatusItem.CategoryGuid = System.Guid.Empty;
			this.selectionStatusItem.Id = 40;
			this.selectionStatusItem.Name = "GkCccGxI4K";
			this.selectionStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barButtonGroup2
			// 
			resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
			this.barButtonGroup2.CategoryGuid = System.Guid.Empty;
			this.barButtonGroup2.Id = 51;
			this.barButtonGroup2.ItemLinks.Add(this.uxDataFormat);
			this.barButtonGroup2.ItemLinks.Add(this.uxTotalLabelText);
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// transposeGroup
			// 
			resources.ApplyResources(this.transposeGroup, "W9CcDQG2gG");
			this.transposeGroup.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.transposeGroup.Id = 53;
			this.transposeGroup.ItemLinks.Add(this.uxDataFormat);
			this.transposeGroup.Name = "W9CcDQG2gG";
			// 
			// itemtodelete1
			// 
			this.itemtodelete1.Id = 54;
			this.itemtodelete1.Name = "itemtodelete1";
			this.itemtodelete1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// itemtodelete2
			// 
			this.itemtodelete2.Id = 55;
			this.itemtodelete2.Name = "itemtodelete2";
			this.itemtodelete2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// tbSeries
			// 
			this.tbSeries.AllowShowingWhenPopupIsOpen = true;
			this.tbSeries.ItemLinks.Add(this.showAsGroup);
			this.tbSeries.ItemLinks.Add(this.transposeGroup);
			this.tbSeries.ParentControl = this.workbookView;
			this.tbSeries.PopupMenu = this.popupMenu1;
			// 
			// tbBars
			// 
			this.tbBars.AllowShowingWhenPopupIsOpen = true;
			this.tbBars.ItemLinks.Add(this.lineStyleGroup);
			this.tbBars.ItemLinks.Add(this.barButtonGroup2);
			this.tbBars.ParentControl = this.workbookView;
			// 
			// barCheckRepository
			// 
			resources.ApplyResources(this.barCheckRepository, "l2WcLYSGMa");
			this.barCheckRepository.Name = "l2WcLYSGMa";
			// 
			// statusBar
			// 
			this.statusBar.BackColor = System.Drawing.Color.LightGray;
			this.statusBar.ContextMenuStrip = this.rowHeaderContextMenu;
			this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusTextLabel,
            this.statusBarFunctionPanel});
			resources.ApplyResources(this.statusBar, "statusBar");
			this.statusBar.Name = "statusBar";
			this.statusBar.SizingGrip = false;
			// 
			// rowHeaderContextMenu
			// 
			this.rowHeaderContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rowHeaderHideMenuItem,
            this.separator6,
            this.rowHeaderShowMenuItem,
            this.cellFormatMenuItem,
            this.cellStyleMenuItem,
            this.cellBorderMenuItem,
            this.cellFillMenuItem,
            this.rowHeaderHeightMenuItem});
			this.rowHeaderContextMenu.Name = "RlhxBDYIp2";
			resources.ApplyResources(this.rowHeaderContextMenu, "RlhxBDYIp2");
			// 
			// rowHeaderHideMenuItem
			// 
			this.rowHeaderHideMenuItem.Name = "HwvxjFUw1r";
			resources.ApplyResources(this.rowHeaderHideMenuItem, "HwvxjFUw1r");
			// 
			// separator6
			// 
			this.separator6.Name = "m4AcV0u39M";
			resources.ApplyResources(this.separator6, "m4AcV0u39M");
			// 
			// rowHeaderShowMenuItem
			// 
			this.rowHeaderShowMenuItem.Name = "jwvxzDDIKV";
			resources.ApplyResources(this.rowHeaderShowMenuItem, "jwvxzDDIKV");
			// 
			// cellFormatMenuItem
			// 
			this.cellFormatMenuItem.Name = "xhEcqjmWS2";
			resources.ApplyResources(this.cellFormatMenuItem, "xhEcqjmWS2");
			// 
			// cellStyleMenuItem
			// 
			this.cellStyleMenuItem.Name = "s4ichsU8yV";
			resources.ApplyResources(this.cellStyleMenuItem, "s4ichsU8yV");
			// 
			// cellBorderMenuItem
			// 
			this.cellBorderMenuItem.Name = "NnEciEG4VH";
			resources.ApplyResources(this.cellBorderMenuItem, "NnEciEG4VH");
			// 
			// cellFillMenuItem
			// 
			this.cellFillMenuItem.Name = "MOpcODVgjX";
			resources.ApplyResources(this.cellFillMenuItem, "MOpcODVgjX");
			// 
			// rowHeaderHeightMenuItem
			// 
			this.rowHeaderHeightMenuItem.Checked = true;
			this.rowHeaderHeightMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rowHeaderHeightMenuItem.Name = "yMHcGtIFRW";
			resources.ApplyResources(this.rowHeaderHeightMenuItem, "yMHcGtIFRW");
			// 
			// statusTextLabel
			// 
			resources.ApplyResources(this.statusTextLabel, "ebExaCESlL");
			this.statusTextLabel.ForeColor = System.Drawing.Color.Red;
			this.statusTextLabel.Name = "ebExaCESlL";
			this.statusTextLabel.Spring = true;
			// 
			// statusBarFunctionPanel
			// 
			resources.ApplyResources(this.statusBarFunctionPanel, "statusBarFunctionPanel");
			this.statusBarFunctionPanel.Name = "statusBarFunctionPanel";
			// 
			// contextPopupMenu
			// 
			this.contextPopupMenu.ItemLinks.Add(this.gridlinesCheckItem);
			this.contextPopupMenu.ItemLinks.Add(this.legendCheckItem);
			this.contextPopupMenu.Name = "L1rcR6aS4d";
			this.contextPopupMenu.Ribbon = this.ribbon;
			// 
			// formulaBar
			// 
			resources.ApplyResources(this.formulaBar, "WN9Rk21Qpe");
			this.formulaBar.Name = "WN9Rk21Qpe";
			this.formulaBar.TabStop = false;
			// 
			// editMenuItem
			// 
			this.editMenuItem.Name = "m34RBaY85K";
			resources.ApplyResources(this.editMenuItem, "m34RBaY85K");
			// 
			// cellContextMenu
			// 
			this.cellContextMenu.ImageList = this.imageList;
			this.cellContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutMenuItem,
            this.copyMenuItem,
            this.copyMenuItem2,
            this.pasteMenuItem,
            this.pasteMenuItem2,
            this.pasteSpecialMenuItem,
            this.pasteValueMenuItem,
            this.menuUndo,
            this.menuRedo,
            this.separator4,
            this.copyLeftMenuItem,
            this.copyRightMenuItem,
            this.copyUpMenuItem,
            this.copyDownMenuItem,
            this.separator2,
            this.insertCellsMenuItem,
            this.insertCellsMenuItem2,
            this.deleteCellsMenuItem,
            this.deleteCellsMenuItem2,
            this.clearConditionalFormatMenuItem,
            this.clearContentMenuItem,
            this.separator5,
            this.insertTimeMenuItem,
            this.insertDateMenuItem,
            this.insertTodayMenuItem,
            this.separator3,
            this.fontMenuItem,
            this.separator1,
            this.viewMenuItem,
            this.showCellMenuItem,
            this.showCellMenuItem2,
            this.areaMenuItem,
            this.generalFormatMenuItem,
            this.percentageFormatMenuItem,
            this.scientificFormatMenuItem,
            this.dateFormatMenuItem,
            this.timeFormatMenuItem,
            this.numberFormatMenuItem,
            this.currencyFormatMenuItem,
            this.findMenuItem,
            this.replaceMenuItem,
            this.editInExcelMenuItem,
            this.nextPanelMenuItem,
            this.previousPanelMenuItem});
			this.cellContextMenu.Name = "AVZRjPdKeQ";
			this.cellContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			resources.ApplyResources(this.cellContextMenu, "AVZRjPdKeQ");
			// 
			// cutMenuItem
			// 
			this.cutMenuItem.Name = "jstRzYn7PU";
			resources.ApplyResources(this.cutMenuItem, "jstRzYn7PU");
			this.cutMenuItem.Click += new System.EventHandler(this.CutMenuClick);
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Name = "Cq6xGv5IrY";
			resources.ApplyResources(this.copyMenuItem, "Cq6xGv5IrY");
			this.copyMenuItem.Click += new System.EventHandler(this.CopyMenuClick);
			// 
			// copyMenuItem2
			// 
			this.copyMenuItem2.Name = "I7MxwgrI96";
			resources.ApplyResources(this.copyMenuItem2, "I7MxwgrI96");
			this.copyMenuItem2.Click += new System.EventHandler(this.CopyMenuClick);
			// 
			// pasteMenuItem
			// 
			this.pasteMenuItem.Name = "gnJxAfypRu";
			resources.ApplyResources(this.pasteMenuItem, "gnJxAfypRu");
			this.pasteMenuItem.Click += new System.EventHandler(this.PasteMenuClick);
			// 
			// pasteMenuItem2
			// 
			this.pasteMenuItem2.Name = "q5exJPMcuY";
			resources.ApplyResources(this.pasteMenuItem2, "q5exJPMcuY");
			this.pasteMenuItem2.Click += new System.EventHandler(this.PasteMenuClick);
			// 
			// pasteSpecialMenuItem
			// 
			this.pasteSpecialMenuItem.Name = "fdAxVmH0vU";
			resources.ApplyResources(this.pasteSpecialMenuItem, "fdAxVmH0vU");
			this.pasteSpecialMenuItem.Click += new System.EventHandler(this.PasteSpecialMenuClick);
			// 
			// pasteValueMenuItem
			// 
			this.pasteValueMenuItem.Name = "AnJxqI8FrD";
			resources.ApplyResources(this.pasteValueMenuItem, "AnJxqI8FrD");
			this.pasteValueMenuItem.Click += new System.EventHandler(this.PasteValueMenuClick);
			// 
			// menuUndo
			// 
			this.menuUndo.Name = "menuUndo";
			resources.ApplyResources(this.menuUndo, "menuUndo");
			this.menuUndo.Click += new System.EventHandler(this.OnUndoStackUndo);
			// 
			// menuRedo
			// 
			this.menuRedo.Name = "menuRedo";
			resources.ApplyResources(this.menuRedo, "menuRedo");
			this.menuRedo.Click += new System.EventHandler(this.OnUndoStackRedo);
			// 
			// separator4
			// 
			this.separator4.Name = "AvXx3T5IXU";
			resources.ApplyResources(this.separator4, "AvXx3T5IXU");
			// 
			// copyLeftMenuItem
			// 
			this.copyLeftMenuItem.Name = "nHdx7WxC6m";
			resources.ApplyResources(this.copyLeftMenuItem, "nHdx7WxC6m");
			this.copyLeftMenuItem.Click += new System.EventHandler(this.OnCopyLeftClicked);
			// 
			// copyRightMenuItem
			// 
			this.copyRightMenuItem.Name = "elsxtpQst3";
			resources.ApplyResources(this.copyRightMenuItem, "elsxtpQst3");
			this.copyRightMenuItem.Click += new System.EventHandler(this.CopyRightMenuClick);
			// 
			// copyUpMenuItem
			// 
			this.copyUpMenuItem.Name = "Qn9xSla8X7";
			resources.ApplyResources(this.copyUpMenuItem, "Qn9xSla8X7");
			this.copyUpMenuItem.Click += new System.EventHandler(this.OnCopyUpClicked);
			// 
			// copyDownMenuItem
			// 
			this.copyDownMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
			this.copyDownMenuItem.Name = "JRixMh7PAU";
			resources.ApplyResources(this.copyDownMenuItem, "JRixMh7PAU");
			this.copyDownMenuItem.Click += new System.EventHandler(this.CopyDownMenuClick);
			// 
			// separator2
			// 
			this.separator2.Name = "ltAxpDECUm";
			resources.ApplyResources(this.separator2, "ltAxpDECUm");
			// 
			// insertCellsMenuItem
			// 
			this.insertCellsMenuItem.Name = "whDxHSh6GO";
			resources.ApplyResources(this.insertCellsMenuItem, "whDxHSh6GO");
			this.insertCellsMenuItem.Click += new System.EventHandler(this.InsertCellsMenuClick);
			// 
			// insertCellsMenuItem2
			// 
			this.insertCellsMenuItem2.Name = "dI6xxjipOP";
			resources.ApplyResources(this.insertCellsMenuItem2, "dI6xxjipOP");
			this.insertCellsMenuItem2.Click += new System.EventHandler(this.InsertCellsMenuClick);
			// 
			// deleteCellsMenuItem
			// 
			this.deleteCellsMenuItem.Name = "msyxOgjN7D";
			resources.ApplyResources(this.deleteCellsMenuItem, "msyxOgjN7D");
			this.deleteCellsMenuItem.Click += new System.EventHandler(this.DeleteCellsMenuClick);
			// 
			// deleteCellsMenuItem2
			// 
			this.deleteCellsMenuItem2.Name = "DJmxcF53cL";
			resources.ApplyResources(this.deleteCellsMenuItem2, "DJmxcF53cL");
			this.deleteCellsMenuItem2.Click += new System.EventHandler(this.DeleteCellsMenuClick);
			// 
			// clearConditionalFormatMenuItem
			// 
			this.clearConditionalFormatMenuItem.Name = "sGGc5lV8uT";
			resources.ApplyResources(this.clearConditionalFormatMenuItem, "sGGc5lV8uT");
			this.clearConditionalFormatMenuItem.Click += new System.EventHandler(this.ClearConditionalFormatClick);
			// 
			// clearContentMenuItem
			// 
			this.clearContentMenuItem.Name = "eFgxuraQAr";
			resources.ApplyResources(this.clearContentMenuItem, "eFgxuraQAr");
			this.clearContentMenuItem.Click += new System.EventHandler(this.ClearContentClick);
			// 
			// separator5
			// 
			this.separator5.Name = "MnZx1twG5q";
			resources.ApplyResources(this.separator5, "MnZx1twG5q");
			// 
			// insertTimeMenuItem
			// 
			this.insertTimeMenuItem.Name = "GS7xU0Rfie";
			resources.ApplyResources(this.insertTimeMenuItem, "GS7xU0Rfie");
			this.insertTimeMenuItem.Click += new System.EventHandler(this.InsertCurrentTimeClick);
			// 
			// insertDateMenuItem
			// 
			this.insertDateMenuItem.Name = "TyYxDFWjOA";
			resources.ApplyResources(this.insertDateMenuItem, "TyYxDFWjOA");
			this.insertDateMenuItem.Click += new System.EventHandler(this.InsertDateMenuClick);
			// 
			// insertTodayMenuItem
			// 
			this.insertTodayMenuItem.Name = "VNFxRuS6W7";
			resources.ApplyResources(this.insertTodayMenuItem, "VNFxRuS6W7");
			this.insertTodayMenuItem.Click += new System.EventHandler(this.InsertTodayClick);
			// 
			// separator3
			// 
			this.separator3.Name = "W9YxLC06j2";
			resources.ApplyResources(this.separator3, "W9YxLC06j2");
			// 
			// fontMenuItem
			// 
			this.fontMenuItem.Name = "GLBxif4b4k";
			resources.ApplyResources(this.fontMenuItem, "GLBxif4b4k");
			this.fontMenuItem.Click += new System.EventHandler(this.FontMenuClick);
			// 
			// separator1
			// 
			this.separator1.Name = "eF0xhamGsa";
			resources.ApplyResources(this.separator1, "eF0xhamGsa");
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.DropDown = this.chartContextMenu;
			this.viewMenuItem.Name = "KgxxEyylqP";
			resources.ApplyResources(this.viewMenuItem, "KgxxEyylqP");
			// 
			// chartContextMenu
			// 
			this.chartContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortAscendingMenuItem,
            this.sortDescendingMenuItem,
            this.sortMenuItem,
            this.menuSeriesShowInData,
            this.menuBarShowInData,
            this.menuSeriesShowAsNetLine,
            this.menuSeriesShowAsBar,
            this.menuSeriesShowAsLine,
            this.menuSeriesShowOn2Y,
            this.menuSeriesShowOnChart,
            this.menuSeriesShowRegressionLine,
            this.menuSeriesShowRegressionLabels,
            this.menuSeriesShowLine,
            this.menuSeriesIsOutlier,
            this.menuBarShowAsPlaceholder,
            this.menuBarShowAsTotalCascade,
            this.menuShowBarLabel,
            this.menuIncludeBarInSort,
            this.menuBarShowOnChart,
            this.menuBarShowAsCAGR,
            this.menuIncludeSeriesInNormativeBand,
            this.menuSetAsBarWidth,
            this.menuSetAs100});
			this.chartContextMenu.Name = "y3Xx52EmEx";
			resources.ApplyResources(this.chartContextMenu, "y3Xx52EmEx");
			this.chartContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnChartContextMenuOpening);
			// 
			// sortAscendingMenuItem
			// 
			this.sortAscendingMenuItem.Name = "Jagx4mrZqW";
			resources.ApplyResources(this.sortAscendingMenuItem, "Jagx4mrZqW");
			this.sortAscendingMenuItem.Click += new System.EventHandler(this.SortAscendingMenuClick);
			// 
			// sortDescendingMenuItem
			// 
			this.sortDescendingMenuItem.Name = "txKxokb7aa";
			resources.ApplyResources(this.sortDescendingMenuItem, "txKxokb7aa");
			this.sortDescendingMenuItem.Click += new System.EventHandler(this.SortDescendingMenuClick);
			// 
			// sortMenuItem
			// 
			this.sortMenuItem.Name = "O7GxfZmD6L";
			resources.ApplyResources(this.sortMenuItem, "O7GxfZmD6L");
			this.sortMenuItem.Click += new System.EventHandler(this.SortMenuClick);
			// 
			// menuSeriesShowInData
			// 
			this.menuSeriesShowInData.Name = "menuSeriesShowInData";
			resources.ApplyResources(this.menuSeriesShowInData, "menuSeriesShowInData");
			// 
			// menuBarShowInData
			// 
			this.menuBarShowInData.Name = "menuBarShowInData";
			resources.ApplyResources(this.menuBarShowInData, "menuBarShowInData");
			// 
			// menuSeriesShowAsNetLine
			// 
			this.menuSeriesShowAsNetLine.Name = "menuSeriesShowAsNetLine";
			resources.ApplyResources(this.menuSeriesShowAsNetLine, "menuSeriesShowAsNetLine");
			// 
			// menuSeriesShowAsBar
			// 
			this.menuSeriesShowAsBar.Name = "menuSeriesShowAsBar";
			resources.ApplyResources(this.menuSeriesShowAsBar, "menuSeriesShowAsBar");
			// 
			// menuSeriesShowAsLine
			// 
			this.menuSeriesShowAsLine.Name = "menuSeriesShowAsLine";
			resources.ApplyResources(this.menuSeriesShowAsLine, "menuSeriesShowAsLine");
			// 
			// menuSeriesShowOn2Y
			// 
			this.menuSeriesShowOn2Y.Name = "menuSeriesShowOn2Y";
			resources.ApplyResources(this.menuSeriesShowOn2Y, "menuSeriesShowOn2Y");
			// 
			// menuSeriesShowOnChart
			// 
			this.menuSeriesShowOnChart.Name = "menuSeriesShowOnChart";
			resources.ApplyResources(this.menuSeriesShowOnChart, "menuSeriesShowOnChart");
			// 
			// menuSeriesShowRegressionLine
			// 
			this.menuSeriesShowRegressionLine.Name = "menuSeriesShowRegressionLine";
			resources.ApplyResources(this.menuSeriesShowRegressionLine, "menuSeriesShowRegressionLine");
			// 
			// menuSeriesShowRegressionLabels
			// 
			this.menuSeriesShowRegressionLabels.Name = "menuSeriesShowRegressionLabels";
			resources.ApplyResources(this.menuSeriesShowRegressionLabels, "menuSeriesShowRegressionLabels");
			// 
			// menuSeriesShowLine
			// 
			this.menuSeriesShowLine.Name = "menuSeriesShowLine";
			resources.ApplyResources(this.menuSeriesShowLine, "menuSeriesShowLine");
			// 
			// menuSeriesIsOutlier
			// 
			this.menuSeriesIsOutlier.Name = "menuSeriesIsOutlier";
			resources.ApplyResources(this.menuSeriesIsOutlier, "menuSeriesIsOutlier");
			// 
			// menuBarShowAsPlaceholder
			// 
			this.menuBarShowAsPlaceholder.Name = "menuBarShowAsPlaceholder";
			resources.ApplyResources(this.menuBarShowAsPlaceholder, "menuBarShowAsPlaceholder");
			// 
			// menuBarShowAsTotalCascade
			// 
			this.menuBarShowAsTotalCascade.Name = "menuBarShowAsTotalCascade";
			resources.ApplyResources(this.menuBarShowAsTotalCascade, "menuBarShowAsTotalCascade");
			// 
			// menuShowBarLabel
			// 
			this.menuShowBarLabel.Name = "menuShowBarLabel";
			resources.ApplyResources(this.menuShowBarLabel, "menuShowBarLabel");
			// 
			// menuIncludeBarInSort
			// 
			this.menuIncludeBarInSort.Name = "menuIncludeBarInSort";
			resources.ApplyResources(this.menuIncludeBarInSort, "menuIncludeBarInSort");
			// 
			// menuBarShowOnChart
			// 
			this.menuBarShowOnChart.Name = "menuBarShowOnChart";
			resources.ApplyResources(this.menuBarShowOnChart, "menuBarShowOnChart");
			// 
			// menuBarShowAsCAGR
			// 
			this.menuBarShowAsCAGR.Name = "menuBarShowAsCAGR";
			resources.ApplyResources(this.menuBarShowAsCAGR, "menuBarShowAsCAGR");
			// 
			// menuIncludeSeriesInNormativeBand
			// 
			this.menuIncludeSeriesInNormativeBand.Name = "menuIncludeSeriesInNormativeBand";
			resources.ApplyResources(this.menuIncludeSeriesInNormativeBand, "menuIncludeSeriesInNormativeBand");
			// 
			// menuSetAsBarWidth
			// 
			this.menuSetAsBarWidth.Name = "menuSetAsBarWidth";
			resources.ApplyResources(this.menuSetAsBarWidth, "menuSetAsBarWidth");
			// 
			// menuSetAs100
			// 
			this.menuSetAs100.Name = "menuSetAs100";
			resources.ApplyResources(this.menuSetAs100, "menuSetAs100");
			// 
			// showCellMenuItem
			// 
			this.showCellMenuItem.Name = "QlGxTl1o20";
			resources.ApplyResources(this.showCellMenuItem, "QlGxTl1o20");
			this.showCellMenuItem.Click += new System.EventHandler(this.Kb1vFuyNRG);
			// 
			// showCellMenuItem2
			// 
			this.showCellMenuItem2.Name = "hbrxKu8DSC";
			resources.ApplyResources(this.showCellMenuItem2, "hbrxKu8DSC");
			this.showCellMenuItem2.Click += new System.EventHandler(this.Mc1vkYfKMr);
			// 
			// areaMenuItem
			// 
			this.areaMenuItem.Name = "aYMxFEoGb7";
			resources.ApplyResources(this.areaMenuItem, "aYMxFEoGb7");
			// 
			// generalFormatMenuItem
			// 
			this.generalFormatMenuItem.Name = "lyxxy7HN87";
			resources.ApplyResources(this.generalFormatMenuItem, "lyxxy7HN87");
			this.generalFormatMenuItem.Click += new System.EventHandler(this.GeneralFormatClick);
			// 
			// percentageFormatMenuItem
			// 
			this.percentageFormatMenuItem.Name = "s26xkXEa9N";
			resources.ApplyResources(this.percentageFormatMenuItem, "s26xkXEa9N");
			this.percentageFormatMenuItem.Click += new System.EventHandler(this.PercentageFormatClick);
			// 
			// scientificFormatMenuItem
			// 
			this.scientificFormatMenuItem.Name = "BOtxQvr4Qe";
			resources.ApplyResources(this.scientificFormatMenuItem, "BOtxQvr4Qe");
			this.scientificFormatMenuItem.Click += new System.EventHandler(this.ScientificFormatClick);
			// 
			// dateFormatMenuItem
			// 
			this.dateFormatMenuItem.Name = "CC1xZptFjo";
			resources.ApplyResources(this.dateFormatMenuItem, "CC1xZptFjo");
			this.dateFormatMenuItem.Click += new System.EventHandler(this.DateFormatClick);
			// 
			// timeFormatMenuItem
			// 
			this.timeFormatMenuItem.Name = "A21xge6rZ3";
			resources.ApplyResources(this.timeFormatMenuItem, "A21xge6rZ3");
			this.timeFormatMenuItem.Click += new System.EventHandler(this.TimeFormatClick);
			// 
			// numberFormatMenuItem
			// 
			this.numberFormatMenuItem.Name = "aFTxNcTq58";
			resources.ApplyResources(this.numberFormatMenuItem, "aFTxNcTq58");
			this.numberFormatMenuItem.Click += new System.EventHandler(this.NumberFormatClick);
			// 
			// currencyFormatMenuItem
			// 
			this.currencyFormatMenuItem.Name = "I4uxY4D5qA";
			resources.ApplyResources(this.currencyFormatMenuItem, "I4uxY4D5qA");
			this.currencyFormatMenuItem.Click += new System.EventHandler(this.CurrencyFormatClick);
			// 
			// findMenuItem
			// 
			this.findMenuItem.Name = "PbYcm7rSpG";
			resources.ApplyResources(this.findMenuItem, "PbYcm7rSpG");
			this.findMenuItem.Click += new System.EventHandler(this.FindMenuClick);
			// 
			// replaceMenuItem
			// 
			this.replaceMenuItem.Name = "C3KcdML664";
			resources.ApplyResources(this.replaceMenuItem, "C3KcdML664");
			this.replaceMenuItem.Click += new System.EventHandler(this.ReplaceMenuClick);
			// 
			// editInExcelMenuItem
			// 
			this.editInExcelMenuItem.Name = "P4vclL45k2";
			resources.ApplyResources(this.editInExcelMenuItem, "P4vclL45k2");
			this.editInExcelMenuItem.Click += new System.EventHandler(this.OnEditInExcelEvent);
			// 
			// nextPanelMenuItem
			// 
			this.nextPanelMenuItem.Name = "kYScPdU5n6";
			resources.ApplyResources(this.nextPanelMenuItem, "kYScPdU5n6");
			this.nextPanelMenuItem.Click += new System.EventHandler(this.MoveToNextPanel);
			// 
			// previousPanelMenuItem
			// 
			this.previousPanelMenuItem.Name = "S6ccTUuy50";
			resources.ApplyResources(this.previousPanelMenuItem, "S6ccTUuy50");
			this.previousPanelMenuItem.Click += new System.EventHandler(this.MoveToPreviousPanel);
			// 
			// popupMenu2
			// 
			this.popupMenu2.ItemLinks.Add(this.replaceButton, true);
			this.popupMenu2.Name = "popupMenu2";
			this.popupMenu2.Ribbon = this.ribbon;
			// 
			// SheetControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataFormatPopup);
			this.Controls.Add(this.workbookView);
			this.Controls.Add(this.ribbon);
			this.Controls.Add(this.formulaBar);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.leftDock);
			this.Controls.Add(this.rightDock);
			this.Controls.Add(this.bottomDock);
			this.Controls.Add(this.topDock);
			this.Name = "SheetControl";
			this.Load += new System.EventHandler(this.InitializeMenus);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFormatPopup)).EndInit();
			this.dataFormatPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barCheckRepository)).EndInit();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.rowHeaderContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
			this.cellContextMenu.ResumeLayout(false);
			this.chartContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar cellEditBar;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookView;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem copyMenuItem2;
		private ToolStripMenuItem pasteMenuItem;
		private ToolStripMenuItem pasteMenuItem2;
		private ToolStripMenuItem pasteSpecialMenuItem;
		private ToolStripMenuItem pasteValueMenuItem;
		private ToolStripMenuItem menuUndo;
		private ToolStripMenuItem menuRedo;
		private ToolStripSeparator separator4;
		private ToolStripMenuItem copyLeftMenuItem;
		private ToolStripMenuItem copyRightMenuItem;
		private ToolStripMenuItem copyUpMenuItem;
		private ToolStripMenuItem copyDownMenuItem;
		private ToolStripSeparator separator2;
		private ToolStripMenuItem insertCellsMenuItem;
		private ToolStripMenuItem insertCellsMenuItem2;
		private ToolStripMenuItem deleteCellsMenuItem;
		private ToolStripMenuItem deleteCellsMenuItem2;
		private ToolStripMenuItem clearConditionalFormatMenuItem;
		private ToolStripMenuItem clearContentMenuItem;
		private ToolStripSeparator separator5;
		private ToolStripMenuItem insertTimeMenuItem;
		private ToolStripMenuItem insertDateMenuItem;
		private ToolStripMenuItem insertTodayMenuItem;
		private ToolStripSeparator separator3;
		private ToolStripMenuItem fontMenuItem;
		private ToolStripSeparator separator1;
		private ToolStripMenuItem viewMenuItem;
		private ContextMenuStrip chartContextMenu;
		private ToolStripMenuItem sortAscendingMenuItem;
		private ToolStripMenuItem sortDescendingMenuItem;
		private ToolStripMenuItem sortMenuItem;
		private ToolStripMenuItem menuSeriesShowInData;
		private ToolStripMenuItem menuBarShowInData;
		private ToolStripMenuItem menuSeriesShowAsNetLine;
		private ToolStripMenuItem menuSeriesShowAsBar;
		private ToolStripMenuItem menuSeriesShowAsLine;
		private ToolStripMenuItem menuSeriesShowOn2Y;
		private ToolStripMenuItem menuSeriesShowOnChart;
		private ToolStripMenuItem menuSeriesShowRegressionLine;
		private ToolStripMenuItem menuSeriesShowRegressionLabels;
		private ToolStripMenuItem menuSeriesShowLine;
		private ToolStripMenuItem menuSeriesIsOutlier;
		private ToolStripMenuItem menuBarShowAsPlaceholder;
		private ToolStripMenuItem menuBarShowAsTotalCascade;
		private ToolStripMenuItem menuShowBarLabel;
		private ToolStripMenuItem menuIncludeBarInSort;
		private ToolStripMenuItem menuBarShowOnChart;
		private ToolStripMenuItem menuBarShowAsCAGR;
		private ToolStripMenuItem menuIncludeSeriesInNormativeBand;
		private ToolStripMenuItem menuSetAsBarWidth;
		private ToolStripMenuItem menuSetAs100;
		private ToolStripMenuItem showCellMenuItem;
		private ToolStripMenuItem showCellMenuItem2;
		private ToolStripMenuItem areaMenuItem;
		private ToolStripMenuItem generalFormatMenuItem;
		private ToolStripMenuItem percentageFormatMenuItem;
		private ToolStripMenuItem scientificFormatMenuItem;
		private ToolStripMenuItem dateFormatMenuItem;
		private ToolStripMenuItem timeFormatMenuItem;
		private ToolStripMenuItem numberFormatMenuItem;
		private ToolStripMenuItem currencyFormatMenuItem;
		private ToolStripMenuItem findMenuItem;
		private ToolStripMenuItem replaceMenuItem;
		private ToolStripMenuItem editInExcelMenuItem;
		private DevExpress.XtraBars.BarStaticItem cursorStatusItem;
		private DevExpress.XtraBars.BarStaticItem selectionStatusItem;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
		private DevExpress.XtraBars.BarButtonGroup transposeGroup;
		private DevExpress.XtraBars.BarButtonItem itemtodelete1;
		private DevExpress.XtraBars.BarButtonItem itemtodelete2;
		private ToolStripMenuItem nextPanelMenuItem;
		private ToolStripMenuItem previousPanelMenuItem;
		private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbSeries;
		private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbBars;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit barCheckRepository;
		private StatusStrip statusBar;
		private ToolStripStatusLabel statusTextLabel;
		private ToolStripStatusLabel statusBarFunctionPanel;
		private ContextMenuStrip rowHeaderContextMenu;
		private ToolStripMenuItem rowHeaderHideMenuItem;
		private ToolStripSeparator separator6;
		private ToolStripMenuItem rowHeaderShowMenuItem;
		private ToolStripMenuItem cellFormatMenuItem;
		private ToolStripMenuItem cellStyleMenuItem;
		private ToolStripMenuItem cellBorderMenuItem;
		private ToolStripMenuItem cellFillMenuItem;
		private ToolStripMenuItem rowHeaderHeightMenuItem;
		private DevExpress.XtraBars.BarCheckItem uxShowAsLine;
		private DevExpress.XtraBars.BarButtonGroup showAsGroup;
		private DevExpress.XtraBars.BarSubItem filterSubItem;
		private DevExpress.XtraBars.BarCheckItem uxIsOutlier;
		private DevExpress.XtraBars.BarCheckItem uxShowLine;
		private DevExpress.XtraBars.BarCheckItem uxShowRegressionLine;
		private DevExpress.XtraBars.BarCheckItem uxShowRegressionLabels;
		private DevExpress.XtraBars.BarCheckItem uxInNormativeBand;
		private DevExpress.XtraBars.BarCheckItem uxBarWidths;
		private DevExpress.XtraBars.BarCheckItem uxSerie100Percent;
		private DevExpress.XtraBars.BarCheckItem uxPlotOn2YAxis;
		private DevExpress.XtraBars.BarCheckItem uxShowAsCAGR;
		private DevExpress.XtraBars.BarCheckItem uxIsPlaceholderBar;
		private DevExpress.XtraBars.BarCheckItem uxIsTotalCascadeBar;
		private DevExpress.XtraBars.BarStaticItem uxPH1;
		private DevExpress.XtraBars.BarCheckItem uxIncludeInSort;
		private DevExpress.XtraBars.BarEditItem uxTotalLabelText;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reTotalLabelText;
		private DevExpress.XtraBars.BarCheckItem uxShowBarLabel;
		private DevExpress.XtraBars.BarEditItem uxShowBarLabel2;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxreShowBarLabel2;
		private DevExpress.XtraBars.BarButtonItem zoomOutButton;
		private DevExpress.XtraBars.BarButtonGroup lineStyleGroup;
		private DevExpress.XtraBars.BarSubItem formatSubItem;
		private DevExpress.XtraBars.BarCheckItem uxShowBarOnChart;
		private DevExpress.XtraBars.BarCheckItem uxShowBarAsData;
		private DevExpress.XtraBars.BarCheckItem gridlinesCheckItem;
		private DevExpress.XtraBars.BarCheckItem legendCheckItem;
		private DevExpress.XtraBars.BarCheckItem uxShowOnChart;
		private DevExpress.XtraBars.BarCheckItem uxShowInData;
		private DevExpress.XtraBars.BarEditItem uxDataFormat;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reFormat;
		private DevExpress.XtraEditors.PopupContainerControl dataFormatPopup;
		private TaskPane.ucDataFormat ucDataFormat;
		private DevExpress.XtraBars.BarCheckItem uxShowAsNetLine;
		private DevExpress.XtraBars.BarButtonItem clearContentButton;
		private DevExpress.XtraBars.BarSubItem toolsBarSubItem;
		private DevExpress.XtraBars.BarButtonItem pasteSpecialButton2;
		private DevExpress.XtraBars.BarLinkContainerItem recentFilesContainer;
		private DevExpress.XtraBars.BarButtonItem saveAsButton;
		private DevExpress.XtraBars.BarCheckItem autoFitCheckItem;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem pasteSpecialRibbonButton;
		private DevExpress.XtraBars.BarButtonItem dataLabelsButton;
		private DevExpress.XtraBars.BarButtonItem deleteCellsRibbonButton;
		private DevExpress.XtraBars.BarButtonItem pageSetupButton;
		private DevExpress.XtraBars.BarButtonItem regressionButton;
		private DevExpress.XtraBars.BarSubItem sortSubItem;
		private DevExpress.XtraBars.BarButtonItem sortAscendingRibbonButton;
		private DevExpress.XtraBars.BarButtonItem sortDescendingRibbonButton;
		private DevExpress.XtraBars.BarButtonItem customSortRibbonButton;
		private DevExpress.XtraBars.BarButtonItem formatRibbonButton;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.BarAndDockingController barDockingController;
		private DevExpress.XtraBars.BarDockControl topDock;
		private DevExpress.XtraBars.BarDockControl bottomDock;
		private DevExpress.XtraBars.BarDockControl leftDock;
		private DevExpress.XtraBars.BarButtonItem menuClose;
		private DevExpress.XtraBars.PopupMenu popupMenu2;

	}
}
