/*
 * Hooks Excel's worksheet window and formula-bar window by replacing their window procedures, so
 * that mouse and focus messages reach the add-in before Excel handles them. TrySubclassFormulaEdit
 * walks the child windows of the Excel main window through a callback, and the two Subclass
 * methods install a replacement procedure, first restoring any earlier one so that at most one
 * window of each kind is hooked. On the sheet, a double click on one selected shape tagged
 * "mkkoexcel" opens the chart editor through the undo mechanism, and single clicks are hit-tested
 * against tagged shapes in screen coordinates. Focus or a click in the formula bar cancels the
 * edit or saves and closes an open chart editor.
 */
using System;
using System.Linq;
using System.Drawing;

using Microsoft.Office.Core;

using Excel = Microsoft.Office.Interop.Excel;


namespace WizardAddin
{
    [
        global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0),
        global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")
    ]
    public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
    {
        public void TrySubclassFormulaEdit()
        {
            Wizard2004.Win32.WindowEnumDelegate lpEnumFunc = DocumentWindowEnumProcForFormula;

            // Set before the enumeration starts, because EnumChildWindows calls the callback
            // synchronously and the callback reads this shared field.
            SubClassedWindowClassName = "EXCEL<";

            // The local delegate only has to live for this call, since enumeration has finished
            // when EnumChildWindows returns.
            Wizard2004.Win32.EnumChildWindows((IntPtr)apEx.Hwnd, lpEnumFunc, (IntPtr)0);
        }
        public void SubclassFormulaWindowClass(IntPtr hWnd)
        {
            // Re-hooking the same window would save our own procedure as the "old" one, so that
            // case is skipped.
            if (SubclassedFormulaWindowclassHwnd == hWnd)
                return;

            // Restore the previous window's original procedure before hooking another, so no
            // window is left pointing at a replaced procedure.
            if (oldFormulaWindowclassWndProc != IntPtr.Zero)
            {
                // Remove subclassing
                Wizard2004.Win32.SetWindowLongPtr(
                                       SubclassedFormulaWindowclassHwnd,
                                       (int)Wizard2004.Win32.Win32GetWindowLongFields.GWL_WNDPROC,
                                       oldFormulaWindowclassWndProc);
                oldFormulaWindowclassWndProc = IntPtr.Zero;
                SubclassedFormulaWindowclassHwnd = IntPtr.Zero;
            }

            // Passing IntPtr.Zero therefore only removes the current hook.
            if (hWnd != IntPtr.Zero)
            {
                // The delegate is kept in a field so the garbage collector cannot free it while
                // native code still calls through the pointer.
                newFormulaWindowclassWndProc = new Wizard2004.Win32.Win32WndProc(PriravioFormulaWindowclassWndProc);
                // SetWindowLongPtr returns the replaced procedure, which every forwarded message
                // must be passed to.
                oldFormulaWindowclassWndProc =
                        Wizard2004.Win32.SetWindowLongPtr(hWnd,
                                    (int)Wizard2004.Win32.Win32GetWindowLongFields.GWL_WNDPROC,
                                    newFormulaWindowclassWndProc);
                SubclassedFormulaWindowclassHwnd = hWnd;
            }
        }

        public void SubclassSheetWindowClass(IntPtr hWnd)
        {
            if (SubclassedSheetWindowclassHwnd == hWnd)
                return;

            if (oldSheetWindowclassWndProc != IntPtr.Zero)
            {
                // Remove subclassing
                Wizard2004.Win32.SetWindowLongPtr(
                                       SubclassedSheetWindowclassHwnd,
                                       (int)Wizard2004.Win32.Win32GetWindowLongFields.GWL_WNDPROC,
                                       oldSheetWindowclassWndProc);
                oldSheetWindowclassWndProc = IntPtr.Zero;
                SubclassedSheetWindowclassHwnd = IntPtr.Zero;
                // Paired with SetSheetHandle below, so the stored sheet follows the hooked sheet
                // window.
                ClearSheetHandle();
            }

            if (hWnd != IntPtr.Zero)
            {
                newSheetWindowclassWndProc = new Wizard2004.Win32.Win32WndProc(PriravioSheetWindowclassWndProc);
                oldSheetWindowclassWndProc =
                        Wizard2004.Win32.SetWindowLongPtr(hWnd,
                                    (int)Wizard2004.Win32.Win32GetWindowLongFields.GWL_WNDPROC,
                                    newSheetWindowclassWndProc);
                SubclassedSheetWindowclassHwnd = hWnd;
                SetSheetHandle(apEx.ActiveSheet);
            }
        }

        /// <summary>
        /// Returns 0 when another operation is in progress and 1 otherwise, including when nothing
        /// was opened or an error was swallowed.
        /// </summary>
        public int OpenChartEditorIfSelected()
        {
            Excel.Worksheet mainSheet = apEx.ActiveSheet;
            Excel.Workbook mainWorkBook = apEx.ActiveWorkbook;
            Excel.Window mainWindow = apEx.ActiveWindow;

            // Konkurrierende Operation wird nicht gestartet!
            if (selectionchanging)
                return 0;
            if (openingInProgress)
                return 0;

            try
            {
                // If the selection is a cell range, it has no ShapeRange, and the exception is
                // swallowed by the empty catch.
                if (apEx.Selection.ShapeRange.Count == 1)
                {
                    Excel.Shape o = (Excel.Shape)(apEx.Selection.ShapeRange[1]);
                    if (o.AlternativeText.Contains("mkkoexcel"))
                    {
                        // The shape, workbook, sheet and false are passed to EditChartDo as one
                        // argument array, wrapped in an undo entry.
                        UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(EditChartDo), null, new object[]
                            {
                            o,
                            mainWorkBook,
                            mainSheet,
                            false
                            });
                    }
                }
            }
            catch { }

            return 1;
        }

        int PriravioSheetWindowclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
        {
            switch (Msg)
            {
                // Same logic as OpenChartEditorIfSelected, but returning 0 here keeps the double
                // click from reaching Excel.
                case Wizard2004.Win32.WM_LBUTTONDBLCLK:
                    try
                    {
                        Excel.Worksheet mainSheet = apEx.ActiveSheet;
                        Excel.Workbook mainWorkBook = apEx.ActiveWorkbook;
                        Excel.Window mainWindow = apEx.ActiveWindow;

                        // Konkurrierende Operation wird nicht gestartet!
                        if (selectionchanging)
                            return 0;
                        if (openingInProgress)
                            return 0;

                        try
                        {
                            if (apEx.Selection.ShapeRange.Count == 1)
                            {
                                Excel.Shape o = (Excel.Shape)(apEx.Selection.ShapeRange[1]);
                                if (o.AlternativeText.Contains("mkkoexcel"))
                                {
                                    UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(EditChartDo), null, new object[]
                                        {
                                        o,
                                        mainWorkBook,
                                        mainSheet,
                                        false
                                        });
                                }
                            }
                        }
                        catch { }
                    }
                    catch (Exception e)
                    {
                        // A failure is logged and the message is swallowed, not forwarded.
                        SYROREL.Utils.Debugging.Logger.LogError("Double Click", e);
                        return 0;
                    }
                    break;
                case Wizard2004.Win32.WM_RBUTTONDOWN:
                    // For mouse messages, lParam packs client coordinates with x in the low word
                    // and y in the high word.
                    OnMouseRightButton((int)lParam);
                    break;
                case Wizard2004.Win32.WM_LBUTTONDOWN:
                    OnMouseLeftButton((int)lParam);
                    break;
            }
            // Every message that reaches this point, whether handled or not, is forwarded so Excel
            // keeps its normal behaviour.
            return Wizard2004.Win32.CallWindowProc(oldSheetWindowclassWndProc, hWnd, Msg, wParam, lParam);
        }

        int PriravioFormulaWindowclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
        {
            switch (Msg)
            {
                case Wizard2004.Win32.WM_SETFOCUS:
                    if (chartEditor != null)
                        if (chartEditor.IsFormOpened())
                        {
                            try
                            {
                                // Escape is queued without waiting, so the focus change finishes
                                // first.
                                Application.SendKeys("{Esc}", false);
                            }
                            catch
                            {
                            }
                        }
                    break;

                case Wizard2004.Win32.WM_LBUTTONDOWN:
                    if (chartEditor != null)
                        if (chartEditor.IsFormOpened())
                        {
                            try
                            {
                                // Errors while closing are ignored so the click still reaches the
                                // formula bar.
                                SaveAnClose();
                            }
                            catch
                            {
                            }
                        }
                    break;
            }
            return Wizard2004.Win32.CallWindowProc(oldFormulaWindowclassWndProc, hWnd, Msg, wParam, lParam);
        }

        private void OnMouseRightButton(int lParam)
        {
            CheckClickPositionOnChart(lParam);
        }
        private void OnMouseLeftButton(int lParam)
        {
            CheckClickPositionOnChart(lParam);
        }
        private void CheckClickPositionOnChart(int lParam)
        {
            // Konkurrierende Operation wird nicht gestartet!
            if (selectionchanging)
                return;
            if (openingInProgress)
                return;
            // Point(int) splits the packed value, e.g. lParam 0x00C80064 gives X = 100, Y = 200.
            Point p = new Point(lParam);
            System.Drawing.Rectangle r;

            // Umrechnen in Bildschirmkoordinaten
            Wizard2004.Win32.POINT pp;
            pp.x = p.X;
            pp.y = p.Y;
            // Shape bounds are compared in screen coordinates, so the click is converted from the
            // client area of the subclassed sheet window before testing.
            Wizard2004.Win32.ClientToScreen(SubclassedSheetWindowclassHwnd, ref pp);
            p = new Point(pp.x, pp.y);

            int l, t, w, h;
            l = t = w = h = 0;
            // Shapes are only hit-tested when this leaves the flag at msoFalse; otherwise the flag
            // is kept.
            SetPriravioChartSelectedFlag();
            if (PriravioChartSelected == Microsoft.Office.Core.MsoTriState.msoFalse)
            {
                // The as cast gives null on a chart sheet, which skips the hit test.
                Excel.Worksheet mainSheet = apEx.ActiveSheet as Excel.Worksheet;
                Excel.Window mainWindow = apEx.ActiveWindow;
                if (mainSheet != null)
                    if (mainSheet.Shapes.Count < Wizard2004.Settings.Current.MaxExcelShapesPerWorkSheet)
                        try
                        {
                            if (chartEditor == null || !chartEditor.IsFormOpened())
                                foreach (Excel.Shape s in mainSheet.Shapes)
                                    try
                                    {
                                        // Only tags with the double-underscore suffix count here,
                                        // a narrower test than the double-click check.
                                        if (s.AlternativeText.Contains("mkkoexcel__"))
                                        {
                                            l = (int)s.Left;
                                            t = (int)s.Top;
                                            w = (int)s.Width;
                                            h = (int)s.Height;
                                            // Converts the shape's sheet position into the screen
                                            // rectangle; note that top is passed before left.
                                            GetShapeLocationOnSheet(s, mainWindow, ref t, ref l, ref w, ref h);

                                            r = new System.Drawing.Rectangle(l, t, w, h);
                                            if (r.Contains(p))
                                            {
                                                PriravioChartSelected = MsoTriState.msoTrue;
                                                // The finally below still releases the current shape
                                                // when the loop stops here.
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // Each enumerated shape is released at once, so COM
                                        // references do not pile up during the loop.
                                        PriravioExcelRibbon.ForceReleaseComObject(s);
                                    }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            PriravioExcelRibbon.ForceReleaseComObject(mainSheet);
                            PriravioExcelRibbon.ForceReleaseComObject(mainWindow);
                        }
            }
            // Runs whether or not a chart was hit, so a click anywhere on the sheet saves and
            // closes an open editor.
            if (chartEditor != null)
                if (chartEditor.IsFormOpened())
                    if (!ChartEditor.RangeEditing) // sonst gibt es Geruckel beim Rangeselect
                        try
                        {
                            SaveAnClose();
                            // An Excel undo entry is added after the editor closes, since data may
                            // have changed while it was open.
                            AddExcelUndoLine(); // es kann sein, dass vorher Daten etc. galten
                        }
                        catch { }
        }
    }
}
