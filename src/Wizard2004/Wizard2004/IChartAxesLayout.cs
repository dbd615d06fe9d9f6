namespace Wizard2004
{
    /// <summary>
    /// Interface to be implemented in the chart policy classes of all chart types supporting axes layout
    /// </summary>
    public interface IChartAxesLayout: IChartPolicy
    {
        /* Chart policy interface */
        /// <summary>
        /// Chart orientations supported by the chart being developed
        /// </summary>
        ChartOrientation SupportedOrientations { get; }
        /* axes sides swap */
        /// <summary>
        /// X-axes sides' swap supported by the chart being developed
        /// </summary>
        bool SupportXaxisSidesSwap { get; }
        /// <summary>
        /// Y-axes sides' swap supported by the chart being developed
        /// </summary>
        bool SupportYaxisSidesSwap { get; }
        /// <summary>
        /// True, the X-axes exchange their sides, bottom axis is used for horizontal bars, top axis is used for horizontal bars in left-to-right detection
        /// </summary>
        /// <remarks>Only valid for horizontal orientation supporting swap properties</remarks>
        bool XaxisSidesSwap { get; set; }
        /// <summary>
        /// True, the Y-axes exchange their sides, left axis is used for horizontal bars, right axis is used for horizontal bars in bottom-up detection
        /// </summary>
        /// <remarks>Only valid for vertical orientation supporting swap properties</remarks>
        bool YaxisSidesSwap { get; set; }
        /* reverse */
        /// <summary>
        /// True, the support must try to apply the chart's categorical axis reversion, at least for the default axis applied
        /// </summary>
        /// <remarks>
        /// This property must be read by {Horizontal,Linear,Radar,...}Axis implementations when reading default font data to get the proper values,
        /// default assignment should be verified after the chart laps a formatting conversion
        /// </remarks>
        bool SupportCategoricalReverse { get; }
        /// <summary>
        /// Has effect only when SupportCategoricalReverse is true.
        /// </summary>
        bool CategoricalIsReverse { get; set; }
    }
}
