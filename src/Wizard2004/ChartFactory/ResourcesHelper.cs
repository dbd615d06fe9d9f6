using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// Keeps the resources that depend on the colour palette in step with it.
    /// </summary>
    internal static class ResourcesHelper
    {
        /// <summary>
        /// The palette was replaced: tells the colour-dependent chart styles (and their views) so.
        /// </summary>
        internal static void UpdateColorChartStyle()
        {
            Session.OnColorPaletteChanged();
        }
    }
}
