// Stand-in for DevExpress.XtraNavBar.NavBarGroup: a group of a nav bar (a button in the pane; expanded, it is the active group and shows its container).
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroup : Component
    {
        string caption;
        bool visible = true, navigationPaneVisible = true;
        NavBarGroupControlContainer controlContainer;

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public NavBarDragDrop DragDropFlags { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public int SmallImageIndex { get; set; } = -1;

        public string Caption { get { return caption ?? string.Empty; } set { caption = value; NavBar?.PerformLayout(); } }
        public bool Visible { get { return visible; } set { visible = value; NavBar?.PerformLayout(); } }
        public bool NavigationPaneVisible { get { return navigationPaneVisible; } set { navigationPaneVisible = value; NavBar?.PerformLayout(); } }
        public NavBarGroupControlContainer ControlContainer { get { return controlContainer; } set { controlContainer = value; NavBar?.PerformLayout(); } }

        /// <summary>Whether the group is the nav bar's active group; expanding it makes it so.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value && NavBar != null)
                    NavBar.ActiveGroup = this;
                else
                    expanded = value;
            }
        }

        internal bool expanded;

        internal NavBarControl NavBar { get; set; }
    }
}
