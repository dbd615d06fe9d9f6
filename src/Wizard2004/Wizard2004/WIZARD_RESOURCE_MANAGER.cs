namespace Wizard2004
{
    /// <summary>
    /// Names of the legend positions the legend menu offers.
    /// </summary>
    public static class WIZARD_RESOURCE_MANAGER
    {
        public const string WIZARD_TOP = MenuItems.LEGEND_TOP;
        public const string WIZARD_LEFT = MenuItems.LEGEND_LEFT;
        public const string WIZARD_LEFT1 = MenuItems.LEGEND_LOWER_LEFT;
        public const string WIZARD_BOTTOM = MenuItems.LEGEND_BOTTOM;
        public const string WIZARD_RIGHT = MenuItems.LEGEND_RIGHT;
        public const string WIZARD_RIGHT1 = MenuItems.LEGEND_LOWER_RIGHT;
        public const string WIZARD_RIGHT2 = MenuItems.LEGEND_SPREAD_RIGHT;
        public const string WIZARD_RIGHT3 = MenuItems.LEGEND_UPPER_RIGHT;
        public const string WIZARD_CAGR = MenuItems.LEGEND_ALIGN_TO_CAGR;
    }
}
