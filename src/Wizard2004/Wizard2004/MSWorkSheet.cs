namespace Wizard2004
{
    /// <summary>
    /// Attribute names of the work sheet element of the chart XML.
    /// </summary>
    public static class MSWorkSheet
    {
        public const string CustomUnitsType = "CustomUnitsType";
        public const string CustomCurrenciesType = "CustomCurrenciesType";
    }
}
