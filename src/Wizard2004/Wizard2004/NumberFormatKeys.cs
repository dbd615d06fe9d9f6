namespace Wizard2004
{
    /// <summary>
    /// Keys of the chart's number formats.
    /// </summary>
    public static class NumberFormatKeys
    {
        public const string Segment = "Segment";
        public const string BarTotals = "BarTotals";
        public const string NetLineY2 = "NetLineY2";
        public const string NetLine = "NetLine";
        public const string SegmentY2 = "SegmentY2";
        public const string LineSeriesY2 = "LineSeriesY2";
        public const string LineSeries = "LineSeries";
        public const string YAxis = "YAxis";
        public const string XAxis = "XAxis";
        public const string Y2Axis = "Y2Axis";
        public const string GrandTotal = "GrandTotal";
        public const string ReferenceBubble = "ReferenceBubble";
        public const string BarTotalsY2 = "BarTotalsY2";
    }
}
