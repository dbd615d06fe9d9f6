/*
 * Each method here wraps one property read, assignment or call on a SpreadsheetGear, DevExpress,
 * WinForms or session object. Most take and return Object and cast inside, so a caller can pass
 * references without naming the concrete type. Every method is marked NoInlining, so the JIT keeps
 * each one as a separate call frame instead of folding it into its caller. No method keeps state;
 * each one reads or changes only the object it is given or a static session member. A wrong
 * argument type throws InvalidCastException at the cast, and a null argument usually throws
 * NullReferenceException at the member access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SpreadsheetGear.Data;
using SpreadsheetGear;
using System.Globalization;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

using A = SpreadsheetGear.Advanced;

namespace Wizard2004
{
    /// <summary>
    /// Manager Excel instance by using SpreadsheetGear library.
    /// </summary>
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {

        /// <summary>
        /// Returns the series' RowIndex unchanged. The signature matches Func&lt;ISeries, int&gt;,
        /// so it can be passed as a key selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int SeriesRowIndexSelector2(ISeries series)
        {
            return series.RowIndex;
        }

        /// <summary>
        /// Has the same body as SeriesRowIndexSelector2, so both give the same key for the same
        /// series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int SeriesRowIndexSelector3(ISeries series)
        {
            return series.RowIndex;
        }

        /// <summary>
        /// Writes the flag directly on the SheetControl. Any reaction to the new value happens
        /// inside that property's setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransposePartiallyState(Object sheet, Boolean value)
        {
            ((SheetControl)(sheet)).TransposePartiallyState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSheetConditionalFormatColors(Object sheet)
        {
            ((SheetControl)(sheet)).ResetConditionalFormatColors();
        }

        /// <summary>
        /// Gives a constant behind a call that is never inlined. The result is true, but the JIT
        /// cannot fold a condition that uses it into a constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Mirrors AlwaysTrue with a constant false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemVisibility(Object item, DevExpress.XtraBars.BarItemVisibility visibility)
        {
            ((DevExpress.XtraBars.BarItem)(item)).Visibility = visibility;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetViewActiveWorksheet(Object view)
        {
            // Passes the view's active worksheet through untyped. It is not copied, so changes
            // made through it reach the workbook shown in that view.
            return ((SpreadsheetGear.Windows.Forms.WorkbookView)(view)).ActiveWorksheet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSheetControlView(Object sheet)
        {
            return ((SheetControl)(sheet)).wview;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetWorkbookSheets(Object workbook)
        {
            return ((IWorkbook)(workbook)).Worksheets;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetRangeValue(Object range)
        {
            return ((IRange)(range)).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ConcatStrings(Object first, Object second)
        {
            // C# string concatenation treats a null operand as empty. ConcatStrings(null, "x")
            // therefore returns "x", and it throws only when an argument is a non-string object.
            return ((System.String)(first)) + ((System.String)(second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object AppendText(Object builder, Object text)
        {
            // StringBuilder.Append returns the same builder, so the result can be passed straight
            // back in to chain appends. A null text appends nothing.
            return ((StringBuilder)(builder)).Append((System.String)(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeSessionThreadLocal(Object culture)
        {
            // The argument must be a CultureInfo or null. Any other object fails the cast before
            // SessionUI is reached.
            SessionUI.ResumeThreadLocal((CultureInfo)(culture));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object MakeSessionThreadLocal()
        {
            return SessionUI.MakeThreadLocal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetNameText(Object name)
        {
            return ((SpreadsheetGear.IName)(name)).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetNameRange(Object name)
        {
            // Returns the range the defined name refers to.
            return ((SpreadsheetGear.IName)(name)).RefersToRange;
        }

        /// <summary>
        /// Replaces the chart data's whole cell grid. The cells object must be a two-dimensional
        /// DataCell array; a jagged DataCell[][] fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChartDataCells(Object chartData, Object cells)
        {
            ((ChartData)(chartData)).Data = (DataCell[,])(cells);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartMonitorWatch(Object monitor, Object watchName)
        {
            ((PerformanceMonitor)(monitor)).StartWatch((System.String)(watchName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetCellFormatConditions(Object cell)
        {
            return ((DataCell)(cell)).CellFormatConditions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormatConditionCount(Object conditions)
        {
            // Works only when the conditions object is exactly a List<FormatCondition>. Another
            // collection type throws even if it holds the same items.
            return ((System.Collections.Generic.List<FormatCondition>)(conditions)).Count;
        }

        /// <summary>
        /// Array.SetValue with two indices needs a rank-2 array, and it throws ArgumentException
        /// for any other rank. With an int[2,3], SetArrayValue(a, 7, 1, 2) sets the last element.
        /// Index 3 in the column position throws IndexOutOfRangeException, and a non-int value
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArrayValue(Object array, Object value, Int32 row, Int32 column)
        {
            ((Array)(array)).SetValue(value, row, column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(Object control)
        {
            return ((System.Windows.Forms.Control)(control)).IsDisposed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetWorkbookSet(Object workbook)
        {
            return ((IWorkbook)(workbook)).WorkbookSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseGearWorkbook(Object workbook)
        {
            ((IWorkbook)(workbook)).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSheetActiveWorksheet(Object sheet)
        {
            return ((SheetControl)(sheet)).ActiveWorksheet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectCells(Object range)
        {
            ((IRange)(range)).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetCellFormat(Object cell)
        {
            return ((DataCell)(cell)).CellFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetArrayValue(Object array, Int32 row, Int32 column)
        {
            // Has the same rank and bounds rules as SetArrayValue. A value-type element comes back
            // boxed as Object.
            return ((Array)(array)).GetValue(row, column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetExceptionMessage(Object exception)
        {
            // Reads only the top-level Message; inner exceptions are not included.
            return ((System.Exception)(exception)).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumberFormat(Object range, Object format)
        {
            ((IRange)(range)).NumberFormat = (System.String)(format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetStringLength(Object text)
        {
            // A null text throws NullReferenceException, not a zero length.
            return ((System.String)(text)).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetWorksheetCells(Object worksheet)
        {
            return ((IWorksheet)(worksheet)).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ConcatThreeStrings(Object first, Object second, Object third)
        {
            // Null arguments count as empty, as in ConcatStrings. ConcatThreeStrings("a", null,
            // "c") gives "ac".
            return ((System.String)(first)) + ((System.String)(second)) + ((System.String)(third));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCultureNeutral(Object culture)
        {
            // A neutral culture names a language without a region, such as "en" as against
            // "en-US".
            return ((CultureInfo)(culture)).IsNeutralCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FormatConditionOperator GetConditionOperator(Object condition)
        {
            return ((FormatCondition)(condition)).Operator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetConditionColor(Object condition)
        {
            return ((FormatCondition)(condition)).Color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetEntireRow(Object range)
        {
            return ((IRange)(range)).EntireRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetRangeRow(Object range)
        {
            return ((IRange)(range)).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetRangeColumnCount(Object range)
        {
            return ((IRange)(range)).ColumnCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetChartDataArray(Object policy)
        {
            return ((IChartPolicy)(policy)).ChartDataArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(Object first, Object second)
        {
            // Both sides are typed string here, so != uses the string operator and compares
            // contents ordinally. The comparison is not by reference, and two null arguments count
            // as equal.
            return ((System.String)(first)) != ((System.String)(second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int64 GetRangeCellCount(Object range)
        {
            // Returned as Int64 to match CellCount without narrowing. A large range's count could
            // exceed Int32.MaxValue.
            return ((IRange)(range)).CellCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetCellsUsedMessage()
        {
            // A generated resource property reads the string for the resource culture, or for the
            // current UI culture when none is set.
            return Resources.Number_of_cells_used_in_range_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(Object disposable)
        {
            ((System.IDisposable)(disposable)).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PolicyDeleteEmptySeries(Object policy, Int32 first, Int32 second)
        {
            ((IChartPolicy)(policy)).DeleteEmptySeries(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PolicyDeleteEmptyBar(Object policy, Int32 first, Int32 second)
        {
            ((IChartPolicy)(policy)).DeleteEmptyBar(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object SplitString(Object text, Object separators)
        {
            // Adjacent separators yield empty entries: "a,,b" split on ',' gives "a", "", "b". A
            // null or empty separator array splits on white space.
            return ((System.String)(text)).Split((System.Char[])(separators));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetRangeRowCount(Object range)
        {
            return ((IRange)(range)).RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetMainWindow()
        {
            return SessionUI.MainWindow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetRangeColumn(Object range)
        {
            return ((IRange)(range)).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetRangeAreas(Object range)
        {
            return ((IRange)(range)).Areas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 MinOf(Int32 first, Int32 second)
        {
            // MinOf(3, -1) returns -1.
            return System.Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetRangeCell(Object range, Int32 row, Int32 column)
        {
            // The indexer gives a cell range positioned by row and column relative to the given
            // range.
            return ((IRange)(range))[row, column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableChartControl(Boolean enable)
        {
            SessionUI.ChartControlEnable(enable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyMouseCursor(Object cursor)
        {
           SessionUI.SetMouseCursor((System.Windows.Forms.Cursor)(cursor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginSheetUpdate(Object sheet)
        {
            ((SheetControl)(sheet)).BeginUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSetupGanttHeaders(Object sheet, bool SetDefaults, bool transpose)
        {
            ((SheetControl)(sheet)).SetupGanttHeaders(SetDefaults, transpose);
        }

        /// <summary>
        /// Convert.ToInt32 of an Int32 returns the same value, so ToInt32(5) is 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 ToInt32(Int32 value)
        {
            return System.Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object CombineDelegates(Object first, Object second)
        {
            // Delegate.Combine puts first's invocation list before second's. If either argument is
            // null, it returns the other, and two nulls give null. Both delegates must have the
            // same type, or Combine throws ArgumentException.
            return System.Delegate.Combine((System.Delegate)(first), (System.Delegate)(second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetGridLayout(Object policy)
        {
            return ((IChartPolicy)(policy)).GridLayout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetExcelDataSourceName(Object policy)
        {
            return ((IChartPolicy)(policy)).ExcelDataSourceName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(Object item, Object handler)
        {
            ((DevExpress.XtraBars.BarItem)(item)).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)(handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetBarCount(Object bars)
        {
            // Like GetFormatConditionCount, it requires exactly a List<IBar>.
            return ((System.Collections.Generic.List<IBar>)(bars)).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSheetSelection(Object sheet)
        {
            return ((SheetControl)(sheet)).Selection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSessionUndoStack()
        {
            // Returns the shared session undo stack itself, so changes through the result affect
            // the whole session.
            return Session.UndoStack;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearIntList(Object list)
        {
            ((System.Collections.Generic.List<Int32>)(list)).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(Object item, Object superTip)
        {
            ((DevExpress.XtraBars.BarItem)(item)).SuperTip = (DevExpress.Utils.SuperToolTip)(superTip);
        }

    }
}
