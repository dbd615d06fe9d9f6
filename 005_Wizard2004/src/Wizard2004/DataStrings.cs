namespace Wizard2004
{
    /// <summary>
    /// Names of the series-label menu commands.
    /// </summary>
    public static class DataStrings
    {
        public const string MICRBarShowAsLegends = "MICRBarShowAsLegends";
        public const string MICRPieShowAsLegends = "MICRPieShowAsLegends";
        public const string MICRBarOutside = "MICRBarOutside";
        public const string MICRPieOutside = "MICRPieOutside";
        public const string MICRToggleVisibleLegends = "MICRToggleVisibleLegends";
        public const string MICRBarFirstOnly = "MICRBarFirstOnly";
        public const string MICRBarFirstOnly2 = "MICRBarFirstOnly2";
        public const string MICRBarLastOnly = "MICRBarLastOnly";
        public const string MICRBarLastOnly2 = "MICRBarLastOnly2";
    }
}
