/*
 * Handles the add-in's startup, keeps the chart editor in step with Excel's selection, and wraps
 * the Win32 calls it needs for pixel sizes, cursors, hover tracking and sheet-window subclassing.
 * Startup stores the Excel application in apEx, creates the timer and ChartEditor, logs the
 * environment and, only when the security check has passed, sets the version values, loads color
 * styles, reads pointsPerInch and runs the open handler for the active workbook. A selection
 * change refreshes the ribbon and dispatches ap_SheetSelectionChangeDo through ThreadEntry. That
 * handler either closes the editor through SaveAnClose or tries to subclass the sheet window.
 * Flags such as openingInProgress and selectionchanging are set for the length of a handler and
 * cleared in finally blocks, so re-entrant calls return at once.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using Wizard2004;
using System.Drawing;
using Microsoft.Win32;
using DevExpress.Utils;
using SYROREL.Utils.Debugging;
using SYROREL.Utils;
using System.Globalization;
using SecurityLibrary;
using Excel = Microsoft.Office.Interop.Excel;

namespace WizardAddin
{
    public sealed partial class MainExcelAddIn
    {
        /// <summary>
        /// Converts the shape's point coordinates into pixels as points × zoom × DPI /
        /// pointsPerInch, e.g. Left 72 pt at 150% zoom, 96 DPI and 72 points per inch gives 72 ×
        /// 1.5 × 96 / 72 = 144 px. No scroll offset or window origin is applied, so results are
        /// relative to the sheet's origin.
        /// </summary>
        public void GetShapeLocationOnSheet(Shape shape, Window parent, ref int Top, ref int Left, ref int Width, ref int Height)
        {
            #region Zoom calculations and DPI

            //you could get this values via a WIndows API
            //the following values are correct for Windows XP

            //data from GetDeviceCaps in windows XP
            //you could use DeviceCaps values in .Net too
            const int LOGPIXELSX = 88; //DPI
            const int LOGPIXELSY = 90; //DPI

            // The screen device context is released right after the two reads, because a DC from
            // GetDC must be returned to the system.
            IntPtr hDC = Win32.GetDC(new IntPtr(0));
            var dpiX = Win32.GetDeviceCaps(hDC, LOGPIXELSX);
            var dpiY = Win32.GetDeviceCaps(hDC, LOGPIXELSY);
            Win32.ReleaseDC(new IntPtr(0), hDC);
                        
            // Window.Zoom is a percentage, so 150 becomes a factor of 1.5.
            double parentZoom = parent.Zoom / 100.0;

            // Convert.ToInt32 rounds to the nearest integer (ties go to even) rather than
            // truncating.
            Left = Convert.ToInt32(shape.Left * parentZoom * dpiX / pointsPerInch);
            Top = Convert.ToInt32(shape.Top * parentZoom * dpiY / pointsPerInch);
            Width = Convert.ToInt32(shape.Width * parentZoom * dpiX / pointsPerInch);
            Height = Convert.ToInt32(shape.Height * parentZoom * dpiY / pointsPerInch);

            #endregion
        }

        /// <summary>
        /// Uses Excel's OnUndo to set the caption of the Undo command and the procedure name Excel
        /// calls when the user undoes.
        /// </summary>
        public void AddExcelUndoLine()
        {
            apEx.OnUndo("Priravio Undo", "PriravioGraphicsUndo");
        }

        #region Selection change monitoring

        /// <summary>
        /// Expects prms as [Shape, Workbook, Worksheet, bool showInWindow] plus an optional bool
        /// wasSelected at index 4, which defaults to false when absent or not a bool.
        /// openingInProgress drops nested calls, and the finally block clears it even if a cast
        /// throws.
        /// </summary>
        public void EditChartDo(IRibbonControl control, object[] prms)
        {
            if (openingInProgress)
                return;

            openingInProgress = true;
            try
            {
            Microsoft.Office.Interop.Excel.Shape shape = (Microsoft.Office.Interop.Excel.Shape)prms[0];
            Microsoft.Office.Interop.Excel.Workbook wbk = (Microsoft.Office.Interop.Excel.Workbook)prms[1];
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)prms[2];
            bool showInWindow = (bool)prms[3];
            bool wasSelected = false;
            if (prms.Length > 4 && prms[4] is bool)
                wasSelected = (bool)prms[4];

            // A failed Select is swallowed so the editor can still open on the shape.
            try
            {
                shape.Select(Missing.Value);
            }
            catch
            {

            }

            // If the editor is already open, the call does nothing, so a second chart is never
            // opened over the first.
            if (!chartEditor.IsFormOpened())
            {
                chartEditor.OpenChart(shape, wbk, sheet, null, showInWindow, wasSelected, false);
            }
            }
            finally
            {
                openingInProgress = false;
            }
        }

        #endregion

        #region Subclassing for Keyboard Shortcuts

        /// <summary>
        /// EnumChildWindows callback: returning true continues the walk and false stops it, so only
        /// the first child whose upper-cased class name matches SubClassedWindowClassName is
        /// subclassed.
        /// </summary>
        private bool DocumentWindowEnumProc(IntPtr hwnd, int lParam)
        {
            StringBuilder buf = new StringBuilder(256);
            Win32.GetClassName(hwnd, buf, 256);
            String className = buf.ToString();
            if (className.ToUpper() != SubClassedWindowClassName)
            {
                // continue enumerating, we are not interested in these windows
                return true;
            }

            // otherwise the window may be a document window, subclass it
            SubclassSheetWindowClass(hwnd);
            return false; // found what we want, no need to carry on searching
        }

        /// <summary>
        /// Same matching as DocumentWindowEnumProc, but the matching window is passed to
        /// SubclassFormulaWindowClass instead.
        /// </summary>
        private bool DocumentWindowEnumProcForFormula(IntPtr hwnd, int lParam)
        {
            StringBuilder buf = new StringBuilder(256);
            Win32.GetClassName(hwnd, buf, 256);
            String className = buf.ToString();
            if (className.ToUpper() != SubClassedWindowClassName)
            {
                // continue enumerating, we are not interested in these windows
                return true;
            }

            // otherwise the window may be a document window, subclass it
            SubclassFormulaWindowClass(hwnd);
            return false; // found what we want, no need to carry on searching
        }

        public void TrySubclassSheetWindow(Range sht = null)
        {
            var selectedWs = (Worksheet)apEx.ActiveSheet;
            if (selectedWs == null) { return; }
            bool containsCharts = false;
            // Above MaxExcelShapesPerWorkSheet shapes the sheet is treated as containing charts
            // without scanning, which trades a possibly needless subclass for a bounded cost.
            if (selectedWs.Shapes.Count > Settings.Current.MaxExcelShapesPerWorkSheet)
            { containsCharts = true; /*the search is too long*/ }
            else
            {
                // Stops at the first shape whose alternative text contains "mkkoexcel__".
                foreach (Microsoft.Office.Interop.Excel.Shape sh in selectedWs.Shapes)
                    if (sh.AlternativeText.Contains("mkkoexcel__"))
                    { containsCharts = true; break; }
            }

            if (containsCharts)
            {
                try
                {
                    currentSheet = (Worksheet)apEx.ActiveSheet;
                    // A sheet that is not a plain worksheet, or one without shapes, goes to
                    // SubclassSheetWindowClass with a zero handle instead of enumerating windows.
                    if (currentSheet.Type == XlSheetType.xlWorksheet && currentSheet.Shapes.Count > 0)
                    {
                        Win32.WindowEnumDelegate proc = DocumentWindowEnumProc;
                        // The class name has to be set before enumerating, because
                        // DocumentWindowEnumProc compares against it.
                        SubClassedWindowClassName = "EXCEL7";
                        // apEx.Hwnd is the top-level Excel window, and EnumChildWindows visits all
                        // its descendants, including the sheet window.
                        Win32.EnumChildWindows(new IntPtr(apEx.Hwnd), proc, 0);
                    }
                    else
                    {
                        SubclassSheetWindowClass(IntPtr.Zero);
                    }
                    return;
                }
                catch (Exception exc) { Logger.LogError("Get chatrts on sheet", exc); }
            }
        }

        #endregion

        #region Cursor management functions

        /// <summary>
        /// Copies the icon info of the bitmap's HICON, moves the hotspot and clears fIcon so
        /// CreateIconIndirect builds a cursor rather than an icon.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bmp, Int32 xHotSpot, Int32 yHotSpot)
        {
            Win32.IconInfo tmp = new Win32.IconInfo();
            Win32.GetIconInfo(bmp.GetHicon(), ref tmp);
            tmp.xHotspot = xHotSpot;
            tmp.yHotspot = yHotSpot;
            tmp.fIcon = false;
            return new Cursor(Win32.CreateIconIndirect(ref tmp));
        }

        /// <summary>
        /// Same as the Bitmap overload, but starts from an existing icon handle.
        /// </summary>
        public static Cursor CreateCursor(Icon bmp, Int32 xHotSpot, Int32 yHotSpot)
        {
            Win32.IconInfo tmp = new Win32.IconInfo();
            Win32.GetIconInfo(bmp.Handle, ref tmp);
            tmp.xHotspot = xHotSpot;
            tmp.yHotspot = yHotSpot;
            tmp.fIcon = false;
            return new Cursor(Win32.CreateIconIndirect(ref tmp));
        }

        /// <summary>
        /// Never creates a cursor: if the cached cursor belongs to a different name it is disposed
        /// and null is returned, otherwise the cache (possibly null) is returned.
        /// </summary>
        public Cursor GetCursor(String cursorname)
        {
            if (cur != null && cursorname != cursorName)
            {
                cur.Dispose();
                cur = null;
            }

            return cur;
        }

        #endregion

        #region mouse tracking
        //metoda trebuie apelata in mouse_enter si in mouse_move
        //pentru a actualiza contorul
        public void setTme(IntPtr hWnd)
        {
            // A TME_HOVER request ends once the hover message is posted, so tracking has to be
            // armed again for each new hover. cbSize must hold the struct size for the API to
            // accept it.
            tme = new Win32.TRACKMOUSEEVENT();
            tme.hWnd = hWnd;
            tme.cbSize = Marshal.SizeOf(typeof(Win32.TRACKMOUSEEVENT));
            tme.dwFlags = Win32.TMEFlags.TME_HOVER;
            tme.dwHoverTime = 3000;//3s
            Win32.TrackMouseEvent(ref tme);
        }

        #endregion

        #region Event Handlers

        void Application_SheetBeforeDblClick(object Sh, Range Target, out bool Cancel)
        {
            // Cancel is left false on every path, so Excel's own double-click behaviour always
            // proceeds.
            Cancel = false;
            if (passiveMode)
                return;
        }

        void Application_SheetSelectionChange(object Sh, Range Target)
        {
            if (passiveMode || !PriravioOn)
                return;

            // The ribbon is refreshed on every selection change, before the deferred handler runs.
            theRibbon.RefreshRibbon();

            // The range is wrapped as prms[0], which is the layout ap_SheetSelectionChangeDo
            // reads.
            if (Target.Parent != null)
                ThreadEntry.ExecuteMethod(new InvokeCommandDelegateParams(ap_SheetSelectionChangeDo), null, new object[] { Target });
        }

        private void SaveAnClose()
        {
            // The timer is stopped first so it cannot tick while the editor is being saved and
            // closed. The static session objects are then cleared and a collection is forced.
            ChartEditorTimer.Stop();
            chartEditor.SaveAndClose(false, false);

            Session.ChartPolicy = null;
            Session.GanttChartPolicy = null;
            SessionUI.MainWindow = null;
            LabelManager.ClearStatic();
            ExcelAddInUtilities.CallGC();
        }

        public void ap_SheetSelectionChangeDo(IRibbonControl control, object[] prms)
        {
            // Does nothing while another slide, selection, chart-creation or data operation is in
            // progress, or while the open editor is editing a range.
            if (slidechanging || selectionchanging || creatingchart || datachanging || (chartEditor != null &&
                chartEditor.IsFormOpened() && ChartEditor.RangeEditing))
            {
                return;
            }
            try
            {
                selectionchanging = true;
                Excel.Range target = (Excel.Range)prms[0];

                // With no editor open, the handler tries to subclass the sheet window for the new
                // selection instead.
                if (chartEditor != null && chartEditor.IsFormOpened())
                {
                    try
                    {
                        // The editor stays open only when the selection is one shape whose
                        // alternative text contains "mkkoexcel" and which is the editor's own
                        // ParentShape. Any other selection falls through to SaveAnClose.
                        if (target.Count == 1 && apEx.Selection is Excel.ShapeRange)
                        {
                            if (apEx.Selection.ShapeRange.Count == 1)
                            {
                                Excel.Shape sh = apEx.Selection.ShapeRange[1];
                                if (sh.AlternativeText.Contains("mkkoexcel") && sh == chartEditor.ParentShape)
                                {
                                    selectionchanging = false; return;
                                }
                            }
                        }
                    }
                    catch { /*required on new workbook */ }

                    SaveAnClose();
                }
                else
                    this.TrySubclassSheetWindow(target[1]);

                
                return;

            }
            catch
            {
                return;
            }
            finally
            {
                selectionchanging = false;
            }
        }
        #endregion

        #region Toolbar Enable/Disable

        public void RegisterPriravioGraphics(Boolean priravioTabIsDisable)
        {
            Security s = new Security();
            UpdateLicense up = null;

            // When IsProductActive(false) is true, the license form is shown: selection 1 starts
            // activation, 2 starts registration, and any other value does nothing.
            if (s.IsProductActive(false))
            {
                up = new UpdateLicense(s.IsProductRegistered(), s.GetSerialNumber());
                Helper.SecurityShowForm(up);

                if (up.selection == 1)
                    s.DoActivationProcess(true, true, false);
                else if (up.selection == 2)
                    s.RegisterProduct(false);
            }
            else
            {
                // passSecurityCheck is stored on the ribbon and later gates the version, color and
                // workbook setup in ThisAddIn_Startup.
                theRibbon.passSecurityCheck = s.CheckLicense(false, false);
                if (priravioTabIsDisable && theRibbon.passSecurityCheck == true)
                    System.Windows.Forms.MessageBox.Show(WizardAddIn.Properties.Resources.The_Priravio_Graphics_toolbar_is_, WizardAddIn.Properties.Resources.label_deact_tabPriravioDeact, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // After a fresh activation, the update manager is asked to check for a newer
                // version.
                if (s.JustActivated)
                    UpdatesManager.CheckNewerVersion(true);
            }
        }
        #endregion

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            apEx = Application;

            // CreateControl forces the hidden TextBox to create its window handle now.
            txtCtl = new System.Windows.Forms.TextBox();
            txtCtl.CreateControl();


            if (string.IsNullOrEmpty(Settings.LoadingLocation))
                Settings.LoadingLocation = AddInLoadingLocation;
            
            
            filesPath = Settings.Current.CustomDataPath;
            if (filesPath == "C:") //in case settings reading fail - put back a default value
                filesPath = Application.StartupPath;

            //HAVE TO BE THE FIRST CALL - before any "settings current"
            StartExcelLogger();
            Logger.LogTitleInfo("MG Excel Add In Started", DateTime.Now.ToString());

            #region color pallette and system layout initialise 
            LoadLayoutExcelAddIn();

            #endregion

            #region get a handler to any control so the event handler will not be called on a different thread

            // A Windows Forms timer raises Tick on the thread that runs the message loop. The same
            // timer is handed to ChartEditor and stopped in SaveAnClose.
            ChartEditorTimer = new System.Windows.Forms.Timer();
            ChartEditorTimer.Interval = 500;
            chartEditor = new ChartEditor(apEx, ChartEditorTimer, theRibbon);

            #endregion
            string osArchitecture = string.Empty;
            string appArchitecture = string.Empty;

            // A 64-bit OS can host either a 32-bit or a 64-bit Excel process, so both facts are
            // logged; a 32-bit OS always means a 32-bit process.
            if (Environment.Is64BitOperatingSystem)
            {
                osArchitecture = "64-bit OS";
                if (Environment.Is64BitProcess)
                    appArchitecture = "64-bit";
                else
                    appArchitecture = "32-bit";
            }
            else
            {
                osArchitecture = "32-bit OS";
                appArchitecture = "32-bit";
            }

            Logger.LogInfo("MS Excel Version", Application.Version + "." + Application.Build + " [" + appArchitecture + "]");
            Logger.LogInfo("OS Version", Environment.OSVersion.VersionString + " [" + osArchitecture + "]");
            Logger.LogInfo(".Net Version", Helper.GetDotNetVersion());
            Logger.LogInfo("Priravio Graphics Version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

            globalRangesWithNameChanges = new System.Collections.Generic.List<string>();
            globalRangesWithDataChanges = new System.Collections.Generic.List<string>();

            SetPriravioUICulture();

            Logger.LogInfo("Application LanguageID", Thread.CurrentThread.CurrentUICulture.LCID.ToString());
            // Everything in the else branch runs only when the security check has passed.
            if (!theRibbon.passSecurityCheck)
            { Logger.LogInfo("Security Check", "Failed"); }
            else
            {
                // double.Parse throws on an unparsable version string, while the TryParse below
                // leaves DevExExtender.OfficeVersion unchanged in that case.
                Wizard2004.LinkToExcel.officeVersion = double.Parse(Application.Version, CultureInfo.InvariantCulture);

                double testNum;
                if (double.TryParse(Globals.MainExcelAddIn.Application.Version, NumberStyles.Any, CultureInfo.InvariantCulture, out testNum))
                    DevExExtender.OfficeVersion = testNum;

                #region Chart color presets load
                if (SessionUI.SetChartColorStyles())
                    Logger.LogInfo("Chart Color Styles", "Success: " + SessionUI.chartColorStyles.Count + " found.");
                else
                    Logger.LogInfo("Chart Color Styles", "Fail");
                #endregion

                try
                {
                    // InchesToPoints(1) normally returns 72. On failure pointsPerInch keeps its
                    // earlier value, which GetShapeLocationOnSheet divides by.
                    pointsPerInch = apEx.InchesToPoints(1);
                }
                catch (Exception) { }

                // The open handler is run directly for the workbook that is already active, and
                // the COM reference is released once it has run.
                Workbook wbk = apEx.ActiveWorkbook;
                if (wbk != null)
                {
                    try
                    {
                        Application_WorkbookOpen(wbk);
                    }
                    catch (Exception) { }
                    SessionUI.ForceReleaseComObject(wbk);
                }

                PriravioOnOff(false);
            }
        }
 
    }
}
