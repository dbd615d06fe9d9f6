/*
 * Defines how segments are grouped into named other series, addressed either by object and key or
 * by grid row and column.
 */
using System.Collections;

namespace Wizard2004
{
	public interface IOtherSeries
	{
		OtherSeries Other { get; set; }
	
		void AddSegmentToOtherSeries(OtherSeries other, string key);		
		void RemoveSegmentFromOtherSeries(OtherSeries other, string key);		
		void CreateNewOtherSeries(string name);
		void RemoveOtherSeries(OtherSeries other);
		void RecalculatePreviewChart();
		void AddOtherSeries(int rowIndex);

		/// <summary>
		/// This overload is addressed by grid position instead of by an OtherSeries and a key.
		/// </summary>
		void AddSegmentToOtherSeries(int rowIndex, int columnIndex);
			
		bool DisplayOtherSeriesFirst { get; set;}
		/// <summary>
		/// These lookups return untyped ArrayLists, so callers must cast the elements.
		/// </summary>
		ArrayList GetBarSegments();
		ArrayList GetOtherSeriesList();
		ArrayList GetOtherSeriesBarList();

	}
}
