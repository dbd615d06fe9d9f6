/*
 * Defines segment value labels: number and percent formats for the primary axis and the Y2 axis,
 * flags for which label parts show, and methods that change several flags together.
 */
using System.Collections.Generic;

namespace Wizard2004
{
	public interface ISegmentValues
	{
		NumberFormat SegmentNumberFormat { get; set; }
		NumberFormat SegmentPercentFormat { get; set; }
		NumberFormat SegmentY2NumberFormat { get; set; }
		NumberFormat SegmentY2PercentFormat { get; set; }

		/// <summary>
		/// axisType selects which axis's plotted values come back as doubles.
		/// </summary>
		List<double> GetPlotValueData(AxisType axisType);

		bool ShowValueLabels { get; set; }
		bool ShowSeriesTextLabels { get; set; }
		bool ShowValuePartLabels { get; set; }
		bool ShowPercentPartLabels { get; set; }
		bool ShowLineSegmentValues { get; set; }

		void ChangeSegmentLabelDisplay(bool showSeriesText, bool showValues);
		/// <summary>
		/// Unlike the other Change methods, this one returns a bool.
		/// </summary>
		bool ChangeLineSegmentValues();
		void ChangeSegmentLabelPartsDisplay(bool showValuePart, bool showPercentPart, bool includeSeriesName);
	}
}
