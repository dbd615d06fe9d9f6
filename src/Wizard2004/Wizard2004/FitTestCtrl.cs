/*
 * A Windows Forms control that edits six fit-test settings held in an IFitTestParameters object:
 * maximum, minimum and secondary minimum font size, spread, decrement and a quotient.
 * InitializeFitTest builds the controls once, keeps the parameters object and loads its values in
 * a fixed order. The ValueChanged handlers keep the boxes consistent by moving each other's
 * Minimum and Maximum: minimum ≤ maximum, spread ≤ maximum − minimum, and decrement ≤ spread + 1.
 * GetFitTestValues writes the box values back into the kept object, and the defaults button
 * reloads it after Session has filled in defaults.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// Every control field stays null until the first InitializeFitTest call, because
    /// InitializeComponent runs only from InitializeControls.
    /// </summary>
    public class FitTestCtrl : UserControl
    {
        private GroupBox fitTestGroupBox;
        private NumericUpDown smartPlaceMinimumFontSizeUpDown;
        private NumericUpDown quotientUpDown;
        private NumericUpDown fontSizeDecrementUpDown;
        private NumericUpDown fontSizeSpreadUpDown;
        private NumericUpDown minimumFontSizeUpDown;
        private NumericUpDown maximumFontSizeUpDown;
        private Button setDefaultsButton;
        /// <summary>
        /// Null until InitializeFitTest is called; the defaults button does nothing while it is
        /// null.
        /// </summary>
        private IFitTestParameters parameters;
        private System.Windows.Forms.Label fontRelationLabel;
        private System.Windows.Forms.Label fontSizeSpreadLabel;
        private System.Windows.Forms.Label fontSizeDecrementLabel;
        private System.Windows.Forms.Label maximumFontSizeLabel;
        private System.Windows.Forms.Label minimumFontSizeLabel;
        private System.Windows.Forms.Label smartPlaceMinimumFontSizeLabel;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pair around each NumericUpDown lets Minimum, Maximum and Value be
        /// set in any order during setup. The decimal arrays use scale 2 in their flags word, so
        /// the quotient box runs from 0 to 1.00 in steps of 0.01. Each handler is attached after
        /// its box's starting Value, so these assignments raise no events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FitTestCtrl));
            this.fitTestGroupBox = new GroupBox();
            this.smartPlaceMinimumFontSizeUpDown = new NumericUpDown();
            this.fontRelationLabel = new System.Windows.Forms.Label();
            this.quotientUpDown = new NumericUpDown();
            this.fontSizeSpreadLabel = new System.Windows.Forms.Label();
            this.fontSizeDecrementUpDown = new NumericUpDown();
            this.fontSizeSpreadUpDown = new NumericUpDown();
            this.minimumFontSizeUpDown = new NumericUpDown();
            this.maximumFontSizeUpDown = new NumericUpDown();
            this.fontSizeDecrementLabel = new System.Windows.Forms.Label();
            this.maximumFontSizeLabel = new System.Windows.Forms.Label();
            this.minimumFontSizeLabel = new System.Windows.Forms.Label();
            this.smartPlaceMinimumFontSizeLabel = new System.Windows.Forms.Label();
            this.setDefaultsButton = new Button();
            this.fitTestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.smartPlaceMinimumFontSizeUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.quotientUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.fontSizeDecrementUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.fontSizeSpreadUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.minimumFontSizeUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.maximumFontSizeUpDown).BeginInit();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.fitTestGroupBox, "dbmNCfx64M");
            this.fitTestGroupBox.Controls.Add(this.smartPlaceMinimumFontSizeUpDown);
            this.fitTestGroupBox.Controls.Add(this.fontRelationLabel);
            this.fitTestGroupBox.Controls.Add(this.quotientUpDown);
            this.fitTestGroupBox.Controls.Add(this.fontSizeSpreadLabel);
            this.fitTestGroupBox.Controls.Add(this.fontSizeDecrementUpDown);
            this.fitTestGroupBox.Controls.Add(this.fontSizeSpreadUpDown);
            this.fitTestGroupBox.Controls.Add(this.minimumFontSizeUpDown);
            this.fitTestGroupBox.Controls.Add(this.maximumFontSizeUpDown);
            this.fitTestGroupBox.Controls.Add(this.fontSizeDecrementLabel);
            this.fitTestGroupBox.Controls.Add(this.maximumFontSizeLabel);
            this.fitTestGroupBox.Controls.Add(this.minimumFontSizeLabel);
            this.fitTestGroupBox.Controls.Add(this.smartPlaceMinimumFontSizeLabel);
            this.fitTestGroupBox.FlatStyle = FlatStyle.System;
            this.fitTestGroupBox.Name = "dbmNCfx64M";
            this.fitTestGroupBox.TabStop = false;
            componentResourceManager.ApplyResources(this.smartPlaceMinimumFontSizeUpDown, "oZyNU9q7C1");
            this.smartPlaceMinimumFontSizeUpDown.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.smartPlaceMinimumFontSizeUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.smartPlaceMinimumFontSizeUpDown.Name = "oZyNU9q7C1";
            this.smartPlaceMinimumFontSizeUpDown.ReadOnly = true;
            this.smartPlaceMinimumFontSizeUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            componentResourceManager.ApplyResources(this.fontRelationLabel, "kIFNeU25Vx");
            this.fontRelationLabel.FlatStyle = FlatStyle.System;
            this.fontRelationLabel.Name = "kIFNeU25Vx";
            componentResourceManager.ApplyResources(this.quotientUpDown, "YarNuJQRh6");
            this.quotientUpDown.DecimalPlaces = 2;
            this.quotientUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.quotientUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 131072 });
            this.quotientUpDown.Name = "YarNuJQRh6";
            this.quotientUpDown.ReadOnly = true;
            this.quotientUpDown.Value = new decimal(new int[] { 100, 0, 0, 131072 });
            componentResourceManager.ApplyResources(this.fontSizeSpreadLabel, "s64NIyMjXl");
            this.fontSizeSpreadLabel.FlatStyle = FlatStyle.System;
            this.fontSizeSpreadLabel.Name = "s64NIyMjXl";
            componentResourceManager.ApplyResources(this.fontSizeDecrementUpDown, "mb8N1DfCyY");
            this.fontSizeDecrementUpDown.Maximum = new decimal(new int[] { 70, 0, 0, 0 });
            this.fontSizeDecrementUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.fontSizeDecrementUpDown.Name = "mb8N1DfCyY";
            this.fontSizeDecrementUpDown.ReadOnly = true;
            this.fontSizeDecrementUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            componentResourceManager.ApplyResources(this.fontSizeSpreadUpDown, "ao0NwPi7YQ");
            this.fontSizeSpreadUpDown.Maximum = new decimal(new int[] { 70, 0, 0, 0 });
            this.fontSizeSpreadUpDown.Name = "ao0NwPi7YQ";
            this.fontSizeSpreadUpDown.ReadOnly = true;
            this.fontSizeSpreadUpDown.Value = new decimal(new int[] { 70, 0, 0, 0 });
            this.fontSizeSpreadUpDown.ValueChanged += new EventHandler(this.FontSizeSpread_ValueChanged);
            componentResourceManager.ApplyResources(this.minimumFontSizeUpDown, "V0uNJNCK04");
            this.minimumFontSizeUpDown.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.minimumFontSizeUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.minimumFontSizeUpDown.Name = "V0uNJNCK04";
            this.minimumFontSizeUpDown.ReadOnly = true;
            this.minimumFontSizeUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.minimumFontSizeUpDown.ValueChanged += new EventHandler(this.MinimumFontSize_ValueChanged);
            componentResourceManager.ApplyResources(this.maximumFontSizeUpDown, "hmvN9ZaL3F");
            this.maximumFontSizeUpDown.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.maximumFontSizeUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.maximumFontSizeUpDown.Name = "hmvN9ZaL3F";
            this.maximumFontSizeUpDown.ReadOnly = true;
            this.maximumFontSizeUpDown.Value = new decimal(new int[] { 72, 0, 0, 0 });
            this.maximumFontSizeUpDown.ValueChanged += new EventHandler(this.MaximumFontSize_ValueChanged);
            componentResourceManager.ApplyResources(this.fontSizeDecrementLabel, "YIyNviKvJg");
            this.fontSizeDecrementLabel.FlatStyle = FlatStyle.System;
            this.fontSizeDecrementLabel.Name = "YIyNviKvJg";
            componentResourceManager.ApplyResources(this.maximumFontSizeLabel, "phmNRGk0uJ");
            this.maximumFontSizeLabel.FlatStyle = FlatStyle.System;
            this.maximumFontSizeLabel.Name = "phmNRGk0uJ";
            componentResourceManager.ApplyResources(this.minimumFontSizeLabel, "y36Nxvc543");
            this.minimumFontSizeLabel.FlatStyle = FlatStyle.System;
            this.minimumFontSizeLabel.Name = "y36Nxvc543";
            componentResourceManager.ApplyResources(this.smartPlaceMinimumFontSizeLabel, "yMaNchA3YD");
            this.smartPlaceMinimumFontSizeLabel.FlatStyle = FlatStyle.System;
            this.smartPlaceMinimumFontSizeLabel.Name = "yMaNchA3YD";
            componentResourceManager.ApplyResources(this.setDefaultsButton, "J7lNE5Isvi");
            this.setDefaultsButton.Name = "J7lNE5Isvi";
            this.setDefaultsButton.Click += new EventHandler(this.SetDefaultsButton_Click);
            componentResourceManager.ApplyResources(this, "$this");
            this.Controls.Add(this.fitTestGroupBox);
            this.Controls.Add(this.setDefaultsButton);
            this.Name = "FitTestCtrl";
            this.fitTestGroupBox.ResumeLayout(false);
            this.fitTestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.smartPlaceMinimumFontSizeUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.quotientUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.fontSizeDecrementUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.fontSizeSpreadUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.minimumFontSizeUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.maximumFontSizeUpDown).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the controls from the given parameters and keeps them for later reads and for
        /// restoring defaults. A failure shows the message and leaves the remaining controls
        /// unchanged.
        /// </summary>
        public void InitializeFitTest(IFitTestParameters fitTestParams)
        {
            // This runs outside the try, so a failure while building controls reaches the caller
            // instead of showing a message.
            InitializeControls();
            try
            {
                // The object is stored before any value loads, so GetFitTestValues and the
                // defaults button still use it if loading fails partway.
                this.parameters = fitTestParams;
                // Widen every range to 1..96 first, so stored values outside the designer's 2..72
                // can load.
                this.maximumFontSizeUpDown.Maximum = new decimal(96);
                this.maximumFontSizeUpDown.Minimum = new decimal(1);
                this.minimumFontSizeUpDown.Maximum = new decimal(96);
                this.minimumFontSizeUpDown.Minimum = new decimal(1);
                this.smartPlaceMinimumFontSizeUpDown.Maximum = new decimal(96);
                this.smartPlaceMinimumFontSizeUpDown.Minimum = new decimal(1);
                this.fontSizeSpreadUpDown.Maximum = new decimal(100);
                // 101 matches the spread handler's rule of spread + 1 when the spread is at its
                // widened maximum of 100.
                this.fontSizeDecrementUpDown.Maximum = new decimal(101);
                // Minimum is set before maximum: its handler lowers the maximum box's Minimum to
                // this value, so a stored maximum below the old minimum of 2 is accepted.
                // NumericUpDown throws when a value falls outside Minimum..Maximum, and the catch
                // then skips every later assignment.
                this.minimumFontSizeUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestMinimumFontSize);
                // For example, min 10 then max 30 raises both handlers: the minimum box's Maximum
                // becomes 30 and the spread's Maximum becomes 20. A handler fires only when the
                // value actually changes, so a stored value equal to the current one leaves the
                // ranges from the previous step in place.
                this.maximumFontSizeUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestMaximumFontSize);
                // The quotient range is never widened and stays at 0 to 1.00, so a stored quotient
                // above 1 throws here.
                this.quotientUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestQuotient);
                // Spread is set after both font sizes, so the handlers have already narrowed its
                // Maximum to max minus min.
                this.fontSizeSpreadUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestFontSizeSpread);
                // Decrement is set after spread, because its cap depends on the spread value.
                this.fontSizeDecrementUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestFontSizeDecrement);
                // If the minimum handler ran, this box's Maximum now equals the minimum font size.
                this.smartPlaceMinimumFontSizeUpDown.Value = Convert.ToDecimal(fitTestParams.FitTestSmartPlaceMinimumFontSize);
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the caller gets a normal return.
                RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
            }
        }

        private void InitializeControls()
        {
            // InitializeComponent runs only on the first call, so repeated calls just reload the
            // label texts.
            if (this.fitTestGroupBox == null)
            {
                this.InitializeComponent();
            }
            this.fitTestGroupBox.Text = WizardResourceManager.String("FitTestOptionsGroup");
            this.smartPlaceMinimumFontSizeLabel.Text = WizardResourceManager.String("SmartPlaceSecondaryMinimumFontSizeLabel");
            this.minimumFontSizeLabel.Text = WizardResourceManager.String("MinimumFontSizeLabel");
            this.fontRelationLabel.Text = WizardResourceManager.String("FontRelationLabel");
            this.maximumFontSizeLabel.Text = WizardResourceManager.String("MaximumFontSizeLabel");
            this.fontSizeDecrementLabel.Text = WizardResourceManager.String("FontSizeDecrementLabel");
            this.fontSizeSpreadLabel.Text = WizardResourceManager.String("FontSizeSpreadLabel");
            this.setDefaultsButton.Text = WizardResourceManager.String("SetDefaultsButton");
        }

        /// <summary>
        /// These handlers run for user edits and for the Value assignments in InitializeFitTest. A
        /// Maximum change here can clamp the spread value, which in turn raises
        /// FontSizeSpread_ValueChanged.
        /// </summary>
        private void MaximumFontSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The minimum box can never go above the current maximum.
                this.minimumFontSizeUpDown.Maximum = this.maximumFontSizeUpDown.Value;
                // Spread can never exceed max minus min, e.g. 72 - 2 = 70. If the current spread
                // is larger, setting Maximum clamps the value down and raises the spread handler.
                this.fontSizeSpreadUpDown.Maximum = this.maximumFontSizeUpDown.Value - this.minimumFontSizeUpDown.Value;
            }
            catch (Exception)
            {
                // This shows a fixed resource message, not the exception text. Any adjustment
                // after the failing one is skipped.
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Error_setting_Maximum_Font_Siz);
            }
        }

        private void MinimumFontSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the maximum box from going below the minimum; the secondary minimum is
                // capped at the minimum.
                this.maximumFontSizeUpDown.Minimum = this.minimumFontSizeUpDown.Value;
                // For example, min 10 and max 30 give a spread Maximum of 20. A spread of 25 is
                // clamped to 20, which raises the spread handler and sets the decrement Maximum to
                // 21.
                this.fontSizeSpreadUpDown.Maximum = this.maximumFontSizeUpDown.Value - this.minimumFontSizeUpDown.Value;
                this.smartPlaceMinimumFontSizeUpDown.Maximum = this.minimumFontSizeUpDown.Value;
            }
            catch (Exception)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Error_setting_Minimum_Font_Siz);
            }
        }

        private void FontSizeSpread_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decrement may be one larger than the spread, e.g. spread 70 allows decrement
                // 1..71.
                this.fontSizeDecrementUpDown.Maximum = this.fontSizeSpreadUpDown.Value + decimal.One;
            }
            catch (Exception)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Error_setting_Decrement);
            }
        }

        /// <summary>
        /// Returns the box values as they stand; their only check is each box's own range.
        /// </summary>
        public IFitTestParameters GetFitTestValues()
        {
            // A new object is built on each call. setParameters takes the values in the order
            // maximum, minimum, decrement, spread, secondary minimum, quotient, which differs from
            // the order they are read below.
            var fitTestParameters = new FitTestParameters();
            // Values go back as whole numbers, except the quotient. Convert.ToInt32 rounds to
            // nearest even, though the boxes have no decimal places apart from the quotient.
            int fitTestSmartPlaceMinimumFontSize = Convert.ToInt32(this.smartPlaceMinimumFontSizeUpDown.Value);
            int fitTestMaximumFontSize = Convert.ToInt32(this.maximumFontSizeUpDown.Value);
            int fitTestMinimumFontSize = Convert.ToInt32(this.minimumFontSizeUpDown.Value);
            int fitTestFontSizeDecrement = Convert.ToInt32(this.fontSizeDecrementUpDown.Value);
            int fitTestFontSizeSpread = Convert.ToInt32(this.fontSizeSpreadUpDown.Value);
            // Only the quotient keeps fractions, e.g. 0.85 stays 0.85.
            double fitTestQuotient = Convert.ToDouble(this.quotientUpDown.Value);
            fitTestParameters.setParameters(fitTestMaximumFontSize, fitTestMinimumFontSize, fitTestFontSizeDecrement, fitTestFontSizeSpread, fitTestSmartPlaceMinimumFontSize, fitTestQuotient);
            // Writes into the parameters object passed to InitializeFitTest and returns that same
            // object. This throws if InitializeFitTest was never called.
            this.parameters.SetCustomFitTestParameters(fitTestParameters);
            return this.parameters;
        }

        private void SetDefaultsButton_Click(object sender, EventArgs e)
        {
            if (this.parameters != null)
            {
                // Stored defaults are written into the same parameters object and then reloaded
                // into the controls.
                Session.SetDefaultFitTest(this.parameters);
                // InitializeFitTest skips InitializeComponent on this repeat call. It widens the
                // ranges again and reassigns every value, so the handlers recompute the linked
                // limits.
                this.InitializeFitTest(this.parameters);
            }
        }
    }
}
