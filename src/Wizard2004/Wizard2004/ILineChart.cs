/*
 * Declares line-chart series: the series list, line-style and markers-only flags, and per-row
 * custom line and marker styles with a width or size. It also covers hit-testing, label toggles,
 * applying a multiselect style, and a main and a Y2 number format.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface ILineChart : ISegmentValues
	{
		IList LineSeries { get; }
		void UpdateUseLineStyles(bool useLineStyles);
		bool UseLineStyles { get; set; }

		void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, Double lineWidth);
		void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, Double markerSize);

		bool HitTestLineSeries(PointF pt);
		void HideShowLineLabels(bool show, bool refresh);
		void HideShowLineSegmentLabels(bool show);

		void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style, ApplyStyleOptions applyStyleOptions);

		NumberFormat LineSeriesNumberFormat { get; set; }
		NumberFormat LineSeriesY2NumberFormat { get; set; }
		bool UseMarkersOnly { get; set; }
	}
}
