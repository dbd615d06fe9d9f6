namespace NewGantt.WinUI
{
    /// <summary>
    /// Drop-down that previews a bracket's line style and opens the properties editor on the
    /// bracket's TimelineAppearance.
    /// </summary>
    public class BracketComboBox : LineStyleComboBox
    {
    }
}
