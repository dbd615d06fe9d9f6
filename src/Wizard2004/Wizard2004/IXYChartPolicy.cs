using System.Xml.Schema;
using System.Xml.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Scatter and bubble chart policy with axis ranges and series label layout.
    /// </summary>
    public interface IXYChartPolicy : ISeriesChart, IHideShowSeries
    {
        /// <summary>
        /// Returns the Maximum X axis value
        /// </summary>
        double XAxisMaxValue { get; }

        /// <summary>
        /// Returns the Minimum X axis value
        /// </summary>
        double XAxisMinValue { get; }

        /// <summary>
        /// Returns the Maximum Y axis value
        /// </summary>
        double YAxisMaxValue { get; }

        /// <summary>
        /// Returns the Minimum Y axis value
        /// </summary>
        double YAxisMinValue { get; }

        /// <summary>
        /// Used to keep labels clear of bubbles, points and lines.
        /// </summary>
        bool IntersectsChartObject(IWizLabel lbl);

        /// <summary>
        /// Get ChartLayout.
        /// </summary>
        ChartLayout ChartLayout { get; }
        void CalculateSeriesLabels();

        /// <summary>
        /// Power of ten shared by the data scale of all series.
        /// </summary>
        int GlobalDataScalePow { get; set; }
    }
}
