using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Wizard2004;
using Excel = Microsoft.Office.Interop.Excel;

namespace WizardAddin
{
    public sealed partial class MainExcelAddIn
    {
        private const string EXCEL_LAYOUT_FILE_NAME = "\\wizardExcellayout.wiz";
        private const int LongTimerLogCounterMAX = 150;

        public Excel.Application apEx;
        public PriravioExcelRibbon theRibbon;
        public ChartEditor chartEditor;
        public TextBox txtCtl;
        private System.Windows.Forms.Timer ChartEditorTimer;
        private System.Windows.Forms.Timer PPUpdateTimer;
        private ExcelAddInUtilities CommunicationObject;
        private object missing;
        private string filesPath;

        private Dictionary<string, CustomTaskPane> taskPanes;
        private Dictionary<TaskPaneEnum, TaskPaneLocation> taskPanesLocations;
        public CustomTaskPane dataEditorPane;
        public SortedDictionary<string, ExcelData> LinkedRanges;
        private int MAX_NUMBER_OF_RANGES;

        private List<string> globalRangesWithNameChanges;
        private List<string> globalRangesWithDataChanges;

        private IntPtr oldMdiclassWndProc;
        private IntPtr SubclassedMdiclassHwnd;
        private IntPtr oldSheetWindowclassWndProc;
        private IntPtr SubclassedSheetWindowclassHwnd;
        private IntPtr oldFormulaWindowclassWndProc;
        private IntPtr SubclassedFormulaWindowclassHwnd;
        private IntPtr oldTaskPaneWndProc;
        private IntPtr SubclassedTaskPaneClassHwnd;
        private Win32.Win32WndProc newSheetWindowclassWndProc;
        private Win32.Win32WndProc newFormulaWindowclassWndProc;
        private Win32.Win32WndProc newTaskPaneClassWndProc;
        private Win32.TRACKMOUSEEVENT tme;
        private Cursor cur;
        private string cursorName;
        private string SubClassedWindowClassName;
        private double pointsPerInch;

        private Excel.Worksheet currentSheet;
        private Excel.Worksheet eventSheet;

        public bool PriravioOn;
        public bool PlaceChartInPP;
        public bool passiveMode;
        public bool flgClosePrs;
        public bool creatingchart;
        private bool slidechanging;
        private bool selectionchanging;
        private bool openingInProgress;
        private bool insideCalc;
        private bool fInTimer;
        public static bool bRestructingPivot;
        public MsoTriState PriravioChartSelected = MsoTriState.msoFalse;
        public MsoTriState UngroupedPriravioChartSelected = MsoTriState.msoFalse;

        private int ExcludeStage;
        private int LongTimerLogCounter;
        private DateTime LastColorCheckTime;

        public bool undoGates;
        public Excel.Shape undoNewShape;
        public System.Drawing.RectangleF? undoShapeRect;
        public IChartPolicyBase undoChartPolicy;
        public string undoPrevShapeAltText;

        /// <summary>
        /// Hooks the add-in to Excel's events and starts the timer that keeps linked ranges current.
        /// </summary>
        private void StartEventHandlers()
        {
            StopEventHandlers();
            apEx.SheetChange += Application_SheetChange;
            apEx.SheetCalculate += Application_SheetCalculate;
            apEx.SheetSelectionChange += Application_SheetSelectionChange;
            apEx.SheetActivate += Application_SheetActivate;
            apEx.SheetPivotTableUpdate += Application_PivotTableUpdate;
            apEx.WorkbookOpen += Application_WorkbookOpen;
            apEx.WorkbookActivate += Application_WorkbookActivate;
            apEx.WorkbookDeactivate += Application_WorkbookDeactivate;
            apEx.WorkbookBeforeSave += Application_WorkbookBeforeSave;
            apEx.WorkbookAfterSave += Application_WorkbookAfterSave;
            apEx.WorkbookBeforeClose += Application_WorkbookBeforeClose;
            PPUpdateTimer.Start();
        }

        private void StopEventHandlers()
        {
            PPUpdateTimer.Stop();
            ClearSheetHandle();
            if (apEx == null) return;
            apEx.SheetChange -= Application_SheetChange;
            apEx.SheetCalculate -= Application_SheetCalculate;
            apEx.SheetSelectionChange -= Application_SheetSelectionChange;
            apEx.SheetActivate -= Application_SheetActivate;
            apEx.SheetPivotTableUpdate -= Application_PivotTableUpdate;
            apEx.WorkbookOpen -= Application_WorkbookOpen;
            apEx.WorkbookActivate -= Application_WorkbookActivate;
            apEx.WorkbookDeactivate -= Application_WorkbookDeactivate;
            apEx.WorkbookBeforeSave -= Application_WorkbookBeforeSave;
            apEx.WorkbookAfterSave -= Application_WorkbookAfterSave;
            apEx.WorkbookBeforeClose -= Application_WorkbookBeforeClose;
        }

        /// <summary>
        /// Follows the changes and right clicks of the given sheet (the active one) instead of the one before.
        /// </summary>
        private void SetSheetHandle(Excel.Worksheet sheet)
        {
            if (object.ReferenceEquals(eventSheet, sheet)) return;
            ClearSheetHandle();
            eventSheet = sheet;
            if (eventSheet == null) return;
            eventSheet.Change += Sheet_Change;
            eventSheet.BeforeRightClick += Sheet_BeforeRightClick;
        }

        private void ClearSheetHandle()
        {
            if (eventSheet == null) return;
            eventSheet.Change -= Sheet_Change;
            eventSheet.BeforeRightClick -= Sheet_BeforeRightClick;
            eventSheet = null;
        }
    }
}
