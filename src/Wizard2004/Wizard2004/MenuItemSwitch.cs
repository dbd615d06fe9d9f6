namespace Wizard2004
{
    /// <summary>
    /// The segment menu's items; each item's name is its member's name.
    /// </summary>
    public enum MenuItemSwitch
    {
        SelSegmentMenu,
        SelSgmtBorderAll,
        SelSgmtBorderNone,
        SelSgmtBorderTLR,
        SelSgmtBorderTCB,
        SelSgmtBorder,
        SelSgmtKeyStyles,
        RegressionShow,
        RegressionLabelShow,
        SelSgmtBorderPartial,
        CustomBorder,
        SelbarOff
    }
}
