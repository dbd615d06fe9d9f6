/*
 * Lets a bar chart turn a row into a net line series and back into a stacked bar series, then
 * draw, label and hit-test those lines.
 */
using System.Drawing;
using System.Collections;

namespace Wizard2004
{
	public interface ISeriesAsNetLine : IBarChartPolicy, IHideShowBars
	{
		void ConvertToNetLineSeries (int rowIndex);
		void ConvertToStackedBarSeries (int rowIndex);
		bool IncludeNetLineValues { get; set; }
		ArrayList NetLineSeries { get; }
		void DrawNetLineSeries(Graphics g);
		/// <summary>
		/// The net line has its own formats for the primary axis and the Y2 axis, alongside the
		/// segment formats.
		/// </summary>
		NumberFormat SegmentNumberFormat { get; set; }
		NumberFormat SegmentY2NumberFormat { get; set; }
		void HideShowNetLineLabels();
		/// <summary>
		/// labelsToDraw limits the pass to one kind of label.
		/// </summary>
		void DrawNetLineLabels(Graphics g, DrawLabelTypeEnum labelsToDraw);
		bool HitTestNetLineSeries(PointF pt);

		NumberFormat NetLineFormat { get; set; }
		NumberFormat NetLineY2Format { get; set; }
	}
}
