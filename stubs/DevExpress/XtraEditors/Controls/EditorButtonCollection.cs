// Stand-in for DevExpress.XtraEditors.Controls.EditorButtonCollection: the buttons of a button editor, in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : IEnumerable
    {
        readonly List<EditorButton> buttons = new List<EditorButton>();

        internal event EventHandler Changed;

        public EditorButton this[int index] { get { return buttons[index]; } }

        internal int Count { get { return buttons.Count; } }

        public void AddRange(EditorButton[] items)
        {
            foreach (EditorButton b in items) {
                b.Collection = this;
                b.Changed += OnChanged;
                buttons.Add(b);
            }
            OnChanged(this, EventArgs.Empty);
        }

        internal int IndexOf(EditorButton button) { return buttons.IndexOf(button); }

        void OnChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }

        public IEnumerator GetEnumerator() { return buttons.GetEnumerator(); }
    }
}
