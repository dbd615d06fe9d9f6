using System.Collections;

namespace Wizard2004
{
    public partial class BarBubbleScatterChartPolicy
    {
        /// <summary>
        /// Gives the chart a legend (a new one if it has none; the items of its series are kept)
        /// with its default settings, a new-style legend when the settings ask for new legends.
        /// </summary>
        public void InitializeLegend()
        {
            if (legend == null)
                legend = new Legend();
            legend.newLegend = Settings.Current.IsNewLegends;
            legend.Restore();
        }

        /// <summary>
        /// Gives every series the colour as its custom colour, the chart-wide base colour the
        /// series and segment attributes then override.
        /// </summary>
        public void SetBaseColor(WizColor color)
        {
            foreach (int rowIndex in new ArrayList(series.Keys))
            {
                SetCustomSeriesColor(rowIndex, color);
            }
        }
    }
}
