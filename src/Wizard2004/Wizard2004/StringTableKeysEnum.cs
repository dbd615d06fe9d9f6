namespace Wizard2004
{
    /// <summary>
    /// Keys of the label manager's menus.
    /// </summary>
    public enum StringTableKeysEnum
    {
        LabelManagerHeader,
        LabelManager1,
        LabelManager2,
        LabelManager3,
        LabelManager4
    }
}
