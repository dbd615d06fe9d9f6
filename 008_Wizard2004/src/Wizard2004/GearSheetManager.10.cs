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
        /// <summary>
        /// Parameterless callback, shaped for passing a method to Control.Invoke so it runs on the
        /// UI thread.
        /// </summary>
        public delegate void InvokeHandler();
        /// <summary>
        /// Raised when sheet cells change; calcIsMaual is passed as given, with the changed range
        /// from the control's event args.
        /// </summary>
        public delegate void SheetChangeEventHandler(bool calcIsMaual, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs range);
        public delegate void SheetSelectionChangeEventHandler(object obj, SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventArgs range);

        /// <summary>
        /// Every helper here takes object and casts to the expected type, so a wrong argument
        /// throws InvalidCastException at the cast rather than failing to compile. NoInlining keeps
        /// each one a separate call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SheetControlEnableMiniToolbar(object control, bool enable)
        {
            ((SheetControl)control).EnableMiniToolbar(enable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTableFormatEnum GetParentDataTableFormat(object parent)
        {
            return ((IDataTableEntryParent)parent).DataTableFormat;
        }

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

        /// <summary>
        /// Reads Current without advancing, so the caller must have called MoveNext and received
        /// true first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns whatever DevExExtender.SetVisibility reports; visible is forwarded as an untyped
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetBarItemVisibility(object item, object visible)
        {
            return DevExExtender.SetVisibility((DevExpress.XtraBars.BarItem)item, visible);
        }

        /// <summary>
        /// SortedList's indexer returns null for a missing key instead of throwing, so callers must
        /// handle null. A null key throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortedListItem(object list, object key)
        {
            return ((SortedList)list)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ChartSubTypeEnum GetFitTestChartType(object parameters)
        {
            return ((IFitTestParameters)parameters).ChartType;
        }

        /// <summary>
        /// Only a List&lt;ISeries&gt; passes this cast; any other series collection throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeriesListCount(object seriesList)
        {
            return ((List<ISeries>)seriesList).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SeriesDisplayConvertToLineSeries(object display, int index, bool convert)
        {
            ((ISeriesDisplay)display).ConvertToLineSeries(index, convert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarWidthTypeEnum GetUserBarWidthType(object widths)
        {
            return ((IBarUserWidths)widths).BarWidthType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserBarWidthRowIndex(object widths)
        {
            return ((IBarUserWidths)widths).BarWidthRowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSerie100PercentRow(object serie, int row)
        {
            ((ISerie100Percent)serie).SetUserSerie100PercentRow(row);
        }

        /// <summary>
        /// The cast names DataSets.DataSet explicitly because the System.Data using also brings a
        /// DataSet type into scope.
        /// </summary>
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
