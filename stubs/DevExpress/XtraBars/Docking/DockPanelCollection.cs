// Stand-in for DevExpress.XtraBars.Docking.DockPanelCollection: the dock panels of a dock manager's form, by name.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanelCollection
    {
        readonly DockManager manager;

        internal DockPanelCollection(DockManager manager) { this.manager = manager; }

        /// <summary>The dock panel with this name on the manager's form, or null.</summary>
        public DockPanel this[string name] { get { return Find(manager.Form, name); } }

        static DockPanel Find(Control parent, string name)
        {
            if (parent == null)
                return null;
            foreach (Control c in parent.Controls) {
                if (c is DockPanel panel && panel.Name == name)
                    return panel;
                DockPanel inner = Find(c, name);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
