/*
 * Switches a row between a line series, optionally with markers only, and a stacked bar series.
 */
using System.Collections;

namespace Wizard2004
{
	public interface ISeriesDisplay
	{
        void ConvertToLineSeries(int rowIndex, bool useMarkersOnly);
		void ConvertToStackedBarSeries(int rowIndex);	
		ArrayList SeriesDisplayOrder { get; }
		SortedList Series { get; }	
	}
}
