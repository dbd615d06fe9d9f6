/*
 * A user control base that raises ValueChanged when derived controls call OnChanged, except while
 * the updating flag set by BeginUpdate and cleared by EndUpdate is on.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004
{
    public class UserControl_IPresentationViewBase : UserControl, IPresentationViewBase
    {
        protected bool updating = false;

        public void BeginUpdate()
        {
            updating = true;
        }

        /// <summary>
        /// Calls do not nest, so one EndUpdate clears updating however many BeginUpdate calls came
        /// before it.
        /// </summary>
        public void EndUpdate()
        {
            updating = false;
        }

        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// The sender argument is ignored; ValueChanged always reports this control as sender.
        /// </summary>
        protected void OnChanged(object sender, EventArgs e)
        {
            if (!updating)
                if (this.ValueChanged != null)
                    this.ValueChanged(this, e);
        }

        protected void OnChanged()
        {
            OnChanged(this, new EventArgs());
        }
    }
}
