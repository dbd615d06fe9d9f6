namespace NewGantt.WinUI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Wizard2004;
    using DevExpress.Utils;

    using RenreTra;

    /// <summary>
    /// GanttForm
    /// </summary>
    public partial class GanttForm : System.Windows.Forms.Form, IAppWindow, IChartForm
    {

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.cmdInsertTaskBefore = new DevExpress.XtraBars.BarButtonItem();
            this.pmSeparators = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cmdHeaderShowDaysSeparators = new DevExpress.XtraBars.BarCheckItem();
            this.cmdHeaderShowWeeksSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowMonthsSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowQuartersSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowYearsSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAddSubTask = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDeleteTask = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertTimeRowBefore = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDeleteTimeRow = new DevExpress.XtraBars.BarButtonItem();
            this.cmdSave = new DevExpress.XtraBars.BarButtonItem();
            this.cmdOpen = new DevExpress.XtraBars.BarButtonItem();
            this.cmdCalendar = new DevExpress.XtraBars.BarButtonItem();
            this.cmdColor = new DevExpress.XtraBars.BarButtonItem();
            this.popColor = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.coporPopup21 = new Wizard2004.CoporPopup2();
            this.cmdHeaderShowDays = new DevExpress.XtraBars.BarButtonItem();
            this.grHeaderSections = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdHeaderShowWeeks = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowMonths = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowQuarters = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowYears = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertShade = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertMilestone = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertProcess = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertBar = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertBracket = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertDateline = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertTimeRowAfter = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDelete = new DevExpress.XtraBars.BarButtonItem();
            this.cmdStyleProcess = new DevExpress.XtraBars.BarCheckItem();
            this.cmdStyleBar = new DevExpress.XtraBars.BarCheckItem();
            this.cmdStyleBracket = new DevExpress.XtraBars.BarCheckItem();
            this.cmdMilestoneStyle = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmdInsertTaskAfter = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTaskSeparator = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTaskHighlight = new DevExpress.XtraBars.BarCheckItem();
            this.cmdHeaderShowDaysZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowWeeksZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowMonthsZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowQuartersZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowYearsZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdUndo = new DevExpress.XtraBars.BarButtonItem();
            this.cmdRedo = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShow = new DevExpress.XtraBars.BarButtonItem();
            this.pmLevels = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cmdHeaderShowSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderShowWeekendsZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdHeaderFormat = new DevExpress.XtraBars.BarEditItem();
            this.rcmbHeaderFormat = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cmdHeaderFitToData = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTasksStyleBox = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTasksStyleList = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTasksStyleMixed = new DevExpress.XtraBars.BarCheckItem();
            this.cmdStyle = new DevExpress.XtraBars.BarButtonItem();
            this.popTasksQuickFormat = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.uxTasksListAreaProperties = new _ucTasksListAreaSettings();
            this.cmdShowColumn1 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowColumn2 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowColumnsOnTheRight = new DevExpress.XtraBars.BarButtonItem();
            this.groupExtraColumns = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdShowMargins = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskUp = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskDown = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskLeft = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskRight = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMarkerStyle = new DevExpress.XtraBars.BarEditItem();
            this.rcmbMarker = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imMarkerStyles = new System.Windows.Forms.ImageList(this.components);
            this.cmdMarkerWeight = new DevExpress.XtraBars.BarEditItem();
            this.rspinMarkerWeight = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cmdInsertLine = new DevExpress.XtraBars.BarButtonItem();
            this.lblIndicator = new DevExpress.XtraBars.BarStaticItem();
            this.cmdLineStyle = new DevExpress.XtraBars.BarEditItem();
            this.rcmbLineStyle = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.cmdLineWidth = new DevExpress.XtraBars.BarEditItem();
            this.cmdFrom = new DevExpress.XtraBars.BarEditItem();
            this.rdeStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cmdTo = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cmdHeaderStyle = new DevExpress.XtraBars.BarButtonItem();
            this.popTimeAreaQuickFormat = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.uxTimeAreaQuickFormat = new _ucTimelinesAreaSettingsFull();
            this.barButtonInvisible = new DevExpress.XtraBars.BarButtonItem();
            this.groupDWMQY = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.cmdEdit = new DevExpress.XtraBars.BarButtonItem();
            this.groupTLineStyle = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdStyleLine = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTLineDefaultStyle = new DevExpress.XtraBars.BarButtonItem();
            this.cmdStyleAlt = new DevExpress.XtraBars.BarButtonItem();
            this.groupTLDflt = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdBorderColor = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTLineTipStart = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTLineTipEnd = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTLineStyleFull = new DevExpress.XtraBars.BarButtonItem();
            this.popupTimelineStyle = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.timelineStyleControl1 = new _ucElementPropertyContainer();
            this.cmdTLineAutoRange = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3Spaces = new DevExpress.XtraBars.BarStaticItem();
            this.cmbFontName = new DevExpress.XtraBars.BarEditItem();
            this.rcmbFontEdit = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.cmbFontSize = new DevExpress.XtraBars.BarEditItem();
            this.rcmbFontSize = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grIncreaseDecreaseFont = new DevExpress.XtraBars.BarButtonGroup();
            this.menuIncreaseFont = new DevExpress.XtraBars.BarButtonItem();
            this.menuDecreaseFont = new DevExpress.XtraBars.BarButtonItem();
            this.grFontStyle = new DevExpress.XtraBars.BarButtonGroup();
            this.menuBold = new DevExpress.XtraBars.BarCheckItem();
            this.menuItalic = new DevExpress.XtraBars.BarCheckItem();
            this.menuUnderline = new DevExpress.XtraBars.BarCheckItem();
            this.cmdFontColor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdColumnHeaderVisible = new DevExpress.XtraBars.BarButtonItem();
            this.cmdColorHeader = new DevExpress.XtraBars.BarButtonItem();
            this.cmdFormatChart = new DevExpress.XtraBars.BarButtonItem();
            this.cmdOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.cmdSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTextVertical = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTextHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTaskLevelZebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTaskBkgAllRow = new DevExpress.XtraBars.BarButtonItem();
            this.cmdNew = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTaskLevelSeparators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdColumnHeaderDrawBackground = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignTop = new DevExpress.XtraBars.BarCheckItem();
            this.cmdAlignMiddle = new DevExpress.XtraBars.BarCheckItem();
            this.cmdAlignBottom = new DevExpress.XtraBars.BarCheckItem();
            this.cmdColorHeaderFull = new DevExpress.XtraBars.BarButtonItem();
            this.cmdLevel1 = new DevExpress.XtraBars.BarCheckItem();
            this.cmdLevel2 = new DevExpress.XtraBars.BarCheckItem();
            this.cmdLevel3 = new DevExpress.XtraBars.BarCheckItem();
            this.cmdShadingFrontBack = new DevExpress.XtraBars.BarButtonItem();
            this.cmdColumnHeader = new DevExpress.XtraBars.BarButtonItem();
            this.popContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.grHV = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdBorderWidth = new DevExpress.XtraBars.BarEditItem();
            this.rspinBorderWidth = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cmdTaskBkgSubTasks = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.cmdVScaleDec = new DevExpress.XtraBars.BarButtonItem();
            this.cmdVScaleInc = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTextAlignment = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTextEditor2 = new DevExpress.XtraBars.BarButtonItem();
            this.popMemoEdit = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.uxMemoTextEdit = new DevExpress.XtraEditors.MemoEdit();
            this.cmdResetLabel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdQuickChartFormat = new DevExpress.XtraBars.BarButtonItem();
            this.popQuickChartFormat = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.cmdChartProperties = new DevExpress.XtraBars.BarButtonItem();
            this.grTasksListStyle = new DevExpress.XtraBars.BarButtonGroup();
            this.grExtraColumnsLeftRight = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdShowColumnsOnTheLeft = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskRight2 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdMoveTaskLeft2 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.cmdLineMarkers = new DevExpress.XtraBars.BarEditItem();
            this.rcmbLineMarkers = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imLineMarkers = new System.Windows.Forms.ImageList(this.components);
            this.cmdLineWidthSpin = new DevExpress.XtraBars.BarEditItem();
            this.rcmbLineWidth = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cmdBracketUp = new DevExpress.XtraBars.BarButtonItem();
            this.emptySpaceButton = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBracketDown = new DevExpress.XtraBars.BarButtonItem();
            this.grBracket = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdPlaceLabel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.cmdShowTextNone = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowTextDate = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowTextStart = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowTextStartEnd = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowTextDuration = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTasksHeaderNone = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTasksHeaderOne = new DevExpress.XtraBars.BarCheckItem();
            this.cmdTasksHeaderMulti = new DevExpress.XtraBars.BarCheckItem();
            this.grTasksHeaderStyle = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdShowText = new DevExpress.XtraBars.BarButtonItem();
            this.pmShowTextTL = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cmdShowTextEnd = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTaskDrawSeparator = new DevExpress.XtraBars.BarButtonItem();
            this.cmdStartDate = new DevExpress.XtraBars.BarEditItem();
            this.rStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cmdDuration = new DevExpress.XtraBars.BarEditItem();
            this.rDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cmdEndDate = new DevExpress.XtraBars.BarEditItem();
            this.rEndDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.cmdVScale1 = new DevExpress.XtraBars.BarButtonItem();
            this.subVScale = new DevExpress.XtraBars.BarSubItem();
            this.subTLRow = new DevExpress.XtraBars.BarSubItem();
            this.cmdResetStyle = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertBefore = new DevExpress.XtraBars.BarButtonItem();
            this.cmdInsertAfter = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignLeft = new DevExpress.XtraBars.BarCheckItem();
            this.cmdAlignCenter = new DevExpress.XtraBars.BarCheckItem();
            this.cmdAlignRight = new DevExpress.XtraBars.BarCheckItem();
            this.grHAling = new DevExpress.XtraBars.BarButtonGroup();
            this.grVAling = new DevExpress.XtraBars.BarButtonGroup();
            this.grRotation = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowColumnsLeftRight = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel1Separators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel2Separators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel3Separators = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel1Zebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel2Zebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowLevel3Zebra = new DevExpress.XtraBars.BarButtonItem();
            this.cmdPaste = new DevExpress.XtraBars.BarButtonItem();
            this.cmdPaste2 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowOnOneLine = new DevExpress.XtraBars.BarCheckItem();
            this.grMultipleLabelsHAlings = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdAlignLefts = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignCenters = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignRights = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignMiddles = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignBottoms = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAlignTops = new DevExpress.XtraBars.BarButtonItem();
            this.grMultipleLabelsVAligns = new DevExpress.XtraBars.BarButtonGroup();
            this.cmdApplyTheme = new DevExpress.XtraBars.BarButtonItem();
            this.cmdShowTextNext = new DevExpress.XtraBars.BarButtonItem();
            this.menuTextCopy = new DevExpress.XtraBars.BarButtonItem();
            this.menuTextCut = new DevExpress.XtraBars.BarButtonItem();
            this.menuTextPaste = new DevExpress.XtraBars.BarButtonItem();
            this.menuTextSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.cmdCheckSpelling = new DevExpress.XtraBars.BarButtonItem();
            this.gr2emptySpaceButtons = new DevExpress.XtraBars.BarButtonGroup();
            this.menuSymbols = new DevExpress.XtraBars.BarButtonItem();
            this.uxPopupSymbols = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.uxSymbolsMap = new Wizard2004.ucSymbolsMap();
            this.cmbAsianFontName = new DevExpress.XtraBars.BarEditItem();
            this.rcmbAsianFontName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.menuResetMargins = new DevExpress.XtraBars.BarButtonItem();
            this.menuMarginPosition = new DevExpress.XtraBars.BarEditItem();
            this.rspnMarginPosition = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tChart = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.uxGanttControl = new GanttControl();
            this.pmChart = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tHeaderRow = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmHeaderRow = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tProcess = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.tMilestone = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmMilestone = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tDateShade = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmShade = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tHeaderTime = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmHeaderTime = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tTask = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmTask = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tLabel = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmLabel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tHeaderTasks = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmHeaderTasks = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tHeaderExtra12 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmHeaderExtra12 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tCell = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmCell = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tResourceTextCell = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmResourceTextCell = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tDateLine = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmDateLine = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tLine = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmTimeline = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tBracket = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.tTimeRow = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmTimeRow = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tObject = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmObject = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tLabelEdit = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pMenuLabelEdit = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tMargin = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pmMargin = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rcmb = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.reTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rcmBracketStyle = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemTimeSpanEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit();
            this.repositoryItemDuration1 = new DevExpress.XtraScheduler.UI.RepositoryItemDuration();
            this.pmShowTextMS = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmChartStyle = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmColumnHeader = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmShadings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.pVAlign = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmHiddenCommands = new DevExpress.XtraBars.PopupMenu(this.components);
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSeparators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popColor)).BeginInit();
            this.popColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbHeaderFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTasksQuickFormat)).BeginInit();
            this.popTasksQuickFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbMarker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspinMarkerWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdeStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdeStartDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popTimeAreaQuickFormat)).BeginInit();
            this.popTimeAreaQuickFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupTimelineStyle)).BeginInit();
            this.popupTimelineStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbFontEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspinBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMemoEdit)).BeginInit();
            this.popMemoEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popQuickChartFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLineMarkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmShowTextTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rStartDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rEndDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupSymbols)).BeginInit();
            this.uxPopupSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAsianFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rspnMarginPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHeaderRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMilestone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmShade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHeaderTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHeaderTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHeaderExtra12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmResourceTextCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDateLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTimeline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTimeRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMenuLabelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmBracketStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDuration1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmShowTextMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmChartStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmColumnHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmShadings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pVAlign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHiddenCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageSmall;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.cmdInsertTaskBefore,
            this.cmdAddSubTask,
            this.cmdDeleteTask,
            this.cmdInsertTimeRowBefore,
            this.cmdDeleteTimeRow,
            this.cmdSave,
            this.cmdOpen,
            this.cmdCalendar,
            this.cmdColor,
            this.cmdHeaderShowDays,
            this.grHeaderSections,
            this.cmdHeaderShowWeeks,
            this.cmdHeaderShowYears,
            this.cmdHeaderShowMonths,
            this.cmdHeaderShowQuarters,
            this.cmdHeaderShowDaysSeparators,
            this.cmdInsertShade,
            this.cmdInsertMilestone,
            this.cmdInsertProcess,
            this.cmdInsertBar,
            this.cmdInsertBracket,
            this.cmdInsertDateline,
            this.cmdInsertTimeRowAfter,
            this.cmdDelete,
            this.cmdStyleProcess,
            this.cmdStyleBar,
            this.cmdStyleBracket,
            this.cmdMilestoneStyle,
            this.cmdInsertTaskAfter,
            this.cmdTaskSeparator,
            this.cmdTaskHighlight,
            this.cmdHeaderShowWeeksSeparators,
            this.cmdHeaderShowMonthsSeparators,
            this.cmdHeaderShowQuartersSeparators,
            this.cmdHeaderShowYearsSeparators,
            this.cmdHeaderShowDaysZebra,
            this.cmdHeaderShowWeeksZebra,
            this.cmdHeaderShowMonthsZebra,
            this.cmdHeaderShowQuartersZebra,
            this.cmdHeaderShowYearsZebra,
            this.cmdUndo,
            this.cmdRedo,
            this.cmdHeaderShow,
            this.cmdHeaderShowSeparators,
            this.cmdHeaderShowZebra,
            this.cmdHeaderShowWeekendsZebra,
            this.cmdHeaderFormat,
            this.cmdHeaderFitToData,
            this.cmdTasksStyleBox,
            this.cmdTasksStyleList,
            this.cmdTasksStyleMixed,
            this.cmdStyle,
            this.cmdShowColumn1,
            this.cmdShowColumn2,
            this.cmdShowColumnsOnTheRight,
            this.groupExtraColumns,
            this.cmdShowMargins,
            this.cmdMoveTaskUp,
            this.cmdMoveTaskDown,
            this.cmdMoveTaskLeft,
            this.cmdMoveTaskRight,
            this.cmdMarkerStyle,
            this.cmdMarkerWeight,
            this.cmdInsertLine,
            this.lblIndicator,
            this.cmdLineStyle,
            this.cmdLineWidth,
            this.cmdFrom,
            this.cmdTo,
            this.cmdHeaderStyle,
            this.barButtonInvisible,
            this.groupDWMQY,
            this.barButtonGroup2,
            this.barHeaderItem1,
            this.cmdEdit,
            this.groupTLineStyle,
            this.cmdStyleLine,
            this.cmdTLineDefaultStyle,
            this.cmdStyleAlt,
            this.groupTLDflt,
            this.cmdBorderColor,
            this.cmdTLineTipStart,
            this.cmdTLineTipEnd,
            this.cmdTLineStyleFull,
            this.cmdTLineAutoRange,
            this.barStaticItem3Spaces,
            this.cmbFontName,
            this.cmbFontSize,
            this.grIncreaseDecreaseFont,
            this.menuIncreaseFont,
            this.menuDecreaseFont,
            this.grFontStyle,
            this.menuBold,
            this.menuItalic,
            this.menuUnderline,
            this.cmdFontColor,
            this.barButtonItem1,
            this.cmdColumnHeaderVisible,
            this.cmdColorHeader,
            this.cmdFormatChart,
            this.cmdOpenFile,
            this.cmdSaveFile,
            this.cmdTextVertical,
            this.cmdTextHorizontal,
            this.cmdTaskLevelZebra,
            this.cmdTaskBkgAllRow,
            this.cmdNew,
            this.cmdTaskLevelSeparators,
            this.cmdColumnHeaderDrawBackground,
            this.cmdAlignTop,
            this.cmdAlignMiddle,
            this.cmdAlignBottom,
            this.cmdColorHeaderFull,
            this.cmdLevel1,
            this.cmdLevel2,
            this.cmdLevel3,
            this.cmdShadingFrontBack,
            this.cmdColumnHeader,
            this.grHV,
            this.cmdBorderWidth,
            this.cmdTaskBkgSubTasks,
            this.barSubItem1,
            this.cmdTextAlignment,
            this.cmdTextEditor2,
            this.cmdResetLabel,
            this.barButtonItem2,
            this.cmdQuickChartFormat,
            this.cmdChartProperties,
            this.grTasksListStyle,
            this.grExtraColumnsLeftRight,
            this.cmdShowColumnsOnTheLeft,
            this.cmdMoveTaskRight2,
            this.cmdMoveTaskLeft2,
            this.barSubItem2,
            this.cmdLineMarkers,
            this.cmdLineWidthSpin,
            this.cmdBracketUp,
            this.emptySpaceButton,
            this.cmdBracketDown,
            this.grBracket,
            this.cmdPlaceLabel,
            this.barSubItem3,
            this.cmdShowTextStart,
            this.cmdShowTextNone,
            this.cmdShowTextDate,
            this.cmdShowTextStartEnd,
            this.cmdShowTextDuration,
            this.cmdTasksHeaderNone,
            this.cmdTasksHeaderOne,
            this.cmdTasksHeaderMulti,
            this.grTasksHeaderStyle,
            this.cmdShowText,
            this.cmdTaskDrawSeparator,
            this.cmdStartDate,
            this.cmdDuration,
            this.cmdEndDate,
            this.cmdVScale1,
            this.cmdVScaleInc,
            this.cmdVScaleDec,
            this.subVScale,
            this.subTLRow,
            this.cmdResetStyle,
            this.cmdInsertBefore,
            this.cmdInsertAfter,
            this.cmdAlignLeft,
            this.cmdAlignCenter,
            this.cmdAlignRight,
            this.grHAling,
            this.grVAling,
            this.grRotation,
            this.barButtonItem3,
            this.cmdShowTextEnd,
            this.cmdShowColumnsLeftRight,
            this.cmdShowLevel1Separators,
            this.cmdShowLevel2Separators,
            this.cmdShowLevel3Separators,
            this.cmdShowLevel1Zebra,
            this.cmdShowLevel2Zebra,
            this.cmdShowLevel3Zebra,
            this.cmdPaste,
            this.cmdPaste2,
            this.cmdShowOnOneLine,
            this.grMultipleLabelsHAlings,
            this.cmdAlignRights,
            this.cmdAlignLefts,
            this.cmdAlignCenters,
            this.cmdAlignMiddles,
            this.cmdAlignBottoms,
            this.cmdAlignTops,
            this.grMultipleLabelsVAligns,
            this.cmdApplyTheme,
            this.cmdShowTextNext,
            this.menuTextCopy,
            this.menuTextCut,
            this.menuTextPaste,
            this.menuTextSelectAll,
            this.cmdCheckSpelling,
            this.gr2emptySpaceButtons,
            this.menuSymbols,
            this.cmbAsianFontName,
            this.menuResetMargins,
            this.menuMarginPosition});
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 246;
            this.ribbon.MiniToolbars.Add(this.tChart);
            this.ribbon.MiniToolbars.Add(this.tHeaderRow);
            this.ribbon.MiniToolbars.Add(this.tProcess);
            this.ribbon.MiniToolbars.Add(this.tMilestone);
            this.ribbon.MiniToolbars.Add(this.tDateShade);
            this.ribbon.MiniToolbars.Add(this.tHeaderTime);
            this.ribbon.MiniToolbars.Add(this.tTask);
            this.ribbon.MiniToolbars.Add(this.tLabel);
            this.ribbon.MiniToolbars.Add(this.tHeaderTasks);
            this.ribbon.MiniToolbars.Add(this.tHeaderExtra12);
            this.ribbon.MiniToolbars.Add(this.tCell);
            this.ribbon.MiniToolbars.Add(this.tResourceTextCell);
            this.ribbon.MiniToolbars.Add(this.tDateLine);
            this.ribbon.MiniToolbars.Add(this.tLine);
            this.ribbon.MiniToolbars.Add(this.tBracket);
            this.ribbon.MiniToolbars.Add(this.tTimeRow);
            this.ribbon.MiniToolbars.Add(this.tObject);
            this.ribbon.MiniToolbars.Add(this.tLabelEdit);
            this.ribbon.MiniToolbars.Add(this.tMargin);
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.rcmbHeaderFormat,
            this.rcmbMarker,
            this.rspinMarkerWeight,
            this.rcmb,
            this.rcmbLineStyle,
            this.repositoryItemSpinEdit1,
            this.rdeStartDate,
            this.repositoryItemDateEdit2,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemCheckEdit1,
            this.rcmbFontEdit,
            this.rcmbFontSize,
            this.reTextEdit,
            this.rspinBorderWidth,
            this.rcmbLineMarkers,
            this.rcmbLineWidth,
            this.rcmBracketStyle,
            this.repositoryItemTimeSpanEdit1,
            this.repositoryItemDuration1,
            this.rStartDate,
            this.rDuration,
            this.rEndDate,
            this.rcmbAsianFontName,
            this.rspnMarginPosition});
            this.ribbon.ShowCategoryInCaption = false;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            this.ribbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_ItemClick);
            // 
            // imageSmall
            // 
            this.imageSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageSmall.ImageStream")));
            this.imageSmall.Images.SetKeyName(4, "B.png");
            this.imageSmall.Images.SetKeyName(5, "I.png");
            this.imageSmall.Images.SetKeyName(6, "U.png");
            this.imageSmall.Images.SetKeyName(14, "ab_v2.png");
            this.imageSmall.Images.SetKeyName(15, "ab3.png");
            this.imageSmall.Images.SetKeyName(16, "A_arrow_big.png");
            this.imageSmall.Images.SetKeyName(17, "A_arrow.png");
            this.imageSmall.Images.SetKeyName(25, "Fill.png");
            this.imageSmall.Images.SetKeyName(26, "A-v2.png");
            this.imageSmall.Images.SetKeyName(27, "SubTasks2.png");
            this.imageSmall.Images.SetKeyName(28, "Separator4.png");
            this.imageSmall.Images.SetKeyName(29, "Bar.png");
            this.imageSmall.Images.SetKeyName(30, "Auto_Range.png");
            this.imageSmall.Images.SetKeyName(31, "Bracket.png");
            this.imageSmall.Images.SetKeyName(32, "Line.png");
            this.imageSmall.Images.SetKeyName(33, "Process.png");
            this.imageSmall.Images.SetKeyName(34, "default1.png");
            this.imageSmall.Images.SetKeyName(35, "Stylе_Alternative.png");
            this.imageSmall.Images.SetKeyName(36, "001.png");
            this.imageSmall.Images.SetKeyName(37, "TipLeft2.png");
            this.imageSmall.Images.SetKeyName(38, "TipRight2.png");
            this.imageSmall.InsertGalleryImage("topcenterhorizontaloutside_16x16.png", "images/chart/topcenterhorizontaloutside_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/chart/topcenterhorizontaloutside_16x16.png"), 39);
            this.imageSmall.Images.SetKeyName(39, "topcenterhorizontaloutside_16x16.png");
            this.imageSmall.InsertGalleryImage("gridbandedrows_16x16.png", "images/grid/gridbandedrows_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/grid/gridbandedrows_16x16.png"), 40);
            this.imageSmall.Images.SetKeyName(40, "gridbandedrows_16x16.png");
            this.imageSmall.InsertGalleryImage("horizontalgridlinesmajor_16x16.png", "images/grid/horizontalgridlinesmajor_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/grid/horizontalgridlinesmajor_16x16.png"), 41);
            this.imageSmall.Images.SetKeyName(41, "horizontalgridlinesmajor_16x16.png");
            this.imageSmall.Images.SetKeyName(42, "Vertical_Shading2.png");
            this.imageSmall.Images.SetKeyName(43, "Vertical_Marking1.png");
            this.imageSmall.Images.SetKeyName(44, "001.png");
            this.imageSmall.Images.SetKeyName(45, "Box2.png");
            this.imageSmall.Images.SetKeyName(46, "List.png");
            this.imageSmall.Images.SetKeyName(47, "Mix2.png");
            this.imageSmall.Images.SetKeyName(48, "ExtraColumnsLeft.png");
            this.imageSmall.Images.SetKeyName(49, "ExtraColumnsRight.png");
            this.imageSmall.Images.SetKeyName(50, "show1_16x16.png");
            this.imageSmall.Images.SetKeyName(51, "show2.png");
            this.imageSmall.Images.SetKeyName(52, "BracketUp.png");
            this.imageSmall.Images.SetKeyName(53, "Milestone3.png");
            this.imageSmall.Images.SetKeyName(54, "Fill.png");
            this.imageSmall.Images.SetKeyName(55, "Fill.png");
            this.imageSmall.Images.SetKeyName(56, "Edit_Text.png");
            this.imageSmall.Images.SetKeyName(57, "Calendar_16x16.png");
            this.imageSmall.Images.SetKeyName(58, "Delete2.png");
            this.imageSmall.Images.SetKeyName(59, "Reset_Style.png");
            this.imageSmall.Images.SetKeyName(60, "A_Show_Text.png");
            this.imageSmall.Images.SetKeyName(61, "Front.png");
            this.imageSmall.Images.SetKeyName(62, "006.png");
            this.imageSmall.Images.SetKeyName(63, "004.png");
            this.imageSmall.Images.SetKeyName(64, "005.png");
            this.imageSmall.Images.SetKeyName(65, "Separator3a.png");
            this.imageSmall.Images.SetKeyName(66, "Dateline.png");
            this.imageSmall.Images.SetKeyName(67, "DateShade.png");
            this.imageSmall.Images.SetKeyName(68, "omega.png");
            // 
            // cmdInsertTaskBefore
            // 
            resources.ApplyResources(this.cmdInsertTaskBefore, "cmdInsertTaskBefore");
            this.cmdInsertTaskBefore.DropDownControl = this.pmSeparators;
            this.cmdInsertTaskBefore.Id = 1;
            this.cmdInsertTaskBefore.Name = "cmdInsertTaskBefore";
            // 
            // pmSeparators
            // 
            this.pmSeparators.ItemLinks.Add(this.cmdHeaderShowDaysSeparators);
            this.pmSeparators.ItemLinks.Add(this.cmdHeaderShowWeeksSeparators);
            this.pmSeparators.ItemLinks.Add(this.cmdHeaderShowMonthsSeparators);
            this.pmSeparators.ItemLinks.Add(this.cmdHeaderShowQuartersSeparators);
            this.pmSeparators.ItemLinks.Add(this.cmdHeaderShowYearsSeparators);
            this.pmSeparators.Name = "pmSeparators";
            this.pmSeparators.Ribbon = this.ribbon;
            // 
            // cmdHeaderShowDaysSeparators
            // 
            resources.ApplyResources(this.cmdHeaderShowDaysSeparators, "cmdHeaderShowDaysSeparators");
            this.cmdHeaderShowDaysSeparators.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowDaysSeparators.Id = 17;
            this.cmdHeaderShowDaysSeparators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowDaysSeparators.Name = "cmdHeaderShowDaysSeparators";
            this.cmdHeaderShowDaysSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdHeaderShowWeeksSeparators
            // 
            this.cmdHeaderShowWeeksSeparators.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowWeeksSeparators, "cmdHeaderShowWeeksSeparators");
            this.cmdHeaderShowWeeksSeparators.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowWeeksSeparators.Id = 34;
            this.cmdHeaderShowWeeksSeparators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowWeeksSeparators.Name = "cmdHeaderShowWeeksSeparators";
            this.cmdHeaderShowWeeksSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdHeaderShowMonthsSeparators
            // 
            this.cmdHeaderShowMonthsSeparators.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowMonthsSeparators, "cmdHeaderShowMonthsSeparators");
            this.cmdHeaderShowMonthsSeparators.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowMonthsSeparators.Id = 35;
            this.cmdHeaderShowMonthsSeparators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowMonthsSeparators.Name = "cmdHeaderShowMonthsSeparators";
            this.cmdHeaderShowMonthsSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdHeaderShowQuartersSeparators
            // 
            this.cmdHeaderShowQuartersSeparators.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowQuartersSeparators, "cmdHeaderShowQuartersSeparators");
            this.cmdHeaderShowQuartersSeparators.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowQuartersSeparators.Id = 36;
            this.cmdHeaderShowQuartersSeparators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowQuartersSeparators.Name = "cmdHeaderShowQuartersSeparators";
            this.cmdHeaderShowQuartersSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdHeaderShowYearsSeparators
            // 
            this.cmdHeaderShowYearsSeparators.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowYearsSeparators, "cmdHeaderShowYearsSeparators");
            this.cmdHeaderShowYearsSeparators.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowYearsSeparators.Id = 37;
            this.cmdHeaderShowYearsSeparators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowYearsSeparators.Name = "cmdHeaderShowYearsSeparators";
            this.cmdHeaderShowYearsSeparators.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdAddSubTask
            // 
            resources.ApplyResources(this.cmdAddSubTask, "cmdAddSubTask");
            this.cmdAddSubTask.Id = 2;
            this.cmdAddSubTask.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.F17)
                        | System.Windows.Forms.Keys.Control);
            this.cmdAddSubTask.Name = "cmdAddSubTask";
            // 
            // cmdDeleteTask
            // 
            resources.ApplyResources(this.cmdDeleteTask, "cmdDeleteTask");
            this.cmdDeleteTask.Id = 3;
            this.cmdDeleteTask.Name = "cmdDeleteTask";
            // 
            // cmdInsertTimeRowBefore
            // 
            resources.ApplyResources(this.cmdInsertTimeRowBefore, "cmdInsertTimeRowBefore");
            this.cmdInsertTimeRowBefore.Id = 4;
            this.cmdInsertTimeRowBefore.Name = "cmdInsertTimeRowBefore";
            // 
            // cmdDeleteTimeRow
            // 
            resources.ApplyResources(this.cmdDeleteTimeRow, "cmdDeleteTimeRow");
            this.cmdDeleteTimeRow.Id = 5;
            this.cmdDeleteTimeRow.Name = "cmdDeleteTimeRow";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Id = 6;
            this.cmdSave.ImageOptions.ImageIndex = 2;
            this.cmdSave.Name = "cmdSave";
            // 
            // cmdOpen
            // 
            resources.ApplyResources(this.cmdOpen, "cmdOpen");
            this.cmdOpen.Id = 7;
            this.cmdOpen.ImageOptions.ImageIndex = 1;
            this.cmdOpen.Name = "cmdOpen";
            // 
            // cmdCalendar
            // 
            resources.ApplyResources(this.cmdCalendar, "cmdCalendar");
            this.cmdCalendar.Id = 8;
            this.cmdCalendar.ImageOptions.ImageIndex = 57;
            this.cmdCalendar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Alt));
            this.cmdCalendar.Name = "cmdCalendar";
            this.cmdCalendar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // cmdColor
            // 
            this.cmdColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdColor, "cmdColor");
            this.cmdColor.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdColor.DropDownControl = this.popColor;
            this.cmdColor.Id = 10;
            this.cmdColor.ImageOptions.ImageIndex = 25;
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // popColor
            // 
            this.popColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popColor.Controls.Add(this.coporPopup21);
            resources.ApplyResources(this.popColor, "popColor");
            this.popColor.Name = "popColor";
            this.popColor.Ribbon = this.ribbon;
            this.popColor.Popup += new System.EventHandler(this.popColor_Popup);
            // 
            // coporPopup21
            // 
            resources.ApplyResources(this.coporPopup21, "coporPopup21");
            this.coporPopup21.Name = "coporPopup21";
            // 
            // cmdHeaderShowDays
            // 
            this.cmdHeaderShowDays.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowDays, "cmdHeaderShowDays");
            this.cmdHeaderShowDays.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowDays.Id = 11;
            this.cmdHeaderShowDays.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowDays.Name = "cmdHeaderShowDays";
            // 
            // grHeaderSections
            // 
            resources.ApplyResources(this.grHeaderSections, "grHeaderSections");
            this.grHeaderSections.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.grHeaderSections.Id = 12;
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowDays);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowDaysSeparators);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowWeeks);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowWeeksSeparators);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowMonths);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowMonthsSeparators);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowQuarters);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowQuartersSeparators);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowYearsSeparators);
            this.grHeaderSections.ItemLinks.Add(this.cmdHeaderShowYears);
            this.grHeaderSections.Name = "grHeaderSections";
            // 
            // cmdHeaderShowWeeks
            // 
            this.cmdHeaderShowWeeks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowWeeks, "cmdHeaderShowWeeks");
            this.cmdHeaderShowWeeks.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowWeeks.Id = 13;
            this.cmdHeaderShowWeeks.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowWeeks.Name = "cmdHeaderShowWeeks";
            // 
            // cmdHeaderShowMonths
            // 
            this.cmdHeaderShowMonths.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowMonths, "cmdHeaderShowMonths");
            this.cmdHeaderShowMonths.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowMonths.Id = 15;
            this.cmdHeaderShowMonths.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowMonths.Name = "cmdHeaderShowMonths";
            // 
            // cmdHeaderShowQuarters
            // 
            this.cmdHeaderShowQuarters.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowQuarters, "cmdHeaderShowQuarters");
            this.cmdHeaderShowQuarters.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowQuarters.Id = 16;
            this.cmdHeaderShowQuarters.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowQuarters.Name = "cmdHeaderShowQuarters";
            // 
            // cmdHeaderShowYears
            // 
            this.cmdHeaderShowYears.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowYears, "cmdHeaderShowYears");
            this.cmdHeaderShowYears.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowYears.Id = 14;
            this.cmdHeaderShowYears.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Alt));
            this.cmdHeaderShowYears.Name = "cmdHeaderShowYears";
            // 
            // cmdInsertShade
            // 
            resources.ApplyResources(this.cmdInsertShade, "cmdInsertShade");
            this.cmdInsertShade.Id = 18;
            this.cmdInsertShade.ImageOptions.ImageIndex = 67;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.Utils.ImageCollection imageSmall;
        private DevExpress.XtraBars.BarButtonItem cmdInsertTaskBefore;
        private DevExpress.XtraBars.PopupMenu pmSeparators;
        private DevExpress.XtraBars.BarCheckItem cmdHeaderShowDaysSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowWeeksSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowMonthsSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowQuartersSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowYearsSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdAddSubTask;
        private DevExpress.XtraBars.BarButtonItem cmdDeleteTask;
        private DevExpress.XtraBars.BarButtonItem cmdInsertTimeRowBefore;
        private DevExpress.XtraBars.BarButtonItem cmdDeleteTimeRow;
        private DevExpress.XtraBars.BarButtonItem cmdSave;
        private DevExpress.XtraBars.BarButtonItem cmdOpen;
        private DevExpress.XtraBars.BarButtonItem cmdCalendar;
        private DevExpress.XtraBars.BarButtonItem cmdColor;
        private DevExpress.XtraBars.PopupControlContainer popColor;
        private Wizard2004.CoporPopup2 coporPopup21;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowDays;
        private DevExpress.XtraBars.BarButtonGroup grHeaderSections;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowWeeks;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowMonths;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowQuarters;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowYears;
        private DevExpress.XtraBars.BarButtonItem cmdInsertShade;
        private DevExpress.XtraBars.BarButtonItem cmdInsertMilestone;
        private DevExpress.XtraBars.BarButtonItem cmdInsertProcess;
        private DevExpress.XtraBars.BarButtonItem cmdInsertBar;
        private DevExpress.XtraBars.BarButtonItem cmdInsertBracket;
        private DevExpress.XtraBars.BarButtonItem cmdInsertDateline;
        private DevExpress.XtraBars.BarButtonItem cmdInsertTimeRowAfter;
        private DevExpress.XtraBars.BarButtonItem cmdDelete;
        private DevExpress.XtraBars.BarCheckItem cmdStyleProcess;
        private DevExpress.XtraBars.BarCheckItem cmdStyleBar;
        private DevExpress.XtraBars.BarCheckItem cmdStyleBracket;
        private DevExpress.XtraBars.BarEditItem cmdMilestoneStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraBars.BarButtonItem cmdInsertTaskAfter;
        private DevExpress.XtraBars.BarCheckItem cmdTaskSeparator;
        private DevExpress.XtraBars.BarCheckItem cmdTaskHighlight;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowDaysZebra;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowWeeksZebra;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowMonthsZebra;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowQuartersZebra;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowYearsZebra;
        private DevExpress.XtraBars.BarButtonItem cmdUndo;
        private DevExpress.XtraBars.BarButtonItem cmdRedo;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShow;
        private DevExpress.XtraBars.PopupMenu pmLevels;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowZebra;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderShowWeekendsZebra;
        private DevExpress.XtraBars.BarEditItem cmdHeaderFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbHeaderFormat;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderFitToData;
        private DevExpress.XtraBars.BarCheckItem cmdTasksStyleBox;
        private DevExpress.XtraBars.BarCheckItem cmdTasksStyleList;
        private DevExpress.XtraBars.BarCheckItem cmdTasksStyleMixed;
        private DevExpress.XtraBars.BarButtonItem cmdStyle;
        private DevExpress.XtraBars.PopupControlContainer popTasksQuickFormat;
        private _ucTasksListAreaSettings uxTasksListAreaProperties;
        private DevExpress.XtraBars.BarButtonItem cmdShowColumn1;
        private DevExpress.XtraBars.BarButtonItem cmdShowColumn2;
        private DevExpress.XtraBars.BarButtonItem cmdShowColumnsOnTheRight;
        private DevExpress.XtraBars.BarButtonGroup groupExtraColumns;
        private DevExpress.XtraBars.BarButtonItem cmdShowMargins;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskUp;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskDown;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskLeft;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskRight;
        private DevExpress.XtraBars.BarEditItem cmdMarkerStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbMarker;
        private System.Windows.Forms.ImageList imMarkerStyles;
        private DevExpress.XtraBars.BarEditItem cmdMarkerWeight;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rspinMarkerWeight;
        private DevExpress.XtraBars.BarButtonItem cmdInsertLine;
        private DevExpress.XtraBars.BarStaticItem lblIndicator;
        private DevExpress.XtraBars.BarEditItem cmdLineStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbLineStyle;
        private System.Windows.Forms.ImageList imLineStyles;
        private DevExpress.XtraBars.BarEditItem cmdLineWidth;
        private DevExpress.XtraBars.BarEditItem cmdFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rdeStartDate;
        private DevExpress.XtraBars.BarEditItem cmdTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarButtonItem cmdHeaderStyle;
        private DevExpress.XtraBars.PopupControlContainer popTimeAreaQuickFormat;
        private _ucTimelinesAreaSettingsFull uxTimeAreaQuickFormat;
        private DevExpress.XtraBars.BarButtonItem barButtonInvisible;
        private DevExpress.XtraBars.BarButtonGroup groupDWMQY;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.BarButtonItem cmdEdit;
        private DevExpress.XtraBars.BarButtonGroup groupTLineStyle;
        private DevExpress.XtraBars.BarCheckItem cmdStyleLine;
        private DevExpress.XtraBars.BarButtonItem cmdTLineDefaultStyle;
        private DevExpress.XtraBars.BarButtonItem cmdStyleAlt;
        private DevExpress.XtraBars.BarButtonGroup groupTLDflt;
        private DevExpress.XtraBars.BarButtonItem cmdBorderColor;
        private DevExpress.XtraBars.BarButtonItem cmdTLineTipStart;
        private DevExpress.XtraBars.BarButtonItem cmdTLineTipEnd;
        private DevExpress.XtraBars.BarButtonItem cmdTLineStyleFull;
        private DevExpress.XtraBars.PopupControlContainer popupTimelineStyle;
        private _ucElementPropertyContainer timelineStyleControl1;
        private DevExpress.XtraBars.BarButtonItem cmdTLineAutoRange;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3Spaces;
        private DevExpress.XtraBars.BarEditItem cmbFontName;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit rcmbFontEdit;
        private DevExpress.XtraBars.BarEditItem cmbFontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbFontSize;
        private DevExpress.XtraBars.BarButtonGroup grIncreaseDecreaseFont;
        private DevExpress.XtraBars.BarButtonItem menuIncreaseFont;
        private DevExpress.XtraBars.BarButtonItem menuDecreaseFont;
        private DevExpress.XtraBars.BarButtonGroup grFontStyle;
        private DevExpress.XtraBars.BarCheckItem menuBold;
        private DevExpress.XtraBars.BarCheckItem menuItalic;
        private DevExpress.XtraBars.BarCheckItem menuUnderline;
        private DevExpress.XtraBars.BarButtonItem cmdFontColor;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem cmdColumnHeaderVisible;
        private DevExpress.XtraBars.BarButtonItem cmdColorHeader;
        private DevExpress.XtraBars.BarButtonItem cmdFormatChart;
        private DevExpress.XtraBars.BarButtonItem cmdOpenFile;
        private DevExpress.XtraBars.BarButtonItem cmdSaveFile;
        private DevExpress.XtraBars.BarButtonItem cmdTextVertical;
        private DevExpress.XtraBars.BarButtonItem cmdTextHorizontal;
        private DevExpress.XtraBars.BarButtonItem cmdTaskLevelZebra;
        private DevExpress.XtraBars.BarButtonItem cmdTaskBkgAllRow;
        private DevExpress.XtraBars.BarButtonItem cmdNew;
        private DevExpress.XtraBars.BarButtonItem cmdTaskLevelSeparators;
        private DevExpress.XtraBars.BarButtonItem cmdColumnHeaderDrawBackground;
        private DevExpress.XtraBars.BarCheckItem cmdAlignTop;
        private DevExpress.XtraBars.BarCheckItem cmdAlignMiddle;
        private DevExpress.XtraBars.BarCheckItem cmdAlignBottom;
        private DevExpress.XtraBars.BarButtonItem cmdColorHeaderFull;
        private DevExpress.XtraBars.BarCheckItem cmdLevel1;
        private DevExpress.XtraBars.BarCheckItem cmdLevel2;
        private DevExpress.XtraBars.BarCheckItem cmdLevel3;
        private DevExpress.XtraBars.BarButtonItem cmdShadingFrontBack;
        private DevExpress.XtraBars.BarButtonItem cmdColumnHeader;
        private DevExpress.XtraBars.PopupControlContainer popContainer;
        private DevExpress.XtraBars.BarButtonGroup grHV;
        private DevExpress.XtraBars.BarEditItem cmdBorderWidth;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rspinBorderWidth;
        private DevExpress.XtraBars.BarButtonItem cmdTaskBkgSubTasks;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem cmdVScaleDec;
        private DevExpress.XtraBars.BarButtonItem cmdVScaleInc;
        private DevExpress.XtraBars.BarButtonItem cmdTextAlignment;
        private DevExpress.XtraBars.BarButtonItem cmdTextEditor2;
        private DevExpress.XtraBars.PopupControlContainer popMemoEdit;
        private DevExpress.XtraEditors.MemoEdit uxMemoTextEdit;
        private DevExpress.XtraBars.BarButtonItem cmdResetLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem cmdQuickChartFormat;
        private DevExpress.XtraBars.PopupControlContainer popQuickChartFormat;
        private DevExpress.XtraBars.BarButtonItem cmdChartProperties;
        private DevExpress.XtraBars.BarButtonGroup grTasksListStyle;
        private DevExpress.XtraBars.BarButtonGroup grExtraColumnsLeftRight;
        private DevExpress.XtraBars.BarButtonItem cmdShowColumnsOnTheLeft;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskRight2;
        private DevExpress.XtraBars.BarButtonItem cmdMoveTaskLeft2;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarEditItem cmdLineMarkers;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbLineMarkers;
        private System.Windows.Forms.ImageList imLineMarkers;
        private DevExpress.XtraBars.BarEditItem cmdLineWidthSpin;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rcmbLineWidth;
        private DevExpress.XtraBars.BarButtonItem cmdBracketUp;
        private DevExpress.XtraBars.BarButtonItem emptySpaceButton;
        private DevExpress.XtraBars.BarButtonItem cmdBracketDown;
        private DevExpress.XtraBars.BarButtonGroup grBracket;
        private DevExpress.XtraBars.BarButtonItem cmdPlaceLabel;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextNone;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextDate;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextStart;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextStartEnd;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextDuration;
        private DevExpress.XtraBars.BarCheckItem cmdTasksHeaderNone;
        private DevExpress.XtraBars.BarCheckItem cmdTasksHeaderOne;
        private DevExpress.XtraBars.BarCheckItem cmdTasksHeaderMulti;
        private DevExpress.XtraBars.BarButtonGroup grTasksHeaderStyle;
        private DevExpress.XtraBars.BarButtonItem cmdShowText;
        private DevExpress.XtraBars.PopupMenu pmShowTextTL;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextEnd;
        private DevExpress.XtraBars.BarButtonItem cmdTaskDrawSeparator;
        private DevExpress.XtraBars.BarEditItem cmdStartDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rStartDate;
        private DevExpress.XtraBars.BarEditItem cmdDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rDuration;
        private DevExpress.XtraBars.BarEditItem cmdEndDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rEndDate;
        private DevExpress.XtraBars.BarButtonItem cmdVScale1;
        private DevExpress.XtraBars.BarSubItem subVScale;
        private DevExpress.XtraBars.BarSubItem subTLRow;
        private DevExpress.XtraBars.BarButtonItem cmdResetStyle;
        private DevExpress.XtraBars.BarButtonItem cmdInsertBefore;
        private DevExpress.XtraBars.BarButtonItem cmdInsertAfter;
        private DevExpress.XtraBars.BarCheckItem cmdAlignLeft;
        private DevExpress.XtraBars.BarCheckItem cmdAlignCenter;
        private DevExpress.XtraBars.BarCheckItem cmdAlignRight;
        private DevExpress.XtraBars.BarButtonGroup grHAling;
        private DevExpress.XtraBars.BarButtonGroup grVAling;
        private DevExpress.XtraBars.BarButtonGroup grRotation;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem cmdShowColumnsLeftRight;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel1Separators;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel2Separators;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel3Separators;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel1Zebra;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel2Zebra;
        private DevExpress.XtraBars.BarButtonItem cmdShowLevel3Zebra;
        private DevExpress.XtraBars.BarButtonItem cmdPaste;
        private DevExpress.XtraBars.BarButtonItem cmdPaste2;
        private DevExpress.XtraBars.BarCheckItem cmdShowOnOneLine;
        private DevExpress.XtraBars.BarButtonGroup grMultipleLabelsHAlings;
        private DevExpress.XtraBars.BarButtonItem cmdAlignLefts;
        private DevExpress.XtraBars.BarButtonItem cmdAlignCenters;
        private DevExpress.XtraBars.BarButtonItem cmdAlignRights;
        private DevExpress.XtraBars.BarButtonItem cmdAlignMiddles;
        private DevExpress.XtraBars.BarButtonItem cmdAlignBottoms;
        private DevExpress.XtraBars.BarButtonItem cmdAlignTops;
        private DevExpress.XtraBars.BarButtonGroup grMultipleLabelsVAligns;
        private DevExpress.XtraBars.BarButtonItem cmdApplyTheme;
        private DevExpress.XtraBars.BarButtonItem cmdShowTextNext;
        private DevExpress.XtraBars.BarButtonItem menuTextCopy;
        private DevExpress.XtraBars.BarButtonItem menuTextCut;
        private DevExpress.XtraBars.BarButtonItem menuTextPaste;
        private DevExpress.XtraBars.BarButtonItem menuTextSelectAll;
        private DevExpress.XtraBars.BarButtonItem cmdCheckSpelling;
        private DevExpress.XtraBars.BarButtonGroup gr2emptySpaceButtons;
        private DevExpress.XtraBars.BarButtonItem menuSymbols;
        private DevExpress.XtraBars.PopupControlContainer uxPopupSymbols;
        private Wizard2004.ucSymbolsMap uxSymbolsMap;
        private DevExpress.XtraBars.BarEditItem cmbAsianFontName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbAsianFontName;
        private DevExpress.XtraBars.BarButtonItem menuResetMargins;
        private DevExpress.XtraBars.BarEditItem menuMarginPosition;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rspnMarginPosition;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tChart;
        private GanttControl uxGanttControl;
        private DevExpress.XtraBars.PopupMenu pmChart;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tHeaderRow;
        private DevExpress.XtraBars.PopupMenu pmHeaderRow;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tProcess;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tMilestone;
        private DevExpress.XtraBars.PopupMenu pmMilestone;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tDateShade;
        private DevExpress.XtraBars.PopupMenu pmShade;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tHeaderTime;
        private DevExpress.XtraBars.PopupMenu pmHeaderTime;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tTask;
        private DevExpress.XtraBars.PopupMenu pmTask;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tLabel;
        private DevExpress.XtraBars.PopupMenu pmLabel;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tHeaderTasks;
        private DevExpress.XtraBars.PopupMenu pmHeaderTasks;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tHeaderExtra12;
        private DevExpress.XtraBars.PopupMenu pmHeaderExtra12;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tCell;
        private DevExpress.XtraBars.PopupMenu pmCell;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tResourceTextCell;
        private DevExpress.XtraBars.PopupMenu pmResourceTextCell;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tDateLine;
        private DevExpress.XtraBars.PopupMenu pmDateLine;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tLine;
        private DevExpress.XtraBars.PopupMenu pmTimeline;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tBracket;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tTimeRow;
        private DevExpress.XtraBars.PopupMenu pmTimeRow;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tObject;
        private DevExpress.XtraBars.PopupMenu pmObject;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tLabelEdit;
        private DevExpress.XtraBars.PopupMenu pMenuLabelEdit;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tMargin;
        private DevExpress.XtraBars.PopupMenu pmMargin;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmb;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmBracketStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit1;
        private DevExpress.XtraScheduler.UI.RepositoryItemDuration repositoryItemDuration1;
        private DevExpress.XtraBars.PopupMenu pmShowTextMS;
        private DevExpress.XtraBars.PopupMenu pmChartStyle;
        private DevExpress.XtraBars.PopupMenu pmColumnHeader;
        private DevExpress.XtraBars.PopupMenu pmShadings;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.PopupMenu pVAlign;
        private DevExpress.XtraBars.PopupMenu pmHiddenCommands;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    }
}
