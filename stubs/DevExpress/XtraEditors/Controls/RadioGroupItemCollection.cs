// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItemCollection: the choices of a radio group, in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : IEnumerable
    {
        readonly List<RadioGroupItem> items = new List<RadioGroupItem>();
        int lockUpdate;

        internal event EventHandler Changed;

        /// <summary>Raised when an item's caption or enabled state changes.</summary>
        internal event EventHandler ItemChanged;

        public int Count { get { return items.Count; } }

        public RadioGroupItem this[int index] { get { return items[index]; } }

        public int Add(RadioGroupItem item)
        {
            Hook(item);
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(RadioGroupItem[] range)
        {
            foreach (RadioGroupItem item in range)
                Hook(item);
            items.AddRange(range);
            OnChanged();
        }

        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }

        public void Clear() { items.Clear(); OnChanged(); }

        public RadioGroupItem GetItemByValue(object value)
        {
            int i = GetItemIndexByValue(value);
            return i < 0 ? null : items[i];
        }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < items.Count; i++)
                if (Equals(items[i].Value, value))
                    return i;
            return -1;
        }

        public void BeginUpdate() { lockUpdate++; }

        public void EndUpdate()
        {
            if (lockUpdate > 0)
                lockUpdate--;
            OnChanged();
        }

        void Hook(RadioGroupItem item) { item.Changed += (s, e) => ItemChanged?.Invoke(s, e); }

        void OnChanged()
        {
            if (lockUpdate == 0)
                Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
