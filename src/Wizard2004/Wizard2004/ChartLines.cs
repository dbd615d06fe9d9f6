/*
 * Holds the line style used for each kind of chart line, such as axes, grid lines, series, borders
 * and annotations, with a way to copy the whole set.
 */
namespace Wizard2004
{
  public partial class ChartLines
  {
    /// <summary>
    /// Each style can be read by any caller but set only inside this class or a class derived from
    /// it, so outside code changes styles by working on a copy from Clone.
    /// </summary>
    public ChartLineStyle ValueAxes { get; protected set; }
    public ChartLineStyle CategoricalAxes { get; protected set; }
    public ChartLineStyle QuadrantLines { get; protected set; }
    public ChartLineStyle NormativeBandLines { get; protected set; }
    public ChartLineStyle GrowthShareLines { get; protected set; }
    public ChartLineStyle GrowthGrowthLines { get; protected set; }
    public ChartLineStyle LineBelowDataColumn { get; protected set; }
    public ChartLineStyle GridLines { get; protected set; }
    public ChartLineStyle LineSeries { get; protected set; }
    public ChartLineStyle NetLineSeries { get; protected set; }
    public ChartLineStyle DataSetLines { get; protected set; }
    public ChartLineStyle DataSetRegressionLines { get; protected set; }
    public ChartLineStyle AverageLines { get; protected set; }
    public ChartLineStyle VerticalLines { get; protected set; }
    public ChartLineStyle GrowthLines { get; protected set; }
    public ChartLineStyle BarComparisonLines { get; protected set; }
    public ChartLineStyle SegmentComparisonLines { get; protected set; }
    public ChartLineStyle SegmentComparisonProjectingLines { get; protected set; }
    public ChartLineStyle ChartBorder { get; protected set; }
    public ChartLineStyle SegmentBorder { get; protected set; }
    public ChartLineStyle LegendBorder { get; protected set; }
    public ChartLineStyle ReferenceBubbleBorder { get; protected set; }
    public ChartLineStyle SegmentLinks { get; protected set; }
    public ChartLineStyle AnnotationLines { get; protected set; }
    public ChartLineStyle AxisBreakLines { get; protected set; }

    /// <summary>
    /// Builds a new ChartLines by passing this instance to the constructor that takes a ChartLines,
    /// so the caller gets its own instance that it can change without replacing this one.
    /// </summary>
    public ChartLines Clone()
    {
      return new ChartLines( this );
    }
  }
}
