/*
 * Control contract for editing line widths and dash styles across chart elements. It offers five
 * optional group widths, plus a float width and a DashStyle for each named kind of line, from axes
 * and grid lines to borders, links and axis break lines. Changes are reported through a plain
 * ValueChanged event and a GroupValueChanged event that carries GroupValueChangedEventArgs.
 */
using System;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    public interface IChartLinesWidthStyleControl
    {
        /// <summary>
        /// Callers pair BeginUpdate with EndUpdate around a batch of property sets.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
        /// <summary>
        /// ValueChanged uses plain EventArgs, so handlers learn only that a value changed and must
        /// read the properties to find which one.
        /// </summary>
        event EventHandler<EventArgs> ValueChanged;
        event EventHandler<GroupValueChangedEventArgs> GroupValueChanged;
        /// <summary>
        /// The five group widths are nullable floats, so each can hold no value, unlike the
        /// per-kind widths below, which are plain floats.
        /// </summary>
        float? Group1Width { get; set; }
        float? Group2Width { get; set; }
        float? Group3Width { get; set; }
        float? Group4Width { get; set; }
        float? Group5Width { get; set; }
        /// <summary>
        /// From here on, each line kind has a float width and a DashStyle, which are set and read
        /// as separate properties.
        /// </summary>
        float ValueAxesWidth { get; set; }
        DashStyle ValueAxesDashStyle { get; set; }
        float AverageLineWidth { get; set; }
        DashStyle AverageLineDashStyle { get; set; }
        float CategoricalAxisWidth { get; set; }
        DashStyle CategoricalAxisDashStyle { get; set; }
        float QuadrantLinesWidth { get; set; }
        DashStyle QuadrantLinesDashStyle { get; set; }
        float NormativeBandLinesWidth { get; set; }
        DashStyle NormativeBandLinesDashStyle { get; set; }
        float GrowthShareLinesWidth { get; set; }
        DashStyle GrowthShareLinesDashStyle { get; set; }
        float GrowthGrowthLineWidth { get; set; }
        DashStyle GrowthGrowthLineDashStyle { get; set; }
        float LineBelowDataColumnWidth { get; set; }
        DashStyle LineBelowDataColumnDashStyle { get; set; }
        float GridLinesWidth { get; set; }
        DashStyle GridLinesDashStyle { get; set; }
        float LineSeriesWidth { get; set; }
        DashStyle LineSeriesDashStyle { get; set; }
        float NetLineSeriesWidth { get; set; }
        DashStyle NetLineSeriesDashStyle { get; set; }
        float DataSetLinesWidth { get; set; }
        DashStyle DataSetLinesDashStyle { get; set; }
        float VerticalLinesWidth { get; set; }
        DashStyle VerticalLinesDashStyle { get; set; }
        float GrowthLinesWidth { get; set; }
        DashStyle GrowthLinesDashStyle { get; set; }
        float BarComparisonLineWidth { get; set; }
        DashStyle BarComparisonLineDashStyle { get; set; }
        float SegmentComparisonLineWidth { get; set; }
        DashStyle SegmentComparisonLineDashStyle { get; set; }
        float SegmentComparisonProjectingLinesWidth { get; set; }
        DashStyle SegmentComparisonProjectingLinesDashStyle { get; set; }
        float ChartBorderWidth { get; set; }
        DashStyle ChartBorderDashStyle { get; set; }
        float SegmentBorderWidth { get; set; }
        DashStyle SegmentBorderDashStyle { get; set; }
        float LegendBorderWidth { get; set; }
        DashStyle LegendBorderDashStyle { get; set; }
        float ReferenceBubbleBorderWidth { get; set; }
        DashStyle ReferenceBubbleBorderDashStyle { get; set; }
        float SegmentLinksWidth { get; set; }
        DashStyle SegmentLinksDashStyle { get; set; }
        float AnnotationLinesWidth { get; set; }
        DashStyle AnnotationLinesDashStyle { get; set; }
        float AxisBreakLinesWidth { get; set; }
        DashStyle AxisBreakLinesDashStyle { get; set; }
    }
}
