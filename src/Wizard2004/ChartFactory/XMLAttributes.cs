namespace ChartFactory
{
    /// <summary>
    /// Names of the colour XML's attributes.
    /// </summary>
    public static class XMLAttributes
    {
        public const string xColor_GroupID = "xColor_GroupID";
        public const string xColor_Order = "xColor_Order";
        public const string xColor_Name = "xColor_Name";
        public const string xColor_Color = "xColor_Color";
        public const string xColor_Intensity = "xColor_Intensity";
        public const string xColor_IsHighlightColor = "xColor_IsHighlightColor";
        public const string xColor_SubPatternBWName = "xColor_SubPatternBWName";
        public const string xColor_SubBackgroundColorBWName = "xColor_SubBackgroundColorBWName";
        public const string xColor_SubForegroundColorBWName = "xColor_SubForegroundColorBWName";
        public const string xColor_SubLineColorBWName = "xColor_SubLineColorBWName";
        public const string xColor_SubLineStyleBWName = "xColor_SubLineStyleBWName";
        public const string xColor_SubLineWidthBW = "xColor_SubLineWidthBW";
        public const string xColor = "color";
    }
}
