namespace Wizard2004
{
    /// <summary>
    /// Names of the tooltip items of the chart menu.
    /// </summary>
    public static class ChartMenu
    {
        public const string mnu_ShowStartToolTip = "mnu_ShowStartToolTip";
        public const string mnu_ShowEndToolTip = "mnu_ShowEndToolTip";
        public const string mnu_ShowLatestToolTip = "mnu_ShowLatestToolTip";
        public const string mnu_ShowBothToolTip_ChartMenu = "mnu_ShowBothToolTip_ChartMenu";
        public const string mnu_ShowLatestDataToolTip = "mnu_ShowLatestDataToolTip";
        public const string mnu_ShowBothToolTip = "mnu_ShowBothToolTip";
        public const string mnu_ShowEarliestToolTip = "mnu_ShowEarliestToolTip";
        public const string mnu_FrameChart = "mnu_FrameChart";
        public const string mnu_ShowBothToolTip_StatusBar = "mnu_ShowBothToolTip_StatusBar";
        public const string mnu_ShowEarliestDataToolTip = "mnu_ShowEarliestDataToolTip";
        public const string mnu_ShowEarliestDataToolTip_StatusBar = "mnu_ShowEarliestDataToolTip_StatusBar";
        public const string mnu_ShowLatestDataToolTip_StatusBar = "mnu_ShowLatestDataToolTip_StatusBar";
        public const string mnu_ShowNoneToolTip = "mnu_ShowNoneToolTip";
        public const string mnu_ShowStartToolTip_UnFollowed = "mnu_ShowStartToolTip_UnFollowed";
        public const string mnu_ShowEndToolTip_UnFollowed = "mnu_ShowEndToolTip_UnFollowed";
        public const string mnu_ShowBothToolTip_UnFollowed = "mnu_ShowBothToolTip_UnFollowed";
        public const string mnu_ShowBothToolTip_StatusBar_UnFollow = "mnu_ShowBothToolTip_StatusBar_UnFollow";
        public const string mnu_ShowEarliestDataToolTip_UnFollowed = "mnu_ShowEarliestDataToolTip_UnFollowed";
        public const string mnu_ShowEarliestDataToolTip_StatusBar_UnFollow = "mnu_ShowEarliestDataToolTip_StatusBar_UnFollow";
        public const string mnu_ShowLatestDataToolTip_UnFollowed = "mnu_ShowLatestDataToolTip_UnFollowed";
        public const string mnu_ShowLatestDataToolTip_StatusBar_UnFollow = "mnu_ShowLatestDataToolTip_StatusBar_UnFollow";
        public const string mnu_Appearance = "mnu_Appearance";
        public const string mnu_ChartCaptions = "mnu_ChartCaptions";
        public const string mnu_SegmentLinks = "mnu_SegmentLinks";
        public const string mnu_MixedSourceDataLinks = "mnu_MixedSourceDataLinks";
        public const string mnu_AssociatedCalcStatChartStyle = "mnu_AssociatedCalcStatChartStyle";
        public const string mnu_IndividualSeriesDisplay = "mnu_IndividualSeriesDisplay";
        public const string mnu_LineChartSettings = "mnu_LineChartSettings";
        public const string mnu_ChartBackgroundColor = "mnu_ChartBackgroundColor";
        public const string mnu_CompareLines = "mnu_CompareLines";
        public const string mnu_ChartLabels = "mnu_ChartLabels";
        public const string mnu_LockLabels = "mnu_LockLabels";
        public const string mnu_EditChart = "mnu_EditChart";
        public const string mnu_EditChartStrings = "mnu_EditChartStrings";
        public const string mnu_ZoomArea = "mnu_ZoomArea";
        public const string mnu_FormatChartMenu_SegmentLink = "mnu_FormatChartMenu_SegmentLink";
    }
}
