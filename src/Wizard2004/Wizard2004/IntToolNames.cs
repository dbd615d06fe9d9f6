namespace Wizard2004
{
    /// <summary>
    /// Names of the chart editor's tools set from the legacy dialogs.
    /// </summary>
    public static class IntToolNames
    {
        public const string VerBarTotalsCheck = "menuBarsFormatTotalsShow";
    }
}
