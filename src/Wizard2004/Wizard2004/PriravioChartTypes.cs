namespace Wizard2004
{
    /// <summary>
    /// The images of the ribbon's chart gallery, by gallery index (same order as
    /// PriravioChartNames); each name is the image's resource name.
    /// </summary>
    public enum PriravioChartTypes
    {
        _1_01_Marimekko,
        _1_02_Bar_Priravio,
        _2_01_Stacked_Bar,
        _2_02_100pct_Stacked_Bar,
        _2_04_Cluster_Bar,
        _3_01_Cascade,
        _4_01_Area,
        _4_02_100Pct_Area,
        _4_03_Pie,
        _5_01_Line,
        _6_01_Bubble,
        _6_05_Growth_Growth,
        _6_06_Growth_Share,
        _6_07_ROS_ROA_vs_RMS,
        _6_08_Scatter
    }
}
