// Stand-in for DevExpress.XtraNavBar.OptionsNavPane: navigation pane settings (kept).
namespace DevExpress.XtraNavBar
{
    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; } = true;
    }
}
