// Stand-in for DevExpress.XtraBars.BarItems: the items a bar manager owns, found by name.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItems : IEnumerable
    {
        readonly List<BarItem> items = new List<BarItem>();
        readonly BarManager manager;

        internal BarItems(BarManager manager) { this.manager = manager; }

        /// <summary>The item with this name, or null.</summary>
        public BarItem this[string name] { get { return items.Find(i => i.Name == name); } }

        internal void Add(BarItem item)
        {
            if (item == null || items.Contains(item))
                return;
            items.Add(item);
            item.Manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        public IEnumerator GetEnumerator() { return items.ToArray().GetEnumerator(); }
    }
}
