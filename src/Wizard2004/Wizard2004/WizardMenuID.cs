namespace Wizard2004
{
    /// <summary>
    /// Names of the context menus of the legend and the chart.
    /// </summary>
    public static class WizardMenuID
    {
        public const string LegendItemsSelected = "LegendItemsSelected";
        public const string NewLegendItemsSelected = "NewLegendItemsSelected";
        public const string ActiveSelectedLegend = "ActiveSelectedLegend";
        public const string EngineSelectedLegend = "EngineSelectedLegend";
        public const string EngineNoCursorSelection = "EngineNoCursorSelection";
    }
}
