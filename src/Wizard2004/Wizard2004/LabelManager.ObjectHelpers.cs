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
        /// Every helper here takes object and casts it to the type it needs. The wrong type throws
        /// InvalidCastException. A null passes the cast, then fails with NullReferenceException on
        /// the member access. NoInlining keeps each helper as its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallAnnotateAnnotatedLabels(object a)
        {
            ((LabelManager)a).AnnotateAnnotatedLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAnnotated(object a)
        {
            return ((IWizLabel)a).Annotated;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object a)
        {
            return ((Exception)a).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object a, object b)
        {
            // Returns the same StringBuilder so that calls can be chained. A null string appends
            // nothing, while a non-string second argument throws InvalidCastException.
            return ((StringBuilder)a).Append((string)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsManualLabel(object a)
        {
            return ((IWizLabel)a).IsManualLabel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLabelFontSize(object a)
        {
            return ((IWizLabel)a).FontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(float a)
        {
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
            // neighbour, so 8.5f gives 8 and 9.5f gives 10. NaN, infinity or a value outside the
            // Int32 range throws OverflowException instead of clamping.
            return Convert.ToInt32(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FitLabelInRange(object a, int fontPoint)
        {
            return ((IWizLabel)a).FitInRange(fontPoint);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DimensionEnum GetAxisDimension(object a)
        {
            return ((Axis)a).Dimension;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MakeLabelPlaced(object a)
        {
            ((IWizLabel)a).MakePlaced();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisHiddenLabels(object a)
        {
            return ((Axis)a).GetHiddenLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisAllLabels(object a)
        {
            return ((Axis)a).GetAllLabels();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetY2Axis(object a)
        {
            // Only objects that implement ILinearY2Axis are accepted. Charts without a second Y
            // axis fail the cast instead of returning null.
            return ((ILinearY2Axis)a).Y2Axis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeToList(object a, object b)
        {
            ((ArrayList)a).AddRange((ICollection)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLineSeries(object a)
        {
            return ((ILineChart)a).LineSeries;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object a)
        {
            // The count comes from the non-generic ICollection, so generic collections that lack
            // that interface fail the cast.
            return ((ICollection)a).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetSegmentLocation(object a)
        {
            // PointF is a struct, so the caller gets a copy. Changing it does not move the
            // segment.
            return ((DataPointSegment)a).Location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeriesLabel(object a)
        {
            return ((ISeriesLabel)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object a)
        {
            // The returned non-generic enumerator starts before the first element, so the caller
            // must call MoveNext before reading Current.
            return ((IEnumerable)a).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsPlaced(object a)
        {
            return ((IWizLabel)a).IsPlaced;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLineSeriesLabel(object a)
        {
            return ((LineSeries)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRightInnerMarginChartValue(object a)
        {
            return ((ChartLayout)a).RightInnerMarginChartValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaSeriesLabel(object a)
        {
            return ((AreaSeries)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetAreaSeriesOuterLabelRect(object a)
        {
            // RectangleF is returned by value, so edits to the result never reach the series.
            return ((AreaSeries)a).OuterLabelRect;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetUseSeriesBarsWithEmptyNames(object a)
        {
            return ((ChartPolicy)a).UseSeriesBarsWithEmptyNames;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetYAxis(object a)
        {
            return ((ILinearYAxis)a).YAxis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisLabel(object a)
        {
            return ((Axis)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXAxis(object a)
        {
            // Only objects that implement ICategoricalXAxis are accepted here.
            return ((ICategoricalXAxis)a).XAxis;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTickMarkLabel(object a)
        {
            return ((TickMark)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAdornmentLineLabelText(object a)
        {
            ((WizardAdornmentLine)a).SetLabelText();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsAlignmentChanged(object a)
        {
            return ((IWizLabel)a).IsAlignmentChanged;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RecalculateLabel(object a, RectangleF rect, ContentAlignment alignment)
        {
            ((IWizLabel)a).Recalculate(rect, alignment);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYorY2Dimension(DimensionEnum dm)
        {
            return Ext2.IsYorY2(dm);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelOpaque(object a, bool value)
        {
            ((IWizLabel)a).Opaque = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisAverageLines(object a)
        {
            // This casts to LinearAxis, which is narrower than the Axis casts elsewhere, so an
            // axis that is not a LinearAxis throws InvalidCastException.
            return ((LinearAxis)a).GetAverageLines();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundForVerticalLineLabel(object a, PointF location, object b)
        {
            return ((IVerticalLines)a).GetBackgroundByLocationForVerticalLineLabels(location, (IWizLabel)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAdornmentLineLabel(object a)
        {
            return ((WizardAdornmentLine)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartGrowthLines(object a)
        {
            return ((IGrowthLines)a).GrowthLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelColor(object a, object b)
        {
            ((IWizLabel)a).Color = (WizColor)b;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAreaStyleContrastColor(object a)
        {
            return ((AreaStyle)a).GetContrastColor();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLegendItemsListFromSortedList(object a, object b)
        {
            ((Legend)a).SetLegendItemsList((SortedList)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLegendFitterFontSize(object a)
        {
            return ((LegendFitter)a).FontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetLegendVisible(object a)
        {
            return ((Legend)a).Visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotANumber(float a)
        {
            // float.IsNaN is needed because NaN compares unequal to every value, itself included,
            // so an == test can never detect it.
            return float.IsNaN(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FitLabelInRangeAndUpdate(object a, int fontPoint, bool updateLabel)
        {
            // This is the overload with an extra update flag, and its result is passed back
            // unchanged, like the one-argument FitLabelInRange above.
            return ((IWizLabel)a).FitInRange(fontPoint, updateLabel);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLegendItemLabel(object a)
        {
            return ((Legend.LegendItem)a).Label;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsTextChanged(object a)
        {
            return ((IWizLabel)a).IsTextChanged;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetLegendItemLabelRect(object a)
        {
            return ((Legend.LegendItem)a).GetLabelRect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinishLegendItemInPlaceEdit(object a)
        {
            ((Legend.LegendItem)a).OnFinishInPlaceEdit();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ArrangeFitterLegends(object a, bool canResize)
        {
            return ((LegendFitter)a).ArrangeLegends(canResize);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLegendItemMinHeight()
        {
            // This reads a static member of the nested LegendItem type, so it needs no instance.
            return Legend.LegendItem.MIN_HEIGHT;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLegendItemLocation(object a, PointF value)
        {
            ((Legend.LegendItem)a).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF GetHorizontalDataTableRect(object a)
        {
            // Like the other RectangleF getters, this hands back a copy of the table rectangle.
            return ((ChartLayout)a).GetHorizontalDataTableRect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLeftInnerMarginChartValue(object a)
        {
            return ((ChartLayout)a).LeftInnerMarginChartValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartLayout(object a)
        {
            return ((IChartLayout)a).ChartLayout;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDataTableEntryHeight(object a)
        {
            return ((DataTableEntry)a).Height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDataTableEntryWidth(object a)
        {
            return ((DataTableEntry)a).Width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReformatHorizontalDataTable(object a, RectangleF tableRect)
        {
            DataTableUtility.ReformatHorizontalDataTable((IDataTable)a, tableRect);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateGrowthLineListView(LabelManagerListViewsEnum a, object b)
        {
            // The cast to WizardGrowthLine decides at compile time which UpdateLabelList overload
            // runs. A different label owner type throws here rather than reaching another
            // overload.
            AddGrowthLineLVItem(a, (WizardGrowthLine)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSegmentComparisonLines(object a)
        {
            return ((ISegmentComparisonLines)a).SegmentComparisonLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLabelListViewItem(object a, LabelManagerListViewsEnum listview, object b, object c)
        {
            ((ILabelManagerCtrl)a).AddListViewItem(listview, (IWizLabel)b, (string[])c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallClearAllSelectedLabels()
        {
            ClearAllSelectedLabels();
        }
    }
}
