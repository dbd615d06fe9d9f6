/*
 * Gathers the series, XY, visibility, regression and data-set contracts for scatter charts, and
 * adds styling of many items at once.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IScatterChart : ISeriesChart, IXYChartPolicy, IHideShowSeries, IRegressionLines, IDataSets
	{
		/// <summary>
		/// This applies the style to an explicit list, whereas the next method targets the current
		/// selection.
		/// </summary>
		void ApplyStyleToSeries(ArrayList dataSetsList, DataSetStyleMultiselect style, ApplyStyleOptions opt);
		void ApplyStyleToSelectedSeries(DataSetStyleMultiselect style, ApplyStyleOptions opt);
		void ApplyStyleToSelectedRegressionLines(LineStyleMultiselect style, ApplyStyleOptions opt, bool? showRegressionLine, bool? showRegressionLabels);
	}
}
