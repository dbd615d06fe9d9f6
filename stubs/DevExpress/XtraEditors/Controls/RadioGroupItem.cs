// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItem: one choice of a radio group: its value, caption and enabled state.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        string description;
        bool enabled = true;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            this.description = description;
        }

        internal event EventHandler Changed;

        public object Value { get; set; }

        public string Description { get { return description; } set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }
}
