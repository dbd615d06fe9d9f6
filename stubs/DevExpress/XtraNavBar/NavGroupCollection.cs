// Stand-in for DevExpress.XtraNavBar.NavGroupCollection: the groups of a nav bar.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraNavBar
{
    public class NavGroupCollection : IEnumerable
    {
        readonly List<NavBarGroup> groups = new List<NavBarGroup>();
        readonly NavBarControl owner;

        internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }

        public void AddRange(NavBarGroup[] items)
        {
            foreach (NavBarGroup group in items) {
                group.NavBar = owner;
                groups.Add(group);
            }
            owner.PerformLayout();
        }

        public IEnumerator GetEnumerator() { return groups.GetEnumerator(); }
    }
}
