/*
 * A three-way horizontal alignment picker built from left, center and right radio buttons. Setting
 * Alignment maps any of the nine ContentAlignment values to one button, and reading it returns a
 * Middle value, so the vertical part is dropped. Each button's CheckedChanged event goes to one
 * shared handler. That handler raises SelectionChanged only for the button that becomes checked,
 * so a click or property set that changes the choice notifies subscribers once.
 */
namespace Wizard2004.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class AlignmentCtrl : UserControl
    {
        private RadioButton rbAlignLeft;
        private RadioButton rbAlignCenter;
        private RadioButton rbAlignRight;
        private Container components = null;
        private EventHandler selectionChangedHandler;

        /// <summary>
        /// Handlers are added and removed without a lock. Each accessor builds the new delegate
        /// list from a snapshot and swaps it in with CompareExchange, retrying whenever another
        /// thread changed the field in between.
        /// </summary>
        public event EventHandler SelectionChanged {
            add {
                EventHandler handler2;
                EventHandler selectionChanged = this.selectionChangedHandler;
                do {
                    handler2 = selectionChanged;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    selectionChanged = Interlocked.CompareExchange<EventHandler>(ref this.selectionChangedHandler, handler3, handler2);
                }
                while (selectionChanged != handler2);
            }
            remove {
                EventHandler handler2;
                EventHandler selectionChanged = this.selectionChangedHandler;
                do {
                    handler2 = selectionChanged;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    selectionChanged = Interlocked.CompareExchange<EventHandler>(ref this.selectionChangedHandler, handler3, handler2);
                }
                while (selectionChanged != handler2);
            }
        }

        /// <summary>
        /// Raises the event with this control as sender and empty arguments, and does nothing while
        /// no handler is attached.
        /// </summary>
        private void OnSelectionChanged()
        {
            if (this.selectionChangedHandler != null)
            {
                this.selectionChangedHandler(this, new EventArgs());
            }
        }

        public ContentAlignment Alignment
        {
            // Falls through to MiddleRight whenever neither left nor center is checked.
            get
            {
                if (this.rbAlignLeft.Checked)
                {
                    return ContentAlignment.MiddleLeft;
                }
                if (this.rbAlignCenter.Checked)
                {
                    return ContentAlignment.MiddleCenter;
                }
                return ContentAlignment.MiddleRight;
            }
            set
            {
                // Top, middle and bottom values of the same column pick the same button, so
                // setting TopLeft and then reading gives MiddleLeft. Values outside these nine
                // cases leave the selection unchanged.
                switch (value)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        this.rbAlignLeft.Checked = true;
                        break;
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        this.rbAlignCenter.Checked = true;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        this.rbAlignRight.Checked = true;
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The center button starts checked, so Alignment reads MiddleCenter until something
        /// changes it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlignmentCtrl));
            this.rbAlignRight = new RadioButton();
            this.rbAlignCenter = new RadioButton();
            this.rbAlignLeft = new RadioButton();
            this.SuspendLayout();
            resources.ApplyResources(this.rbAlignRight, "rbAlignRight");
            this.rbAlignRight.Name = "rbAlignRight";
            this.rbAlignRight.CheckedChanged += new EventHandler(this.rbFormat_CheckedChanged);
            resources.ApplyResources(this.rbAlignCenter, "rbAlignCenter");
            this.rbAlignCenter.Checked = true;
            this.rbAlignCenter.Name = "rbAlignCenter";
            this.rbAlignCenter.TabStop = true;
            this.rbAlignCenter.CheckedChanged += new EventHandler(this.rbFormat_CheckedChanged);
            resources.ApplyResources(this.rbAlignLeft, "rbAlignLeft");
            this.rbAlignLeft.Name = "rbAlignLeft";
            this.rbAlignLeft.CheckedChanged += new EventHandler(this.rbFormat_CheckedChanged);
            this.Controls.Add(this.rbAlignLeft);
            this.Controls.Add(this.rbAlignRight);
            this.Controls.Add(this.rbAlignCenter);
            this.Name = "AlignmentCtrl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A change of choice raises CheckedChanged on both the newly checked and the newly
        /// unchecked button. Testing Checked lets only the first through, so one change yields one
        /// SelectionChanged.
        /// </summary>
        private void rbFormat_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                this.OnSelectionChanged();
            }
        }
    }
}
