// Stand-in for DevExpress.XtraEditors.Controls.MRUEditItemCollection: the texts an MRU editor remembers, newest first.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class MRUEditItemCollection : ComboBoxItemCollection
    {
        public void AddRange(List<string> texts) { base.AddRange(texts); }

        /// <summary>The room the list needs: its count.</summary>
        public int Capacity { get { return Count; } }

        /// <summary>Puts the text first, dropping an older copy, and keeps at most max texts.</summary>
        internal void Remember(string text, int max)
        {
            if (string.IsNullOrEmpty(text))
                return;
            BeginUpdate();
            int i = IndexOf(text);
            if (i >= 0)
                RemoveAt(i);
            Insert(0, text);
            while (max > 0 && Count > max)
                RemoveAt(Count - 1);
            EndUpdate();
        }
    }
}
