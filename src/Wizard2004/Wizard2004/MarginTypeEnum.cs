namespace Wizard2004
{
    /// <summary>
    /// Names of the chart margins.
    /// </summary>
    public static class MarginTypeEnum
    {
        public const string RightSide = "RightSide";
        public const string LeftSide = "LeftSide";
        public const string BottomSide = "BottomSide";
        public const string BottomData = "BottomData";
        public const string RightData = "RightData";
        public const string LegendAndLabel = "LegendAndLabel";
        public const string TopSide = "TopSide";
        public const string BottomLabel = "BottomLabel";
        public const string ColumnHeaders = "ColumnHeaders";
        public const string TaskNameColumn = "TaskNameColumn";
        public const string ResourceOneColumn = "ResourceOneColumn";
        public const string ResourceTwoColumn = "ResourceTwoColumn";
        public const string ResourceColumn = "ResourceColumn";
        public const string TopData = "TopData";
        public const string LeftData = "LeftData";
        public const string ManyColumnData = "ManyColumnData";
        public const string HeaderTimescale = "HeaderTimescale";
    }
}
