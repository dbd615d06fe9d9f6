namespace Wizard2004
{
    /// <summary>
    /// The toolbar's menus; each menu's name is its member's name.
    /// </summary>
    public enum ToolbarMenus
    {
        Segment_Border
    }
}
