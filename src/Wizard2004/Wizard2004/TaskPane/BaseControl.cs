/*
 * Base user control that merges its editors' change notifications into one ValueChanged event.
 * Notifications are muted while a derived class loads values and has initializing set.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class BaseControl : UserControl
    {
        protected bool initializing;

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        public BaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wire this to editors' change events. While initializing is true it returns silently, so
        /// values loaded by code are not reported as edits.
        /// </summary>
        protected void EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            OnValueChanged();
        }
    }
}
