namespace Wizard2004
{
    /// <summary>
    /// The charts of the chart editor's chart-type gallery, in gallery order.
    /// </summary>
    public enum MekkoChartNames
    {
        Marimekko,
        Bar_Mekko,
        Stacked_Bar,
        _100Pct_Stacked_Bar,
        Cluster_Bar,
        Cascade,
        Area,
        _100Pct_Area,
        Pie,
        Line,
        Bubble,
        Growth_Growth,
        Growth_Share,
        ROS_ROA_vs_RMS,
        Scatter
    }
}
