namespace Wizard2004C
{
    /// <summary>
    /// Names of the chart XML's text label items.
    /// </summary>
    public static class WZC
    {
        public const string sWizTextLabelNode = "WizTextLabel";
    }
}
