/*
 * Hosts a SpreadsheetGear workbook view and formula bar inside a user control, together with
 * DevExpress bars, ribbon and popup menus, WinForms context menus and a status strip. Most fields
 * are designer-style references to these controls, while a smaller group holds sheet state such as
 * edit, dirty and calculation flags, font settings and default row and column sizes. Public events
 * are backed by private delegate fields through custom add and remove accessors, so subscribers
 * attach from outside but only this class can raise them. A repaint pulls focus back to the sheet,
 * and a client-size change sets a change-handling flag that ClearHandlingFlag later resets.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SpreadsheetGear;
using System.Resources;

using Wizard2004;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using System;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using Wizard2004.TaskPane;
using RenreTra;

namespace Wizard2004
{
	public partial class SheetControl : System.Windows.Forms.UserControl, ISheetControl, System.IDisposable
	{
        /// <summary>
        /// Settable from outside by any caller; the shown code only declares it and never reads it.
        /// </summary>
        public ISpreadSheet SpreadSheetManager { get; set; }
        /// <summary>
        /// These three are static, so a value set through one SheetControl is seen by every other
        /// instance in the process.
        /// </summary>
        public static int CELL_LIMIT;
		public static string CELL_LIMIT_TEXT;
		public static string CELL_LIMIT_MSG;
        /// <summary>
        /// Each backing delegate is null until a handler is added, so code raising these events has
        /// to check for null first.
        /// </summary>
        private FormatChangesCompletedHandler formatChangesCompleted;
        private EnableDisable enablerDisablerHandler;
        private CellEditModeChangedHandler cellEditModeChangedHandler;
        /// <summary>
        /// Outside callers read this only through IsInCellEditMode, so only code inside the class
        /// can change it.
        /// </summary>
        private bool isEditing;
		private bool isDirty;
		/// <summary>
		/// Public and writable, so outside code can flip the calculation state directly without any
		/// property logic.
		/// </summary>
		public bool isCalculating;
        /// <summary>
        /// Written only through SetFont, which rejects an empty name or a negative size before
        /// storing either value.
        /// </summary>
        private string fontName;
		private int fontSize;
		private bool conditionsShown;
		/// <summary>
		/// Public doubles with no initializer, so each starts at 0.0 until something assigns it.
		/// </summary>
		public double defaultColumnWidth;
		public double defaultRowHeight;
		private string functions;
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        List<int> historyPointer;
        /// <summary>
        /// Set to true by the client-size handler and set back to false by ClearHandlingFlag.
        /// </summary>
        private bool isHandlingChange;
        private bool errorShown;
        private bool isDisposing;
        private int lastCellCount;
        /// <summary>
        /// Nullable, so "no width stored" (null) is kept apart from a stored width of 0.
        /// </summary>
        public float? RestoreWidth;
        /// <summary>
        /// Each handler field below is a plain delegate reference, and a null value means no
        /// subscriber is attached.
        /// </summary>
        private System.EventHandler editDefaultSettingsHandler;
        public bool FormatChangeMode;
        private bool allowColumnInsert;
        private FindReplace findReplace;
        private System.EventHandler selectionChanged;
        private System.EventHandler contentChanged;
        private ShowHideDelegate showHideHandler;
        private System.EventHandler<System.EventArgs> closeClickedHandler;
        private System.EventHandler<MoveToTaskPaneRequestEventArgs> moveToTaskPaneHandlers;
        private System.EventHandler sheetActivated;
        private System.EventHandler sheetDeactivated;
        private System.EventHandler transposeChartHandlers;
        private IContainer components;
		private System.Windows.Forms.ImageList imageList;
		
		private DevExpress.XtraBars.Bar cellEditBar;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarDockControl leftDock;
        private BarDockControl rightDock;
        private SpreadsheetGear.Windows.Forms.FormulaBar formulaBar;

        private BarButtonItem insertColumnButton;
        private BarButtonItem deleteColumnsButton;
        private BarButtonItem deleteRowsButton;
        private BarButtonItem insertRowsButton;
        private BarButtonItem insertCellsButton;
        private BarButtonItem formatButton;
        private BarButtonItem cutButton;
        private BarButtonItem copyButton;
        private BarButtonItem pasteButton;
        private BarButtonItem pasteSpecialButton;
        private BarButtonItem pasteValuesButton;
        private ToolStripMenuItem editMenuItem;
        private ContextMenuStrip cellContextMenu;
        private ToolStripMenuItem cutMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem pasteSpecialMenuItem;
        private ToolStripMenuItem pasteValueMenuItem;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem fontMenuItem;
        private ToolStripMenuItem deleteCellsMenuItem;
        private ToolStripMenuItem insertCellsMenuItem;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripMenuItem copyDownMenuItem;
        private ToolStripMenuItem copyRightMenuItem;
        private ToolStripSeparator separator4;
        private BarButtonItem fillRightButton;
        private BarButtonItem fillDownButton;
        private BarButtonItem deleteCellsButton;
        private ToolStripMenuItem insertTimeMenuItem;
        private ToolStripMenuItem clearContentMenuItem;
        private ToolStripSeparator separator5;
        private ToolStripMenuItem copyMenuItem2;
        private ToolStripMenuItem pasteMenuItem2;
        private BarButtonItem insertDateButton;
        private ToolStripMenuItem viewMenuItem;
        private BarButtonItem clearContentButton;
        private BarButtonItem customSortButton;
        private BarButtonItem findButton;
        private BarButtonItem replaceButton;
        private ToolStripMenuItem insertTodayMenuItem;
        private ToolStripMenuItem insertCellsMenuItem2;
        private ToolStripMenuItem deleteCellsMenuItem2;
        private BarSubItem toolsBarSubItem;
        private BarButtonItem pasteSpecialButton2;
        private BarButtonItem sortAscendingButton;
        private BarButtonItem sortDescendingButton;
        private ToolStripMenuItem sortMenuItem;
        private ToolStripMenuItem sortAscendingMenuItem;
        private ToolStripMenuItem sortDescendingMenuItem;
        private ContextMenuStrip chartContextMenu;
        private BarEditItem categoryEditItem;
        private RepositoryItemImageComboBox categoryComboRepository;
        private BarButtonItem increaseDecimalButton;
        private BarButtonItem decreaseDecimalButton;
        private ToolStripMenuItem showCellMenuItem;
        private ToolStripMenuItem showCellMenuItem2;
        private ToolStripMenuItem insertDateMenuItem;
        private ToolStripMenuItem areaMenuItem;
        private ToolStripMenuItem generalFormatMenuItem;
        private ToolStripMenuItem percentageFormatMenuItem;
        private ToolStripMenuItem scientificFormatMenuItem;
        private ToolStripMenuItem dateFormatMenuItem;
        private ToolStripMenuItem timeFormatMenuItem;
        private ToolStripMenuItem numberFormatMenuItem;
        private ToolStripMenuItem currencyFormatMenuItem;
        public BarButtonItem mnuEditInExcel;
        private ToolStripMenuItem copyLeftMenuItem;
        private ToolStripMenuItem copyUpMenuItem;
        private BarLinkContainerItem recentFilesContainer;
        private BarButtonItem fillLeftButton;
        private BarButtonItem fillUpButton;
        public BarButtonItem menuClose;
        public BarButtonItem mnuUndo;
        public BarButtonItem mnuRedo;
        public ToolStripMenuItem menuUndo;
        public ToolStripMenuItem menuRedo;
        public StatusStrip statusBar;
        /// <summary>
        /// Public, and also returned as an object through StatusBarPanel.
        /// </summary>
        public ToolStripStatusLabel statusBarFunctionPanel;
        /// <summary>
        /// Backing label for the StatusText property.
        /// </summary>
        private ToolStripStatusLabel statusTextLabel;
        private ContextMenuStrip rowHeaderContextMenu;
        private ToolStripMenuItem rowHeaderHideMenuItem;
        private ToolStripMenuItem rowHeaderShowMenuItem;
        private ToolStripMenuItem rowHeaderHeightMenuItem;
        /// <summary>
        /// Exposed read-only through the WorkbookView property, so callers can use the view but
        /// cannot replace it.
        /// </summary>
        private SpreadsheetGear.Windows.Forms.WorkbookView workbookView;
        private ToolStripSeparator separator6;
        private ToolStripMenuItem cellFormatMenuItem;
        private ToolStripMenuItem cellStyleMenuItem;
        private ToolStripMenuItem cellBorderMenuItem;
        private ToolStripMenuItem cellFillMenuItem;
        private RibbonControl ribbon;
        public RibbonMiniToolbar tbSeries;
        public PopupMenu sheetPopupMenu;
        public BarCheckItem uxShowInData;
        public BarCheckItem uxShowOnChart;
        public BarEditItem uxDataFormat;
        public RepositoryItemPopupContainerEdit reDataFormat;
        public RibbonMiniToolbar tbBars;
        private PopupContainerControl dataFormatPopup;
        public Wizard2004.TaskPane.ucDataFormat ucDataFormat;
        public RepositoryItemPopupContainerEdit reFormat;
        private RepositoryItemCheckEdit barCheckRepository;
        public BarCheckItem uxShowAsNetLine;
        public BarCheckItem uxShowAsBar;
        public BarCheckItem uxShowAsLine;
        private BarButtonGroup showAsGroup;
        public BarCheckItem uxPlotOn2YAxis;
        public BarCheckItem uxShowAsCAGR;
        public BarCheckItem uxIsPlaceholderBar;
        public BarCheckItem uxIsTotalCascadeBar;
        public BarStaticItem uxPH1;
        public BarCheckItem uxIncludeInSort;
        public BarCheckItem uxShowBarLabel;
        public BarEditItem uxShowBarLabel2;
        public RepositoryItemCheckEdit uxreShowBarLabel2;
        private BarButtonItem cutRibbonButton;
        private BarButtonItem copyRibbonButton;
        private BarButtonItem pasteRibbonButton;
        private BarButtonItem pasteSpecialRibbonButton;
        private BarButtonItem zoomOutButton;
        private BarButtonItem dataLabelsButton;
        private BarButtonItem deleteCellsRibbonButton;
        private BarButtonItem regressionButton;
        private BarButtonItem axesButton;
        private BarSubItem sortSubItem;
        private BarButtonItem sortAscendingRibbonButton;
        private BarButtonItem sortDescendingRibbonButton;
        private BarButtonItem customSortRibbonButton;
        private BarButtonGroup lineStyleGroup;
        private BarCheckItem gridlinesCheckItem;
        private BarCheckItem legendCheckItem;
        private PopupMenu contextPopupMenu;
        private BarStaticItem cursorStatusItem;
        private BarStaticItem selectionStatusItem;
        public BarCheckItem uxBarWidths;
        public BarCheckItem uxSerie100Percent;
        public BarEditItem uxTotalLabelText;
        public RepositoryItemTextEdit reTotalLabelText;
        public BarCheckItem uxIsOutlier;
        public BarCheckItem uxInNormativeBand;
        public BarCheckItem uxShowLine;
        public BarCheckItem uxShowRegressionLine;
        public BarCheckItem uxShowRegressionLabels;
        private BarAndDockingController barDockingController;
        public BarManager barManager;
        private ToolStripMenuItem findMenuItem;
        public PopupMenu popupMenu2;
        private ToolStripMenuItem replaceMenuItem;
        private ToolStripMenuItem editInExcelMenuItem;
        private BarSubItem filterSubItem;
        private BarSubItem formatSubItem;
        private BarButtonItem pageSetupButton;
        private ToolStripMenuItem clearConditionalFormatMenuItem;
        private BarButtonItem saveAsButton;
        private BarButtonItem closeButton;
        private BarStaticItem positionStatusItem;
        private ToolStripMenuItem nextPanelMenuItem;
        private ToolStripMenuItem previousPanelMenuItem;
        private BarCheckItem autoFitCheckItem;
        public BarButtonItem mnuTransposeDataOnly;
        public BarCheckItem mnuTransposePartially;
        public BarButtonItem mnuTransposeChart;
        private BarButtonGroup transposeGroup;
        public BarButtonGroup barButtonGroup2;
        public ToolStripMenuItem menuSeriesShowInData;
        public ToolStripMenuItem menuBarShowInData;
        public ToolStripMenuItem menuSeriesShowAsNetLine;
        public ToolStripMenuItem menuSeriesShowAsBar;
        public ToolStripMenuItem menuSeriesShowAsLine;
        public ToolStripMenuItem menuSeriesShowOn2Y;
        public ToolStripMenuItem menuSeriesShowOnChart;
        public ToolStripMenuItem menuSeriesShowRegressionLine;
        public ToolStripMenuItem menuSeriesShowRegressionLabels;
        public ToolStripMenuItem menuSeriesShowLine;
        public ToolStripMenuItem menuSeriesIsOutlier;
        public ToolStripMenuItem menuBarShowAsPlaceholder;
        public ToolStripMenuItem menuBarShowAsTotalCascade;
        public ToolStripMenuItem menuShowBarLabel;
        public ToolStripMenuItem menuIncludeBarInSort;
        public ToolStripMenuItem menuBarShowOnChart;
        public ToolStripMenuItem menuBarShowAsCAGR;
        public BarButtonItem itemtodelete1;
        public BarButtonItem itemtodelete2;
        public BarCheckItem uxShowBarOnChart;
        public BarCheckItem uxShowBarAsData;
        public ToolStripMenuItem menuIncludeSeriesInNormativeBand;
        public ToolStripMenuItem menuSetAsBarWidth;
        public ToolStripMenuItem menuSetAs100;
        private BarButtonItem hideButton;
        private PopupControlContainer symbolsPopup;
        private ucSymbolsMap symbolsMap;

        public string StatusText
        {
            get { return statusTextLabel.Text; }
            // Writing a value updates both the label text and its icon in one step. Reading it
            // only returns the text.
            set
            {
                statusTextLabel.Text = value;
                // The check reads the label's text after it has been assigned, not the incoming
                // value. Setting "" clears the icon, and setting "Invalid entry" shows the error
                // icon.
                if (string.IsNullOrEmpty(statusTextLabel.Text))
                    statusTextLabel.Image = null;
                else
                    statusTextLabel.Image = Bitmap.FromHicon(IMGResources.Error.Handle);
            }
        }

        public SpreadsheetGear.Windows.Forms.WorkbookView WorkbookView
        {
            get { return workbookView; }
        }

        /// <summary>
        /// Custom accessors forward to the private field with delegate combine and remove. Adding
        /// the same handler twice makes it run twice per raise, and one remove takes away only its
        /// last occurrence.
        /// </summary>
        public event FormatChangesCompletedHandler FormatChangesCompleted
        {
            add { formatChangesCompleted += value; }
            remove { formatChangesCompleted -= value; }
        }

        /// <summary>
        /// Works the same way as FormatChangesCompleted, backed by enablerDisablerHandler.
        /// </summary>
        public event EnableDisable EnablerDisabler
        {
            add { enablerDisablerHandler += value; }
            remove { enablerDisablerHandler -= value; }
        }

        /// <summary>
        /// Forwards to cellEditModeChangedHandler. Removing a handler that was never added does nothing.
        /// </summary>
        public event CellEditModeChangedHandler CellEditModeChanged
        {
            add { cellEditModeChangedHandler += value; }
            remove { cellEditModeChangedHandler -= value; }
        }

        /// <summary>
        /// Read-only mirror of isEditing. There is no setter, so callers cannot force edit mode
        /// through this property.
        /// </summary>
        public bool IsInCellEditMode
        {
            get { return isEditing; }
        }
        /// <summary>
        /// Plain pass-through with no validation, so null or empty strings are stored as given.
        /// </summary>
        public string Functions
        {
            get { return functions; }
            set { functions = value; }
        }

        /// <summary>
        /// Returns the function panel label typed as object, so callers must cast it back to
        /// ToolStripStatusLabel to use label members.
        /// </summary>
        public object StatusBarPanel
        {
            get { return statusBarFunctionPanel; }
        }

        /// <summary>
        /// Only stores the values and does not apply them to any cell. SetFont("Arial", 0) is
        /// accepted because a size of zero passes the check. SetFont("", 10) and SetFont("Arial",
        /// -1) both return early and keep the earlier name and size together.
        /// </summary>
        public void SetFont(string name, int size)
        {
            if (string.IsNullOrEmpty(name) || size < 0)
                return;
            fontName = name;
            fontSize = size;
        }

        /// <summary>
        /// A repaint takes focus back to the sheet after base painting has run, unless another
        /// control of the same form holds focus.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so Paint event subscribers finish before focus moves.
            base.OnPaint(e);
            Form form = this.FindForm();
            // Three cases lead to SetFocus. The first is no parent form. The second is focus
            // already somewhere inside this control. The third is a form that does not hold focus
            // at all. The call is skipped only when the form is focused but a control outside this
            // one has focus.
            if (form == null || this.ContainsFocus || !form.ContainsFocus)
                this.SetFocus();
        }

        /// <summary>
        /// Has the standard EventHandler signature, so it can be attached to any event of that
        /// shape to reset the flag. It ignores both of its arguments.
        /// </summary>
        private void ClearHandlingFlag(object sender, System.EventArgs e)
        {
            isHandlingChange = false;
        }

        private void SheetControl_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // Only raises the flag. Nothing in this handler reads it or lowers it again, so it
            // stays true until ClearHandlingFlag runs.
            isHandlingChange = true;
        }
    }

}
