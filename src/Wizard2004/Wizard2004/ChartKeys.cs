namespace Wizard2004
{
    /// <summary>
    /// Names of the cluster-bar chart's serialized values.
    /// </summary>
    public static class ChartKeys
    {
        public const string MajorUnitTypeEnumKey = "MajorUnitTypeEnumKey";
        public const string XAxisKey = "XAxisKey";
        public const string YAxisKey = "YAxisKey";
        public const string IncludeBarTotalsKey = "IncludeBarTotalsKey";
        public const string BarTotalsNumberFormatKey = "BarTotalsNumberFormatKey";
    }
}
