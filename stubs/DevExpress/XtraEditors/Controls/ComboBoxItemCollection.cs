// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection: the items of a combo box editor, in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : IEnumerable
    {
        readonly List<object> items = new List<object>();
        int lockUpdate;
        bool changedWhileLocked;

        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }

        public object this[int index] { get { return items[index]; } }

        public int Add(object item)
        {
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(object[] range) { items.AddRange(range); OnChanged(); }

        public void AddRange(ICollection collection)
        {
            foreach (object o in collection)
                items.Add(o);
            OnChanged();
        }

        internal void Insert(int index, object item) { items.Insert(index, item); OnChanged(); }

        internal void Remove(object item) { if (items.Remove(item)) OnChanged(); }

        internal void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }

        public void Clear() { items.Clear(); OnChanged(); }

        public bool Contains(object item) { return IndexOf(item) >= 0; }

        public int IndexOf(object item)
        {
            for (int i = 0; i < items.Count; i++)
                if (Equals(items[i], item))
                    return i;
            return -1;
        }

        public void BeginUpdate() { lockUpdate++; }

        public void EndUpdate()
        {
            if (lockUpdate > 0 && --lockUpdate == 0 && changedWhileLocked)
                OnChanged();
        }

        internal object[] ToArray() { return items.ToArray(); }

        protected void OnChanged()
        {
            changedWhileLocked = lockUpdate > 0;
            if (lockUpdate == 0)
                Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
