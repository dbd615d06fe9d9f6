/*
 * A Windows Forms user control that wraps a DevExpress spreadsheet, shown through `wview`, with
 * menus, a status strip and a selector for the summary function. The constructor does the setup:
 * it hooks edit, key, selection, protection and error events to handlers and gives the grid a
 * culture built from the thread's settings. It also hides the sheet tabs and puts its own command
 * factory in place of the grid's service. Some state passes between methods: `SetFont` stores a
 * font, the protection handler sets `hasError`, `IsInCellEditMode` reports `cellEditMode`, and
 * `setFocus` is used once by the next paint. Choosing an item in the function menu stores the
 * choice in `SystemOptions` and then asks the shared spreadsheet to recalculate.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Wizard2004.Properties;
using Wizard2004.TaskPane;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace Wizard2004
{
    public partial class SheetControl2 : System.Windows.Forms.UserControl, ISheetControl
    {
        /// <summary>
        /// A zero-based index, so 16383 is the 16384th column, the last column of the xlsx grid
        /// (XFD).
        /// </summary>
        private const int LAST_COLUMN = 16383;

        /// <summary>
        /// A zero-based index, so 1048575 is row 1,048,576, the last row of the xlsx grid.
        /// </summary>
        private const int LAST_ROW = 1048575;
        /// <summary>
        /// Built in the constructor around the grid's original command factory and registered in
        /// its place, so the grid creates its commands through this object.
        /// </summary>
        private CustomSpreadsheetCommandFactoryService commandFactory;

        /// <summary>
        /// Written only by `SetFont`, which never stores an empty name or a negative size here.
        /// </summary>
        private string fontName;
        private int fontSize;
        private bool dataContainsFormatConditions;
        /// <summary>
        /// Set to true by the protection warning handler after the user has been shown the message.
        /// </summary>
        private bool hasError;
        private int updateLockCounter;
        public float? RestoreWidth;
        public bool FormatChangeMode;
        private FindReplace2 dlgFindAndReplace;
        /// <summary>
        /// A one-shot request read by `OnPaint`, which focuses the grid and clears the flag.
        /// </summary>
        private bool setFocus;

        /// <summary>
        /// Keeps the previous font when the input is unusable. SetFont("", 10) and SetFont("Arial",
        /// -1) change nothing. SetFont("Arial", 0) is accepted, because only negative sizes are
        /// rejected.
        /// </summary>
        public void SetFont(string name, int size)
        {
            // The name and size are checked together, so both values are either stored or left as
            // they were.
            if (String.IsNullOrEmpty(name) || size < 0)
            {
                return;
            } 
            
            fontName = name;
            fontSize = size;
        }

        public double defaultColumnWidth = 8.09;
        public double defaultRowHeight = 62.5;
        List<int> stylesIndexes = new List<int>();
        bool enableColumnOperations = true;

        bool cellEditMode = false;

        public bool isCalculating = false;

        /// <summary>
        /// Builds the control and attaches every handler it uses. The handlers are attached after
        /// `InitializeComponent`, because `wview` only returns the `_wview` field and does not
        /// create the control.
        /// </summary>
        public SheetControl2()
        {
            // Starts as an empty string, so readers of `Functions` get "" rather than null before
            // anything assigns it.
            Functions = "";
            InitializeComponent();

            wview.SelectionChanged += new EventHandler(wview_SelectionChanged);

            SetFormTooltips();
            // Undo state is kept in step with the shared session. `EnableDisableUndoOptions` is
            // called at once so that the menus are correct before the first stack change event
            // arrives.
            Session.UndoStackChanged += new EventHandler<EventArgs>(Session_UndoStackChanged);
            EnableDisableUndoOptions();

            // The UI culture is cloned because the thread's culture objects can be read-only.
            // Setting `NumberFormat` on a read-only instance throws, while a clone can be changed.
            var culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentUICulture.Clone();
            // The result mixes two cultures: texts follow the UI culture, and numbers and dates
            // follow the regional culture. For example, with an en-US UI and a de-DE region, the
            // grid shows English texts but formats 1234.5 as 1.234,5.
            culture.NumberFormat = (System.Globalization.NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
            // The date formats are cloned too, so the grid's culture holds its own copies and does
            // not share the thread's format objects.
            culture.DateTimeFormat = (System.Globalization.DateTimeFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.Clone();
            this.wview.Options.Culture = culture;

            // Sheet tabs are hidden, so the user cannot switch sheets from the tab strip.
            wview.Options.TabSelector.Visibility = SpreadsheetElementVisibility.Hidden;
            AddCustomFunctions();
            ValidateFontNames();

            // Begin, end and cancel of an in-cell edit each have their own handler, so every way
            // an edit can finish is reported.
            wview.CellBeginEdit += wview_CellBeginEdit;
            wview.CellEndEdit += wview_CellEndEdit;
            wview.CellCancelEdit += wview_CellCancelEdit;

            // Subscribed through the backing field. It is the same control that `wview` returns.
            _wview.KeyDown += wview_KeyDown;
            // Errors the grid does not handle itself are passed to `wview_UnhandledException`.
            wview.UnhandledException += new DevExpress.XtraSpreadsheet.UnhandledExceptionEventHandler(wview_UnhandledException);
            wview.ProtectionWarning += wview_ProtectionWarning;

            // "Edit in Excel" is enabled and shown only when the setting is on. Otherwise the item
            // keeps its designer state. The click handler is attached in both cases.
            if (Settings.Current.EditInExcelEnabled)
            {
                mnuEditInExcel.Enabled = true;
                mnuEditInExcel.Visibility = BarItemVisibility.Always;
            }
            mnuEditInExcel.ItemClick += mnuEditInExcel_ItemClick;

            ctxmenuFunction.ItemClicked += contextMenuStrip3_ItemClicked;
            // The stored function type is passed as its enum name, for example "Sum". The menu
            // click handler passes the clicked item's name instead, for example "menuFuncSum".
            SetFunctionMenu(SystemOptions.FunctionType.ToString());

            DevExExtender.ApplyStyle(this.barAndDockingController1);

            // The existing service must be read before `RemoveService` runs, because after removal
            // the wrapper could not get the original factory. `AddService` then registers the
            // wrapper under the same interface.
            commandFactory = new CustomSpreadsheetCommandFactoryService(wview, wview.GetService<ISpreadsheetCommandFactoryService>());
            wview.RemoveService(typeof(ISpreadsheetCommandFactoryService));
            wview.AddService(typeof(ISpreadsheetCommandFactoryService), commandFactory);
        }

        #region properties

        public ISpreadSheet SpreadSheetManager { get; set; }
        
        /// <summary>
        /// Shows a message in the status strip. Any text that is not empty also shows the error
        /// icon, and empty or null text removes the icon.
        /// </summary>
        public string StatusText 
        {
            get { return this.toolStripStatusLabel.Text; }
            set
            {
                toolStripStatusLabel.Text = value;
                // The label's text is tested after the assignment, so the icon decision follows
                // what the label actually holds.
                if (!String.IsNullOrEmpty(this.toolStripStatusLabel.Text))
                {
                    // A new bitmap is made from the icon handle each time text that is not empty
                    // is set.
                    Image theImage = System.Drawing.Bitmap.FromHicon(global::Wizard2004.IMGResources.Error.Handle);
                    this.toolStripStatusLabel.Image = theImage;
                }
                else
                {
                    toolStripStatusLabel.Image = null;
                }   
            }
        }

        /// <summary>
        /// A read-only accessor for the designer field `_wview`. Callers cannot replace the grid.
        /// </summary>
        public DevExpress.XtraSpreadsheet.SpreadsheetControl wview
        {
            get { return this._wview; }
        }

        /// <summary>
        /// Exposes the function result label as `object`, so callers need to cast it to
        /// `ToolStripStatusLabel` to use it.
        /// </summary>
        public object StatusBarPanel
        {
            get { return statusBarFunctionPanel; }
        }

        #endregion

        public event FormatChangesCompletedHandler FormatChangesCompleted;
        public event EnableDisable EnablerDisabler;
        public event CellEditModeChangedHandler CellEditModeChanged;

        /// <summary>
        /// Reports `cellEditMode`, which is false until an edit changes it.
        /// </summary>
        public bool IsInCellEditMode
        {
            get { return cellEditMode; }
        }

        public string Functions { get; set; }

        /// <summary>
        /// Focus is applied during painting, after the base paint, once the control is on screen.
        /// The flag is then cleared, so later repaints do not take focus back from other controls.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (setFocus)
            {
                wview.Focus();
                setFocus = false;
            }
        }

        /// <summary>
        /// Shows the protected-sheet message, marks the event handled so the grid does not add its
        /// own warning, and records the error in `hasError`.
        /// </summary>
        private void wview_ProtectionWarning(object sender, HandledEventArgs e)
        {
            MessageBox.Show(Resources.ProtectedSpreadsheet, Resources.Priravio_Graphics, MessageBoxButtons.OK);
            e.Handled = true;
            hasError = true;
        }

        /// <summary>
        /// Maps the clicked item's name to a function type. If the name is not in the list,
        /// `FunctionType` keeps its old value, but the recalculation and the menu update still run.
        /// </summary>
        private void contextMenuStrip3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "menuFuncNone":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.None;
                    break;
                case "menuFuncAverage":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Average;
                    break;
                case "menuFuncCount":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Count;
                    break;
                case "menuFuncCountNums":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.CountNums;
                    break;
                case "menuFuncMax":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Max;
                    break;
                case "menuFuncMin":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Min;
                    break;
                case "menuFuncSum":
                    SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Sum;
                    break;
            }
            // Runs after the new type is stored, so the status result is computed with the
            // function the user just picked.
            SessionUI.SpreadSheet.CalculateSpreadsheetFunction();
            // Updates the function menu for the item that was just chosen.
            SetFunctionMenu(e.ClickedItem.Name);
        }

        /// <summary>
        /// Designer-created components. Those used by the methods above are wired in the
        /// constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuInsertSheetColumn;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteSheetColumns;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteSheetRows;
        private DevExpress.XtraBars.BarButtonItem mnuInsertSheetRows;
        private DevExpress.XtraBars.BarButtonItem mnuInsertSheetCells;
        private DevExpress.XtraBars.BarButtonItem mnuDatasheetFormatting;
        private DevExpress.XtraBars.BarButtonItem mnuCut;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarButtonItem mnuPasteSpecial;
        private DevExpress.XtraBars.BarButtonItem mnuPasteValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip cellContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuCut;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
        private System.Windows.Forms.ToolStripMenuItem menuPasteSpecial;
        private System.Windows.Forms.ToolStripMenuItem menuPasteValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuFormat;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteCells;
        private System.Windows.Forms.ToolStripMenuItem menuInsertCells;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuCopyDown;
        private System.Windows.Forms.ToolStripMenuItem menuCopyRight;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private DevExpress.XtraBars.BarButtonItem mnuCopyRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopyDown;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteSheetCells;
        private System.Windows.Forms.ToolStripMenuItem menuInsertTime;
        private System.Windows.Forms.ToolStripMenuItem menuClearContent;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menu2Copy;
        private System.Windows.Forms.ToolStripMenuItem menu2Paste;
        private DevExpress.XtraBars.BarButtonItem mnuInsertDate;
        private System.Windows.Forms.ToolStripMenuItem menuSort;
        private DevExpress.XtraBars.BarButtonItem mnuClearContent;
        private DevExpress.XtraBars.BarButtonItem mnuSort;
        private DevExpress.XtraBars.BarButtonItem mnuFind;
        private DevExpress.XtraBars.BarButtonItem mnuReplace;
        private System.Windows.Forms.ToolStripMenuItem menuInsertToday;
        private System.Windows.Forms.ToolStripMenuItem menuInsertCells2;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteCell2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem mnuSortAsc;
        private DevExpress.XtraBars.BarButtonItem mnuSortDesc;
        private System.Windows.Forms.ToolStripMenuItem menuSortCustom;
        private System.Windows.Forms.ToolStripMenuItem menuSortAsc;
        private System.Windows.Forms.ToolStripMenuItem menuSortDesc;
        private System.Windows.Forms.ContextMenuStrip sortContextMenu;
        private DevExpress.XtraBars.BarEditItem mnuQuickFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbFormat;
        private DevExpress.XtraBars.BarButtonItem mnuIncDec;
        private DevExpress.XtraBars.BarButtonItem mnuDecDec;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuShowFormulaValue;
        private System.Windows.Forms.ToolStripMenuItem insertDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuPasteByEnter;
        private System.Windows.Forms.ToolStripMenuItem formatAsGeneralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFmtPercentage;
        private System.Windows.Forms.ToolStripMenuItem menuFmtScientific;
        private System.Windows.Forms.ToolStripMenuItem menuFmtDate;
        private System.Windows.Forms.ToolStripMenuItem menuFmtTime;
        private System.Windows.Forms.ToolStripMenuItem menuFmtNumber;
        private System.Windows.Forms.ToolStripMenuItem menuFntCurrency;
        /// <summary>
        /// Public. The constructor sets its enabled state and visibility from
        /// `Settings.Current.EditInExcelEnabled` and attaches its click handler.
        /// </summary>
        public DevExpress.XtraBars.BarButtonItem mnuEditInExcel;
        private System.Windows.Forms.ToolStripMenuItem menuCopyLeft;
        private System.Windows.Forms.ToolStripMenuItem menuCopyUp;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarButtonItem mnuCopyLeft;
        private DevExpress.XtraBars.BarButtonItem mnuCopyUp;
        public DevExpress.XtraBars.BarButtonItem menuClose;
        public DevExpress.XtraBars.BarButtonItem mnuUndo;
        public DevExpress.XtraBars.BarButtonItem mnuRedo;
        /// <summary>
        /// Public undo and redo entries. Their enabled state follows the session undo stack through
        /// `EnableDisableUndoOptions`.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem menuUndo;
        public System.Windows.Forms.ToolStripMenuItem menuRedo;
        public System.Windows.Forms.StatusStrip statusBar;
        /// <summary>
        /// The label returned by `StatusBarPanel`.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel statusBarFunctionPanel;
        /// <summary>
        /// Holds the text and icon managed by `StatusText`.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// Its `ItemClicked` event goes to `contextMenuStrip3_ItemClicked`, which sets the summary
        /// function from the item name.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxmenuFunction;
        /// <summary>
        /// Item names from here to `menuFuncMin` are the strings matched in the function menu's
        /// switch. Renaming an item stops its case from matching.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuFuncNone;
        private System.Windows.Forms.ToolStripMenuItem menuFuncAverage;
        private System.Windows.Forms.ToolStripMenuItem menuFuncSum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuFuncCount;
        private System.Windows.Forms.ToolStripMenuItem menuFuncCountNums;
        private System.Windows.Forms.ToolStripMenuItem menuFuncMax;
        private System.Windows.Forms.ToolStripMenuItem menuFuncMin;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        public DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbSeries;
        public DevExpress.XtraBars.PopupMenu sheetPopupMenu;
        public DevExpress.XtraBars.BarCheckItem uxShowInData;
        public DevExpress.XtraBars.BarCheckItem uxShowOnChart;
        public DevExpress.XtraBars.BarEditItem uxDataFormat;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reDataFormat;
        public DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbBars;
        private DevExpress.XtraEditors.PopupContainerControl ucDataFormatPop;
        /// <summary>
        /// The data-format editor that the `ucDataFormatPop` container can show.
        /// </summary>
        public Wizard2004.TaskPane.ucDataFormat ucDataFormat;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        public DevExpress.XtraBars.BarCheckItem uxShowAsNetLine;
        public DevExpress.XtraBars.BarCheckItem uxShowAsBar;
        public DevExpress.XtraBars.BarCheckItem uxShowAsLine;
        private DevExpress.XtraBars.BarButtonGroup uxShowAs;
        public DevExpress.XtraBars.BarCheckItem uxPlotOn2YAxis;
        public DevExpress.XtraBars.BarCheckItem uxShowAsCAGR;
        public DevExpress.XtraBars.BarCheckItem uxIsPlaceholderBar;
        public DevExpress.XtraBars.BarCheckItem uxIsTotalCascadeBar;
        public DevExpress.XtraBars.BarStaticItem uxPH1;
        public DevExpress.XtraBars.BarCheckItem uxIncludeInSort;
        public DevExpress.XtraBars.BarCheckItem uxShowBarLabel;
        public DevExpress.XtraBars.BarEditItem uxShowBarLabel2;
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxreShowBarLabel2;
        private DevExpress.XtraBars.BarButtonItem uxCut;
        private DevExpress.XtraBars.BarButtonItem uxCopy;
        private DevExpress.XtraBars.BarButtonItem uxPaste;
        private DevExpress.XtraBars.BarButtonItem uxPasteSpecial;
        private DevExpress.XtraBars.BarButtonItem uxPasteValue;
        private DevExpress.XtraBars.BarButtonItem uxInsert;
        private DevExpress.XtraBars.BarButtonItem uxDelete;
        private DevExpress.XtraBars.BarButtonItem uxClearContent;
        private DevExpress.XtraBars.BarButtonItem uxFormatCells;
        private DevExpress.XtraBars.BarSubItem uxSortSubmenu;
        private DevExpress.XtraBars.BarButtonItem uxSortAZ;
        private DevExpress.XtraBars.BarButtonItem uxSortZA;
        private DevExpress.XtraBars.BarButtonItem uxSortCustom;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarCheckItem uxFuncSum;
        private DevExpress.XtraBars.BarCheckItem uxFuncCount;
        private DevExpress.XtraBars.PopupMenu popFunction;
        private DevExpress.XtraBars.BarStaticItem ph2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        public DevExpress.XtraBars.BarCheckItem uxBarWidths;
        public DevExpress.XtraBars.BarCheckItem uxSerie100Percent;
        public DevExpress.XtraBars.BarEditItem uxTotalLabelText;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reTotalLabelText;
        public DevExpress.XtraBars.BarCheckItem uxIsOutlier;
        public DevExpress.XtraBars.BarCheckItem uxInNormativeBand;
        public DevExpress.XtraBars.BarCheckItem uxShowLine;
        public DevExpress.XtraBars.BarCheckItem uxShowRegressionLine;
        public DevExpress.XtraBars.BarCheckItem uxShowRegressionLabels;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        public DevExpress.XtraBars.BarManager barManager;
        private System.Windows.Forms.ToolStripMenuItem menuFind;
        public DevExpress.XtraBars.PopupMenu popupMenu2;
        private System.Windows.Forms.ToolStripMenuItem menuReplace;
        private System.Windows.Forms.ToolStripMenuItem menuEditInExcel;
        private DevExpress.XtraBars.BarSubItem popupMenuSeries;
        private DevExpress.XtraBars.BarSubItem popupMenuBars;
        private DevExpress.XtraBars.BarButtonItem uxClearConditionalFormat;
        private System.Windows.Forms.ToolStripMenuItem menuClearConditionalFormat;
        private DevExpress.XtraBars.BarButtonItem barEnableEditing;
        private DevExpress.XtraBars.BarButtonItem btnEnableEditing;
        private DevExpress.XtraBars.BarStaticItem staticEnabledEditing;
        private System.Windows.Forms.ToolStripMenuItem menuNextPanel;
        private System.Windows.Forms.ToolStripMenuItem menuPrevPanel;
        private DevExpress.XtraBars.BarCheckItem mnuTranspose;
        public DevExpress.XtraBars.BarButtonItem mnuTransposeDataOnly;
        public DevExpress.XtraBars.BarCheckItem mnuTransposePartially;
        public DevExpress.XtraBars.BarButtonItem mnuTransposeChart;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowInData;
        public System.Windows.Forms.ToolStripMenuItem menuBarShowInData;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowAsNetLine;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowAsBar;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowAsLine;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowOn2Y;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowOnChart;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowRegressionLine;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowRegressionLabels;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesShowLine;
        public System.Windows.Forms.ToolStripMenuItem menuSeriesIsOutlier;
        public System.Windows.Forms.ToolStripMenuItem menuBarShowAsPlaceholder;
        public System.Windows.Forms.ToolStripMenuItem menuBarShowAsTotalCascade;
        public System.Windows.Forms.ToolStripMenuItem menuShowBarLabel;
        public System.Windows.Forms.ToolStripMenuItem menuIncludeBarInSort;
        public System.Windows.Forms.ToolStripMenuItem menuBarShowOnChart;
        public System.Windows.Forms.ToolStripMenuItem menuBarShowAsCAGR;
        public DevExpress.XtraBars.BarButtonItem itemtodelete1;
        public DevExpress.XtraBars.BarButtonItem itemtodelete2;
        public DevExpress.XtraBars.BarCheckItem uxShowBarOnChart;
        public DevExpress.XtraBars.BarCheckItem uxShowBarAsData;
        public System.Windows.Forms.ToolStripMenuItem menuIncludeSeriesInNormativeBand;
        public System.Windows.Forms.ToolStripMenuItem menuSetAsBarWidth;
        public System.Windows.Forms.ToolStripMenuItem menuSetAs100;
        /// <summary>
        /// The spreadsheet grid. Every handler subscribed in the constructor is attached to this
        /// instance, directly or through `wview`.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl _wview;
        /// <summary>
        /// The formula bar shown alongside the grid.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl formulaBar;
        private DevExpress.XtraSpreadsheet.SpreadsheetNameBoxControl nameBox;
        /// <summary>
        /// A split container that separates the formula bar area from the grid.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl formulaBarSplitter;
    }
}
