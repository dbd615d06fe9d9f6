// Stand-in for DevExpress.Utils.ToolTipItemCollection: the entries of a SuperToolTip, in order.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public class ToolTipItemCollection : IEnumerable
    {
        readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();

        public int Add(BaseToolTipItem item) { items.Add(item); return items.Count - 1; }

        /// <summary>Adds a text entry.</summary>
        public int Add(string text) { return Add(new ToolTipItem { Text = text }); }

        public BaseToolTipItem this[int index] { get { return items[index]; } }

        internal int Count { get { return items.Count; } }

        internal void Clear() { items.Clear(); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
