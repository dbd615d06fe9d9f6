/*
 * Builds the sheet control's interface by creating the bar, ribbon and menu items, applying
 * resource captions and images, wiring click handlers, and adding the workbook view and docks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using SpreadsheetGear.Windows.Forms;
using static Wizard2004.Dialogs;
using Wizard2004.TaskPane;

namespace Wizard2004
{
    public partial class SheetControl : UserControl, ISheetControl
    {
        /// <summary>
        /// Properties are set only between the BeginInit/SuspendLayout calls and the matching
        /// EndInit/ResumeLayout calls, so layout runs after all settings are in place.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SheetControl));
            barManager = new BarManager();
            cellEditBar = new DevExpress.XtraBars.Bar();
            mnuUndo = new BarButtonItem();
            mnuRedo = new BarButtonItem();
            deleteColumnsButton = new BarButtonItem();
            insertColumnButton = new BarButtonItem();
            deleteRowsButton = new BarButtonItem();
            insertRowsButton = new BarButtonItem();
            deleteCellsButton = new BarButtonItem();
            insertCellsButton = new BarButtonItem();
            cutButton = new BarButtonItem();
            copyButton = new BarButtonItem();
            pasteButton = new BarButtonItem();
            pasteSpecialButton = new BarButtonItem();
            pasteValuesButton = new BarButtonItem();
            fillLeftButton = new BarButtonItem();
            fillRightButton = new BarButtonItem();
            fillUpButton = new BarButtonItem();
            fillDownButton = new BarButtonItem();
            insertDateButton = new BarButtonItem();
            customSortButton = new BarButtonItem();
            sortAscendingButton = new BarButtonItem();
            sortDescendingButton = new BarButtonItem();
            findButton = new BarButtonItem();
            replaceButton = new BarButtonItem();
            formatButton = new BarButtonItem();
            categoryEditItem = new BarEditItem();
            categoryComboRepository = new RepositoryItemImageComboBox();
            increaseDecimalButton = new BarButtonItem();
            decreaseDecimalButton = new BarButtonItem();
            hideButton = new BarButtonItem();
            symbolsPopup = new PopupControlContainer();
            symbolsMap = new ucSymbolsMap();
            closeButton = new BarButtonItem();
            positionStatusItem = new BarStaticItem();
            mnuTransposeDataOnly = new BarButtonItem();
            mnuTransposeChart = new BarButtonItem();
            mnuTransposePartially = new BarCheckItem();
            mnuEditInExcel = new BarButtonItem();
            menuClose = new BarButtonItem();
            barDockingController = new BarAndDockingController();
            topDock = new BarDockControl();
            bottomDock = new BarDockControl();
            leftDock = new BarDockControl();
            rightDock = new BarDockControl();
            imageList = new ImageList();
            clearContentButton = new BarButtonItem();
            toolsBarSubItem = new BarSubItem();
            pasteSpecialButton2 = new BarButtonItem();
            recentFilesContainer = new BarLinkContainerItem();
            saveAsButton = new BarButtonItem();
            autoFitCheckItem = new BarCheckItem();
            workbookView = new WorkbookView();
            sheetPopupMenu = new PopupMenu();
            cutRibbonButton = new BarButtonItem();
            copyRibbonButton = new BarButtonItem();
            pasteRibbonButton = new BarButtonItem();
            pasteSpecialRibbonButton = new BarButtonItem();
            dataLabelsButton = new BarButtonItem();
            deleteCellsRibbonButton = new BarButtonItem();
            pageSetupButton = new BarButtonItem();
            regressionButton = new BarButtonItem();
            sortSubItem = new BarSubItem();
            sortAscendingRibbonButton = new BarButtonItem();
            sortDescendingRibbonButton = new BarButtonItem();
            customSortRibbonButton = new BarButtonItem();
            formatRibbonButton = new BarButtonItem();
            ribbon = new RibbonControl();
            uxShowOnChart = new BarCheckItem();
            uxShowInData = new BarCheckItem();
            uxDataFormat = new BarEditItem();
            reFormat = new RepositoryItemPopupContainerEdit();
            dataFormatPopup = new PopupContainerControl();
            ucDataFormat = new Wizard2004.TaskPane.ucDataFormat();
            uxShowAsNetLine = new BarCheckItem();
            uxShowAsBar = new BarCheckItem();
            uxShowAsLine = new BarCheckItem();
            showAsGroup = new BarButtonGroup();
            filterSubItem = new BarSubItem();
            uxIsOutlier = new BarCheckItem();
            uxShowLine = new BarCheckItem();
            uxShowRegressionLine = new BarCheckItem();
            uxShowRegressionLabels = new BarCheckItem();
            uxInNormativeBand = new BarCheckItem();
            uxBarWidths = new BarCheckItem();
            uxSerie100Percent = new BarCheckItem();
            uxPlotOn2YAxis = new BarCheckItem();
            uxShowAsCAGR = new BarCheckItem();
            uxIsPlaceholderBar = new BarCheckItem();
            uxIsTotalCascadeBar = new BarCheckItem();
            uxPH1 = new BarStaticItem();
            uxIncludeInSort = new BarCheckItem();
            uxTotalLabelText = new BarEditItem();
            reTotalLabelText = new RepositoryItemTextEdit();
            uxShowBarLabel = new BarCheckItem();
            uxShowBarLabel2 = new BarEditItem();
            uxreShowBarLabel2 = new RepositoryItemCheckEdit();
            zoomOutButton = new BarButtonItem();
            lineStyleGroup = new BarButtonGroup();
            formatSubItem = new BarSubItem();
            uxShowBarOnChart = new BarCheckItem();
            uxShowBarAsData = new BarCheckItem();
            gridlinesCheckItem = new BarCheckItem();
            legendCheckItem = new BarCheckItem();
            cursorStatusItem = new BarStaticItem();
            selectionStatusItem = new BarStaticItem();
            barButtonGroup2 = new BarButtonGroup();
            transposeGroup = new BarButtonGroup();
            itemtodelete1 = new BarButtonItem();
            itemtodelete2 = new BarButtonItem();
            tbSeries = new RibbonMiniToolbar();
            tbBars = new RibbonMiniToolbar();
            barCheckRepository = new RepositoryItemCheckEdit();
            statusBar = new StatusStrip();
            rowHeaderContextMenu = new ContextMenuStrip();
            rowHeaderHideMenuItem = new ToolStripMenuItem();
            separator6 = new ToolStripSeparator();
            rowHeaderShowMenuItem = new ToolStripMenuItem();
            cellFormatMenuItem = new ToolStripMenuItem();
            cellStyleMenuItem = new ToolStripMenuItem();
            cellBorderMenuItem = new ToolStripMenuItem();
            cellFillMenuItem = new ToolStripMenuItem();
            rowHeaderHeightMenuItem = new ToolStripMenuItem();
            statusTextLabel = new ToolStripStatusLabel();
            statusBarFunctionPanel = new ToolStripStatusLabel();
            contextPopupMenu = new PopupMenu();
            formulaBar = new FormulaBar();
            editMenuItem = new ToolStripMenuItem();
            cellContextMenu = new ContextMenuStrip();
            cutMenuItem = new ToolStripMenuItem();
            copyMenuItem = new ToolStripMenuItem();
            copyMenuItem2 = new ToolStripMenuItem();
            pasteMenuItem = new ToolStripMenuItem();
            pasteMenuItem2 = new ToolStripMenuItem();
            pasteSpecialMenuItem = new ToolStripMenuItem();
            pasteValueMenuItem = new ToolStripMenuItem();
            menuUndo = new ToolStripMenuItem();
            menuRedo = new ToolStripMenuItem();
            separator4 = new ToolStripSeparator();
            copyLeftMenuItem = new ToolStripMenuItem();
            copyRightMenuItem = new ToolStripMenuItem();
            copyUpMenuItem = new ToolStripMenuItem();
            copyDownMenuItem = new ToolStripMenuItem();
            separator2 = new ToolStripSeparator();
            insertCellsMenuItem = new ToolStripMenuItem();
            insertCellsMenuItem2 = new ToolStripMenuItem();
            deleteCellsMenuItem = new ToolStripMenuItem();
            deleteCellsMenuItem2 = new ToolStripMenuItem();
            clearConditionalFormatMenuItem = new ToolStripMenuItem();
            clearContentMenuItem = new ToolStripMenuItem();
            separator5 = new ToolStripSeparator();
            insertTimeMenuItem = new ToolStripMenuItem();
            insertDateMenuItem = new ToolStripMenuItem();
            insertTodayMenuItem = new ToolStripMenuItem();
            separator3 = new ToolStripSeparator();
            fontMenuItem = new ToolStripMenuItem();
            separator1 = new ToolStripSeparator();
            viewMenuItem = new ToolStripMenuItem();
            chartContextMenu = new ContextMenuStrip();
            sortAscendingMenuItem = new ToolStripMenuItem();
            sortDescendingMenuItem = new ToolStripMenuItem();
            sortMenuItem = new ToolStripMenuItem();
            menuSeriesShowInData = new ToolStripMenuItem();
            menuBarShowInData = new ToolStripMenuItem();
            menuSeriesShowAsNetLine = new ToolStripMenuItem();
            menuSeriesShowAsBar = new ToolStripMenuItem();
            menuSeriesShowAsLine = new ToolStripMenuItem();
            menuSeriesShowOn2Y = new ToolStripMenuItem();
            menuSeriesShowOnChart = new ToolStripMenuItem();
            menuSeriesShowRegressionLine = new ToolStripMenuItem();
            menuSeriesShowRegressionLabels = new ToolStripMenuItem();
            menuSeriesShowLine = new ToolStripMenuItem();
            menuSeriesIsOutlier = new ToolStripMenuItem();
            menuBarShowAsPlaceholder = new ToolStripMenuItem();
            menuBarShowAsTotalCascade = new ToolStripMenuItem();
            menuShowBarLabel = new ToolStripMenuItem();
            menuIncludeBarInSort = new ToolStripMenuItem();
            menuBarShowOnChart = new ToolStripMenuItem();
            menuBarShowAsCAGR = new ToolStripMenuItem();
            menuIncludeSeriesInNormativeBand = new ToolStripMenuItem();
            menuSetAsBarWidth = new ToolStripMenuItem();
            menuSetAs100 = new ToolStripMenuItem();
            showCellMenuItem = new ToolStripMenuItem();
            showCellMenuItem2 = new ToolStripMenuItem();
            areaMenuItem = new ToolStripMenuItem();
            generalFormatMenuItem = new ToolStripMenuItem();
            percentageFormatMenuItem = new ToolStripMenuItem();
            scientificFormatMenuItem = new ToolStripMenuItem();
            dateFormatMenuItem = new ToolStripMenuItem();
            timeFormatMenuItem = new ToolStripMenuItem();
            numberFormatMenuItem = new ToolStripMenuItem();
            currencyFormatMenuItem = new ToolStripMenuItem();
            findMenuItem = new ToolStripMenuItem();
            replaceMenuItem = new ToolStripMenuItem();
            editInExcelMenuItem = new ToolStripMenuItem();
            nextPanelMenuItem = new ToolStripMenuItem();
            previousPanelMenuItem = new ToolStripMenuItem();
            popupMenu2 = new PopupMenu();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)categoryComboRepository).BeginInit();
            ((ISupportInitialize)symbolsPopup).BeginInit();
            symbolsPopup.SuspendLayout();
            ((ISupportInitialize)barDockingController).BeginInit();
            ((ISupportInitialize)sheetPopupMenu).BeginInit();
            ((ISupportInitialize)ribbon).BeginInit();
            ((ISupportInitialize)reFormat).BeginInit();
            ((ISupportInitialize)dataFormatPopup).BeginInit();
            dataFormatPopup.SuspendLayout();
            ((ISupportInitialize)reTotalLabelText).BeginInit();
            ((ISupportInitialize)uxreShowBarLabel2).BeginInit();
            ((ISupportInitialize)barCheckRepository).BeginInit();
            statusBar.SuspendLayout();
            rowHeaderContextMenu.SuspendLayout();
            ((ISupportInitialize)contextPopupMenu).BeginInit();
            cellContextMenu.SuspendLayout();
            chartContextMenu.SuspendLayout();
            ((ISupportInitialize)popupMenu2).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.AllowShowToolbarsPopup = false;
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { cellEditBar });
            barManager.Categories.AddRange(new BarManagerCategory[] {
                (BarManagerCategory)resources.GetObject(ResourceStrings.Strings.Get(24048)),
                (BarManagerCategory)resources.GetObject(ResourceStrings.Strings.Get(24094)),
                (BarManagerCategory)resources.GetObject(ResourceStrings.Strings.Get(24142)) });
            barManager.Controller = barDockingController;
            barManager.DockControls.Add(topDock);
            barManager.DockControls.Add(bottomDock);
            barManager.DockControls.Add(leftDock);
            barManager.DockControls.Add(rightDock);
            barManager.Form = this;
            barManager.Images = imageList;
            barManager.Items.AddRange(new BarItem[] {
                hideButton, insertColumnButton, deleteColumnsButton, deleteRowsButton, insertRowsButton, insertCellsButton, formatButton,
                cutButton, copyButton, pasteButton, pasteSpecialButton, pasteValuesButton, fillRightButton,
                fillDownButton, deleteCellsButton, insertDateButton, clearContentButton, customSortButton,
                findButton, replaceButton, toolsBarSubItem, pasteSpecialButton2, sortAscendingButton, sortDescendingButton,
                categoryEditItem, increaseDecimalButton, decreaseDecimalButton, mnuEditInExcel, recentFilesContainer,
                fillUpButton, fillLeftButton, menuClose, mnuUndo, mnuRedo, saveAsButton, closeButton,
                positionStatusItem, autoFitCheckItem, mnuTransposeDataOnly, mnuTransposePartially, mnuTransposeChart });
            barManager.MainMenu = cellEditBar;
            barManager.MaxItemId = 51;
            barManager.RepositoryItems.AddRange(new RepositoryItem[] { categoryComboRepository });
            barManager.UseAltKeyForMenu = false;
            barManager.UseF10KeyForMenu = false;
            barManager.ItemClick += new ItemClickEventHandler(OnEmptyItemClicked);
            // 
            // cellEditBar
            // 
            cellEditBar.BarName = ResourceStrings.Strings.Get(24190);
            cellEditBar.DockCol = 0;
            cellEditBar.DockRow = 0;
            cellEditBar.DockStyle = BarDockStyle.Top;
            cellEditBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(mnuUndo),
                new LinkPersistInfo(mnuRedo),
                new LinkPersistInfo(deleteColumnsButton, true),
                new LinkPersistInfo(insertColumnButton),
                new LinkPersistInfo(deleteRowsButton),
                new LinkPersistInfo(insertRowsButton),
                new LinkPersistInfo(deleteCellsButton),
                new LinkPersistInfo(insertCellsButton),
                new LinkPersistInfo(cutButton, true),
                new LinkPersistInfo(copyButton),
                new LinkPersistInfo(pasteButton),
                new LinkPersistInfo(pasteSpecialButton),
                new LinkPersistInfo(pasteValuesButton),
                new LinkPersistInfo(fillLeftButton),
                new LinkPersistInfo(fillRightButton),
                new LinkPersistInfo(fillUpButton),
                new LinkPersistInfo(fillDownButton),
                new LinkPersistInfo(insertDateButton, true),
                new LinkPersistInfo(customSortButton, true),
                new LinkPersistInfo(sortAscendingButton),
                new LinkPersistInfo(sortDescendingButton),
                new LinkPersistInfo(findButton, true),
                new LinkPersistInfo(replaceButton),
                new LinkPersistInfo(formatButton, true),
                new LinkPersistInfo(categoryEditItem),
                new LinkPersistInfo(increaseDecimalButton),
                new LinkPersistInfo(decreaseDecimalButton),
                new LinkPersistInfo(hideButton),
                new LinkPersistInfo(closeButton, true),
                new LinkPersistInfo(BarLinkUserDefines.Caption, positionStatusItem, ResourceStrings.Strings.Get(24212)),
                new LinkPersistInfo(mnuTransposeDataOnly, true),
                new LinkPersistInfo(mnuTransposeChart),
                new LinkPersistInfo(mnuTransposePartially),
                new LinkPersistInfo(mnuEditInExcel, true),
                new LinkPersistInfo(menuClose, true) });
            cellEditBar.OptionsBar.AllowQuickCustomization = false;
            cellEditBar.OptionsBar.DisableClose = true;
            cellEditBar.OptionsBar.DisableCustomization = true;
            cellEditBar.OptionsBar.DrawDragBorder = false;
            cellEditBar.OptionsBar.MultiLine = true;
            cellEditBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(cellEditBar, ResourceStrings.Strings.Get(24390));
            // 
            // mnuUndo
            // 
            resources.ApplyResources(mnuUndo, ResourceStrings.Strings.Get(24402));
            mnuUndo.Id = 36;
            mnuUndo.ImageOptions.ImageIndex = 26;
            mnuUndo.Name = ResourceStrings.Strings.Get(24420);
            mnuUndo.ItemClick += new ItemClickEventHandler(OnChartUndoItemClicked);
            // 
            // mnuRedo
            // 
            resources.ApplyResources(mnuRedo, ResourceStrings.Strings.Get(24438));
            mnuRedo.Id = 37;
            mnuRedo.ImageOptions.ImageIndex = 27;
            mnuRedo.Name = ResourceStrings.Strings.Get(24456);
            mnuRedo.ItemClick += new ItemClickEventHandler(OnChartRedoItemClicked);
            // 
            // deleteColumnsButton
            // 
            resources.ApplyResources(deleteColumnsButton, ResourceStrings.Strings.Get(24474));
            deleteColumnsButton.CategoryGuid = ResourceStrings.Strings.GetGuid(24520);
            deleteColumnsButton.Id = 1;
            deleteColumnsButton.ImageOptions.ImageIndex = 6;
            deleteColumnsButton.Name = ResourceStrings.Strings.Get(24596);
            deleteColumnsButton.ItemClick += new ItemClickEventHandler(DeleteColumnsClick);
            // 
            // insertColumnButton
            // 
            resources.ApplyResources(insertColumnButton, ResourceStrings.Strings.Get(24642));
            insertColumnButton.CategoryGuid = ResourceStrings.Strings.GetGuid(24686);
            insertColumnButton.Id = 0;
            insertColumnButton.ImageOptions.ImageIndex = 7;
            insertColumnButton.Name = ResourceStrings.Strings.Get(24762);
            insertColumnButton.ItemClick += new ItemClickEventHandler(InsertColumnClick);
            // 
            // deleteRowsButton
            // 
            resources.ApplyResources(deleteRowsButton, ResourceStrings.Strings.Get(24806));
            deleteRowsButton.CategoryGuid = ResourceStrings.Strings.GetGuid(24846);
            deleteRowsButton.Id = 2;
            deleteRowsButton.ImageOptions.ImageIndex = 8;
            deleteRowsButton.Name = ResourceStrings.Strings.Get(24922);
            deleteRowsButton.ItemClick += new ItemClickEventHandler(DeleteRowsClick);
            // 
            // insertRowsButton
            // 
            resources.ApplyResources(insertRowsButton, ResourceStrings.Strings.Get(24962));
            insertRowsButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25002);
            insertRowsButton.Id = 3;
            insertRowsButton.ImageOptions.ImageIndex = 9;
            insertRowsButton.Name = ResourceStrings.Strings.Get(25078);
            insertRowsButton.ItemClick += new ItemClickEventHandler(InsertRowClick);
            // 
            // deleteCellsButton
            // 
            resources.ApplyResources(deleteCellsButton, ResourceStrings.Strings.Get(25118));
            deleteCellsButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25160);
            deleteCellsButton.Id = 15;
            deleteCellsButton.ImageOptions.ImageIndex = 10;
            deleteCellsButton.Name = ResourceStrings.Strings.Get(25236);
            deleteCellsButton.ItemClick += new ItemClickEventHandler(DeleteCellsClick);
            // 
            // insertCellsButton
            // 
            resources.ApplyResources(insertCellsButton, ResourceStrings.Strings.Get(25278));
            insertCellsButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25320);
            insertCellsButton.Id = 4;
            insertCellsButton.ImageOptions.ImageIndex = 11;
            insertCellsButton.Name = ResourceStrings.Strings.Get(25396);
            insertCellsButton.ItemClick += new ItemClickEventHandler(InsertCellsClick);
            // 
            // cutButton
            // 
            resources.ApplyResources(cutButton, ResourceStrings.Strings.Get(25438));
            cutButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25454);
            cutButton.Id = 7;
            cutButton.ImageOptions.ImageIndex = 0;
            cutButton.Name = ResourceStrings.Strings.Get(25530);
            cutButton.ItemClick += new ItemClickEventHandler(CutClick);
            // 
            // copyButton
            // 
            resources.ApplyResources(copyButton, ResourceStrings.Strings.Get(25546));
            copyButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25564);
            copyButton.Id = 8;
            copyButton.ImageOptions.ImageIndex = 1;
            copyButton.Name = ResourceStrings.Strings.Get(25640);
            copyButton.Tag = ResourceStrings.Strings.Get(25658);
            copyButton.ItemClick += new ItemClickEventHandler(CopyClick);
            // 
            // pasteButton
            // 
            resources.ApplyResources(pasteButton, ResourceStrings.Strings.Get(25670));
            pasteButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25690);
            pasteButton.Id = 9;
            pasteButton.ImageOptions.ImageIndex = 2;
            pasteButton.Name = ResourceStrings.Strings.Get(25766);
            pasteButton.ItemClick += new ItemClickEventHandler(PasteClick);
            // 
            // pasteSpecialButton
            // 
            resources.ApplyResources(pasteSpecialButton, ResourceStrings.Strings.Get(25786));
            pasteSpecialButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25820);
            pasteSpecialButton.Id = 10;
            pasteSpecialButton.ImageOptions.ImageIndex = 3;
            pasteSpecialButton.Name = ResourceStrings.Strings.Get(25896);
            pasteSpecialButton.ItemClick += new ItemClickEventHandler(PasteSpecialClick);
            // 
            // pasteValuesButton
            // 
            resources.ApplyResources(pasteValuesButton, ResourceStrings.Strings.Get(25930));
            pasteValuesButton.CategoryGuid = ResourceStrings.Strings.GetGuid(25960);
            pasteValuesButton.Id = 11;
            pasteValuesButton.ImageOptions.ImageIndex = 4;
            pasteValuesButton.Name = ResourceStrings.Strings.Get(26036);
            pasteValuesButton.ItemClick += new ItemClickEventHandler(PasteValueClick);
            // 
            // fillLeftButton
            // 
            resources.ApplyResources(fillLeftButton, ResourceStrings.Strings.Get(26066));
            fillLeftButton.Id = 34;
            fillLeftButton.ImageOptions.ImageIndex = 15;
            fillLeftButton.Name = ResourceStrings.Strings.Get(26092);
            fillLeftButton.ItemClick += new ItemClickEventHandler(OnCopyLeftItemClicked);
            // 
            // fillRightButton
            // 
            resources.ApplyResources(fillRightButton, ResourceStrings.Strings.Get(26118));
            fillRightButton.CategoryGuid = ResourceStrings.Strings.GetGuid(26146);
            fillRightButton.Id = 13;
            fillRightButton.ImageOptions.ImageIndex = 13;
            fillRightButton.Name = ResourceStrings.Strings.Get(26222);
            fillRightButton.ItemClick += new ItemClickEventHandler(CopyRightClick);
            // 
            // fillUpButton
            // 
            resources.ApplyResources(fillUpButton, ResourceStrings.Strings.Get(26250));
            fillUpButton.Id = 33;
            fillUpButton.ImageOptions.ImageIndex = 14;
            fillUpButton.Name = ResourceStrings.Strings.Get(26272);
            fillUpButton.ItemClick += new ItemClickEventHandler(OnCopyUpItemClicked);
            // 
            // fillDownButton
            // 
            resources.ApplyResources(fillDownButton, ResourceStrings.Strings.Get(26294));
            fillDownButton.CategoryGuid = ResourceStrings.Strings.GetGuid(26320);
            fillDownButton.Id = 14;
            fillDownButton.ImageOptions.ImageIndex = 12;
            fillDownButton.Name = ResourceStrings.Strings.Get(26396);
            fillDownButton.ItemClick += new ItemClickEventHandler(CopyDownClick);
            // 
            // insertDateButton
            // 
            resources.ApplyResources(insertDateButton, ResourceStrings.Strings.Get(26422));
            insertDateButton.CategoryGuid = ResourceStrings.Strings.GetGuid(26452);
            insertDateButton.Id = 16;
            insertDateButton.ImageOptions.ImageIndex = 16;
            insertDateButton.Name = ResourceStrings.Strings.Get(26528);
            insertDateButton.ItemClick += new ItemClickEventHandler(InsertDateItemClick);
            // 
            // customSortButton
            // 
            resources.ApplyResources(customSortButton, ResourceStrings.Strings.Get(26558));
            customSortButton.Id = 19;
            customSortButton.ImageOptions.ImageIndex = 18;
            customSortButton.Name = ResourceStrings.Strings.Get(26576);
            customSortButton.ItemClick += new ItemClickEventHandler(SortClick);
            // 
            // sortAscendingButton
            // 
            resources.ApplyResources(sortAscendingButton, ResourceStrings.Strings.Get(26594));
            sortAscendingButton.Id = 24;
            sortAscendingButton.ImageOptions.ImageIndex = 19;
            sortAscendingButton.Name = ResourceStrings.Strings.Get(26618);
            sortAscendingButton.ItemClick += new ItemClickEventHandler(SortAscendingClick);
            // 
            // sortDescendingButton
            // 
            resources.ApplyResources(sortDescendingButton, ResourceStrings.Strings.Get(26642));
            sortDescendingButton.Id = 25;
            sortDescendingButton.ImageOptions.ImageIndex = 20;
            sortDescendingButton.Name = ResourceStrings.Strings.Get(26668);
            sortDescendingButton.ItemClick += new ItemClickEventHandler(SortDescendingClick);
            // 
            // findButton
            // 
            resources.ApplyResources(findButton, ResourceStrings.Strings.Get(26694));
            findButton.Id = 20;
            findButton.ImageOptions.ImageIndex = 21;
            findButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.F);
            findButton.Name = ResourceStrings.Strings.Get(26712);
            findButton.ItemClick += new ItemClickEventHandler(FindClick);
            // 
            // replaceButton
            // 
            resources.ApplyResources(replaceButton, ResourceStrings.Strings.Get(26730));
            replaceButton.Id = 21;
            replaceButton.ImageOptions.ImageIndex = 22;
            replaceButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.H);
            replaceButton.Name = ResourceStrings.Strings.Get(26754);
            replaceButton.ItemClick += new ItemClickEventHandler(ReplaceClick);
            // 
            // formatButton
            // 
            resources.ApplyResources(formatButton, ResourceStrings.Strings.Get(26778));
            formatButton.Id = 5;
            formatButton.ImageOptions.ImageIndex = 5;
            formatButton.Name = ResourceStrings.Strings.Get(26826);
            formatButton.ItemClick += new ItemClickEventHandler(FormatClick);
            // 
            // categoryEditItem
            // 
            resources.ApplyResources(categoryEditItem, ResourceStrings.Strings.Get(26874));
            categoryEditItem.Edit = categoryComboRepository;
            categoryEditItem.Id = 26;
            categoryEditItem.Name = ResourceStrings.Strings.Get(26906);
            categoryEditItem.EditValueChanged += new EventHandler(OnCategoryEditValueChanged);
            // 
            // categoryComboRepository
            // 
            resources.ApplyResources(categoryComboRepository, ResourceStrings.Strings.Get(26938));
            categoryComboRepository.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(ResourceStrings.Strings.Get(26964))) });
            categoryComboRepository.DropDownRows = 11;
            categoryComboRepository.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27006)), resources.GetObject(ResourceStrings.Strings.Get(27044)), (int)resources.GetObject(ResourceStrings.Strings.Get(27084))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27124)), resources.GetObject(ResourceStrings.Strings.Get(27164)), (int)resources.GetObject(ResourceStrings.Strings.Get(27204))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27244)), resources.GetObject(ResourceStrings.Strings.Get(27284)), (int)resources.GetObject(ResourceStrings.Strings.Get(27324))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27364)), resources.GetObject(ResourceStrings.Strings.Get(27404)), (int)resources.GetObject(ResourceStrings.Strings.Get(27446))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27488)), resources.GetObject(ResourceStrings.Strings.Get(27530)), (int)resources.GetObject(ResourceStrings.Strings.Get(27572))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27614)), resources.GetObject(ResourceStrings.Strings.Get(27656)), (int)resources.GetObject(ResourceStrings.Strings.Get(27698))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27740)), resources.GetObject(ResourceStrings.Strings.Get(27782)), (int)resources.GetObject(ResourceStrings.Strings.Get(27824))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27866)), resources.GetObject(ResourceStrings.Strings.Get(27908)), (int)resources.GetObject(ResourceStrings.Strings.Get(27950))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(27992)), resources.GetObject(ResourceStrings.Strings.Get(28034)), (int)resources.GetObject(ResourceStrings.Strings.Get(28076))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(28118)), resources.GetObject(ResourceStrings.Strings.Get(28160)), (int)resources.GetObject(ResourceStrings.Strings.Get(28202))),
                new ImageComboBoxItem(resources.GetString(ResourceStrings.Strings.Get(28244)), resources.GetObject(ResourceStrings.Strings.Get(28286)), (int)resources.GetObject(ResourceStrings.Strings.Get(28328))) });
            categoryComboRepository.Name = ResourceStrings.Strings.Get(28370);
            // 
            // increaseDecimalButton
            // 
            resources.ApplyResources(increaseDecimalButton, ResourceStrings.Strings.Get(28396));
            increaseDecimalButton.Id = 27;
            increaseDecimalButton.ImageOptions.ImageIndex = 23;
            increaseDecimalButton.Name = ResourceStrings.Strings.Get(28418);
            increaseDecimalButton.ItemClick += new ItemClickEventHandler(IncreaseDecimalClick);
            // 
            // decreaseDecimalButton
            // 
            resources.ApplyResources(decreaseDecimalButton, ResourceStrings.Strings.Get(28440));
            decreaseDecimalButton.Id = 28;
            decreaseDecimalButton.ImageOptions.ImageIndex = 24;
            decreaseDecimalButton.Name = ResourceStrings.Strings.Get(28462);
            decreaseDecimalButton.ItemClick += new ItemClickEventHandler(DecreaseDecimalClick);
            // 
            // hideButton
            // 
            hideButton.ActAsDropDown = true;
            hideButton.ButtonStyle = BarButtonStyle.DropDown;
            resources.ApplyResources(hideButton, ResourceStrings.Strings.Get(28484));
            hideButton.DropDownControl = symbolsPopup;
            hideButton.Id = 50;
            hideButton.ImageOptions.ImageIndex = 72;
            hideButton.Name = ResourceStrings.Strings.Get(28518);
            // 
            // symbolsPopup
            // 
            resources.ApplyResources(symbolsPopup, ResourceStrings.Strings.Get(28552));
            symbolsPopup.BorderStyle = BorderStyles.NoBorder;
            symbolsPopup.CausesValidation = false;
            symbolsPopup.Controls.Add(symbolsMap);
            symbolsPopup.Manager = barManager;
            symbolsPopup.Name = ResourceStrings.Strings.Get(28578);
            // 
            // symbolsMap
            // 
            resources.ApplyResources(symbolsMap, ResourceStrings.Strings.Get(28604));
            symbolsMap.Name = ResourceStrings.Strings.Get(28626);
            symbolsMap.SymbolSelected += new EventHandler<EventArgs>(OnSymbolSelected);
            // 
            // closeButton
            // 
            closeButton.Border = BorderStyles.Simple;
            resources.ApplyResources(closeButton, ResourceStrings.Strings.Get(28648));
            closeButton.Id = 41;
            closeButton.Name = ResourceStrings.Strings.Get(28684);
            closeButton.Visibility = BarItemVisibility.Never;
            closeButton.ItemClick += new ItemClickEventHandler(OnToggleClicked);
            // 
            // positionStatusItem
            // 
            positionStatusItem.Border = BorderStyles.NoBorder;
            resources.ApplyResources(positionStatusItem, ResourceStrings.Strings.Get(28720));
            positionStatusItem.Id = 42;
            positionStatusItem.Name = ResourceStrings.Strings.Get(28764);
            positionStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            positionStatusItem.Visibility = BarItemVisibility.Never;
            // 
            // mnuTransposeDataOnly
            // 
            mnuTransposeDataOnly.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(mnuTransposeDataOnly, ResourceStrings.Strings.Get(28808));
            mnuTransposeDataOnly.Id = 46;
            mnuTransposeDataOnly.ImageOptions.ImageIndex = 69;
            mnuTransposeDataOnly.Name = ResourceStrings.Strings.Get(28852);
            mnuTransposeDataOnly.ItemClick += new ItemClickEventHandler(OnTransposeDataClicked);
            // 
            // mnuTransposeChart
            // 
            mnuTransposeChart.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(mnuTransposeChart, ResourceStrings.Strings.Get(28896));
            mnuTransposeChart.Id = 48;
            mnuTransposeChart.ImageOptions.ImageIndex = 70;
            mnuTransposeChart.Name = ResourceStrings.Strings.Get(28934);
            mnuTransposeChart.ItemClick += new ItemClickEventHandler(OnTransposeChartClicked);
            // 
            // mnuTransposePartially
            // 
            mnuTransposePartially.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(mnuTransposePartially, ResourceStrings.Strings.Get(28972));
            mnuTransposePartially.Id = 47;
            mnuTransposePartially.ImageOptions.ImageIndex = 71;
            mnuTransposePartially.Name = ResourceStrings.Strings.Get(29018);
            mnuTransposePartially.ItemClick += new ItemClickEventHandler(OnTransposePartiallyClicked);
            // 
            // mnuEditInExcel
            // 
            mnuEditInExcel.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(mnuEditInExcel, ResourceStrings.Strings.Get(29064));
            mnuEditInExcel.Enabled = false;
            mnuEditInExcel.Id = 30;
            mnuEditInExcel.ImageOptions.ImageIndex = 25;
            mnuEditInExcel.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.E);
            mnuEditInExcel.Name = ResourceStrings.Strings.Get(29096);
            mnuEditInExcel.Visibility = BarItemVisibility.Never;
            // 
            // menuClose
            // 
            menuClose.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(menuClose, ResourceStrings.Strings.Get(29128));
            menuClose.Id = 35;
            menuClose.Name = ResourceStrings.Strings.Get(29150);
            menuClose.ItemClick += new ItemClickEventHandler(OnCloseItemClicked);
            // 
            // barDockingController
            // 
            barDockingController.PropertiesBar.AllowLinkLighting = false;
            barDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            barDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // topDock
            // 
            topDock.CausesValidation = false;
            resources.ApplyResources(topDock, ResourceStrings.Strings.Get(29172));
            topDock.Manager = barManager;
            // 
            // bottomDock
            // 
            bottomDock.CausesValidation = false;
            resources.ApplyResources(bottomDock, ResourceStrings.Strings.Get(29210));
            bottomDock.Manager = barManager;
            // 
            // leftDock
            // 
            leftDock.CausesValidation = false;
            resources.ApplyResources(leftDock, ResourceStrings.Strings.Get(29254));
            leftDock.Manager = barManager;
            // 
            // rightDock
            // 
            rightDock.CausesValidation = false;
            resources.ApplyResources(rightDock, ResourceStrings.Strings.Get(29294));
            rightDock.Manager = barManager;
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(ResourceStrings.Strings.Get(29336));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, ResourceStrings.Strings.Get(29382));
            imageList.Images.SetKeyName(1, ResourceStrings.Strings.Get(29402));
            imageList.Images.SetKeyName(2, ResourceStrings.Strings.Get(29424));
            imageList.Images.SetKeyName(3, ResourceStrings.Strings.Get(29448));
            imageList.Images.SetKeyName(4, ResourceStrings.Strings.Get(29486));
            imageList.Images.SetKeyName(5, ResourceStrings.Strings.Get(29520));
            imageList.Images.SetKeyName(6, ResourceStrings.Strings.Get(29534));
            imageList.Images.SetKeyName(7, ResourceStrings.Strings.Get(29570));
            imageList.Images.SetKeyName(8, ResourceStrings.Strings.Get(29584));
            imageList.Images.SetKeyName(9, ResourceStrings.Strings.Get(29598));
            imageList.Images.SetKeyName(10, ResourceStrings.Strings.Get(29612));
            imageList.Images.SetKeyName(11, ResourceStrings.Strings.Get(29648));
            imageList.Images.SetKeyName(12, ResourceStrings.Strings.Get(29662));
            imageList.Images.SetKeyName(13, ResourceStrings.Strings.Get(29692));
            imageList.Images.SetKeyName(14, ResourceStrings.Strings.Get(29724));
            imageList.Images.SetKeyName(15, ResourceStrings.Strings.Get(29750));
            imageList.Images.SetKeyName(16, ResourceStrings.Strings.Get(29780));
            imageList.Images.SetKeyName(17, ResourceStrings.Strings.Get(29794));
            imageList.Images.SetKeyName(18, ResourceStrings.Strings.Get(29808));
            imageList.Images.SetKeyName(19, ResourceStrings.Strings.Get(29830));
            imageList.Images.SetKeyName(20, ResourceStrings.Strings.Get(29858));
            imageList.Images.SetKeyName(21, ResourceStrings.Strings.Get(29888));
            imageList.Images.SetKeyName(22, ResourceStrings.Strings.Get(29910));
            imageList.Images.SetKeyName(23, ResourceStrings.Strings.Get(29938));
            imageList.Images.SetKeyName(24, ResourceStrings.Strings.Get(29958));
            imageList.Images.SetKeyName(25, ResourceStrings.Strings.Get(29978));
            imageList.Images.SetKeyName(26, ResourceStrings.Strings.Get(30008));
            imageList.Images.SetKeyName(27, ResourceStrings.Strings.Get(30028));
            imageList.Images.SetKeyName(28, ResourceStrings.Strings.Get(30048));
            imageList.Images.SetKeyName(29, ResourceStrings.Strings.Get(30066));
            imageList.Images.SetKeyName(30, ResourceStrings.Strings.Get(30088));
            imageList.Images.SetKeyName(31, ResourceStrings.Strings.Get(30112));
            imageList.Images.SetKeyName(32, ResourceStrings.Strings.Get(30136));
            imageList.Images.SetKeyName(33, ResourceStrings.Strings.Get(30160));
            imageList.Images.SetKeyName(34, ResourceStrings.Strings.Get(30178));
            imageList.Images.SetKeyName(35, ResourceStrings.Strings.Get(30196));
            imageList.Images.SetKeyName(36, ResourceStrings.Strings.Get(30228));
            imageList.Images.SetKeyName(37, ResourceStrings.Strings.Get(30260));
            imageList.Images.SetKeyName(38, ResourceStrings.Strings.Get(30294));
            imageList.Images.SetKeyName(39, ResourceStrings.Strings.Get(30312));
            imageList.Images.SetKeyName(40, ResourceStrings.Strings.Get(30360));
            imageList.Images.SetKeyName(41, ResourceStrings.Strings.Get(30392));
            imageList.Images.SetKeyName(42, ResourceStrings.Strings.Get(30440));
            imageList.Images.SetKeyName(43, ResourceStrings.Strings.Get(30468));
            imageList.Images.SetKeyName(44, ResourceStrings.Strings.Get(30516));
            imageList.Images.SetKeyName(45, ResourceStrings.Strings.Get(30580));
            imageList.Images.SetKeyName(46, ResourceStrings.Strings.Get(30628));
            imageList.Images.SetKeyName(47, ResourceStrings.Strings.Get(30676));
            imageList.Images.SetKeyName(48, ResourceStrings.Strings.Get(30720));
            imageList.Images.SetKeyName(49, ResourceStrings.Strings.Get(30756));
            imageList.Images.SetKeyName(50, ResourceStrings.Strings.Get(30830));
            imageList.Images.SetKeyName(51, ResourceStrings.Strings.Get(30850));
            imageList.Images.SetKeyName(52, ResourceStrings.Strings.Get(30878));
            imageList.Images.SetKeyName(53, ResourceStrings.Strings.Get(30928));
            imageList.Images.SetKeyName(54, ResourceStrings.Strings.Get(30968));
            imageList.Images.SetKeyName(55, ResourceStrings.Strings.Get(31012));
            imageList.Images.SetKeyName(56, ResourceStrings.Strings.Get(31070));
            imageList.Images.SetKeyName(57, ResourceStrings.Strings.Get(31120));
            imageList.Images.SetKeyName(58, ResourceStrings.Strings.Get(31168));
            imageList.Images.SetKeyName(59, ResourceStrings.Strings.Get(31216));
            imageList.Images.SetKeyName(60, ResourceStrings.Strings.Get(31276));
            imageList.Images.SetKeyName(61, ResourceStrings.Strings.Get(31318));
            imageList.Images.SetKeyName(62, ResourceStrings.Strings.Get(31392));
            imageList.Images.SetKeyName(63, ResourceStrings.Strings.Get(31432));
            imageList.Images.SetKeyName(64, ResourceStrings.Strings.Get(31464));
            imageList.Images.SetKeyName(65, ResourceStrings.Strings.Get(31498));
            imageList.Images.SetKeyName(66, ResourceStrings.Strings.Get(31546));
            imageList.Images.SetKeyName(67, ResourceStrings.Strings.Get(31566));
            imageList.Images.SetKeyName(68, ResourceStrings.Strings.Get(31614));
            imageList.Images.SetKeyName(69, ResourceStrings.Strings.Get(31642));
            imageList.Images.SetKeyName(70, ResourceStrings.Strings.Get(31690));
            imageList.Images.SetKeyName(71, ResourceStrings.Strings.Get(31740));
            imageList.Images.SetKeyName(72, ResourceStrings.Strings.Get(31784));
            // 
            // clearContentButton
            // 
            resources.ApplyResources(clearContentButton, ResourceStrings.Strings.Get(31806));
            clearContentButton.Id = 18;
            clearContentButton.ItemShortcut = new BarShortcut(Keys.Delete);
            clearContentButton.Name = ResourceStrings.Strings.Get(31840);
            clearContentButton.ItemClick += new ItemClickEventHandler(ClearContentItemClick);
            // 
            // toolsBarSubItem
            // 
            resources.ApplyResources(toolsBarSubItem, ResourceStrings.Strings.Get(31874));
            toolsBarSubItem.Id = 22;
            toolsBarSubItem.Name = ResourceStrings.Strings.Get(31900);
            toolsBarSubItem.Visibility = BarItemVisibility.Never;
            // 
            // pasteSpecialButton2
            // 
            resources.ApplyResources(pasteSpecialButton2, ResourceStrings.Strings.Get(31926));
            pasteSpecialButton2.Id = 23;
            pasteSpecialButton2.Name = ResourceStrings.Strings.Get(31958);
            pasteSpecialButton2.ItemClick += new ItemClickEventHandler(PasteSpecialClick);
            // 
            // recentFilesContainer
            // 
            resources.ApplyResources(recentFilesContainer, ResourceStrings.Strings.Get(31990));
            recentFilesContainer.Id = 31;
            recentFilesContainer.Name = ResourceStrings.Strings.Get(32036);
            // 
            // saveAsButton
            // 
            resources.ApplyResources(saveAsButton, ResourceStrings.Strings.Get(32082));
            saveAsButton.Id = 39;
            saveAsButton.Name = ResourceStrings.Strings.Get(32118);
            saveAsButton.RibbonStyle = RibbonItemStyles.SmallWithText | RibbonItemStyles.SmallWithoutText;
            // 
            // autoFitCheckItem
            // 
            autoFitCheckItem.Id = 49;
            autoFitCheckItem.Name = ResourceStrings.Strings.Get(32154);
            // 
            // workbookView
            // 
            resources.ApplyResources(workbookView, ResourceStrings.Strings.Get(32182));
            workbookView.ExtraColor = System.Drawing.Color.Silver;
            workbookView.Name = ResourceStrings.Strings.Get(32198);
            barManager.SetPopupContextMenu(workbookView, sheetPopupMenu);
            workbookView.WorkbookSetState = resources.GetString(ResourceStrings.Strings.Get(32214));
            workbookView.RangeChanged += new RangeChangedEventHandler(OnRangeChanged);
            workbookView.Enter += new EventHandler(EnableRangeItem);
            workbookView.KeyDown += new KeyEventHandler(HandleKeyDown);
            workbookView.Leave += new EventHandler(DisableRangeItem);
            // 
            // sheetPopupMenu
            // 
            sheetPopupMenu.ItemLinks.Add(cutRibbonButton);
            sheetPopupMenu.ItemLinks.Add(copyRibbonButton);
            sheetPopupMenu.ItemLinks.Add(pasteRibbonButton);
            sheetPopupMenu.ItemLinks.Add(pasteSpecialRibbonButton);
            sheetPopupMenu.ItemLinks.Add(dataLabelsButton, true);
            sheetPopupMenu.ItemLinks.Add(deleteCellsRibbonButton);
            sheetPopupMenu.ItemLinks.Add(pageSetupButton);
            sheetPopupMenu.ItemLinks.Add(regressionButton);
            sheetPopupMenu.ItemLinks.Add(sortSubItem, true);
            sheetPopupMenu.ItemLinks.Add(formatRibbonButton, true);
            sheetPopupMenu.Name = ResourceStrings.Strings.Get(32264);
            sheetPopupMenu.Ribbon = ribbon;
            sheetPopupMenu.RibbonToolbar = tbSeries;
            // 
            // cutRibbonButton
            // 
            resources.ApplyResources(cutRibbonButton, ResourceStrings.Strings.Get(32288));
            cutRibbonButton.Id = 22;
            cutRibbonButton.ImageOptions.ImageIndex = 0;
            cutRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.X);
            cutRibbonButton.Name = ResourceStrings.Strings.Get(32302);
            // 
            // copyRibbonButton
            // 
            resources.ApplyResources(copyRibbonButton, ResourceStrings.Strings.Get(32316));
            copyRibbonButton.Id = 23;
            copyRibbonButton.ImageOptions.ImageIndex = 1;
            copyRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.C);
            copyRibbonButton.Name = ResourceStrings.Strings.Get(32332);
            // 
            // pasteRibbonButton
            // 
            resources.ApplyResources(pasteRibbonButton, ResourceStrings.Strings.Get(32348));
            pasteRibbonButton.Id = 24;
            pasteRibbonButton.ImageOptions.ImageIndex = 2;
            pasteRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.V);
            pasteRibbonButton.Name = ResourceStrings.Strings.Get(32366);
            // 
            // pasteSpecialRibbonButton
            // 
            resources.ApplyResources(pasteSpecialRibbonButton, ResourceStrings.Strings.Get(32384));
            pasteSpecialRibbonButton.Id = 25;
            pasteSpecialRibbonButton.ImageOptions.ImageIndex = 3;
            pasteSpecialRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.V);
            pasteSpecialRibbonButton.Name = ResourceStrings.Strings.Get(32416);
            // 
            // dataLabelsButton
            // 
            resources.ApplyResources(dataLabelsButton, ResourceStrings.Strings.Get(32448));
            dataLabelsButton.Id = 27;
            dataLabelsButton.Name = ResourceStrings.Strings.Get(32468);
            // 
            // deleteCellsRibbonButton
            // 
            resources.ApplyResources(deleteCellsRibbonButton, ResourceStrings.Strings.Get(32488));
            deleteCellsRibbonButton.Id = 28;
            deleteCellsRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.OemMinus);
            deleteCellsRibbonButton.Name = ResourceStrings.Strings.Get(32508);
            // 
            // pageSetupButton
            // 
            resources.ApplyResources(pageSetupButton, ResourceStrings.Strings.Get(32528));
            pageSetupButton.Id = 52;
            pageSetupButton.ItemShortcut = new BarShortcut(Keys.Shift | Keys.Delete);
            pageSetupButton.Name = ResourceStrings.Strings.Get(32580);
            // 
            // regressionButton
            // 
            resources.ApplyResources(regressionButton, ResourceStrings.Strings.Get(32632));
            regressionButton.Id = 29;
            regressionButton.Name = ResourceStrings.Strings.Get(32664);
            // 
            // sortSubItem
            // 
            resources.ApplyResources(sortSubItem, ResourceStrings.Strings.Get(32696));
            sortSubItem.Id = 31;
            sortSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(sortAscendingRibbonButton),
                new LinkPersistInfo(sortDescendingRibbonButton),
                new LinkPersistInfo(customSortRibbonButton) });
            sortSubItem.Name = ResourceStrings.Strings.Get(32726);
            // 
            // sortAscendingRibbonButton
            // 
            resources.ApplyResources(sortAscendingRibbonButton, ResourceStrings.Strings.Get(32756));
            sortAscendingRibbonButton.Id = 32;
            sortAscendingRibbonButton.ImageOptions.ImageIndex = 19;
            sortAscendingRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.A);
            sortAscendingRibbonButton.Name = ResourceStrings.Strings.Get(32776);
            // 
            // sortDescendingRibbonButton
            // 
            resources.ApplyResources(sortDescendingRibbonButton, ResourceStrings.Strings.Get(32796));
            sortDescendingRibbonButton.Id = 33;
            sortDescendingRibbonButton.ImageOptions.ImageIndex = 20;
            sortDescendingRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.Z);
            sortDescendingRibbonButton.Name = ResourceStrings.Strings.Get(32816);
            // 
            // customSortRibbonButton
            // 
            resources.ApplyResources(customSortRibbonButton, ResourceStrings.Strings.Get(32836));
            customSortRibbonButton.Id = 34;
            customSortRibbonButton.ImageOptions.ImageIndex = 18;
            customSortRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Shift | Keys.S);
            customSortRibbonButton.Name = ResourceStrings.Strings.Get(32864);
            // 
            // formatRibbonButton
            // 
            resources.ApplyResources(formatRibbonButton, ResourceStrings.Strings.Get(32892));
            formatRibbonButton.Id = 30;
            formatRibbonButton.ImageOptions.ImageIndex = 5;
            formatRibbonButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.D1);
            formatRibbonButton.Name = ResourceStrings.Strings.Get(32922);
            // 
            // ribbon
            // 
            resources.ApplyResources(ribbon, ResourceStrings.Strings.Get(32952));
            ribbon.Controller = barDockingController;
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Images = imageList;
            ribbon.Items.AddRange(new BarItem[] {
                ribbon.ExpandCollapseItem, uxShowOnChart, uxShowInData, uxDataFormat, uxShowAsNetLine, uxShowAsBar,
                uxShowAsLine, showAsGroup, uxShowAsCAGR, uxPlotOn2YAxis, uxIsPlaceholderBar, uxIsTotalCascadeBar,
                uxPH1, uxIncludeInSort, uxTotalLabelText, uxShowBarLabel, uxShowBarLabel2, cutRibbonButton,
                copyRibbonButton, pasteRibbonButton, pasteSpecialRibbonButton, zoomOutButton, dataLabelsButton, deleteCellsRibbonButton,
                regressionButton, formatRibbonButton, sortSubItem, sortAscendingRibbonButton, sortDescendingRibbonButton,
                customSortRibbonButton, lineStyleGroup, gridlinesCheckItem, legendCheckItem, cursorStatusItem,
                selectionStatusItem, uxBarWidths, uxIsOutlier, uxInNormativeBand, uxShowLine, uxShowRegressionLine,
                uxShowRegressionLabels, filterSubItem, formatSubItem, barButtonGroup2, pageSetupButton,
                uxSerie100Percent, transposeGroup, itemtodelete1, itemtodelete2, uxShowBarOnChart, uxShowBarAsData });
            ribbon.MaxItemId = 58;
            ribbon.MiniToolbars.Add(tbSeries);
            ribbon.MiniToolbars.Add(tbBars);
            ribbon.Name = ResourceStrings.Strings.Get(32984);
            ribbon.RepositoryItems.AddRange(new RepositoryItem[] { reFormat, barCheckRepository, reTotalLabelText, uxreShowBarLabel2 });
            ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Above;
            ribbon.ItemClick += new ItemClickEventHandler(HandleRibbonCommand);
            // 
            // uxShowOnChart
            // 
            resources.ApplyResources(uxShowOnChart, ResourceStrings.Strings.Get(33016));
            uxShowOnChart.Id = 2;
            uxShowOnChart.ImageOptions.ImageIndex = 60;
            uxShowOnChart.ItemShortcut = new BarShortcut(Keys.Control | Keys.D9);
            uxShowOnChart.Name = ResourceStrings.Strings.Get(33046);
            uxShowOnChart.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowInData
            // 
            resources.ApplyResources(uxShowInData, ResourceStrings.Strings.Get(33076));
            uxShowInData.Id = 3;
            uxShowInData.ImageOptions.ImageIndex = 57;
            uxShowInData.ItemShortcut = new BarShortcut(Keys.Control | Keys.D8);
            uxShowInData.Name = ResourceStrings.Strings.Get(33104);
            uxShowInData.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxDataFormat
            // 
            resources.ApplyResources(uxDataFormat, ResourceStrings.Strings.Get(33132));
            uxDataFormat.Edit = reFormat;
            uxDataFormat.Id = 4;
            uxDataFormat.ItemAppearance.Normal.BackColor = (System.Drawing.Color)resources.GetObject(ResourceStrings.Strings.Get(33160));
            uxDataFormat.ItemAppearance.Normal.Options.UseBackColor = true;
            uxDataFormat.Name = ResourceStrings.Strings.Get(33252);
            // 
            // reFormat
            // 
            reFormat.Appearance.Options.UseTextOptions = true;
            reFormat.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            reFormat.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(ResourceStrings.Strings.Get(33280))) });
            reFormat.Name = ResourceStrings.Strings.Get(33316);
            reFormat.PopupControl = dataFormatPopup;
            reFormat.PopupSizeable = false;
            reFormat.ShowPopupCloseButton = false;
            // 
            // dataFormatPopup
            // 
            resources.ApplyResources(dataFormatPopup, ResourceStrings.Strings.Get(33336));
            dataFormatPopup.Controls.Add(ucDataFormat);
            dataFormatPopup.Name = ResourceStrings.Strings.Get(33370);
            // 
            // ucDataFormat
            // 
            ucDataFormat.DefaultFormat = null;
            resources.ApplyResources(ucDataFormat, ResourceStrings.Strings.Get(33404));
            ucDataFormat.IsCustomFormat = true;
            ucDataFormat.Name = ResourceStrings.Strings.Get(33432);
            ucDataFormat.NumberFormat = null;
            // 
            // uxShowAsNetLine
            // 
            resources.ApplyResources(uxShowAsNetLine, ResourceStrings.Strings.Get(33460));
            uxShowAsNetLine.Id = 7;
            uxShowAsNetLine.ImageOptions.ImageIndex = 58;
            uxShowAsNetLine.ItemShortcut = new BarShortcut(Keys.Control | Keys.N);
            uxShowAsNetLine.Name = ResourceStrings.Strings.Get(33494);
            // 
            // uxShowAsBar
            // 
            resources.ApplyResources(uxShowAsBar, ResourceStrings.Strings.Get(33528));
            uxShowAsBar.Id = 8;
            uxShowAsBar.ImageOptions.ImageIndex = 48;
            uxShowAsBar.ItemShortcut = new BarShortcut(Keys.Control | Keys.Q);
            uxShowAsBar.Name = ResourceStrings.Strings.Get(33554);
            // 
            // uxShowAsLine
            // 
            resources.ApplyResources(uxShowAsLine, ResourceStrings.Strings.Get(33580));
            uxShowAsLine.Id = 9;
            uxShowAsLine.ImageOptions.ImageIndex = 60;
            uxShowAsLine.ItemShortcut = new BarShortcut(Keys.Control | Keys.J);
            uxShowAsLine.Name = ResourceStrings.Strings.Get(33608);
            // 
            // showAsGroup
            // 
            showAsGroup.Id = 10;
            showAsGroup.ItemLinks.Add(filterSubItem);
            showAsGroup.Name = ResourceStrings.Strings.Get(33636);
            // 
            // filterSubItem
            // 
            resources.ApplyResources(filterSubItem, ResourceStrings.Strings.Get(33656));
            filterSubItem.CategoryGuid = ResourceStrings.Strings.GetGuid(33690);
            filterSubItem.Id = 48;
            filterSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(uxShowOnChart),
                new LinkPersistInfo(uxShowInData),
                new LinkPersistInfo(uxIsOutlier),
                new LinkPersistInfo(uxShowLine),
                new LinkPersistInfo(uxShowRegressionLine),
                new LinkPersistInfo(uxShowRegressionLabels),
                new LinkPersistInfo(uxInNormativeBand),
                new LinkPersistInfo(uxBarWidths),
                new LinkPersistInfo(uxSerie100Percent),
                new LinkPersistInfo(uxShowAsBar),
                new LinkPersistInfo(uxShowAsNetLine),
                new LinkPersistInfo(uxShowAsLine),
                new LinkPersistInfo(uxPlotOn2YAxis) });
            filterSubItem.Name = ResourceStrings.Strings.Get(33766);
            filterSubItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            filterSubItem.ShowMenuCaption = true;
            // 
            // uxIsOutlier
            // 
            resources.ApplyResources(uxIsOutlier, ResourceStrings.Strings.Get(33800));
            uxIsOutlier.CategoryGuid = ResourceStrings.Strings.GetGuid(33826);
            uxIsOutlier.Id = 43;
            uxIsOutlier.ImageOptions.ImageIndex = 53;
            uxIsOutlier.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
            uxIsOutlier.Name = ResourceStrings.Strings.Get(33902);
            uxIsOutlier.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowLine
            // 
            resources.ApplyResources(uxShowLine, ResourceStrings.Strings.Get(33928));
            uxShowLine.CategoryGuid = ResourceStrings.Strings.GetGuid(33952);
            uxShowLine.Id = 45;
            uxShowLine.ImageOptions.ImageIndex = 63;
            uxShowLine.ItemShortcut = new BarShortcut(Keys.Control | Keys.P);
            uxShowLine.Name = ResourceStrings.Strings.Get(34028);
            uxShowLine.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowRegressionLine
            // 
            resources.ApplyResources(uxShowRegressionLine, ResourceStrings.Strings.Get(34052));
            uxShowRegressionLine.CategoryGuid = ResourceStrings.Strings.GetGuid(34096);
            uxShowRegressionLine.Id = 46;
            uxShowRegressionLine.ImageOptions.ImageIndex = 54;
            uxShowRegressionLine.ItemShortcut = new BarShortcut(Keys.Control | Keys.K);
            uxShowRegressionLine.Name = ResourceStrings.Strings.Get(34172);
            uxShowRegressionLine.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowRegressionLabels
            // 
            resources.ApplyResources(uxShowRegressionLabels, ResourceStrings.Strings.Get(34216));
            uxShowRegressionLabels.CategoryGuid = ResourceStrings.Strings.GetGuid(34264);
            uxShowRegressionLabels.Id = 47;
            uxShowRegressionLabels.ImageOptions.ImageIndex = 55;
            uxShowRegressionLabels.ItemShortcut = new BarShortcut(Keys.Control | Keys.W);
            uxShowRegressionLabels.Name = ResourceStrings.Strings.Get(34340);
            uxShowRegressionLabels.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxInNormativeBand
            // 
            resources.ApplyResources(uxInNormativeBand, ResourceStrings.Strings.Get(34388));
            uxInNormativeBand.CategoryGuid = ResourceStrings.Strings.GetGuid(34426);
            uxInNormativeBand.Id = 44;
            uxInNormativeBand.ImageOptions.ImageIndex = 59;
            uxInNormativeBand.ItemShortcut = new BarShortcut(Keys.Control | Keys.D3);
            uxInNormativeBand.Name = ResourceStrings.Strings.Get(34502);
            uxInNormativeBand.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxBarWidths
            // 
            resources.ApplyResources(uxBarWidths, ResourceStrings.Strings.Get(34540));
            uxBarWidths.CategoryGuid = ResourceStrings.Strings.GetGuid(34566);
            uxBarWidths.Id = 42;
            uxBarWidths.ImageOptions.ImageIndex = 56;
            uxBarWidths.ItemShortcut = new BarShortcut(Keys.Control | Keys.D4);
            uxBarWidths.Name = ResourceStrings.Strings.Get(34642);
            // 
            // uxSerie100Percent
            // 
            resources.ApplyResources(uxSerie100Percent, ResourceStrings.Strings.Get(34668));
            uxSerie100Percent.CategoryGuid = ResourceStrings.Strings.GetGuid(34706);
            uxSerie100Percent.Id = 53;
            uxSerie100Percent.ImageOptions.ImageIndex = 68;
            uxSerie100Percent.ItemShortcut = new BarShortcut(Keys.Control | Keys.D5);
            uxSerie100Percent.Name = ResourceStrings.Strings.Get(34782);
            // 
            // uxPlotOn2YAxis
            // 
            resources.ApplyResources(uxPlotOn2YAxis, ResourceStrings.Strings.Get(34820));
            uxPlotOn2YAxis.Id = 12;
            uxPlotOn2YAxis.ImageOptions.ImageIndex = 64;
            uxPlotOn2YAxis.ItemShortcut = new BarShortcut(Keys.Control | Keys.D2);
            uxPlotOn2YAxis.Name = ResourceStrings.Strings.Get(34852);
            // 
            // uxShowAsCAGR
            // 
            resources.ApplyResources(uxShowAsCAGR, ResourceStrings.Strings.Get(34884));
            uxShowAsCAGR.Id = 11;
            uxShowAsCAGR.ImageOptions.ImageIndex = 66;
            uxShowAsCAGR.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.D6);
            uxShowAsCAGR.Name = ResourceStrings.Strings.Get(34912);
            uxShowAsCAGR.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxIsPlaceholderBar
            // 
            resources.ApplyResources(uxIsPlaceholderBar, ResourceStrings.Strings.Get(34940));
            uxIsPlaceholderBar.Id = 14;
            uxIsPlaceholderBar.ImageOptions.ImageIndex = 65;
            uxIsPlaceholderBar.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.P);
            uxIsPlaceholderBar.Name = ResourceStrings.Strings.Get(34980);
            uxIsPlaceholderBar.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxIsTotalCascadeBar
            // 
            resources.ApplyResources(uxIsTotalCascadeBar, ResourceStrings.Strings.Get(35020));
            uxIsTotalCascadeBar.Id = 15;
            uxIsTotalCascadeBar.ImageOptions.ImageIndex = 47;
            uxIsTotalCascadeBar.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.T);
            uxIsTotalCascadeBar.Name = ResourceStrings.Strings.Get(35062);
            // 
            // uxPH1
            // 
            resources.ApplyResources(uxPH1, ResourceStrings.Strings.Get(35104));
            uxPH1.Id = 16;
            uxPH1.Name = ResourceStrings.Strings.Get(35118);
            uxPH1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // uxIncludeInSort
            // 
            resources.ApplyResources(uxIncludeInSort, ResourceStrings.Strings.Get(35132));
            uxIncludeInSort.Id = 17;
            uxIncludeInSort.ImageOptions.ImageIndex = 52;
            uxIncludeInSort.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.S);
            uxIncludeInSort.Name = ResourceStrings.Strings.Get(35166);
            uxIncludeInSort.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxTotalLabelText
            // 
            resources.ApplyResources(uxTotalLabelText, ResourceStrings.Strings.Get(35200));
            uxTotalLabelText.Edit = reTotalLabelText;
            uxTotalLabelText.Id = 18;
            uxTotalLabelText.Name = ResourceStrings.Strings.Get(35236);
            // 
            // reTotalLabelText
            // 
            resources.ApplyResources(reTotalLabelText, ResourceStrings.Strings.Get(35272));
            reTotalLabelText.Name = ResourceStrings.Strings.Get(35308);
            // 
            // uxShowBarLabel
            // 
            resources.ApplyResources(uxShowBarLabel, ResourceStrings.Strings.Get(35344));
            uxShowBarLabel.Id = 19;
            uxShowBarLabel.ImageOptions.ImageIndex = 62;
            uxShowBarLabel.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.W);
            uxShowBarLabel.Name = ResourceStrings.Strings.Get(35376);
            uxShowBarLabel.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowBarLabel2
            // 
            resources.ApplyResources(uxShowBarLabel2, ResourceStrings.Strings.Get(35408));
            uxShowBarLabel2.CaptionAlignment = HorzAlignment.Near;
            uxShowBarLabel2.Edit = uxreShowBarLabel2;
            uxShowBarLabel2.Id = 21;
            uxShowBarLabel2.ItemAppearance.Normal.BackColor = (System.Drawing.Color)resources.GetObject(ResourceStrings.Strings.Get(35442));
            uxShowBarLabel2.ItemAppearance.Normal.Options.UseBackColor = true;
            uxShowBarLabel2.Name = ResourceStrings.Strings.Get(35540);
            // 
            // uxreShowBarLabel2
            // 
            uxreShowBarLabel2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject(ResourceStrings.Strings.Get(35574));
            uxreShowBarLabel2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(uxreShowBarLabel2, ResourceStrings.Strings.Get(35654));
            uxreShowBarLabel2.FullFocusRect = true;
            uxreShowBarLabel2.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            uxreShowBarLabel2.LookAndFeel.UseDefaultLookAndFeel = false;
            uxreShowBarLabel2.Name = ResourceStrings.Strings.Get(35692);
            // 
            // zoomOutButton
            // 
            resources.ApplyResources(zoomOutButton, ResourceStrings.Strings.Get(35730));
            zoomOutButton.Id = 26;
            zoomOutButton.ImageOptions.ImageIndex = 3;
            zoomOutButton.Name = ResourceStrings.Strings.Get(35758);
            // 
            // lineStyleGroup
            // 
            resources.ApplyResources(lineStyleGroup, ResourceStrings.Strings.Get(35786));
            lineStyleGroup.Id = 36;
            lineStyleGroup.ItemLinks.Add(formatSubItem);
            lineStyleGroup.Name = ResourceStrings.Strings.Get(35820);
            // 
            // formatSubItem
            // 
            resources.ApplyResources(formatSubItem, ResourceStrings.Strings.Get(35854));
            formatSubItem.CategoryGuid = ResourceStrings.Strings.GetGuid(35884);
            formatSubItem.Id = 49;
            formatSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(uxShowBarOnChart),
                new LinkPersistInfo(uxShowBarAsData),
                new LinkPersistInfo(uxShowAsCAGR),
                new LinkPersistInfo(uxIsPlaceholderBar),
                new LinkPersistInfo(uxIsTotalCascadeBar),
                new LinkPersistInfo(uxIncludeInSort),
                new LinkPersistInfo(uxShowBarLabel) });
            formatSubItem.Name = ResourceStrings.Strings.Get(35960);
            formatSubItem.RibbonStyle = RibbonItemStyles.SmallWithText;
            formatSubItem.ShowMenuCaption = true;
            // 
            // uxShowBarOnChart
            // 
            resources.ApplyResources(uxShowBarOnChart, ResourceStrings.Strings.Get(35990));
            uxShowBarOnChart.Id = 56;
            uxShowBarOnChart.ImageOptions.ImageIndex = 48;
            uxShowBarOnChart.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.D9);
            uxShowBarOnChart.Name = ResourceStrings.Strings.Get(36026);
            uxShowBarOnChart.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // uxShowBarAsData
            // 
            resources.ApplyResources(uxShowBarAsData, ResourceStrings.Strings.Get(36062));
            uxShowBarAsData.Id = 57;
            uxShowBarAsData.ImageOptions.ImageIndex = 45;
            uxShowBarAsData.ItemShortcut = new BarShortcut(Keys.Control | Keys.Alt | Keys.D8);
            uxShowBarAsData.Name = ResourceStrings.Strings.Get(36096);
            uxShowBarAsData.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // gridlinesCheckItem
            // 
            resources.ApplyResources(gridlinesCheckItem, ResourceStrings.Strings.Get(36130));
            gridlinesCheckItem.Id = 37;
            gridlinesCheckItem.Name = ResourceStrings.Strings.Get(36152);
            // 
            // legendCheckItem
            // 
            resources.ApplyResources(legendCheckItem, ResourceStrings.Strings.Get(36174));
            legendCheckItem.Id = 38;
            legendCheckItem.Name = ResourceStrings.Strings.Get(36200);
            // 
            // cursorStatusItem
            // 
            resources.ApplyResources(cursorStatusItem, ResourceStrings.Strings.Get(36226));
            cursorStatusItem.CategoryGuid = ResourceStrings.Strings.GetGuid(36236);
            cursorStatusItem.Id = 39;
            cursorStatusItem.Name = ResourceStrings.Strings.Get(36312);
            cursorStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // selectionStatusItem
            // 
            resources.ApplyResources(selectionStatusItem, ResourceStrings.Strings.Get(36322));
            selectionStatusItem.CategoryGuid = ResourceStrings.Strings.GetGuid(36354);
            selectionStatusItem.Id = 40;
            selectionStatusItem.Name = ResourceStrings.Strings.Get(36430);
            selectionStatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonGroup2
            // 
            resources.ApplyResources(barButtonGroup2, ResourceStrings.Strings.Get(36462));
            barButtonGroup2.CategoryGuid = ResourceStrings.Strings.GetGuid(36496);
            barButtonGroup2.Id = 51;
            barButtonGroup2.ItemLinks.Add(uxDataFormat);
            barButtonGroup2.ItemLinks.Add(uxTotalLabelText);
            barButtonGroup2.Name = ResourceStrings.Strings.Get(36572);
            // 
            // transposeGroup
            // 
            resources.ApplyResources(transposeGroup, ResourceStrings.Strings.Get(36606));
            transposeGroup.CategoryGuid = ResourceStrings.Strings.GetGuid(36640);
            transposeGroup.Id = 53;
            transposeGroup.ItemLinks.Add(uxDataFormat);
            transposeGroup.Name = ResourceStrings.Strings.Get(36716);
            // 
            // itemtodelete1
            // 
            itemtodelete1.Id = 54;
            itemtodelete1.Name = ResourceStrings.Strings.Get(36750);
            itemtodelete1.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // itemtodelete2
            // 
            itemtodelete2.Id = 55;
            itemtodelete2.Name = ResourceStrings.Strings.Get(36780);
            itemtodelete2.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            // 
            // tbSeries
            // 
            tbSeries.AllowShowingWhenPopupIsOpen = true;
            tbSeries.ItemLinks.Add(showAsGroup);
            tbSeries.ItemLinks.Add(transposeGroup);
            tbSeries.ParentControl = workbookView;
            tbSeries.PopupMenu = sheetPopupMenu;
            // 
            // tbBars
            // 
            tbBars.AllowShowingWhenPopupIsOpen = true;
            tbBars.ItemLinks.Add(lineStyleGroup);
            tbBars.ItemLinks.Add(barButtonGroup2);
            tbBars.ParentControl = workbookView;
            // 
            // barCheckRepository
            // 
            resources.ApplyResources(barCheckRepository, ResourceStrings.Strings.Get(36810));
            barCheckRepository.Name = ResourceStrings.Strings.Get(36862);
            // 
            // statusBar
            // 
            statusBar.BackColor = System.Drawing.Color.LightGray;
            statusBar.ContextMenuStrip = rowHeaderContextMenu;
            statusBar.Items.AddRange(new ToolStripItem[] { statusTextLabel, statusBarFunctionPanel });
            resources.ApplyResources(statusBar, ResourceStrings.Strings.Get(36914));
            statusBar.Name = ResourceStrings.Strings.Get(36936);
            statusBar.SizingGrip = false;
            // 
            // rowHeaderContextMenu
            // 
            rowHeaderContextMenu.Items.AddRange(new ToolStripItem[] {
                rowHeaderHideMenuItem, separator6, rowHeaderShowMenuItem, cellFormatMenuItem,
                cellStyleMenuItem, cellBorderMenuItem, cellFillMenuItem, rowHeaderHeightMenuItem });
            rowHeaderContextMenu.Name = ResourceStrings.Strings.Get(36958);
            resources.ApplyResources(rowHeaderContextMenu, ResourceStrings.Strings.Get(36996));
            // 
            // rowHeaderHideMenuItem
            // 
            rowHeaderHideMenuItem.Name = ResourceStrings.Strings.Get(37030);
            resources.ApplyResources(rowHeaderHideMenuItem, ResourceStrings.Strings.Get(37058));
            // 
            // separator6
            // 
            separator6.Name = ResourceStrings.Strings.Get(37086);
            resources.ApplyResources(separator6, ResourceStrings.Strings.Get(37128));
            // 
            // rowHeaderShowMenuItem
            // 
            rowHeaderShowMenuItem.Name = ResourceStrings.Strings.Get(37170);
            resources.ApplyResources(rowHeaderShowMenuItem, ResourceStrings.Strings.Get(37204));
            // 
            // cellFormatMenuItem
            // 
            cellFormatMenuItem.Name = ResourceStrings.Strings.Get(37238);
            resources.ApplyResources(cellFormatMenuItem, ResourceStrings.Strings.Get(37268));
            // 
            // cellStyleMenuItem
            // 
            cellStyleMenuItem.Name = ResourceStrings.Strings.Get(37298);
            resources.ApplyResources(cellStyleMenuItem, ResourceStrings.Strings.Get(37336));
            // 
            // cellBorderMenuItem
            // 
            cellBorderMenuItem.Name = ResourceStrings.Strings.Get(37374);
            resources.ApplyResources(cellBorderMenuItem, ResourceStrings.Strings.Get(37400));
            // 
            // cellFillMenuItem
            // 
            cellFillMenuItem.Name = ResourceStrings.Strings.Get(37426);
            resources.ApplyResources(cellFillMenuItem, ResourceStrings.Strings.Get(37452));
            // 
            // rowHeaderHeightMenuItem
            // 
            rowHeaderHeightMenuItem.Checked = true;
            rowHeaderHeightMenuItem.CheckState = CheckState.Checked;
            rowHeaderHeightMenuItem.Name = ResourceStrings.Strings.Get(37478);
            resources.ApplyResources(rowHeaderHeightMenuItem, ResourceStrings.Strings.Get(37504));
            // 
            // statusTextLabel
            // 
            resources.ApplyResources(statusTextLabel, ResourceStrings.Strings.Get(37530));
            statusTextLabel.ForeColor = System.Drawing.Color.Red;
            statusTextLabel.Name = ResourceStrings.Strings.Get(37574);
            statusTextLabel.Spring = true;
            // 
            // statusBarFunctionPanel
            // 
            resources.ApplyResources(statusBarFunctionPanel, ResourceStrings.Strings.Get(37618));
            statusBarFunctionPanel.Name = ResourceStrings.Strings.Get(37666);
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.ItemLinks.Add(gridlinesCheckItem);
            contextPopupMenu.ItemLinks.Add(legendCheckItem);
            contextPopupMenu.Name = ResourceStrings.Strings.Get(37714);
            contextPopupMenu.Ribbon = ribbon;
            // 
            // formulaBar
            // 
            resources.ApplyResources(formulaBar, ResourceStrings.Strings.Get(37740));
            formulaBar.Name = ResourceStrings.Strings.Get(37766);
            formulaBar.TabStop = false;
            // 
            // editMenuItem
            // 
            editMenuItem.Name = ResourceStrings.Strings.Get(37792);
            resources.ApplyResources(editMenuItem, ResourceStrings.Strings.Get(37832));
            // 
            // cellContextMenu
            // 
            cellContextMenu.ImageList = imageList;
            cellContextMenu.Items.AddRange(new ToolStripItem[] {
                cutMenuItem, copyMenuItem, copyMenuItem2, pasteMenuItem, pasteMenuItem2, pasteSpecialMenuItem,
                pasteValueMenuItem, menuUndo, menuRedo, separator4, copyLeftMenuItem, copyRightMenuItem,
                copyUpMenuItem, copyDownMenuItem, separator2, insertCellsMenuItem, insertCellsMenuItem2, deleteCellsMenuItem,
                deleteCellsMenuItem2, clearConditionalFormatMenuItem, clearContentMenuItem, separator5, insertTimeMenuItem, insertDateMenuItem,
                insertTodayMenuItem, separator3, fontMenuItem, separator1, viewMenuItem, showCellMenuItem, showCellMenuItem2,
                areaMenuItem, generalFormatMenuItem, percentageFormatMenuItem, scientificFormatMenuItem, dateFormatMenuItem, timeFormatMenuItem,
                numberFormatMenuItem, currencyFormatMenuItem, findMenuItem, replaceMenuItem, editInExcelMenuItem,
                nextPanelMenuItem, previousPanelMenuItem });
            cellContextMenu.Name = ResourceStrings.Strings.Get(37872);
            cellContextMenu.RenderMode = ToolStripRenderMode.Professional;
            resources.ApplyResources(cellContextMenu, ResourceStrings.Strings.Get(37910));
            // 
            // cutMenuItem
            // 
            cutMenuItem.Name = ResourceStrings.Strings.Get(37948);
            resources.ApplyResources(cutMenuItem, ResourceStrings.Strings.Get(37966));
            cutMenuItem.Click += new EventHandler(CutMenuClick);
            // 
            // copyMenuItem
            // 
            copyMenuItem.Name = ResourceStrings.Strings.Get(37984);
            resources.ApplyResources(copyMenuItem, ResourceStrings.Strings.Get(38004));
            copyMenuItem.Click += new EventHandler(CopyMenuClick);
            // 
            // copyMenuItem2
            // 
            copyMenuItem2.Name = ResourceStrings.Strings.Get(38024);
            resources.ApplyResources(copyMenuItem2, ResourceStrings.Strings.Get(38046));
            copyMenuItem2.Click += new EventHandler(CopyMenuClick);
            // 
            // pasteMenuItem
            // 
            pasteMenuItem.Name = ResourceStrings.Strings.Get(38068);
            resources.ApplyResources(pasteMenuItem, ResourceStrings.Strings.Get(38090));
            pasteMenuItem.Click += new EventHandler(PasteMenuClick);
            // 
            // pasteMenuItem2
            // 
            pasteMenuItem2.Name = ResourceStrings.Strings.Get(38112);
            resources.ApplyResources(pasteMenuItem2, ResourceStrings.Strings.Get(38136));
            pasteMenuItem2.Click += new EventHandler(PasteMenuClick);
            // 
            // pasteSpecialMenuItem
            // 
            pasteSpecialMenuItem.Name = ResourceStrings.Strings.Get(38160);
            resources.ApplyResources(pasteSpecialMenuItem, ResourceStrings.Strings.Get(38196));
            pasteSpecialMenuItem.Click += new EventHandler(PasteSpecialMenuClick);
            // 
            // pasteValueMenuItem
            // 
            pasteValueMenuItem.Name = ResourceStrings.Strings.Get(38232);
            resources.ApplyResources(pasteValueMenuItem, ResourceStrings.Strings.Get(38264));
            pasteValueMenuItem.Click += new EventHandler(PasteValueMenuClick);
            // 
            // menuUndo
            // 
            menuUndo.Name = ResourceStrings.Strings.Get(38296);
            resources.ApplyResources(menuUndo, ResourceStrings.Strings.Get(38316));
            menuUndo.Click += new EventHandler(OnUndoStackUndo);
            // 
            // menuRedo
            // 
            menuRedo.Name = ResourceStrings.Strings.Get(38336);
            resources.ApplyResources(menuRedo, ResourceStrings.Strings.Get(38356));
            menuRedo.Click += new EventHandler(OnUndoStackRedo);
            // 
            // separator4
            // 
            separator4.Name = ResourceStrings.Strings.Get(38376);
            resources.ApplyResources(separator4, ResourceStrings.Strings.Get(38416));
            // 
            // copyLeftMenuItem
            // 
            copyLeftMenuItem.Name = ResourceStrings.Strings.Get(38456);
            resources.ApplyResources(copyLeftMenuItem, ResourceStrings.Strings.Get(38484));
            copyLeftMenuItem.Click += new EventHandler(OnCopyLeftClicked);
            // 
            // copyRightMenuItem
            // 
            copyRightMenuItem.Name = ResourceStrings.Strings.Get(38512);
            resources.ApplyResources(copyRightMenuItem, ResourceStrings.Strings.Get(38542));
            copyRightMenuItem.Click += new EventHandler(CopyRightMenuClick);
            // 
            // copyUpMenuItem
            // 
            copyUpMenuItem.Name = ResourceStrings.Strings.Get(38572);
            resources.ApplyResources(copyUpMenuItem, ResourceStrings.Strings.Get(38596));
            copyUpMenuItem.Click += new EventHandler(OnCopyUpClicked);
            // 
            // copyDownMenuItem
            // 
            copyDownMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            copyDownMenuItem.Name = ResourceStrings.Strings.Get(38620);
            resources.ApplyResources(copyDownMenuItem, ResourceStrings.Strings.Get(38648));
            copyDownMenuItem.Click += new EventHandler(CopyDownMenuClick);
            // 
            // separator2
            // 
            separator2.Name = ResourceStrings.Strings.Get(38676);
            resources.ApplyResources(separator2, ResourceStrings.Strings.Get(38716));
            // 
            // insertCellsMenuItem
            // 
            insertCellsMenuItem.Name = ResourceStrings.Strings.Get(38756);
            resources.ApplyResources(insertCellsMenuItem, ResourceStrings.Strings.Get(38790));
            insertCellsMenuItem.Click += new EventHandler(InsertCellsMenuClick);
            // 
            // insertCellsMenuItem2
            // 
            insertCellsMenuItem2.Name = ResourceStrings.Strings.Get(38824);
            resources.ApplyResources(insertCellsMenuItem2, ResourceStrings.Strings.Get(38860));
            insertCellsMenuItem2.Click += new EventHandler(InsertCellsMenuClick);
            // 
            // deleteCellsMenuItem
            // 
            deleteCellsMenuItem.Name = ResourceStrings.Strings.Get(38896);
            resources.ApplyResources(deleteCellsMenuItem, ResourceStrings.Strings.Get(38930));
            deleteCellsMenuItem.Click += new EventHandler(DeleteCellsMenuClick);
            // 
            // deleteCellsMenuItem2
            // 
            deleteCellsMenuItem2.Name = ResourceStrings.Strings.Get(38964);
            resources.ApplyResources(deleteCellsMenuItem2, ResourceStrings.Strings.Get(38998));
            deleteCellsMenuItem2.Click += new EventHandler(DeleteCellsMenuClick);
            // 
            // clearConditionalFormatMenuItem
            // 
            clearConditionalFormatMenuItem.Name = ResourceStrings.Strings.Get(39032);
            resources.ApplyResources(clearConditionalFormatMenuItem, ResourceStrings.Strings.Get(39088));
            clearConditionalFormatMenuItem.Click += new EventHandler(ClearConditionalFormatClick);
            // 
            // clearContentMenuItem
            // 
            clearContentMenuItem.Name = ResourceStrings.Strings.Get(39144);
            resources.ApplyResources(clearContentMenuItem, ResourceStrings.Strings.Get(39180));
            clearContentMenuItem.Click += new EventHandler(ClearContentClick);
            // 
            // separator5
            // 
            separator5.Name = ResourceStrings.Strings.Get(39216);
            resources.ApplyResources(separator5, ResourceStrings.Strings.Get(39256));
            // 
            // insertTimeMenuItem
            // 
            insertTimeMenuItem.Name = ResourceStrings.Strings.Get(39296);
            resources.ApplyResources(insertTimeMenuItem, ResourceStrings.Strings.Get(39328));
            insertTimeMenuItem.Click += new EventHandler(InsertCurrentTimeClick);
            // 
            // insertDateMenuItem
            // 
            insertDateMenuItem.Name = ResourceStrings.Strings.Get(39360);
            resources.ApplyResources(insertDateMenuItem, ResourceStrings.Strings.Get(39418));
            insertDateMenuItem.Click += new EventHandler(InsertDateMenuClick);
            // 
            // insertTodayMenuItem
            // 
            insertTodayMenuItem.Name = ResourceStrings.Strings.Get(39476);
            resources.ApplyResources(insertTodayMenuItem, ResourceStrings.Strings.Get(39510));
            insertTodayMenuItem.Click += new EventHandler(InsertTodayClick);
            // 
            // separator3
            // 
            separator3.Name = ResourceStrings.Strings.Get(39544);
            resources.ApplyResources(separator3, ResourceStrings.Strings.Get(39584));
            // 
            // fontMenuItem
            // 
            fontMenuItem.Name = ResourceStrings.Strings.Get(39624);
            resources.ApplyResources(fontMenuItem, ResourceStrings.Strings.Get(39648));
            fontMenuItem.Click += new EventHandler(FontMenuClick);
            // 
            // separator1
            // 
            separator1.Name = ResourceStrings.Strings.Get(39672);
            resources.ApplyResources(separator1, ResourceStrings.Strings.Get(39714));
            // 
            // viewMenuItem
            // 
            viewMenuItem.DropDown = chartContextMenu;
            viewMenuItem.Name = ResourceStrings.Strings.Get(39756);
            resources.ApplyResources(viewMenuItem, ResourceStrings.Strings.Get(39776));
            // 
            // chartContextMenu
            // 
            chartContextMenu.Items.AddRange(new ToolStripItem[] {
                sortAscendingMenuItem, sortDescendingMenuItem, sortMenuItem, menuSeriesShowInData, menuBarShowInData,
                menuSeriesShowAsNetLine, menuSeriesShowAsBar, menuSeriesShowAsLine, menuSeriesShowOn2Y,
                menuSeriesShowOnChart, menuSeriesShowRegressionLine, menuSeriesShowRegressionLabels,
                menuSeriesShowLine, menuSeriesIsOutlier, menuBarShowAsPlaceholder, menuBarShowAsTotalCascade,
                menuShowBarLabel, menuIncludeBarInSort, menuBarShowOnChart, menuBarShowAsCAGR,
                menuIncludeSeriesInNormativeBand, menuSetAsBarWidth, menuSetAs100 });
            chartContextMenu.Name = ResourceStrings.Strings.Get(39796);
            chartContextMenu.OwnerItem = viewMenuItem;
            resources.ApplyResources(chartContextMenu, ResourceStrings.Strings.Get(39834));
            // 
            // sortAscendingMenuItem
            // 
            sortAscendingMenuItem.Name = ResourceStrings.Strings.Get(39872);
            resources.ApplyResources(sortAscendingMenuItem, ResourceStrings.Strings.Get(39898));
            sortAscendingMenuItem.Click += new EventHandler(SortAscendingMenuClick);
            // 
            // sortDescendingMenuItem
            // 
            sortDescendingMenuItem.Name = ResourceStrings.Strings.Get(39924);
            resources.ApplyResources(sortDescendingMenuItem, ResourceStrings.Strings.Get(39952));
            sortDescendingMenuItem.Click += new EventHandler(SortDescendingMenuClick);
            // 
            // sortMenuItem
            // 
            sortMenuItem.Name = ResourceStrings.Strings.Get(39980);
            resources.ApplyResources(sortMenuItem, ResourceStrings.Strings.Get(40012));
            sortMenuItem.Click += new EventHandler(SortMenuClick);
            // 
            // menuSeriesShowInData
            // 
            menuSeriesShowInData.Name = ResourceStrings.Strings.Get(40044);
            resources.ApplyResources(menuSeriesShowInData, ResourceStrings.Strings.Get(40088));
            // 
            // menuBarShowInData
            // 
            menuBarShowInData.Name = ResourceStrings.Strings.Get(40132);
            resources.ApplyResources(menuBarShowInData, ResourceStrings.Strings.Get(40170));
            // 
            // menuSeriesShowAsNetLine
            // 
            menuSeriesShowAsNetLine.Name = ResourceStrings.Strings.Get(40208);
            resources.ApplyResources(menuSeriesShowAsNetLine, ResourceStrings.Strings.Get(40258));
            // 
            // menuSeriesShowAsBar
            // 
            menuSeriesShowAsBar.Name = ResourceStrings.Strings.Get(40308);
            resources.ApplyResources(menuSeriesShowAsBar, ResourceStrings.Strings.Get(40350));
            // 
            // menuSeriesShowAsLine
            // 
            menuSeriesShowAsLine.Name = ResourceStrings.Strings.Get(40392);
            resources.ApplyResources(menuSeriesShowAsLine, ResourceStrings.Strings.Get(40436));
            // 
            // menuSeriesShowOn2Y
            // 
            menuSeriesShowOn2Y.Name = ResourceStrings.Strings.Get(40480);
            resources.ApplyResources(menuSeriesShowOn2Y, ResourceStrings.Strings.Get(40520));
            // 
            // menuSeriesShowOnChart
            // 
            menuSeriesShowOnChart.Name = ResourceStrings.Strings.Get(40560);
            resources.ApplyResources(menuSeriesShowOnChart, ResourceStrings.Strings.Get(40606));
            // 
            // menuSeriesShowRegressionLine
            // 
            menuSeriesShowRegressionLine.Name = ResourceStrings.Strings.Get(40652);
            resources.ApplyResources(menuSeriesShowRegressionLine, ResourceStrings.Strings.Get(40712));
            // 
            // menuSeriesShowRegressionLabels
            // 
            menuSeriesShowRegressionLabels.Name = ResourceStrings.Strings.Get(40772);
            resources.ApplyResources(menuSeriesShowRegressionLabels, ResourceStrings.Strings.Get(40836));
            // 
            // menuSeriesShowLine
            // 
            menuSeriesShowLine.Name = ResourceStrings.Strings.Get(40900);
            resources.ApplyResources(menuSeriesShowLine, ResourceStrings.Strings.Get(40940));
            // 
            // menuSeriesIsOutlier
            // 
            menuSeriesIsOutlier.Name = ResourceStrings.Strings.Get(40980);
            resources.ApplyResources(menuSeriesIsOutlier, ResourceStrings.Strings.Get(41022));
            // 
            // menuBarShowAsPlaceholder
            // 
            menuBarShowAsPlaceholder.Name = ResourceStrings.Strings.Get(41064);
            resources.ApplyResources(menuBarShowAsPlaceholder, ResourceStrings.Strings.Get(41116));
            // 
            // menuBarShowAsTotalCascade
            // 
            menuBarShowAsTotalCascade.Name = ResourceStrings.Strings.Get(41168);
            resources.ApplyResources(menuBarShowAsTotalCascade, ResourceStrings.Strings.Get(41222));
            // 
            // menuShowBarLabel
            // 
            menuShowBarLabel.Name = ResourceStrings.Strings.Get(41276);
            resources.ApplyResources(menuShowBarLabel, ResourceStrings.Strings.Get(41312));
            // 
            // menuIncludeBarInSort
            // 
            menuIncludeBarInSort.Name = ResourceStrings.Strings.Get(41348);
            resources.ApplyResources(menuIncludeBarInSort, ResourceStrings.Strings.Get(41392));
            // 
            // menuBarShowOnChart
            // 
            menuBarShowOnChart.Name = ResourceStrings.Strings.Get(41436);
            resources.ApplyResources(menuBarShowOnChart, ResourceStrings.Strings.Get(41476));
            // 
            // menuBarShowAsCAGR
            // 
            menuBarShowAsCAGR.Name = ResourceStrings.Strings.Get(41516);
            resources.ApplyResources(menuBarShowAsCAGR, ResourceStrings.Strings.Get(41554));
            // 
            // menuIncludeSeriesInNormativeBand
            // 
            menuIncludeSeriesInNormativeBand.Name = ResourceStrings.Strings.Get(41592);
            resources.ApplyResources(menuIncludeSeriesInNormativeBand, ResourceStrings.Strings.Get(41660));
            // 
            // menuSetAsBarWidth
            // 
            menuSetAsBarWidth.Name = ResourceStrings.Strings.Get(41728);
            resources.ApplyResources(menuSetAsBarWidth, ResourceStrings.Strings.Get(41766));
            // 
            // menuSetAs100
            // 
            menuSetAs100.Name = ResourceStrings.Strings.Get(41804);
            resources.ApplyResources(menuSetAs100, ResourceStrings.Strings.Get(41832));
            // 
            // showCellMenuItem
            // 
            showCellMenuItem.Name = ResourceStrings.Strings.Get(41860);
            resources.ApplyResources(showCellMenuItem, ResourceStrings.Strings.Get(41880));
            showCellMenuItem.Click += new EventHandler(ShowContextMenu);
            // 
            // showCellMenuItem2
            // 
            showCellMenuItem2.Name = ResourceStrings.Strings.Get(41900);
            resources.ApplyResources(showCellMenuItem2, ResourceStrings.Strings.Get(41944));
            showCellMenuItem2.Click += new EventHandler(ShowContextMenu);
            // 
            // areaMenuItem
            // 
            areaMenuItem.Name = ResourceStrings.Strings.Get(41988);
            resources.ApplyResources(areaMenuItem, ResourceStrings.Strings.Get(42024));
            // 
            // generalFormatMenuItem
            // 
            generalFormatMenuItem.Name = ResourceStrings.Strings.Get(42060);
            resources.ApplyResources(generalFormatMenuItem, ResourceStrings.Strings.Get(42128));
            generalFormatMenuItem.Click += new EventHandler(GeneralFormatClick);
            // 
            // percentageFormatMenuItem
            // 
            percentageFormatMenuItem.Name = ResourceStrings.Strings.Get(42196);
            resources.ApplyResources(percentageFormatMenuItem, ResourceStrings.Strings.Get(42234));
            percentageFormatMenuItem.Click += new EventHandler(PercentageFormatClick);
            // 
            // scientificFormatMenuItem
            // 
            scientificFormatMenuItem.Name = ResourceStrings.Strings.Get(42272);
            resources.ApplyResources(scientificFormatMenuItem, ResourceStrings.Strings.Get(42310));
            scientificFormatMenuItem.Click += new EventHandler(ScientificFormatClick);
            // 
            // dateFormatMenuItem
            // 
            dateFormatMenuItem.Name = ResourceStrings.Strings.Get(42348);
            resources.ApplyResources(dateFormatMenuItem, ResourceStrings.Strings.Get(42374));
            dateFormatMenuItem.Click += new EventHandler(DateFormatClick);
            // 
            // timeFormatMenuItem
            // 
            timeFormatMenuItem.Name = ResourceStrings.Strings.Get(42400);
            resources.ApplyResources(timeFormatMenuItem, ResourceStrings.Strings.Get(42426));
            timeFormatMenuItem.Click += new EventHandler(TimeFormatClick);
            // 
            // numberFormatMenuItem
            // 
            numberFormatMenuItem.Name = ResourceStrings.Strings.Get(42452);
            resources.ApplyResources(numberFormatMenuItem, ResourceStrings.Strings.Get(42482));
            numberFormatMenuItem.Click += new EventHandler(NumberFormatClick);
            // 
            // currencyFormatMenuItem
            // 
            currencyFormatMenuItem.Name = ResourceStrings.Strings.Get(42512);
            resources.ApplyResources(currencyFormatMenuItem, ResourceStrings.Strings.Get(42546));
            currencyFormatMenuItem.Click += new EventHandler(CurrencyFormatClick);
            // 
            // findMenuItem
            // 
            findMenuItem.Name = ResourceStrings.Strings.Get(42580);
            resources.ApplyResources(findMenuItem, ResourceStrings.Strings.Get(42600));
            findMenuItem.Click += new EventHandler(FindMenuClick);
            // 
            // replaceMenuItem
            // 
            replaceMenuItem.Name = ResourceStrings.Strings.Get(42620);
            resources.ApplyResources(replaceMenuItem, ResourceStrings.Strings.Get(42646));
            replaceMenuItem.Click += new EventHandler(ReplaceMenuClick);
            // 
            // editInExcelMenuItem
            // 
            editInExcelMenuItem.Name = ResourceStrings.Strings.Get(42672);
            resources.ApplyResources(editInExcelMenuItem, ResourceStrings.Strings.Get(42706));
            editInExcelMenuItem.Click += new EventHandler(OnEditInExcelEvent);
            // 
            // nextPanelMenuItem
            // 
            nextPanelMenuItem.Name = ResourceStrings.Strings.Get(42740);
            resources.ApplyResources(nextPanelMenuItem, ResourceStrings.Strings.Get(42770));
            nextPanelMenuItem.Click += new EventHandler(MoveToNextPanel);
            // 
            // previousPanelMenuItem
            // 
            previousPanelMenuItem.Name = ResourceStrings.Strings.Get(42800);
            resources.ApplyResources(previousPanelMenuItem, ResourceStrings.Strings.Get(42830));
            previousPanelMenuItem.Click += new EventHandler(MoveToPreviousPanel);
            // 
            // popupMenu2
            // 
            popupMenu2.ItemLinks.Add(replaceButton, true);
            popupMenu2.Name = ResourceStrings.Strings.Get(42860);
            popupMenu2.Ribbon = ribbon;
            // 
            // SheetControl
            // 
            resources.ApplyResources(this, ResourceStrings.Strings.Get(42884));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(symbolsPopup);
            this.Controls.Add(dataFormatPopup);
            this.Controls.Add(workbookView);
            this.Controls.Add(ribbon);
            this.Controls.Add(formulaBar);
            this.Controls.Add(statusBar);
            this.Controls.Add(leftDock);
            this.Controls.Add(rightDock);
            this.Controls.Add(bottomDock);
            this.Controls.Add(topDock);
            this.Name = ResourceStrings.Strings.Get(42898);
            this.Load += new EventHandler(InitializeMenus);
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)categoryComboRepository).EndInit();
            ((ISupportInitialize)symbolsPopup).EndInit();
            symbolsPopup.ResumeLayout(false);
            symbolsPopup.PerformLayout();
            ((ISupportInitialize)barDockingController).EndInit();
            ((ISupportInitialize)sheetPopupMenu).EndInit();
            ((ISupportInitialize)ribbon).EndInit();
            ((ISupportInitialize)reFormat).EndInit();
            ((ISupportInitialize)dataFormatPopup).EndInit();
            dataFormatPopup.ResumeLayout(false);
            ((ISupportInitialize)reTotalLabelText).EndInit();
            ((ISupportInitialize)uxreShowBarLabel2).EndInit();
            ((ISupportInitialize)barCheckRepository).EndInit();
            statusBar.ResumeLayout(false);
            statusBar.PerformLayout();
            rowHeaderContextMenu.ResumeLayout(false);
            ((ISupportInitialize)contextPopupMenu).EndInit();
            cellContextMenu.ResumeLayout(false);
            chartContextMenu.ResumeLayout(false);
            ((ISupportInitialize)popupMenu2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
