/*
 * Declares style contracts for charts that have series. The base contract applies a multiselect
 * area style either to the selected series or to a given list of series. Three extensions set the
 * border, color or pattern of one series, chosen by row index.
 */
using System.Collections;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ICustomSeriesStyle : ISeriesChart
	{
		void ApplyStyleToSelectedSeries(AreaStyleMuliselect style, ApplyStyleOptions styleOptions, bool groupOption = false);
		void ApplyStyleToSeries(ArrayList seriesList, AreaStyleMuliselect style, ApplyStyleOptions styleOptions, bool groupOption = false);
	}



	public interface ICustomSeriesBorder : ICustomSeriesStyle, ISeriesChart
	{
		void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex);
	}

	public interface ICustomSeriesColor : ICustomSeriesStyle, ISeriesChart
	{
		void SetCustomSeriesColor(int rowIndex, int colorIndex);
		/// <summary>
		/// This overload takes a WizColor value directly instead of a color index.
		/// </summary>
		void SetCustomSeriesColor(int rowIndex, WizColor color);
	}

	public interface ICustomSeriesPattern : ICustomSeriesStyle, ISeriesChart
	{
		void SetCustomSeriesPattern(int rowIndex, int patternIndex);
	}
}
