// Stand-in for DevExpress.XtraLayout.LayoutGroupItemCollection: the items of a layout group.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraLayout
{
    public class LayoutGroupItemCollection : IEnumerable
    {
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();

        public void AddRange(BaseLayoutItem[] range) { items.AddRange(range); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
