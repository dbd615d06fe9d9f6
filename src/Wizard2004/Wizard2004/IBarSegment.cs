/*
 * Describes one drawable segment of a bar: cell data, value, style, label, location and size,
 * stacked value, orientation and selection. It draws itself and its selection markers onto a
 * Graphics. It also returns a point on a side chosen through RectPointEnum.
 */
using System.Drawing;

namespace Wizard2004
{
    public interface IBarSegment : ICellData, IDataValue, ISegment, ICustomStyle
    {
        bool IsInOther { get; set; }
        IWizLabel Label { get; set; }
        bool SeriesIsTheOtherSeries { get; }
        PointF Location { get; set; }
        SizeF Size { get; set; }
        /// <summary>
        /// Two NumberFormat arguments are passed, nf and nfPercent, and four flags select which
        /// name, value and part pieces go into the text.
        /// </summary>
        void SetLabelText(NumberFormat nf,
                                              bool includeSeriesName,
                                              bool includeValue,
                                              bool includeValuePart, bool includePercentPart,
                                              NumberFormat nfPercent);
        double StackedValue { get; set; }
        bool IsHorizontalBar { get; set; }
        void ResetLabelAlignment();
        PointF CalculatePoint(RectPointEnum side);
        bool IncludeInFitTest();
        bool HasDrawableData { get; }
        bool Selected { get; set; }
        void Draw(Graphics g);
        void DrawSelectionMarkers(Graphics g);
        void SetLabelTextColor();
    }
}
