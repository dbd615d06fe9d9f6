namespace Wizard2004
{
    /// <summary>
    /// Names of the series-label menu commands.
    /// </summary>
    public static class DataStrings
    {
        public const string MICRBarShowAsLegends = "menuLabelsHideAll";
        public const string MICRPieShowAsLegends = "HideAll";
        public const string MICRBarOutside = "menuLabelsShowOutside";
        public const string MICRPieOutside = "MICRPieOutside";
        public const string MICRToggleVisibleLegends = "menuShowLegend";
        public const string MICRBarFirstOnly = "menuLabelsShowFirstBarOnly";
        public const string MICRBarFirstOnly2 = "MICRBarFirstOnly2";
        public const string MICRBarLastOnly = "menuLabelsShowLastBarOnly";
        public const string MICRBarLastOnly2 = "MICRBarLastOnly2";
    }
}
