/*
 * Combines the series, color, XY, border, value, style and pattern contracts for bubble charts. It
 * adds a reference bubble with an automatic or fixed value, a number format, title, label,
 * visibility and selection. SetOutlierSeries takes a row index and returns a bool.
 */
namespace Wizard2004
{
    public interface IBubbleChart: IHideShowSeries, ICustomSeriesColor, IXYChartPolicy, ISeriesChart, ICustomSeriesBorder, ISegmentValues, ICustomSeriesStyle, ICustomSeriesPattern
    {
        bool SetOutlierSeries(int rowIndex, bool isOutlier);
        bool IsReferenceBubbleAutomatic { get; set; }
        NumberFormat ReferenceBubbleNumberFormat { get; set; }
        double ReferenceBubbleValue { get; set; }
        bool IsReferenceBubbleVisible { get; set; }
        bool IsReferenceBubbleSelected { get; set; }
        string ReferenceBubbleTitle { get; set; }
        IWizLabel ReferenceBubbleLabel { get; }
        void UpdateReferenceBubbleLabel();
    }
}
