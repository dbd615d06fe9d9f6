/*
 * Thin static forwarders for LabelManager: most take their receiver, and often other arguments,
 * typed as object, cast it to the concrete label, axis, chart, legend or layout type, and make one
 * member call. Value results such as bool, float, PointF and RectangleF come back as they are,
 * while reference results come back as object, so callers must cast them again. The methods share
 * no state and need no call order among themselves. Each is marked NoInlining, so the JIT keeps it
 * as its own call frame instead of folding it into the caller. A receiver of the wrong runtime
 * type fails with InvalidCastException at the cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.CompilerServices;
using System.Linq;


namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        /// <summary>
        /// Lets static code reach the instance method AnnotateAnnotatedLabels. The argument may be
        /// any concrete subclass of the abstract LabelManager, but a null one fails with
        /// NullReferenceException at the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallAnnotateAnnotatedLabels(object labelManager)
        {
            ((LabelManager)labelManager).AnnotateAnnotatedLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAnnotated(object label)
        {
            // Reads through the IWizLabel interface, so any label type that implements it is
            // accepted, not only one concrete class.
            return ((IWizLabel)label).Annotated;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Works for any Exception subclass because Message is read through the base type. The
            // string comes back boxed as object.
            return ((Exception)exception).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text)
        {
            // StringBuilder.Append returns the same builder, so the returned object is the
            // instance that was passed in and can be used for further appends. A null text appends
            // nothing.
            return ((StringBuilder)builder).Append((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsManualLabel(object label)
        {
            return ((IWizLabel)label).IsManualLabel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLabelFontSize(object label)
        {
            return ((IWizLabel)label).FontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(float value)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even, unlike a plain
            // cast, which truncates: 10.5f gives 10, 11.5f gives 12, and 11.4f gives 11. NaN or a
            // value outside the Int32 range throws OverflowException.
            return Convert.ToInt32(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FitLabelInRange(object label, int fontPoint)
        {
            // Uses the one-argument FitInRange overload. FitLabelInRangeAndUpdate below passes an
            // extra flag to the two-argument overload.
            return ((IWizLabel)label).FitInRange(fontPoint);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DimensionEnum GetAxisDimension(object axis)
        {
            // The DimensionEnum result is the input that IsYorY2Dimension further down expects.
            return ((Axis)axis).Dimension;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MakeLabelPlaced(object label)
        {
            ((IWizLabel)label).MakePlaced();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisHiddenLabels(object axis)
        {
            // The result is returned as object. To be passed on to AddRangeToList it must
            // implement ICollection, or that cast fails.
            return ((Axis)axis).GetHiddenLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisAllLabels(object axis)
        {
            return ((Axis)axis).GetAllLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetY2Axis(object chart)
        {
            // The chart object must implement ILinearY2Axis. The same object can also be passed to
            // GetYAxis or GetXAxis if it implements those interfaces too.
            return ((ILinearY2Axis)chart).Y2Axis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeToList(object list, object collection)
        {
            ((ArrayList)list).AddRange((ICollection)collection);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLineSeries(object chart)
        {
            return ((ILineChart)chart).LineSeries;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            // Reads Count through the non-generic ICollection interface, so both ArrayList and
            // generic collections that implement it qualify.
            return ((ICollection)collection).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetSegmentLocation(object segment)
        {
            return ((DataPointSegment)segment).Location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeriesLabel(object series)
        {
            return ((ISeriesLabel)series).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object enumerable)
        {
            // Returns a non-generic IEnumerator boxed as object. The caller must call MoveNext
            // before reading Current, and the enumerator becomes invalid if the collection changes
            // while in use.
            return ((IEnumerable)enumerable).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsPlaced(object label)
        {
            return ((IWizLabel)label).IsPlaced;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLineSeriesLabel(object lineSeries)
        {
            return ((LineSeries)lineSeries).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRightInnerMarginChartValue(object layout)
        {
            // Paired with GetLeftInnerMarginChartValue below. Both read margin values from a
            // ChartLayout, which GetChartLayout can supply.
            return ((ChartLayout)layout).RightInnerMarginChartValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaSeriesLabel(object areaSeries)
        {
            return ((AreaSeries)areaSeries).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetAreaSeriesOuterLabelRect(object areaSeries)
        {
            // RectangleF is a struct, so the caller gets a copy, and changing it does not change
            // the series.
            return ((AreaSeries)areaSeries).OuterLabelRect;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetUseSeriesBarsWithEmptyNames(object chart)
        {
            return ((ChartPolicy)chart).UseSeriesBarsWithEmptyNames;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetYAxis(object chart)
        {
            // The chart object must implement ILinearYAxis for this cast to succeed.
            return ((ILinearYAxis)chart).YAxis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisLabel(object axis)
        {
            return ((Axis)axis).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXAxis(object chart)
        {
            return ((ICategoricalXAxis)chart).XAxis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTickMarkLabel(object tickMark)
        {
            return ((TickMark)tickMark).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAdornmentLineLabelText(object adornmentLine)
        {
            ((WizardAdornmentLine)adornmentLine).SetLabelText();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsAlignmentChanged(object label)
        {
            return ((IWizLabel)label).IsAlignmentChanged;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RecalculateLabel(object label, RectangleF rect, ContentAlignment alignment)
        {
            ((IWizLabel)label).Recalculate(rect, alignment);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYorY2Dimension(DimensionEnum dm)
        {
            // Passes the dimension value unchanged to Ext2.IsYorY2 and returns its answer.
            return Ext2.IsYorY2(dm);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelOpaque(object label, bool value)
        {
            ((IWizLabel)label).Opaque = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisAverageLines(object axis)
        {
            return ((LinearAxis)axis).GetAverageLines();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundForVerticalLineLabel(object chart, PointF location, object label)
        {
            // Casts the label to IWizLabel before the call. Both the chart and the label must be
            // of the right interface types, or the call fails before any lookup.
            return ((IVerticalLines)chart).GetBackgroundByLocationForVerticalLineLabels(location, (IWizLabel)label);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAdornmentLineLabel(object adornmentLine)
        {
            return ((WizardAdornmentLine)adornmentLine).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartGrowthLines(object chart)
        {
            return ((IGrowthLines)chart).GrowthLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelColor(object label, object color)
        {
            ((IWizLabel)label).Color = (WizColor)color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaStyleContrastColor(object areaStyle)
        {
            // Returns the contrast color as object, ready to be handed to SetLabelColor.
            return ((AreaStyle)areaStyle).GetContrastColor();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLegendItemsListFromSortedList(object legend, object list)
        {
            ((Legend)legend).SetLegendItemsList((SortedList)list);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLegendFitterFontSize(object fitter)
        {
            return ((LegendFitter)fitter).FontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetLegendVisible(object legend)
        {
            return ((Legend)legend).Visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotANumber(float value)
        {
            // NaN never compares equal to anything, itself included, so an equality test cannot
            // find it and float.IsNaN is needed.
            return float.IsNaN(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FitLabelInRangeAndUpdate(object label, int fontPoint, bool updateLabel)
        {
            // Passes updateLabel through unchanged, so the caller decides whether fitting also
            // updates the label.
            return ((IWizLabel)label).FitInRange(fontPoint, updateLabel);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLegendItemLabel(object legendItem)
        {
            return ((Legend.LegendItem)legendItem).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsTextChanged(object label)
        {
            return ((IWizLabel)label).IsTextChanged;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetLegendItemLabelRect(object legendItem)
        {
            return ((Legend.LegendItem)legendItem).GetLabelRect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinishLegendItemInPlaceEdit(object legendItem)
        {
            ((Legend.LegendItem)legendItem).OnFinishInPlaceEdit();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ArrangeFitterLegends(object fitter, bool canResize)
        {
            // Passes canResize through and returns ArrangeLegends' result unchanged.
            return ((LegendFitter)fitter).ArrangeLegends(canResize);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLegendItemMinHeight()
        {
            // Takes no argument because MIN_HEIGHT is a static member of Legend.LegendItem, the
            // same for every item.
            return Legend.LegendItem.MIN_HEIGHT;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLegendItemLocation(object legendItem, PointF value)
        {
            ((Legend.LegendItem)legendItem).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetHorizontalDataTableRect(object layout)
        {
            return ((ChartLayout)layout).GetHorizontalDataTableRect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLeftInnerMarginChartValue(object layout)
        {
            return ((ChartLayout)layout).LeftInnerMarginChartValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartLayout(object chart)
        {
            return ((IChartLayout)chart).ChartLayout;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDataTableEntryHeight(object entry)
        {
            return ((DataTableEntry)entry).Height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDataTableEntryWidth(object entry)
        {
            return ((DataTableEntry)entry).Width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReformatHorizontalDataTable(object dataTable, RectangleF tableRect)
        {
            // Calls a static utility rather than a method on the table. The table is cast to
            // IDataTable and the rectangle is passed by value.
            DataTableUtility.ReformatHorizontalDataTable((IDataTable)dataTable, tableRect);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateGrowthLineListView(LabelManagerListViewsEnum listView, object growthLine)
        {
            // The growth line must be a WizardGrowthLine, and listView picks which list the item
            // is added to.
            AddGrowthLineLVItem(listView, (WizardGrowthLine)growthLine);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSegmentComparisonLines(object chart)
        {
            return ((ISegmentComparisonLines)chart).SegmentComparisonLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLabelListViewItem(object control, LabelManagerListViewsEnum listview, object label, object columns)
        {
            ((ILabelManagerCtrl)control).AddListViewItem(listview, (IWizLabel)label, (string[])columns);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallClearAllSelectedLabels()
        {
            // Static forwarder to ClearAllSelectedLabels, so callers need no LabelManager
            // instance.
            ClearAllSelectedLabels();
        }
    }
}
