namespace Wizard2004
{
    /// <summary>
    /// Names of the legend positions the legend menu offers.
    /// </summary>
    public static class WIZARD_RESOURCE_MANAGER
    {
        public const string WIZARD_TOP = "WIZARD_TOP";
        public const string WIZARD_LEFT = "WIZARD_LEFT";
        public const string WIZARD_LEFT1 = "WIZARD_LEFT1";
        public const string WIZARD_BOTTOM = "WIZARD_BOTTOM";
        public const string WIZARD_RIGHT = "WIZARD_RIGHT";
        public const string WIZARD_RIGHT1 = "WIZARD_RIGHT1";
        public const string WIZARD_RIGHT2 = "WIZARD_RIGHT2";
        public const string WIZARD_RIGHT3 = "WIZARD_RIGHT3";
        public const string WIZARD_CAGR = "WIZARD_CAGR";
    }
}
