namespace ChartFactory
{
    /// <summary>
    /// The chart XML's segment-link and connection-point items.
    /// </summary>
    public enum ChartElement
    {
        BarChartSegmentLinks,
        BarSegmentLinkRemoved,
        BarSegmentLinkManualLink,
        BarSegmentLinkVisible,
        ConnectionPointElement,
        ConnectionPointRectangle,
        ConnectionPointRealPoint
    }
}
