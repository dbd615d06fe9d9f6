namespace Wizard2004
{
    using System;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraSpreadsheet;
    using Wizard2004.TaskPane;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars.Ribbon;
    using System.ComponentModel;

    public partial class SheetControl2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetControl2));
            this.formulaBarSplitter = new DevExpress.XtraEditors.SplitContainerControl();
            this.nameBox = new DevExpress.XtraSpreadsheet.SpreadsheetNameBoxControl();
            this._wview = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.sheetPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.uxCut = new DevExpress.XtraBars.BarButtonItem();
            this.uxCopy = new DevExpress.XtraBars.BarButtonItem();
            this.uxPaste = new DevExpress.XtraBars.BarButtonItem();
            this.uxPasteSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.uxInsert = new DevExpress.XtraBars.BarButtonItem();
            this.uxDelete = new DevExpress.XtraBars.BarButtonItem();
            this.uxClearConditionalFormat = new DevExpress.XtraBars.BarButtonItem();
            this.uxClearContent = new DevExpress.XtraBars.BarButtonItem();
            this.uxSortSubmenu = new DevExpress.XtraBars.BarSubItem();
            this.uxSortAZ = new DevExpress.XtraBars.BarButtonItem();
            this.uxSortZA = new DevExpress.XtraBars.BarButtonItem();
            this.uxSortCustom = new DevExpress.XtraBars.BarButtonItem();
            this.uxFormatCells = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.uxShowOnChart = new DevExpress.XtraBars.BarCheckItem();
            this.uxShowInData = new DevExpress.XtraBars.BarCheckItem();
            this.uxDataFormat = new DevExpress.XtraBars.BarEditItem();
            this.reFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.ucDataFormatPop = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucDataFormat = new Wizard2004.TaskPane.ucDataFormat();
            this.uxShowAsNetLine = new DevExpress.XtraBars.BarCheckItem();
            this.uxShowAsBar = new DevExpress.XtraBars.BarCheckItem();
            this.uxShowAsLine = new DevExpress.XtraBars.BarCheckItem();
            this.uxShowAs = new DevExpress.XtraBars.BarButtonGroup();
            this.popupMenuSeries = new DevExpress.XtraBars.BarSubItem();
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
            this.uxPasteValue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.popupMenuBars = new DevExpress.XtraBars.BarSubItem();
            this.uxShowBarOnChart = new DevExpress.XtraBars.BarCheckItem();
            this.uxShowBarAsData = new DevExpress.XtraBars.BarCheckItem();
            this.uxFuncSum = new DevExpress.XtraBars.BarCheckItem();
            this.uxFuncCount = new DevExpress.XtraBars.BarCheckItem();
            this.ph2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            this.itemtodelete1 = new DevExpress.XtraBars.BarButtonItem();
            this.itemtodelete2 = new DevExpress.XtraBars.BarButtonItem();
            this.tbSeries = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.tbBars = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.mnuUndo = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRedo = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteSheetColumns = new DevExpress.XtraBars.BarButtonItem();
            this.mnuInsertSheetColumn = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteSheetRows = new DevExpress.XtraBars.BarButtonItem();
            this.mnuInsertSheetRows = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteSheetCells = new DevExpress.XtraBars.BarButtonItem();
            this.mnuInsertSheetCells = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCut = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPasteSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPasteValue = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyLeft = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyRight = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyUp = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopyDown = new DevExpress.XtraBars.BarButtonItem();
            this.mnuInsertDate = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSort = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSortAsc = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSortDesc = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFind = new DevExpress.XtraBars.BarButtonItem();
            this.mnuReplace = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDatasheetFormatting = new DevExpress.XtraBars.BarButtonItem();
            this.mnuQuickFormat = new DevExpress.XtraBars.BarEditItem();
            this.ricmbFormat = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.mnuIncDec = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDecDec = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnableEditing = new DevExpress.XtraBars.BarButtonItem();
            this.staticEnabledEditing = new DevExpress.XtraBars.BarStaticItem();
            this.mnuTransposeDataOnly = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTransposeChart = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTransposePartially = new DevExpress.XtraBars.BarCheckItem();
            this.mnuEditInExcel = new DevExpress.XtraBars.BarButtonItem();
            this.menuClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuClearContent = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barEnableEditing = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTranspose = new DevExpress.XtraBars.BarCheckItem();
            this.formulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.ctxmenuFunction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFuncNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFuncAverage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncCount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncCountNums = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncMax = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncMin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFuncSum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarFunctionPanel = new System.Windows.Forms.ToolStripStatusLabel();
            this.popFunction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cellContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPasteSpecial = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPasteValue = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyRight = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInsertCells = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsertCells2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteCells = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteCell2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClearConditionalFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClearContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInsertTime = new System.Windows.Forms.ToolStripMenuItem();
            this.insertDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsertToday = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.sortContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSortAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSortDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSortCustom = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowFormulaValue = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPasteByEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.formatAsGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFmtPercentage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFmtScientific = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFmtDate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFmtTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFmtNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFntCurrency = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditInExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNextPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrevPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.formulaBarSplitter)).BeginInit();
            this.formulaBarSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDataFormatPop)).BeginInit();
            this.ucDataFormatPop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbFormat)).BeginInit();
            this.statusBar.SuspendLayout();
            this.ctxmenuFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popFunction)).BeginInit();
            this.cellContextMenu.SuspendLayout();
            this.sortContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // formulaBarSplitter
            // 
            resources.ApplyResources(this.formulaBarSplitter, "splitContainerControl1");
            this.formulaBarSplitter.Name = "splitContainerControl1";
            // 
            // formulaBarSplitter.Panel1
            // 
            resources.ApplyResources(this.formulaBarSplitter.Panel1, "splitContainerControl1.Panel1");
            this.formulaBarSplitter.Panel1.Controls.Add(this.nameBox);
            // 
            // formulaBarSplitter.Panel2
            // 
            resources.ApplyResources(this.formulaBarSplitter.Panel2, "splitContainerControl1.Panel2");
            this.formulaBarSplitter.Panel2.Controls.Add(this.formulaBar);
            this.formulaBarSplitter.SplitterPosition = 133;
            // 
            // nameBox
            // 
            resources.ApplyResources(this.nameBox, "spreadsheetNameBoxControl1");
            this.nameBox.Name = "spreadsheetNameBoxControl1";
            this.nameBox.Properties.AccessibleDescription = resources.GetString("spreadsheetNameBoxControl1.Properties.AccessibleDescription");
            this.nameBox.Properties.AccessibleName = resources.GetString("spreadsheetNameBoxControl1.Properties.AccessibleName");
            this.nameBox.Properties.AutoHeight = ((bool)(resources.GetObject("spreadsheetNameBoxControl1.Properties.AutoHeight")));
            this.nameBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spreadsheetNameBoxControl1.Properties.Buttons"))))});
            this.nameBox.Properties.NullValuePrompt = resources.GetString("spreadsheetNameBoxControl1.Properties.NullValuePrompt");
            this.nameBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spreadsheetNameBoxControl1.Properties.NullValuePromptShowForEmptyValue")));
            this.nameBox.ReadOnly = DevExpress.Utils.DefaultBoolean.Default;
            this.nameBox.SpreadsheetControl = this._wview;
            // 
            // _wview
            // 
            resources.ApplyResources(this._wview, "_wview");
            this._wview.MenuManager = this.barManager;
            this._wview.Name = "_wview";
            this.barManager.SetPopupContextMenu(this._wview, this.sheetPopupMenu);
            this.ribbon.SetPopupContextMenu(this._wview, this.sheetPopupMenu);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories2")))});
            this.barManager.Controller = this.barAndDockingController1;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuInsertSheetColumn,
            this.mnuDeleteSheetColumns,
            this.mnuDeleteSheetRows,
            this.mnuInsertSheetRows,
            this.mnuInsertSheetCells,
            this.mnuDatasheetFormatting,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuPasteSpecial,
            this.mnuPasteValue,
            this.mnuCopyRight,
            this.mnuCopyDown,
            this.mnuDeleteSheetCells,
            this.mnuInsertDate,
            this.mnuClearContent,
            this.mnuSort,
            this.mnuFind,
            this.mnuReplace,
            this.barSubItem1,
            this.barButtonItem1,
            this.mnuSortAsc,
            this.mnuSortDesc,
            this.mnuQuickFormat,
            this.mnuIncDec,
            this.mnuDecDec,
            this.mnuEditInExcel,
            this.barLinkContainerItem1,
            this.mnuCopyUp,
            this.mnuCopyLeft,
            this.menuClose,
            this.mnuUndo,
            this.mnuRedo,
            this.barEnableEditing,
            this.btnEnableEditing,
            this.staticEnabledEditing,
            this.mnuTranspose,
            this.mnuTransposeDataOnly,
            this.mnuTransposePartially,
            this.mnuTransposeChart});
            this.barManager.MainMenu = this.bar2;
            this.barManager.MaxItemId = 50;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricmbFormat});
            this.barManager.UseAltKeyForMenu = false;
            this.barManager.UseF10KeyForMenu = false;
            this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_ItemClick);
            // 
            // sheetPopupMenu
            // 
            this.sheetPopupMenu.ItemLinks.Add(this.uxCut);
            this.sheetPopupMenu.ItemLinks.Add(this.uxCopy);
            this.sheetPopupMenu.ItemLinks.Add(this.uxPaste);
            this.sheetPopupMenu.ItemLinks.Add(this.uxPasteSpecial);
            this.sheetPopupMenu.ItemLinks.Add(this.uxInsert, true);
            this.sheetPopupMenu.ItemLinks.Add(this.uxDelete);
            this.sheetPopupMenu.ItemLinks.Add(this.uxClearConditionalFormat);
            this.sheetPopupMenu.ItemLinks.Add(this.uxClearContent);
            this.sheetPopupMenu.ItemLinks.Add(this.uxSortSubmenu, true);
            this.sheetPopupMenu.ItemLinks.Add(this.uxFormatCells, true);
            this.sheetPopupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenu1.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.sheetPopupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenu1.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.sheetPopupMenu.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenu1.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.sheetPopupMenu.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenu1.MenuAppearance.HeaderItemAppearance.Image")));
            this.sheetPopupMenu.Name = "popupMenu1";
            this.sheetPopupMenu.Ribbon = this.ribbon;
            this.sheetPopupMenu.RibbonToolbar = this.tbSeries;
            // 
            // uxCut
            // 
            resources.ApplyResources(this.uxCut, "uxCut");
            this.uxCut.Id = 22;
            this.uxCut.ImageIndex = 0;
            this.uxCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.uxCut.Name = "uxCut";
            // 
            // uxCopy
            // 
            resources.ApplyResources(this.uxCopy, "uxCopy");
            this.uxCopy.Id = 23;
            this.uxCopy.ImageIndex = 1;
            this.uxCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.uxCopy.Name = "uxCopy";
            // 
            // uxPaste
            // 
            resources.ApplyResources(this.uxPaste, "uxPaste");
            this.uxPaste.Id = 24;
            this.uxPaste.ImageIndex = 2;
            this.uxPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.uxPaste.Name = "uxPaste";
            // 
            // uxPasteSpecial
            // 
            resources.ApplyResources(this.uxPasteSpecial, "uxPasteSpecial");
            this.uxPasteSpecial.Id = 25;
            this.uxPasteSpecial.ImageIndex = 3;
            this.uxPasteSpecial.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.V)));
            this.uxPasteSpecial.Name = "uxPasteSpecial";
            // 
            // uxInsert
            // 
            resources.ApplyResources(this.uxInsert, "uxInsert");
            this.uxInsert.Id = 27;
            this.uxInsert.Name = "uxInsert";
            // 
            // uxDelete
            // 
            resources.ApplyResources(this.uxDelete, "uxDelete");
            this.uxDelete.Id = 28;
            this.uxDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.F17));
            this.uxDelete.Name = "uxDelete";
            // 
            // uxClearConditionalFormat
            // 
            resources.ApplyResources(this.uxClearConditionalFormat, "uxClearConditionalFormat");
            this.uxClearConditionalFormat.Id = 52;
            this.uxClearConditionalFormat.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift));
            this.uxClearConditionalFormat.Name = "uxClearConditionalFormat";
            // 
            // uxClearContent
            // 
            resources.ApplyResources(this.uxClearContent, "uxClearContent");
            this.uxClearContent.Id = 29;
            this.uxClearContent.Name = "uxClearContent";
            // 
            // uxSortSubmenu
            // 
            resources.ApplyResources(this.uxSortSubmenu, "uxSortSubmenu");
            this.uxSortSubmenu.Id = 31;
            this.uxSortSubmenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxSortAZ),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxSortZA),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxSortCustom)});
            this.uxSortSubmenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("uxSortSubmenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.uxSortSubmenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("uxSortSubmenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.uxSortSubmenu.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("uxSortSubmenu.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.uxSortSubmenu.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("uxSortSubmenu.MenuAppearance.HeaderItemAppearance.Image")));
            this.uxSortSubmenu.Name = "uxSortSubmenu";
            // 
            // uxSortAZ
            // 
            resources.ApplyResources(this.uxSortAZ, "uxSortAZ");
            this.uxSortAZ.Id = 32;
            this.uxSortAZ.ImageIndex = 19;
            this.uxSortAZ.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.A)));
            this.uxSortAZ.Name = "uxSortAZ";
            // 
            // uxSortZA
            // 
            resources.ApplyResources(this.uxSortZA, "uxSortZA");
            this.uxSortZA.Id = 33;
            this.uxSortZA.ImageIndex = 20;
            this.uxSortZA.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Z)));
            this.uxSortZA.Name = "uxSortZA";
            // 
            // uxSortCustom
            // 
            resources.ApplyResources(this.uxSortCustom, "uxSortCustom");
            this.uxSortCustom.Id = 34;
            this.uxSortCustom.ImageIndex = 18;
            this.uxSortCustom.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.uxSortCustom.Name = "uxSortCustom";
            // 
            // uxFormatCells
            // 
            resources.ApplyResources(this.uxFormatCells, "uxFormatCells");
            this.uxFormatCells.Id = 30;
            this.uxFormatCells.ImageIndex = 5;
            this.uxFormatCells.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxFormatCells.Name = "uxFormatCells";
            // 
            // ribbon
            // 
            resources.ApplyResources(this.ribbon, "ribbonControl1");
            this.ribbon.Controller = this.barAndDockingController1;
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
            this.uxShowAs,
            this.uxShowAsCAGR,
            this.uxPlotOn2YAxis,
            this.uxIsPlaceholderBar,
            this.uxIsTotalCascadeBar,
            this.uxPH1,
            this.uxIncludeInSort,
            this.uxTotalLabelText,
            this.uxShowBarLabel,
            this.uxShowBarLabel2,
            this.uxCut,
            this.uxCopy,
            this.uxPaste,
            this.uxPasteSpecial,
            this.uxPasteValue,
            this.uxInsert,
            this.uxDelete,
            this.uxClearContent,
            this.uxFormatCells,
            this.uxSortSubmenu,
            this.uxSortAZ,
            this.uxSortZA,
            this.uxSortCustom,
            this.barButtonGroup1,
            this.uxFuncSum,
            this.uxFuncCount,
            this.ph2,
            this.barStaticItem1,
            this.uxBarWidths,
            this.uxIsOutlier,
            this.uxInNormativeBand,
            this.uxShowLine,
            this.uxShowRegressionLine,
            this.uxShowRegressionLabels,
            this.popupMenuSeries,
            this.popupMenuBars,
            this.barButtonGroup2,
            this.uxClearConditionalFormat,
            this.uxSerie100Percent,
            this.barButtonGroup3,
            this.itemtodelete1,
            this.itemtodelete2,
            this.uxShowBarOnChart,
            this.uxShowBarAsData});
            this.ribbon.MaxItemId = 58;
            this.ribbon.MiniToolbars.Add(this.tbSeries);
            this.ribbon.MiniToolbars.Add(this.tbBars);
            this.ribbon.Name = "ribbonControl1";
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reFormat,
            this.repositoryItemCheckEdit1,
            this.reTotalLabelText,
            this.uxreShowBarLabel2});
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            this.ribbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbonControl1_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "_Cut.ico");
            this.imageList.Images.SetKeyName(1, "_Copy.ico");
            this.imageList.Images.SetKeyName(2, "_Paste.ico");
            this.imageList.Images.SetKeyName(3, "_PasteSpecial.ico");
            this.imageList.Images.SetKeyName(4, "_PasteValue.ico");
            this.imageList.Images.SetKeyName(5, "6.ico");
            this.imageList.Images.SetKeyName(6, "DeleteColumn.ico");
            this.imageList.Images.SetKeyName(7, "2.ico");
            this.imageList.Images.SetKeyName(8, "3.ico");
            this.imageList.Images.SetKeyName(9, "4.ico");
            this.imageList.Images.SetKeyName(10, "_DeleteCells.ico");
            this.imageList.Images.SetKeyName(11, "5.ico");
            this.imageList.Images.SetKeyName(12, "_FillDown.ico");
            this.imageList.Images.SetKeyName(13, "_FillRight.ico");
            this.imageList.Images.SetKeyName(14, "_FillUp.ico");
            this.imageList.Images.SetKeyName(15, "_FillLeft.ico");
            this.imageList.Images.SetKeyName(16, "8.ico");
            this.imageList.Images.SetKeyName(17, "7.ico");
            this.imageList.Images.SetKeyName(18, "_Sort.ico");
            this.imageList.Images.SetKeyName(19, "_SortAcs.ico");
            this.imageList.Images.SetKeyName(20, "_SortDesc.ico");
            this.imageList.Images.SetKeyName(21, "_Find.ico");
            this.imageList.Images.SetKeyName(22, "_Replace.ico");
            this.imageList.Images.SetKeyName(23, "_Inc.ico");
            this.imageList.Images.SetKeyName(24, "_Dec.ico");
            this.imageList.Images.SetKeyName(25, "ExcelEdit.ico");
            this.imageList.Images.SetKeyName(26, "Undo.ico");
            this.imageList.Images.SetKeyName(27, "Redo.ico");
            this.imageList.Images.SetKeyName(28, "_PH.gif");
            this.imageList.Images.SetKeyName(29, "_CAGR.gif");
            this.imageList.Images.SetKeyName(30, "_Chart.gif");
            this.imageList.Images.SetKeyName(31, "_DataC.gif");
            this.imageList.Images.SetKeyName(32, "_DataR.gif");
            this.imageList.Images.SetKeyName(33, "_IN.gif");
            this.imageList.Images.SetKeyName(34, "_LB.gif");
            this.imageList.Images.SetKeyName(35, "_Chart_Net.gif");
            this.imageList.Images.SetKeyName(36, "_Chart_Bar.gif");
            this.imageList.Images.SetKeyName(37, "_Chart_Line.gif");
            this.imageList.Images.SetKeyName(38, "_TC.gif");
            this.imageList.Images.SetKeyName(39, "Copy of _Chart_Bar.gif");
            this.imageList.Images.SetKeyName(40, "_Chart_Out.gif");
            this.imageList.Images.SetKeyName(41, "Copy of _Chart_Out.gif");
            this.imageList.Images.SetKeyName(42, "_Chart_R.gif");
            this.imageList.Images.SetKeyName(43, "Copy of _Chart_Out.gif");
            this.imageList.Images.SetKeyName(44, "Copy of Copy of _Chart_Out.gif");
            this.imageList.Images.SetKeyName(45, "Bar_as_Data_Column.gif");
            this.imageList.Images.SetKeyName(46, "Bar_as_Placeholder.gif");
            this.imageList.Images.SetKeyName(47, "Bar_as_Total_Bar.gif");
            this.imageList.Images.SetKeyName(48, "Bar_on_Chart.gif");
            this.imageList.Images.SetKeyName(49, "Bar_on_Chart_and_as_Data_Column.gif");
            this.imageList.Images.SetKeyName(50, "CAGR.gif");
            this.imageList.Images.SetKeyName(51, "Hide_Bar.gif");
            this.imageList.Images.SetKeyName(52, "Include_Bar_in_Sort.gif");
            this.imageList.Images.SetKeyName(53, "Outlier_Series.gif");
            this.imageList.Images.SetKeyName(54, "Regression_Lines.gif");
            this.imageList.Images.SetKeyName(55, "Regression_Lines_Labels.gif");
            this.imageList.Images.SetKeyName(56, "Series_as_Bar_Width.gif");
            this.imageList.Images.SetKeyName(57, "Series_as_Data_Row.gif");
            this.imageList.Images.SetKeyName(58, "Series_as_Net_Line.gif");
            this.imageList.Images.SetKeyName(59, "Series_in_Normative_Band.gif");
            this.imageList.Images.SetKeyName(60, "Series_on_Chart.gif");
            this.imageList.Images.SetKeyName(61, "Series_on_Chart_and_as_Data_Row.gif");
            this.imageList.Images.SetKeyName(62, "Show_Bar_Label.gif");
            this.imageList.Images.SetKeyName(63, "Show_Lines.gif");
            this.imageList.Images.SetKeyName(64, "Plot-on-2-Y.png");
            this.imageList.Images.SetKeyName(65, "Bar_as_Placeholder.png");
            this.imageList.Images.SetKeyName(66, "CAGR.png");
            this.imageList.Images.SetKeyName(67, "Series_as_Data_Row.png");
            this.imageList.Images.SetKeyName(68, "_Ser_100.gif");
            this.imageList.Images.SetKeyName(69, "TransposeData16x16.png");
            this.imageList.Images.SetKeyName(70, "TransposeAxis-16x16.png");
            this.imageList.Images.SetKeyName(71, "InvertAxis-16x16.png");
            // 
            // uxShowOnChart
            // 
            resources.ApplyResources(this.uxShowOnChart, "uxShowOnChart");
            this.uxShowOnChart.Id = 2;
            this.uxShowOnChart.ImageIndex = 60;
            this.uxShowOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxShowOnChart.Name = "uxShowOnChart";
            this.uxShowOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowInData
            // 
            resources.ApplyResources(this.uxShowInData, "uxShowInData");
            this.uxShowInData.Id = 3;
            this.uxShowInData.ImageIndex = 57;
            this.uxShowInData.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxShowInData.Name = "uxShowInData";
            this.uxShowInData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxDataFormat
            // 
            resources.ApplyResources(this.uxDataFormat, "uxDataFormat");
            this.uxDataFormat.Edit = this.reFormat;
            this.uxDataFormat.Id = 4;
            this.uxDataFormat.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("uxDataFormat.ItemAppearance.Normal.BackColor")));
            this.uxDataFormat.ItemAppearance.Normal.FontSizeDelta = ((int)(resources.GetObject("uxDataFormat.ItemAppearance.Normal.FontSizeDelta")));
            this.uxDataFormat.ItemAppearance.Normal.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("uxDataFormat.ItemAppearance.Normal.FontStyleDelta")));
            this.uxDataFormat.ItemAppearance.Normal.Options.UseBackColor = true;
            this.uxDataFormat.Name = "uxDataFormat";
            // 
            // reFormat
            // 
            resources.ApplyResources(this.reFormat, "reFormat");
            this.reFormat.Appearance.FontSizeDelta = ((int)(resources.GetObject("reFormat.Appearance.FontSizeDelta")));
            this.reFormat.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("reFormat.Appearance.FontStyleDelta")));
            this.reFormat.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("reFormat.Appearance.GradientMode")));
            this.reFormat.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("reFormat.Appearance.Image")));
            this.reFormat.Appearance.Options.UseTextOptions = true;
            this.reFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reFormat.Buttons"))))});
            this.reFormat.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("reFormat.Mask.AutoComplete")));
            this.reFormat.Mask.BeepOnError = ((bool)(resources.GetObject("reFormat.Mask.BeepOnError")));
            this.reFormat.Mask.EditMask = resources.GetString("reFormat.Mask.EditMask");
            this.reFormat.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("reFormat.Mask.IgnoreMaskBlank")));
            this.reFormat.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reFormat.Mask.MaskType")));
            this.reFormat.Mask.PlaceHolder = ((char)(resources.GetObject("reFormat.Mask.PlaceHolder")));
            this.reFormat.Mask.SaveLiteral = ((bool)(resources.GetObject("reFormat.Mask.SaveLiteral")));
            this.reFormat.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("reFormat.Mask.ShowPlaceHolders")));
            this.reFormat.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("reFormat.Mask.UseMaskAsDisplayFormat")));
            this.reFormat.Name = "reFormat";
            this.reFormat.PopupControl = this.ucDataFormatPop;
            this.reFormat.PopupSizeable = false;
            this.reFormat.ShowPopupCloseButton = false;
            // 
            // ucDataFormatPop
            // 
            resources.ApplyResources(this.ucDataFormatPop, "ucDataFormatPop");
            this.ucDataFormatPop.Controls.Add(this.ucDataFormat);
            this.ucDataFormatPop.Name = "ucDataFormatPop";
            // 
            // ucDataFormat
            // 
            resources.ApplyResources(this.ucDataFormat, "ucDataFormat");
            this.ucDataFormat.DefaultFormat = null;
            this.ucDataFormat.IsCustomFormat = true;
            this.ucDataFormat.Name = "ucDataFormat";
            this.ucDataFormat.NumberFormat = null;
            // 
            // uxShowAsNetLine
            // 
            resources.ApplyResources(this.uxShowAsNetLine, "uxShowAsNetLine");
            this.uxShowAsNetLine.Id = 7;
            this.uxShowAsNetLine.ImageIndex = 58;
            this.uxShowAsNetLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.uxShowAsNetLine.Name = "uxShowAsNetLine";
            // 
            // uxShowAsBar
            // 
            resources.ApplyResources(this.uxShowAsBar, "uxShowAsBar");
            this.uxShowAsBar.Id = 8;
            this.uxShowAsBar.ImageIndex = 48;
            this.uxShowAsBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q));
            this.uxShowAsBar.Name = "uxShowAsBar";
            // 
            // uxShowAsLine
            // 
            resources.ApplyResources(this.uxShowAsLine, "uxShowAsLine");
            this.uxShowAsLine.Id = 9;
            this.uxShowAsLine.ImageIndex = 60;
            this.uxShowAsLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J));
            this.uxShowAsLine.Name = "uxShowAsLine";
            // 
            // uxShowAs
            // 
            resources.ApplyResources(this.uxShowAs, "uxShowAs");
            this.uxShowAs.Id = 10;
            this.uxShowAs.ItemLinks.Add(this.popupMenuSeries);
            this.uxShowAs.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("uxShowAs.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.uxShowAs.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("uxShowAs.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.uxShowAs.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("uxShowAs.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.uxShowAs.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("uxShowAs.MenuAppearance.HeaderItemAppearance.Image")));
            this.uxShowAs.Name = "uxShowAs";
            // 
            // popupMenuSeries
            // 
            resources.ApplyResources(this.popupMenuSeries, "popupMenuSeries");
            this.popupMenuSeries.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.popupMenuSeries.Id = 48;
            this.popupMenuSeries.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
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
            this.popupMenuSeries.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuSeries.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.popupMenuSeries.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuSeries.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.popupMenuSeries.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuSeries.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.popupMenuSeries.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuSeries.MenuAppearance.HeaderItemAppearance.Image")));
            this.popupMenuSeries.Name = "popupMenuSeries";
            this.popupMenuSeries.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.popupMenuSeries.ShowMenuCaption = true;
            // 
            // uxIsOutlier
            // 
            resources.ApplyResources(this.uxIsOutlier, "uxIsOutlier");
            this.uxIsOutlier.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxIsOutlier.Id = 43;
            this.uxIsOutlier.ImageIndex = 53;
            this.uxIsOutlier.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.uxIsOutlier.Name = "uxIsOutlier";
            this.uxIsOutlier.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowLine
            // 
            resources.ApplyResources(this.uxShowLine, "uxShowLine");
            this.uxShowLine.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxShowLine.Id = 45;
            this.uxShowLine.ImageIndex = 63;
            this.uxShowLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.uxShowLine.Name = "uxShowLine";
            this.uxShowLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowRegressionLine
            // 
            resources.ApplyResources(this.uxShowRegressionLine, "uxShowRegressionLine");
            this.uxShowRegressionLine.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxShowRegressionLine.Id = 46;
            this.uxShowRegressionLine.ImageIndex = 54;
            this.uxShowRegressionLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K));
            this.uxShowRegressionLine.Name = "uxShowRegressionLine";
            this.uxShowRegressionLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowRegressionLabels
            // 
            resources.ApplyResources(this.uxShowRegressionLabels, "uxShowRegressionLabels");
            this.uxShowRegressionLabels.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxShowRegressionLabels.Id = 47;
            this.uxShowRegressionLabels.ImageIndex = 55;
            this.uxShowRegressionLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
            this.uxShowRegressionLabels.Name = "uxShowRegressionLabels";
            this.uxShowRegressionLabels.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxInNormativeBand
            // 
            resources.ApplyResources(this.uxInNormativeBand, "uxInNormativeBand");
            this.uxInNormativeBand.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxInNormativeBand.Id = 44;
            this.uxInNormativeBand.ImageIndex = 59;
            this.uxInNormativeBand.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxInNormativeBand.Name = "uxInNormativeBand";
            this.uxInNormativeBand.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxBarWidths
            // 
            resources.ApplyResources(this.uxBarWidths, "uxBarWidths");
            this.uxBarWidths.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxBarWidths.Id = 42;
            this.uxBarWidths.ImageIndex = 56;
            this.uxBarWidths.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxBarWidths.Name = "uxBarWidths";
            // 
            // uxSerie100Percent
            // 
            resources.ApplyResources(this.uxSerie100Percent, "uxSerie100Percent");
            this.uxSerie100Percent.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.uxSerie100Percent.Id = 53;
            this.uxSerie100Percent.ImageIndex = 68;
            this.uxSerie100Percent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxSerie100Percent.Name = "uxSerie100Percent";
            // 
            // uxPlotOn2YAxis
            // 
            resources.ApplyResources(this.uxPlotOn2YAxis, "uxPlotOn2YAxis");
            this.uxPlotOn2YAxis.Id = 12;
            this.uxPlotOn2YAxis.ImageIndex = 64;
            this.uxPlotOn2YAxis.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control));
            this.uxPlotOn2YAxis.Name = "uxPlotOn2YAxis";
            // 
            // uxShowAsCAGR
            // 
            resources.ApplyResources(this.uxShowAsCAGR, "uxShowAsCAGR");
            this.uxShowAsCAGR.Id = 11;
            this.uxShowAsCAGR.ImageIndex = 66;
            this.uxShowAsCAGR.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt));
            this.uxShowAsCAGR.Name = "uxShowAsCAGR";
            this.uxShowAsCAGR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxIsPlaceholderBar
            // 
            resources.ApplyResources(this.uxIsPlaceholderBar, "uxIsPlaceholderBar");
            this.uxIsPlaceholderBar.Id = 14;
            this.uxIsPlaceholderBar.ImageIndex = 65;
            this.uxIsPlaceholderBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.P))));
            this.uxIsPlaceholderBar.Name = "uxIsPlaceholderBar";
            this.uxIsPlaceholderBar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxIsTotalCascadeBar
            // 
            resources.ApplyResources(this.uxIsTotalCascadeBar, "uxIsTotalCascadeBar");
            this.uxIsTotalCascadeBar.Id = 15;
            this.uxIsTotalCascadeBar.ImageIndex = 47;
            this.uxIsTotalCascadeBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.T))));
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
            this.uxIncludeInSort.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.S))));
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
            this.reTotalLabelText.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("reTotalLabelText.Mask.AutoComplete")));
            this.reTotalLabelText.Mask.BeepOnError = ((bool)(resources.GetObject("reTotalLabelText.Mask.BeepOnError")));
            this.reTotalLabelText.Mask.EditMask = resources.GetString("reTotalLabelText.Mask.EditMask");
            this.reTotalLabelText.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("reTotalLabelText.Mask.IgnoreMaskBlank")));
            this.reTotalLabelText.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reTotalLabelText.Mask.MaskType")));
            this.reTotalLabelText.Mask.PlaceHolder = ((char)(resources.GetObject("reTotalLabelText.Mask.PlaceHolder")));
            this.reTotalLabelText.Mask.SaveLiteral = ((bool)(resources.GetObject("reTotalLabelText.Mask.SaveLiteral")));
            this.reTotalLabelText.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("reTotalLabelText.Mask.ShowPlaceHolders")));
            this.reTotalLabelText.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("reTotalLabelText.Mask.UseMaskAsDisplayFormat")));
            this.reTotalLabelText.Name = "reTotalLabelText";
            // 
            // uxShowBarLabel
            // 
            resources.ApplyResources(this.uxShowBarLabel, "uxShowBarLabel");
            this.uxShowBarLabel.Id = 19;
            this.uxShowBarLabel.ImageIndex = 62;
            this.uxShowBarLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.W))));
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
            this.uxShowBarLabel2.ItemAppearance.Normal.FontSizeDelta = ((int)(resources.GetObject("uxShowBarLabel2.ItemAppearance.Normal.FontSizeDelta")));
            this.uxShowBarLabel2.ItemAppearance.Normal.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("uxShowBarLabel2.ItemAppearance.Normal.FontStyleDelta")));
            this.uxShowBarLabel2.ItemAppearance.Normal.Options.UseBackColor = true;
            this.uxShowBarLabel2.Name = "uxShowBarLabel2";
            // 
            // uxreShowBarLabel2
            // 
            resources.ApplyResources(this.uxreShowBarLabel2, "uxreShowBarLabel2");
            this.uxreShowBarLabel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxreShowBarLabel2.Appearance.BackColor")));
            this.uxreShowBarLabel2.Appearance.FontSizeDelta = ((int)(resources.GetObject("uxreShowBarLabel2.Appearance.FontSizeDelta")));
            this.uxreShowBarLabel2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("uxreShowBarLabel2.Appearance.FontStyleDelta")));
            this.uxreShowBarLabel2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("uxreShowBarLabel2.Appearance.GradientMode")));
            this.uxreShowBarLabel2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxreShowBarLabel2.Appearance.Image")));
            this.uxreShowBarLabel2.Appearance.Options.UseBackColor = true;
            this.uxreShowBarLabel2.FullFocusRect = true;
            this.uxreShowBarLabel2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxreShowBarLabel2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxreShowBarLabel2.Name = "uxreShowBarLabel2";
            // 
            // uxPasteValue
            // 
            resources.ApplyResources(this.uxPasteValue, "uxPasteValue");
            this.uxPasteValue.Id = 26;
            this.uxPasteValue.ImageIndex = 3;
            this.uxPasteValue.Name = "uxPasteValue";
            // 
            // barButtonGroup1
            // 
            resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
            this.barButtonGroup1.Id = 36;
            this.barButtonGroup1.ItemLinks.Add(this.popupMenuBars);
            this.barButtonGroup1.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barButtonGroup1.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.barButtonGroup1.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barButtonGroup1.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.barButtonGroup1.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barButtonGroup1.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.barButtonGroup1.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup1.MenuAppearance.HeaderItemAppearance.Image")));
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // popupMenuBars
            // 
            resources.ApplyResources(this.popupMenuBars, "popupMenuBars");
            this.popupMenuBars.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.popupMenuBars.Id = 49;
            this.popupMenuBars.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarAsData),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsCAGR),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsPlaceholderBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsTotalCascadeBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIncludeInSort),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarLabel)});
            this.popupMenuBars.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuBars.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.popupMenuBars.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuBars.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.popupMenuBars.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuBars.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.popupMenuBars.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuBars.MenuAppearance.HeaderItemAppearance.Image")));
            this.popupMenuBars.Name = "popupMenuBars";
            this.popupMenuBars.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.popupMenuBars.ShowMenuCaption = true;
            // 
            // uxShowBarOnChart
            // 
            resources.ApplyResources(this.uxShowBarOnChart, "uxShowBarOnChart");
            this.uxShowBarOnChart.Id = 56;
            this.uxShowBarOnChart.ImageIndex = 48;
            this.uxShowBarOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt));
            this.uxShowBarOnChart.Name = "uxShowBarOnChart";
            this.uxShowBarOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowBarAsData
            // 
            resources.ApplyResources(this.uxShowBarAsData, "uxShowBarAsData");
            this.uxShowBarAsData.Id = 57;
            this.uxShowBarAsData.ImageIndex = 45;
            this.uxShowBarAsData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt));
            this.uxShowBarAsData.Name = "uxShowBarAsData";
            this.uxShowBarAsData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxFuncSum
            // 
            resources.ApplyResources(this.uxFuncSum, "uxFuncSum");
            this.uxFuncSum.Id = 37;
            this.uxFuncSum.Name = "uxFuncSum";
            // 
            // uxFuncCount
            // 
            resources.ApplyResources(this.uxFuncCount, "uxFuncCount");
            this.uxFuncCount.Id = 38;
            this.uxFuncCount.Name = "uxFuncCount";
            // 
            // ph2
            // 
            resources.ApplyResources(this.ph2, "ph2");
            this.ph2.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.ph2.Id = 39;
            this.ph2.Name = "ph2";
            this.ph2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barStaticItem1.Id = 40;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonGroup2
            // 
            resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
            this.barButtonGroup2.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonGroup2.Id = 51;
            this.barButtonGroup2.ItemLinks.Add(this.uxDataFormat);
            this.barButtonGroup2.ItemLinks.Add(this.uxTotalLabelText);
            this.barButtonGroup2.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barButtonGroup2.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.barButtonGroup2.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barButtonGroup2.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.barButtonGroup2.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barButtonGroup2.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.barButtonGroup2.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup2.MenuAppearance.HeaderItemAppearance.Image")));
            this.barButtonGroup2.Name = "barButtonGroup2";
            // 
            // barButtonGroup3
            // 
            resources.ApplyResources(this.barButtonGroup3, "barButtonGroup3");
            this.barButtonGroup3.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonGroup3.Id = 53;
            this.barButtonGroup3.ItemLinks.Add(this.uxDataFormat);
            this.barButtonGroup3.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barButtonGroup3.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.barButtonGroup3.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barButtonGroup3.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.barButtonGroup3.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barButtonGroup3.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.barButtonGroup3.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup3.MenuAppearance.HeaderItemAppearance.Image")));
            this.barButtonGroup3.Name = "barButtonGroup3";
            // 
            // itemtodelete1
            // 
            resources.ApplyResources(this.itemtodelete1, "itemtodelete1");
            this.itemtodelete1.Id = 54;
            this.itemtodelete1.Name = "itemtodelete1";
            this.itemtodelete1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // itemtodelete2
            // 
            resources.ApplyResources(this.itemtodelete2, "itemtodelete2");
            this.itemtodelete2.Id = 55;
            this.itemtodelete2.Name = "itemtodelete2";
            this.itemtodelete2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // tbSeries
            // 
            this.tbSeries.AllowShowingWhenPopupIsOpen = true;
            this.tbSeries.ItemLinks.Add(this.uxShowAs);
            this.tbSeries.ItemLinks.Add(this.barButtonGroup3);
            this.tbSeries.ParentControl = this._wview;
            this.tbSeries.PopupMenu = this.sheetPopupMenu;
            // 
            // tbBars
            // 
            this.tbBars.AllowShowingWhenPopupIsOpen = true;
            this.tbBars.ItemLinks.Add(this.barButtonGroup1);
            this.tbBars.ItemLinks.Add(this.barButtonGroup2);
            this.tbBars.ParentControl = this._wview;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteSheetColumns, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuInsertSheetColumn),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteSheetRows),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuInsertSheetRows),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteSheetCells),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuInsertSheetCells),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPasteSpecial),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPasteValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuInsertDate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSort, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSortAsc),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSortDesc),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFind, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuReplace),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDatasheetFormatting, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuQuickFormat),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuIncDec),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDecDec),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEnableEditing, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.staticEnabledEditing, "            Chart is Auto Updated. To  make chart editable click the button on the left" +
                    ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeDataOnly, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposePartially),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditInExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuClose, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // mnuUndo
            // 
            resources.ApplyResources(this.mnuUndo, "mnuUndo");
            this.mnuUndo.Id = 36;
            this.mnuUndo.ImageIndex = 26;
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.mnuUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuUndo_ItemClick);
            // 
            // mnuRedo
            // 
            resources.ApplyResources(this.mnuRedo, "mnuRedo");
            this.mnuRedo.Id = 37;
            this.mnuRedo.ImageIndex = 27;
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.mnuRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRedo_ItemClick);
            // 
            // mnuDeleteSheetColumns
            // 
            resources.ApplyResources(this.mnuDeleteSheetColumns, "mnuDeleteSheetColumns");
            this.mnuDeleteSheetColumns.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuDeleteSheetColumns.Id = 1;
            this.mnuDeleteSheetColumns.ImageIndex = 6;
            this.mnuDeleteSheetColumns.Name = "mnuDeleteSheetColumns";
            this.mnuDeleteSheetColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteSheetColumns_ItemClick);
            // 
            // mnuInsertSheetColumn
            // 
            resources.ApplyResources(this.mnuInsertSheetColumn, "mnuInsertSheetColumn");
            this.mnuInsertSheetColumn.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuInsertSheetColumn.Id = 0;
            this.mnuInsertSheetColumn.ImageIndex = 7;
            this.mnuInsertSheetColumn.Name = "mnuInsertSheetColumn";
            this.mnuInsertSheetColumn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuInsertSheetColumn_ItemClick);
            // 
            // mnuDeleteSheetRows
            // 
            resources.ApplyResources(this.mnuDeleteSheetRows, "mnuDeleteSheetRows");
            this.mnuDeleteSheetRows.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuDeleteSheetRows.Id = 2;
            this.mnuDeleteSheetRows.ImageIndex = 8;
            this.mnuDeleteSheetRows.Name = "mnuDeleteSheetRows";
            this.mnuDeleteSheetRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteSheetRows_ItemClick);
            // 
            // mnuInsertSheetRows
            // 
            resources.ApplyResources(this.mnuInsertSheetRows, "mnuInsertSheetRows");
            this.mnuInsertSheetRows.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuInsertSheetRows.Id = 3;
            this.mnuInsertSheetRows.ImageIndex = 9;
            this.mnuInsertSheetRows.Name = "mnuInsertSheetRows";
            this.mnuInsertSheetRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuInsertSheetRows_ItemClick);
            // 
            // mnuDeleteSheetCells
            // 
            resources.ApplyResources(this.mnuDeleteSheetCells, "mnuDeleteSheetCells");
            this.mnuDeleteSheetCells.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuDeleteSheetCells.Id = 15;
            this.mnuDeleteSheetCells.ImageIndex = 10;
            this.mnuDeleteSheetCells.Name = "mnuDeleteSheetCells";
            this.mnuDeleteSheetCells.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteSheetCells_ItemClick);
            // 
            // mnuInsertSheetCells
            // 
            resources.ApplyResources(this.mnuInsertSheetCells, "mnuInsertSheetCells");
            this.mnuInsertSheetCells.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuInsertSheetCells.Id = 4;
            this.mnuInsertSheetCells.ImageIndex = 11;
            this.mnuInsertSheetCells.Name = "mnuInsertSheetCells";
            this.mnuInsertSheetCells.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuInsertSheetCells_ItemClick);
            // 
            // mnuCut
            // 
            resources.ApplyResources(this.mnuCut, "mnuCut");
            this.mnuCut.CategoryGuid = new System.Guid("d05af618-dcdf-4c4d-89d5-fefade8cf9a8");
            this.mnuCut.Id = 7;
            this.mnuCut.ImageIndex = 0;
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCut_ItemClick);
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.CategoryGuid = new System.Guid("d05af618-dcdf-4c4d-89d5-fefade8cf9a8");
            this.mnuCopy.Id = 8;
            this.mnuCopy.ImageIndex = 1;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Tag = "COPY";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            resources.ApplyResources(this.mnuPaste, "mnuPaste");
            this.mnuPaste.CategoryGuid = new System.Guid("d05af618-dcdf-4c4d-89d5-fefade8cf9a8");
            this.mnuPaste.Id = 9;
            this.mnuPaste.ImageIndex = 2;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
            // 
            // mnuPasteSpecial
            // 
            resources.ApplyResources(this.mnuPasteSpecial, "mnuPasteSpecial");
            this.mnuPasteSpecial.CategoryGuid = new System.Guid("d05af618-dcdf-4c4d-89d5-fefade8cf9a8");
            this.mnuPasteSpecial.Id = 10;
            this.mnuPasteSpecial.ImageIndex = 3;
            this.mnuPasteSpecial.Name = "mnuPasteSpecial";
            this.mnuPasteSpecial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasteSpecial_ItemClick);
            // 
            // mnuPasteValue
            // 
            resources.ApplyResources(this.mnuPasteValue, "mnuPasteValue");
            this.mnuPasteValue.CategoryGuid = new System.Guid("d05af618-dcdf-4c4d-89d5-fefade8cf9a8");
            this.mnuPasteValue.Id = 11;
            this.mnuPasteValue.ImageIndex = 4;
            this.mnuPasteValue.Name = "mnuPasteValue";
            this.mnuPasteValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasteValue_ItemClick);
            // 
            // mnuCopyLeft
            // 
            resources.ApplyResources(this.mnuCopyLeft, "mnuCopyLeft");
            this.mnuCopyLeft.Id = 34;
            this.mnuCopyLeft.ImageIndex = 15;
            this.mnuCopyLeft.Name = "mnuCopyLeft";
            this.mnuCopyLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyLeft_ItemClick);
            // 
            // mnuCopyRight
            // 
            resources.ApplyResources(this.mnuCopyRight, "mnuCopyRight");
            this.mnuCopyRight.CategoryGuid = new System.Guid("190454f1-a8d9-4ce8-97f7-0989943abf70");
            this.mnuCopyRight.Id = 13;
            this.mnuCopyRight.ImageIndex = 13;
            this.mnuCopyRight.Name = "mnuCopyRight";
            this.mnuCopyRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyRight_ItemClick);
            // 
            // mnuCopyUp
            // 
            resources.ApplyResources(this.mnuCopyUp, "mnuCopyUp");
            this.mnuCopyUp.Id = 33;
            this.mnuCopyUp.ImageIndex = 14;
            this.mnuCopyUp.Name = "mnuCopyUp";
            this.mnuCopyUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyUp_ItemClick);
            // 
            // mnuCopyDown
            // 
            resources.ApplyResources(this.mnuCopyDown, "mnuCopyDown");
            this.mnuCopyDown.CategoryGuid = new System.Guid("190454f1-a8d9-4ce8-97f7-0989943abf70");
            this.mnuCopyDown.Id = 14;
            this.mnuCopyDown.ImageIndex = 12;
            this.mnuCopyDown.Name = "mnuCopyDown";
            this.mnuCopyDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyDown_ItemClick);
            // 
            // mnuInsertDate
            // 
            resources.ApplyResources(this.mnuInsertDate, "mnuInsertDate");
            this.mnuInsertDate.CategoryGuid = new System.Guid("9145abec-8c52-4d88-a589-c5469c985ab1");
            this.mnuInsertDate.Id = 16;
            this.mnuInsertDate.ImageIndex = 16;
            this.mnuInsertDate.Name = "mnuInsertDate";
            this.mnuInsertDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuInsertDate_ItemClick);
            // 
            // mnuSort
            // 
            resources.ApplyResources(this.mnuSort, "mnuSort");
            this.mnuSort.Id = 19;
            this.mnuSort.ImageIndex = 18;
            this.mnuSort.Name = "mnuSort";
            this.mnuSort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSort_ItemClick);
            // 
            // mnuSortAsc
            // 
            resources.ApplyResources(this.mnuSortAsc, "mnuSortAsc");
            this.mnuSortAsc.Id = 24;
            this.mnuSortAsc.ImageIndex = 19;
            this.mnuSortAsc.Name = "mnuSortAsc";
            this.mnuSortAsc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSortAsc_ItemClick);
            // 
            // mnuSortDesc
            // 
            resources.ApplyResources(this.mnuSortDesc, "mnuSortDesc");
            this.mnuSortDesc.Id = 25;
            this.mnuSortDesc.ImageIndex = 20;
            this.mnuSortDesc.Name = "mnuSortDesc";
            this.mnuSortDesc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSortDesc_ItemClick);
            // 
            // mnuFind
            // 
            resources.ApplyResources(this.mnuFind, "mnuFind");
            this.mnuFind.Id = 20;
            this.mnuFind.ImageIndex = 21;
            this.mnuFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFind_ItemClick);
            // 
            // mnuReplace
            // 
            resources.ApplyResources(this.mnuReplace, "mnuReplace");
            this.mnuReplace.Id = 21;
            this.mnuReplace.ImageIndex = 22;
            this.mnuReplace.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H));
            this.mnuReplace.Name = "mnuReplace";
            this.mnuReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuReplace_ItemClick);
            // 
            // mnuDatasheetFormatting
            // 
            resources.ApplyResources(this.mnuDatasheetFormatting, "mnuDatasheetFormatting");
            this.mnuDatasheetFormatting.Id = 5;
            this.mnuDatasheetFormatting.ImageIndex = 5;
            this.mnuDatasheetFormatting.Name = "mnuDatasheetFormatting";
            this.mnuDatasheetFormatting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDatasheetFormatting_ItemClick);
            // 
            // mnuQuickFormat
            // 
            resources.ApplyResources(this.mnuQuickFormat, "mnuQuickFormat");
            this.mnuQuickFormat.Edit = this.ricmbFormat;
            this.mnuQuickFormat.Id = 26;
            this.mnuQuickFormat.Name = "mnuQuickFormat";
            this.mnuQuickFormat.EditValueChanged += new System.EventHandler(this.mnuQuickFormat_EditValueChanged);
            // 
            // ricmbFormat
            // 
            resources.ApplyResources(this.ricmbFormat, "ricmbFormat");
            this.ricmbFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricmbFormat.Buttons"))))});
            this.ricmbFormat.DropDownRows = 11;
            this.ricmbFormat.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items"), resources.GetObject("ricmbFormat.Items1"), ((int)(resources.GetObject("ricmbFormat.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items3"), resources.GetObject("ricmbFormat.Items4"), ((int)(resources.GetObject("ricmbFormat.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items6"), resources.GetObject("ricmbFormat.Items7"), ((int)(resources.GetObject("ricmbFormat.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items9"), resources.GetObject("ricmbFormat.Items10"), ((int)(resources.GetObject("ricmbFormat.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items12"), resources.GetObject("ricmbFormat.Items13"), ((int)(resources.GetObject("ricmbFormat.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items15"), resources.GetObject("ricmbFormat.Items16"), ((int)(resources.GetObject("ricmbFormat.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items18"), resources.GetObject("ricmbFormat.Items19"), ((int)(resources.GetObject("ricmbFormat.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items21"), resources.GetObject("ricmbFormat.Items22"), ((int)(resources.GetObject("ricmbFormat.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items24"), resources.GetObject("ricmbFormat.Items25"), ((int)(resources.GetObject("ricmbFormat.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items27"), resources.GetObject("ricmbFormat.Items28"), ((int)(resources.GetObject("ricmbFormat.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbFormat.Items30"), resources.GetObject("ricmbFormat.Items31"), ((int)(resources.GetObject("ricmbFormat.Items32"))))});
            this.ricmbFormat.Name = "ricmbFormat";
            // 
            // mnuIncDec
            // 
            resources.ApplyResources(this.mnuIncDec, "mnuIncDec");
            this.mnuIncDec.Id = 27;
            this.mnuIncDec.ImageIndex = 23;
            this.mnuIncDec.Name = "mnuIncDec";
            this.mnuIncDec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuIncDec_ItemClick);
            // 
            // mnuDecDec
            // 
            resources.ApplyResources(this.mnuDecDec, "mnuDecDec");
            this.mnuDecDec.Id = 28;
            this.mnuDecDec.ImageIndex = 24;
            this.mnuDecDec.Name = "mnuDecDec";
            this.mnuDecDec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDecDec_ItemClick);
            // 
            // btnEnableEditing
            // 
            resources.ApplyResources(this.btnEnableEditing, "btnEnableEditing");
            this.btnEnableEditing.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnEnableEditing.Id = 41;
            this.btnEnableEditing.Name = "btnEnableEditing";
            this.btnEnableEditing.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnEnableEditing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnableEditing_ItemClick);
            // 
            // staticEnabledEditing
            // 
            resources.ApplyResources(this.staticEnabledEditing, "staticEnabledEditing");
            this.staticEnabledEditing.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.staticEnabledEditing.Id = 42;
            this.staticEnabledEditing.Name = "staticEnabledEditing";
            this.staticEnabledEditing.TextAlignment = System.Drawing.StringAlignment.Near;
            this.staticEnabledEditing.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.staticEnabledEditing.Width = 32;
            // 
            // mnuTransposeDataOnly
            // 
            resources.ApplyResources(this.mnuTransposeDataOnly, "mnuTransposeDataOnly");
            this.mnuTransposeDataOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mnuTransposeDataOnly.Id = 46;
            this.mnuTransposeDataOnly.ImageIndex = 69;
            this.mnuTransposeDataOnly.Name = "mnuTransposeDataOnly";
            this.mnuTransposeDataOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTransposeDataOnly_ItemClick_1);
            // 
            // mnuTransposeChart
            // 
            resources.ApplyResources(this.mnuTransposeChart, "mnuTransposeChart");
            this.mnuTransposeChart.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mnuTransposeChart.Id = 48;
            this.mnuTransposeChart.ImageIndex = 70;
            this.mnuTransposeChart.Name = "mnuTransposeChart";
            this.mnuTransposeChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTransposeChart_ItemClick);
            // 
            // mnuTransposePartially
            // 
            resources.ApplyResources(this.mnuTransposePartially, "mnuTransposePartially");
            this.mnuTransposePartially.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mnuTransposePartially.Id = 47;
            this.mnuTransposePartially.ImageIndex = 71;
            this.mnuTransposePartially.Name = "mnuTransposePartially";
            this.mnuTransposePartially.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTransposePartially_ItemClick);
            // 
            // mnuEditInExcel
            // 
            resources.ApplyResources(this.mnuEditInExcel, "mnuEditInExcel");
            this.mnuEditInExcel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mnuEditInExcel.Enabled = false;
            this.mnuEditInExcel.Id = 30;
            this.mnuEditInExcel.ImageIndex = 25;
            this.mnuEditInExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift
                        | System.Windows.Forms.Keys.E));
            this.mnuEditInExcel.Name = "mnuEditInExcel";
            this.mnuEditInExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuClose
            // 
            resources.ApplyResources(this.menuClose, "menuClose");
            this.menuClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.menuClose.Id = 35;
            this.menuClose.Name = "menuClose";
            this.menuClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.menuClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuClose_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
            this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // mnuClearContent
            // 
            resources.ApplyResources(this.mnuClearContent, "mnuClearContent");
            this.mnuClearContent.Id = 18;
            this.mnuClearContent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.mnuClearContent.Name = "mnuClearContent";
            this.mnuClearContent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuClearContent_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 22;
            this.barSubItem1.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barSubItem1.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.barSubItem1.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barSubItem1.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.barSubItem1.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barSubItem1.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.barSubItem1.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem1.MenuAppearance.HeaderItemAppearance.Image")));
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 23;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasteSpecial_ItemClick);
            // 
            // barLinkContainerItem1
            // 
            resources.ApplyResources(this.barLinkContainerItem1, "barLinkContainerItem1");
            this.barLinkContainerItem1.Id = 31;
            this.barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barLinkContainerItem1.MenuAppearance.HeaderItemAppearance.Image")));
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barEnableEditing
            // 
            resources.ApplyResources(this.barEnableEditing, "barEnableEditing");
            this.barEnableEditing.Id = 39;
            this.barEnableEditing.Name = "barEnableEditing";
            this.barEnableEditing.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // mnuTranspose
            // 
            resources.ApplyResources(this.mnuTranspose, "mnuTranspose");
            this.mnuTranspose.Id = 49;
            this.mnuTranspose.Name = "mnuTranspose";
            // 
            // formulaBar
            // 
            resources.ApplyResources(this.formulaBar, "formulaBar1");
            this.formulaBar.Name = "formulaBar1";
            this.formulaBar.SpreadsheetControl = this._wview;
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.BackColor = System.Drawing.Color.LightGray;
            this.statusBar.ContextMenuStrip = this.ctxmenuFunction;
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.statusBarFunctionPanel});
            this.statusBar.Name = "statusBar";
            this.statusBar.SizingGrip = false;
            this.statusBar.Visible = true;
            // 
            // ctxmenuFunction
            // 
            resources.ApplyResources(this.ctxmenuFunction, "ctxmenuFunction");
            this.ctxmenuFunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFuncNone,
            this.toolStripSeparator2,
            this.menuFuncAverage,
            this.menuFuncCount,
            this.menuFuncCountNums,
            this.menuFuncMax,
            this.menuFuncMin,
            this.menuFuncSum});
            this.ctxmenuFunction.Name = "contextMenuStrip2";
            // 
            // menuFuncNone
            // 
            resources.ApplyResources(this.menuFuncNone, "menuFuncNone");
            this.menuFuncNone.Name = "menuFuncNone";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // menuFuncAverage
            // 
            resources.ApplyResources(this.menuFuncAverage, "menuFuncAverage");
            this.menuFuncAverage.Name = "menuFuncAverage";
            // 
            // menuFuncCount
            // 
            resources.ApplyResources(this.menuFuncCount, "menuFuncCount");
            this.menuFuncCount.Name = "menuFuncCount";
            // 
            // menuFuncCountNums
            // 
            resources.ApplyResources(this.menuFuncCountNums, "menuFuncCountNums");
            this.menuFuncCountNums.Name = "menuFuncCountNums";
            // 
            // menuFuncMax
            // 
            resources.ApplyResources(this.menuFuncMax, "menuFuncMax");
            this.menuFuncMax.Name = "menuFuncMax";
            // 
            // menuFuncMin
            // 
            resources.ApplyResources(this.menuFuncMin, "menuFuncMin");
            this.menuFuncMin.Name = "menuFuncMin";
            // 
            // menuFuncSum
            // 
            resources.ApplyResources(this.menuFuncSum, "menuFuncSum");
            this.menuFuncSum.Checked = true;
            this.menuFuncSum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuFuncSum.Name = "menuFuncSum";
            // 
            // toolStripStatusLabel
            // 
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Spring = true;
            // 
            // statusBarFunctionPanel
            // 
            resources.ApplyResources(this.statusBarFunctionPanel, "statusBarFunctionPanel");
            this.statusBarFunctionPanel.Name = "statusBarFunctionPanel";
            // 
            // popFunction
            // 
            this.popFunction.ItemLinks.Add(this.uxFuncSum);
            this.popFunction.ItemLinks.Add(this.uxFuncCount);
            this.popFunction.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popFunction.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.popFunction.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popFunction.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.popFunction.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popFunction.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.popFunction.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popFunction.MenuAppearance.HeaderItemAppearance.Image")));
            this.popFunction.Name = "popFunction";
            this.popFunction.Ribbon = this.ribbon;
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // cellContextMenu
            // 
            resources.ApplyResources(this.cellContextMenu, "contextMenuStrip1");
            this.cellContextMenu.ImageList = this.imageList;
            this.cellContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCut,
            this.menuCopy,
            this.menu2Copy,
            this.menuPaste,
            this.menu2Paste,
            this.menuPasteSpecial,
            this.menuPasteValue,
            this.menuUndo,
            this.menuRedo,
            this.toolStripMenuItem4,
            this.menuCopyLeft,
            this.menuCopyRight,
            this.menuCopyUp,
            this.menuCopyDown,
            this.toolStripMenuItem2,
            this.menuInsertCells,
            this.menuInsertCells2,
            this.menuDeleteCells,
            this.menuDeleteCell2,
            this.menuClearConditionalFormat,
            this.menuClearContent,
            this.toolStripMenuItem5,
            this.menuInsertTime,
            this.insertDateToolStripMenuItem,
            this.menuInsertToday,
            this.toolStripMenuItem3,
            this.menuFormat,
            this.toolStripSeparator1,
            this.menuSort,
            this.menuEdit,
            this.menuShowFormulaValue,
            this.menuPasteByEnter,
            this.formatAsGeneralToolStripMenuItem,
            this.menuFmtPercentage,
            this.menuFmtScientific,
            this.menuFmtDate,
            this.menuFmtTime,
            this.menuFmtNumber,
            this.menuFntCurrency,
            this.menuFind,
            this.menuReplace,
            this.menuEditInExcel,
            this.menuNextPanel,
            this.menuPrevPanel});
            this.cellContextMenu.Name = "contextMenuStrip1";
            this.cellContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // menuCut
            // 
            resources.ApplyResources(this.menuCut, "menuCut");
            this.menuCut.Name = "menuCut";
            this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
            // 
            // menuCopy
            // 
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menu2Copy
            // 
            resources.ApplyResources(this.menu2Copy, "menu2Copy");
            this.menu2Copy.Name = "menu2Copy";
            this.menu2Copy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menuPaste
            // 
            resources.ApplyResources(this.menuPaste, "menuPaste");
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // menu2Paste
            // 
            resources.ApplyResources(this.menu2Paste, "menu2Paste");
            this.menu2Paste.Name = "menu2Paste";
            this.menu2Paste.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // menuPasteSpecial
            // 
            resources.ApplyResources(this.menuPasteSpecial, "menuPasteSpecial");
            this.menuPasteSpecial.Name = "menuPasteSpecial";
            this.menuPasteSpecial.Click += new System.EventHandler(this.menuPasteSpecial_Click);
            // 
            // menuPasteValue
            // 
            resources.ApplyResources(this.menuPasteValue, "menuPasteValue");
            this.menuPasteValue.Name = "menuPasteValue";
            this.menuPasteValue.Click += new System.EventHandler(this.menuPasteValue_Click);
            // 
            // menuUndo
            // 
            resources.ApplyResources(this.menuUndo, "menuUndo");
            this.menuUndo.Name = "menuUndo";
            this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
            this.menuUndo.Visible = true;
            // 
            // menuRedo
            // 
            resources.ApplyResources(this.menuRedo, "menuRedo");
            this.menuRedo.Name = "menuRedo";
            this.menuRedo.Click += new System.EventHandler(this.menuRedu_Click);
            this.menuRedo.Visible = true;
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // menuCopyLeft
            // 
            resources.ApplyResources(this.menuCopyLeft, "menuCopyLeft");
            this.menuCopyLeft.Name = "menuCopyLeft";
            this.menuCopyLeft.Click += new System.EventHandler(this.menuCopyLeft_Click);
            // 
            // menuCopyRight
            // 
            resources.ApplyResources(this.menuCopyRight, "menuCopyRight");
            this.menuCopyRight.Name = "menuCopyRight";
            this.menuCopyRight.Click += new System.EventHandler(this.menuCopyRight_Click);
            // 
            // menuCopyUp
            // 
            resources.ApplyResources(this.menuCopyUp, "menuCopyUp");
            this.menuCopyUp.Name = "menuCopyUp";
            this.menuCopyUp.Click += new System.EventHandler(this.menuCopyUp_Click);
            // 
            // menuCopyDown
            // 
            resources.ApplyResources(this.menuCopyDown, "menuCopyDown");
            this.menuCopyDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menuCopyDown.Name = "menuCopyDown";
            this.menuCopyDown.Click += new System.EventHandler(this.menuCopyDown_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // menuInsertCells
            // 
            resources.ApplyResources(this.menuInsertCells, "menuInsertCells");
            this.menuInsertCells.Name = "menuInsertCells";
            this.menuInsertCells.Click += new System.EventHandler(this.menuInsertCells_Click);
            // 
            // menuInsertCells2
            // 
            resources.ApplyResources(this.menuInsertCells2, "menuInsertCells2");
            this.menuInsertCells2.Name = "menuInsertCells2";
            this.menuInsertCells2.Click += new System.EventHandler(this.menuInsertCells_Click);
            // 
            // menuDeleteCells
            // 
            resources.ApplyResources(this.menuDeleteCells, "menuDeleteCells");
            this.menuDeleteCells.Name = "menuDeleteCells";
            this.menuDeleteCells.Click += new System.EventHandler(this.menuDeleteCells_Click);
            // 
            // menuDeleteCell2
            // 
            resources.ApplyResources(this.menuDeleteCell2, "menuDeleteCell2");
            this.menuDeleteCell2.Name = "menuDeleteCell2";
            this.menuDeleteCell2.Click += new System.EventHandler(this.menuDeleteCells_Click);
            // 
            // menuClearConditionalFormat
            // 
            resources.ApplyResources(this.menuClearConditionalFormat, "menuClearConditionalFormat");
            this.menuClearConditionalFormat.Name = "menuClearConditionalFormat";
            this.menuClearConditionalFormat.Click += new System.EventHandler(this.menuClearConditionalFormat_Click);
            // 
            // menuClearContent
            // 
            resources.ApplyResources(this.menuClearContent, "menuClearContent");
            this.menuClearContent.Name = "menuClearContent";
            this.menuClearContent.Click += new System.EventHandler(this.menuClearContent_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // menuInsertTime
            // 
            resources.ApplyResources(this.menuInsertTime, "menuInsertTime");
            this.menuInsertTime.Name = "menuInsertTime";
            this.menuInsertTime.Click += new System.EventHandler(this.menuInsertTime_Click);
            // 
            // insertDateToolStripMenuItem
            // 
            resources.ApplyResources(this.insertDateToolStripMenuItem, "insertDateToolStripMenuItem");
            this.insertDateToolStripMenuItem.Name = "insertDateToolStripMenuItem";
            this.insertDateToolStripMenuItem.Click += new System.EventHandler(this.menuInsertDate_Click);
            // 
            // menuInsertToday
            // 
            resources.ApplyResources(this.menuInsertToday, "menuInsertToday");
            this.menuInsertToday.Name = "menuInsertToday";
            this.menuInsertToday.Click += new System.EventHandler(this.menuInsertToday_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // menuFormat
            // 
            resources.ApplyResources(this.menuFormat, "menuFormat");
            this.menuFormat.Name = "menuFormat";
            this.menuFormat.Click += new System.EventHandler(this.menuFormat_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // menuSort
            // 
            resources.ApplyResources(this.menuSort, "menuSort");
            this.menuSort.DropDown = this.sortContextMenu;
            this.menuSort.Name = "menuSort";
            // 
            // sortContextMenu
            // 
            resources.ApplyResources(this.sortContextMenu, "contextMenuStrip2");
            this.sortContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSortAsc,
            this.menuSortDesc,
            this.menuSortCustom,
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
            this.sortContextMenu.Name = "contextMenuStrip2";
            this.sortContextMenu.OwnerItem = this.menuSort;
            this.sortContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // menuSortAsc
            // 
            resources.ApplyResources(this.menuSortAsc, "menuSortAsc");
            this.menuSortAsc.Name = "menuSortAsc";
            this.menuSortAsc.Click += new System.EventHandler(this.menuSortAsc_Click);
            // 
            // menuSortDesc
            // 
            resources.ApplyResources(this.menuSortDesc, "menuSortDesc");
            this.menuSortDesc.Name = "menuSortDesc";
            this.menuSortDesc.Click += new System.EventHandler(this.menuSortDesc_Click);
            // 
            // menuSortCustom
            // 
            resources.ApplyResources(this.menuSortCustom, "menuSortCustom");
            this.menuSortCustom.Name = "menuSortCustom";
            this.menuSortCustom.Click += new System.EventHandler(this.menuSort_Click);
            // 
            // menuSeriesShowInData
            // 
            resources.ApplyResources(this.menuSeriesShowInData, "menuSeriesShowInData");
            this.menuSeriesShowInData.Name = "menuSeriesShowInData";
            // 
            // menuBarShowInData
            // 
            resources.ApplyResources(this.menuBarShowInData, "menuBarShowInData");
            this.menuBarShowInData.Name = "menuBarShowInData";
            // 
            // menuSeriesShowAsNetLine
            // 
            resources.ApplyResources(this.menuSeriesShowAsNetLine, "menuSeriesShowAsNetLine");
            this.menuSeriesShowAsNetLine.Name = "menuSeriesShowAsNetLine";
            // 
            // menuSeriesShowAsBar
            // 
            resources.ApplyResources(this.menuSeriesShowAsBar, "menuSeriesShowAsBar");
            this.menuSeriesShowAsBar.Name = "menuSeriesShowAsBar";
            // 
            // menuSeriesShowAsLine
            // 
            resources.ApplyResources(this.menuSeriesShowAsLine, "menuSeriesShowAsLine");
            this.menuSeriesShowAsLine.Name = "menuSeriesShowAsLine";
            // 
            // menuSeriesShowOn2Y
            // 
            resources.ApplyResources(this.menuSeriesShowOn2Y, "menuSeriesShowOn2Y");
            this.menuSeriesShowOn2Y.Name = "menuSeriesShowOn2Y";
            // 
            // menuSeriesShowOnChart
            // 
            resources.ApplyResources(this.menuSeriesShowOnChart, "menuSeriesShowOnChart");
            this.menuSeriesShowOnChart.Name = "menuSeriesShowOnChart";
            // 
            // menuSeriesShowRegressionLine
            // 
            resources.ApplyResources(this.menuSeriesShowRegressionLine, "menuSeriesShowRegressionLine");
            this.menuSeriesShowRegressionLine.Name = "menuSeriesShowRegressionLine";
            // 
            // menuSeriesShowRegressionLabels
            // 
            resources.ApplyResources(this.menuSeriesShowRegressionLabels, "menuSeriesShowRegressionLabels");
            this.menuSeriesShowRegressionLabels.Name = "menuSeriesShowRegressionLabels";
            // 
            // menuSeriesShowLine
            // 
            resources.ApplyResources(this.menuSeriesShowLine, "menuSeriesShowLine");
            this.menuSeriesShowLine.Name = "menuSeriesShowLine";
            // 
            // menuSeriesIsOutlier
            // 
            resources.ApplyResources(this.menuSeriesIsOutlier, "menuSeriesIsOutlier");
            this.menuSeriesIsOutlier.Name = "menuSeriesIsOutlier";
            // 
            // menuBarShowAsPlaceholder
            // 
            resources.ApplyResources(this.menuBarShowAsPlaceholder, "menuBarShowAsPlaceholder");
            this.menuBarShowAsPlaceholder.Name = "menuBarShowAsPlaceholder";
            // 
            // menuBarShowAsTotalCascade
            // 
            resources.ApplyResources(this.menuBarShowAsTotalCascade, "menuBarShowAsTotalCascade");
            this.menuBarShowAsTotalCascade.Name = "menuBarShowAsTotalCascade";
            // 
            // menuShowBarLabel
            // 
            resources.ApplyResources(this.menuShowBarLabel, "menuShowBarLabel");
            this.menuShowBarLabel.Name = "menuShowBarLabel";
            // 
            // menuIncludeBarInSort
            // 
            resources.ApplyResources(this.menuIncludeBarInSort, "menuIncludeBarInSort");
            this.menuIncludeBarInSort.Name = "menuIncludeBarInSort";
            // 
            // menuBarShowOnChart
            // 
            resources.ApplyResources(this.menuBarShowOnChart, "menuBarShowOnChart");
            this.menuBarShowOnChart.Name = "menuBarShowOnChart";
            // 
            // menuBarShowAsCAGR
            // 
            resources.ApplyResources(this.menuBarShowAsCAGR, "menuBarShowAsCAGR");
            this.menuBarShowAsCAGR.Name = "menuBarShowAsCAGR";
            // 
            // menuIncludeSeriesInNormativeBand
            // 
            resources.ApplyResources(this.menuIncludeSeriesInNormativeBand, "menuIncludeSeriesInNormativeBand");
            this.menuIncludeSeriesInNormativeBand.Name = "menuIncludeSeriesInNormativeBand";
            // 
            // menuSetAsBarWidth
            // 
            resources.ApplyResources(this.menuSetAsBarWidth, "menuSetAsBarWidth");
            this.menuSetAsBarWidth.Name = "menuSetAsBarWidth";
            // 
            // menuSetAs100
            // 
            resources.ApplyResources(this.menuSetAs100, "menuSetAs100");
            this.menuSetAs100.Name = "menuSetAs100";
            // 
            // menuEdit
            // 
            resources.ApplyResources(this.menuEdit, "menuEdit");
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
            // 
            // menuShowFormulaValue
            // 
            resources.ApplyResources(this.menuShowFormulaValue, "menuShowFormulaValue");
            this.menuShowFormulaValue.Name = "menuShowFormulaValue";
            this.menuShowFormulaValue.Click += new System.EventHandler(this.menuShowFormulaValue_Click);
            // 
            // menuPasteByEnter
            // 
            resources.ApplyResources(this.menuPasteByEnter, "menuPasteByEnter");
            this.menuPasteByEnter.Name = "menuPasteByEnter";
            // 
            // formatAsGeneralToolStripMenuItem
            // 
            resources.ApplyResources(this.formatAsGeneralToolStripMenuItem, "formatAsGeneralToolStripMenuItem");
            this.formatAsGeneralToolStripMenuItem.Name = "formatAsGeneralToolStripMenuItem";
            this.formatAsGeneralToolStripMenuItem.Click += new System.EventHandler(this.formatAsGeneralToolStripMenuItem_Click);
            // 
            // menuFmtPercentage
            // 
            resources.ApplyResources(this.menuFmtPercentage, "menuFmtPercentage");
            this.menuFmtPercentage.Name = "menuFmtPercentage";
            this.menuFmtPercentage.Click += new System.EventHandler(this.menuFmtPercentage_Click);
            // 
            // menuFmtScientific
            // 
            resources.ApplyResources(this.menuFmtScientific, "menuFmtScientific");
            this.menuFmtScientific.Name = "menuFmtScientific";
            this.menuFmtScientific.Click += new System.EventHandler(this.menuFmtScientific_Click);
            // 
            // menuFmtDate
            // 
            resources.ApplyResources(this.menuFmtDate, "menuFmtDate");
            this.menuFmtDate.Name = "menuFmtDate";
            this.menuFmtDate.Click += new System.EventHandler(this.menuFmtDate_Click);
            // 
            // menuFmtTime
            // 
            resources.ApplyResources(this.menuFmtTime, "menuFmtTime");
            this.menuFmtTime.Name = "menuFmtTime";
            this.menuFmtTime.Click += new System.EventHandler(this.menuFmtTime_Click);
            // 
            // menuFmtNumber
            // 
            resources.ApplyResources(this.menuFmtNumber, "menuFmtNumber");
            this.menuFmtNumber.Name = "menuFmtNumber";
            this.menuFmtNumber.Click += new System.EventHandler(this.menuFmtNumber_Click);
            // 
            // menuFntCurrency
            // 
            resources.ApplyResources(this.menuFntCurrency, "menuFntCurrency");
            this.menuFntCurrency.Name = "menuFntCurrency";
            this.menuFntCurrency.Click += new System.EventHandler(this.menuFntCurrency_Click);
            // 
            // menuFind
            // 
            resources.ApplyResources(this.menuFind, "menuFind");
            this.menuFind.Name = "menuFind";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuReplace
            // 
            resources.ApplyResources(this.menuReplace, "menuReplace");
            this.menuReplace.Name = "menuReplace";
            this.menuReplace.Click += new System.EventHandler(this.menuReplace_Click);
            // 
            // menuEditInExcel
            // 
            resources.ApplyResources(this.menuEditInExcel, "menuEditInExcel");
            this.menuEditInExcel.Name = "menuEditInExcel";
            this.menuEditInExcel.Click += new System.EventHandler(this.menuEditInExcel_Click);
            // 
            // menuNextPanel
            // 
            resources.ApplyResources(this.menuNextPanel, "menuNextPanel");
            this.menuNextPanel.Name = "menuNextPanel";
            this.menuNextPanel.Click += new System.EventHandler(this.menuNextPanel_Click);
            // 
            // menuPrevPanel
            // 
            resources.ApplyResources(this.menuPrevPanel, "menuPrevPanel");
            this.menuPrevPanel.Name = "menuPrevPanel";
            this.menuPrevPanel.Click += new System.EventHandler(this.menuPrevPanel_Click);
            // 
            // popupMenu2
            // 
            this.popupMenu2.ItemLinks.Add(this.mnuReplace, true);
            this.popupMenu2.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenu2.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.popupMenu2.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenu2.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.popupMenu2.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenu2.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.popupMenu2.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenu2.MenuAppearance.HeaderItemAppearance.Image")));
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbon;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._wview);
            this.Controls.Add(this.formulaBarSplitter);
            this.Controls.Add(this.ucDataFormatPop);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SheetControl2";
            this.Load += new System.EventHandler(this.SheetControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.formulaBarSplitter)).EndInit();
            this.formulaBarSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nameBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDataFormatPop)).EndInit();
            this.ucDataFormatPop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbFormat)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ctxmenuFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popFunction)).EndInit();
            this.cellContextMenu.ResumeLayout(false);
            this.sortContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
