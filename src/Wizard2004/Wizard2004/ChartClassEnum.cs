namespace Wizard2004
{
    /// <summary>
    /// Chart families of the chart-type catalogue (ChartTypes), in catalogue order.
    /// </summary>
    public enum ChartClassEnum
    {
        ccBar2d,
        ccLineXY,
        ccSurface
    }
}
