/*
 * Declares three delegate types, for parameterless invocation, sheet range changes and selection
 * changes, plus static helpers that each take an untyped object, cast it to one concrete type or
 * interface, and then read a property, index a list or call a single method. The helpers share no
 * state and do not depend on each other, so they can be called in any order. A wrong argument type
 * throws InvalidCastException at the cast, and a null argument fails when the member is accessed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using RenreTra;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Collections;
using DevExpress.XtraPrinting;
using System.Runtime.CompilerServices;
using TalneVia.Services;


namespace Wizard2004
{
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        public delegate void InvokeHandler();
        /// <summary>
        /// The handler receives a bool flag as well as the changed range.
        /// </summary>
        public delegate void SheetChangeEventHandler(bool calcIsMaual, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs range);
        public delegate void SheetSelectionChangeEventHandler(object obj, SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventArgs range);

        /// <summary>
        /// NoInlining stops the JIT from folding these helpers into their callers, so each one
        /// stays a distinct frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDataTableEntry(object parent)
        {
            return ((IDataTableEntryParent)parent).DataTableEntry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetEntryIsCustomNumberFormat(object entry)
        {
            return ((DataTableEntry)entry).IsCustomNumberFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is only meaningful after MoveNext has returned true, so callers must advance
            // the enumerator first.
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortedListItem(object list, object key)
        {
            // The SortedList indexer returns null for a missing key and throws on a null key.
            return ((SortedList)list)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ChartSubTypeEnum GetFitTestChartType(object parameters)
        {
            return ((IFitTestParameters)parameters).ChartType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeriesListCount(object seriesList)
        {
            // List<T> is invariant, so a list declared with any element type other than ISeries
            // fails this cast.
            return ((List<ISeries>)seriesList).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SeriesDisplayConvertToLineSeries(object display, int index, bool convert)
        {
            ((ISeriesDisplay)display).ConvertToLineSeries(index, convert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserBarWidthRowIndex(object widths)
        {
            return ((IBarUserWidths)widths).BarWidthRowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSetShowRegressionLine(object dataSet, bool show)
        {
            ((DataSets.DataSet)dataSet).ShowRegressionLine = show;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsPlaceholderBar(object bar)
        {
            return ((IStackedBar)bar).IsPlaceholderBar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarLabelValue(object bar)
        {
            return ((IBarLabel)bar).Label;
        }
    }
}
