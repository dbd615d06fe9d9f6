namespace Wizard2004
{
    /// <summary>
    /// Setting items of the menus; each item's name is its member's name.
    /// </summary>
    public enum SettingEnum
    {
        SettingEnum_LineStyle
    }
}
