/*
 * A colour picker control that wraps a ColorOptions palette and an enable check box in one group
 * box. Initialize hands a palette and a default selection to the inner palette. The Color property
 * reads and writes through both children, with the check box deciding whether a colour is reported
 * at all. Toggling the check box or a palette colour change raises SelectionChanged.
 */
namespace Wizard2004.Controls
{
    using Wizard2004;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class ColorSelectionCtrl : UserControl
    {
        private GroupBox gbColor;
        private ColorOptions colorOptions;
        /// <summary>
        /// Its Checked state is the one switch behind the Color getter's null result, and it also
        /// drives whether the palette is shown and enabled.
        /// </summary>
        private CheckBox cbEnable;
        private Container components = null;
        /// <summary>
        /// Backing delegate for SelectionChanged; the add and remove accessors replace it with
        /// CompareExchange, and OnSelectionChanged reads it without a lock.
        /// </summary>
        private EventHandler selectionChangedHandler;

        /// <summary>
        /// Same compare-and-swap retry loop as the alignment control, so concurrent subscribers are
        /// not lost.
        /// </summary>
        public event EventHandler SelectionChanged {
            // Delegate.Combine builds a new delegate from a snapshot. If another thread replaced
            // the field in the meantime, CompareExchange returns that newer value and the loop
            // retries with it.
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
            // Delegate.Remove returns null once the last subscriber is gone, which lets
            // OnSelectionChanged skip raising the event.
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

        private void OnSelectionChanged()
        {
            if (this.selectionChangedHandler != null)
            {
                // The sender is always this control, never the inner palette or check box, so
                // subscribers see a single source for both kinds of change.
                this.selectionChangedHandler(this, new EventArgs());
            }
        }

        public void Initialize(WizardColors colorPalette, WizColor defaultSelection)
        {
            this.colorOptions.InitThePalette(colorPalette, defaultSelection);
        }

        /// <summary>
        /// Unlike the overload above, this one passes an int default selection, and ColorOptions
        /// decides how to read it.
        /// </summary>
        public void Initialize(WizardColors colorPalette, int defaultSelection)
        {
            this.colorOptions.InitThePalette(colorPalette, defaultSelection);
        }

        /// <summary>
        /// Null means the colour option is switched off, whatever colour the palette still holds.
        /// </summary>
        public WizColor Color
        {
            get
            {
                if (this.cbEnable.Checked)
                {
                    return this.colorOptions.Color;
                }
                return null;
            }
            set
            {
                // Null only clears the check box; the palette selection is left as it was and
                // comes back when the box is checked again.
                if (value == null)
                {
                    this.cbEnable.Checked = false;
                }
                else
                {
                    // The check box is set before the palette selection, so the host can receive
                    // SelectionChanged twice for one assignment.
                    this.cbEnable.Checked = true;
                    this.colorOptions.SetSelection(value);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Child controls added to Controls are disposed by the base class, while components
            // holds only non-visual components.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorSelectionCtrl));
            this.gbColor = new GroupBox();
            this.colorOptions = new ColorOptions();
            this.cbEnable = new CheckBox();
            this.gbColor.SuspendLayout();
            this.SuspendLayout();
            this.gbColor.Controls.Add(this.colorOptions);
            this.gbColor.Controls.Add(this.cbEnable);
            resources.ApplyResources(this.gbColor, "gbColor");
            this.gbColor.Name = "gbColor";
            this.gbColor.TabStop = false;
            this.colorOptions.AutoHeight = false;
            this.colorOptions.Color = null;
            resources.ApplyResources(this.colorOptions, "colorOptions");
            this.colorOptions.Name = "colorOptions";
            this.colorOptions.ColorChanged += new ColorOptions.ColorSingleClicked(this.clrOptions_ColorChanged);
            this.cbEnable.BackColor = SystemColors.Control;
            resources.ApplyResources(this.cbEnable, "cbEnable");
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.UseVisualStyleBackColor = false;
            this.cbEnable.CheckedChanged += new EventHandler(this.cbEnable_CheckedChanged);
            this.Controls.Add(this.gbColor);
            this.Name = "ColorSelectionCtrl";
            resources.ApplyResources(this, "$this");
            this.gbColor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hiding and disabling the palette together keeps it from being clicked while the option
        /// is off; the host is notified on both on and off.
        /// </summary>
        private void cbEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.colorOptions.Visible = this.cbEnable.Checked;
            this.colorOptions.Enabled = this.cbEnable.Checked;
            this.OnSelectionChanged();
        }

        private void clrOptions_ColorChanged(object sender, ColorOptions.ColorEventArgs e)
        {
            // The event args are dropped, so subscribers read Color for the new value, which is
            // still null while the check box is off.
            this.OnSelectionChanged();
        }
    }
}
