/*
 * A user control that pairs a check box with a numeric up-down box, exposed as DateLineSelected
 * and DateSelected. The number box is enabled only while the check box is checked. Both a toggle
 * and a number change raise OnSelectionChanged so a host can re-read the properties.
 */
namespace Wizard2004
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class DateLineRelativeCtrl : UserControl
    {
        // Fields
        private CheckBox checkRelativeToStart;
        private Container components;
        private EventHandler selectionChanged;
        private GroupBox groupBox1;
        private NumericUpDown numericDaysFromStart;

        /// <summary>
        /// Uses the same compare-exchange retry loop, so concurrent subscribe and unsubscribe calls
        /// do not overwrite each other's update.
        /// </summary>
        public event EventHandler OnSelectionChanged
        {
            add
            {
                EventHandler handler2;
                EventHandler current = this.selectionChanged;
                do
                {
                    handler2 = current;
                    EventHandler c = (EventHandler)Delegate.Combine(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, c, handler2);
                }
                while (current != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler current = this.selectionChanged;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, handler3, handler2);
                }
                while (current != handler2);
            }
        }

        // Methods
        public DateLineRelativeCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Subscribers are notified before the Enabled state is refreshed, so a handler that
        /// inspects the number box still sees its previous Enabled value.
        /// </summary>
        private void checkRelativeToStart_CheckedChanged(object sender, EventArgs e)
        {
            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, new EventArgs());
            }
            this.UpdateNumericEnabled();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void numericDaysFromStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Ties the number box's Enabled state to the check box.
        /// </summary>
        private void UpdateNumericEnabled()
        {
            this.numericDaysFromStart.Enabled = this.checkRelativeToStart.Checked;
        }

        /// <summary>
        /// Builds the child controls and applies their culture-specific layout from resources. The
        /// BeginInit/EndInit bracket on the number box defers its range checks until all resource
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DateLineRelativeCtrl));
            this.groupBox1 = new GroupBox();
            this.numericDaysFromStart = new NumericUpDown();
            this.checkRelativeToStart = new CheckBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.numericDaysFromStart).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.numericDaysFromStart);
            this.groupBox1.Controls.Add(this.checkRelativeToStart);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.numericDaysFromStart, "numericDaysFromStart");
            this.numericDaysFromStart.Name = "numericDaysFromStart";
            this.numericDaysFromStart.ValueChanged += new EventHandler(this.numericDaysFromStart_ValueChanged);
            manager.ApplyResources(this.checkRelativeToStart, "checkRelativeToStart");
            this.checkRelativeToStart.Name = "_checkRelativeToStart";
            this.checkRelativeToStart.CheckedChanged += new EventHandler(this.checkRelativeToStart_CheckedChanged);
            this.Controls.Add(this.groupBox1);
            this.Name = "DateLineRelativeCtrl";
            manager.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.numericDaysFromStart).EndInit();
            this.ResumeLayout(false);
        }

        // Properties
        public bool DateLineSelected
        {
            get
            {
                return this.checkRelativeToStart.Checked;
            }
            set
            {
                // The explicit refresh is needed because CheckedChanged does not fire when the
                // value is unchanged, which would otherwise leave Enabled out of step.
                this.checkRelativeToStart.Checked = value;
                this.UpdateNumericEnabled();
            }
        }

        public long DateSelected
        {
            get
            {
                // Value is a decimal, and the cast drops any fractional part: 2.7 becomes 2.
                return (long)this.numericDaysFromStart.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
                // to Maximum range.
                this.numericDaysFromStart.Value = value;
            }
        }
    }
}
