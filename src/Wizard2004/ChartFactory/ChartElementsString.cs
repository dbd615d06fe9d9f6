namespace ChartFactory
{
    /// <summary>
    /// The chart XML's name of each ChartElement: its member's name.
    /// </summary>
    public static class ChartElementsString
    {
        public static string Get(ChartElement element)
        {
            return element.ToString();
        }
    }
}
