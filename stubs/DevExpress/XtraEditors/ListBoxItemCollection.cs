// Stand-in for DevExpress.XtraEditors.ListBoxItemCollection: the items of a ListBoxControl.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxItemCollection : IEnumerable
    {
        readonly ListBox list;

        internal ListBoxItemCollection(ListBox list) { this.list = list; }

        public void AddRange(object[] items) { list.Items.AddRange(items); }

        public IEnumerator GetEnumerator() { return list.Items.GetEnumerator(); }
    }
}
