namespace Wizard2004
{
    /// <summary>
    /// The charts of the ribbon's chart gallery, by gallery index. The PowerPoint ribbon names
    /// the items with an "_s" suffix; those spellings are aliases.
    /// </summary>
    public enum PriravioChartNames
    {
        Marimekko,
        BarPriravio,
        StackedBar,
        Stacked100,
        ClusterBar,
        CascadeBridge,
        Area,
        AreaStacked,
        Pie,
        Line,
        Bubble,
        GrowthGrowth,
        GrowthShare,
        ROS_ROA_RMS,
        Scatter,

        Marimeeko_s = Marimekko,
        Bar_priravio_s = BarPriravio,
        Stacked_bar_s = StackedBar,
        _100__stacked_bar_s = Stacked100,
        Cluster_bar_s = ClusterBar,
        Cascade_s = CascadeBridge,
        Area_s = Area,
        _100__area_s = AreaStacked,
        Pie_s = Pie,
        Line_s = Line,
        RosRoaVsRms = ROS_ROA_RMS
    }
}
