namespace Wizard2004
{
    /// <summary>
    /// Names of the chart toolbars.
    /// </summary>
    public static class WIZARD_TOOLBAR
    {
        public const string TOOLBAR__DATA_TABLE = "TOOLBAR__DATA_TABLE";
    }
}
