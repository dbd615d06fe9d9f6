using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    public partial class PatternPopup : UserControl
    {
        public event PatternChangedEventHandler PatternChanged;

        /// <summary> 
        /// The selected pattern
        /// </summary>
        private PatternStyle pattern;
        /// <summary>
        /// Read-only and assigned only in SetPattern; picking a palette entry does not update it.
        /// </summary>
        public PatternStyle Pattern
        {
            get { return pattern; }
        }

        /// <summary> 
        /// The constructor
        /// </summary>
        public PatternPopup()
        {
            InitializeComponent();
        }

        public void SetPattern(PatternStyle Pattern)
        {
            // Treats the pattern as custom, so the auto box is unchecked, and hides that box.
            SetPattern(true, Pattern, false);
        }

        /// <summary> 
        /// Sets the initially selected pattern
        /// </summary>
        public void SetPattern(bool? IsCustom, PatternStyle Pattern, bool customVisible = true)
        {
            // Set the pattern
            pattern = Pattern;

            // Read whether it's custom to denote whether it was Automatically determined
            checkBoxAutoStyle.Checked = !(IsCustom ?? false);
            // A null IsCustom has already left the auto box checked above; visibility depends only
            // on customVisible.
            checkBoxAutoStyle.Visible = customVisible;

            // The palette is rebuilt on every call while WizardPatterns is set.
            if (PatternStyle.WizardPatterns != null)
            {
                // Initialize the pattern palette
                patternOptions.InitThePalette(PatternStyle.WizardPatterns);
                // Resizes the parent, not this control, so the popup must already be in a parent
                // when this runs.
                this.Parent.Size = new System.Drawing.Size(this.Parent.Size.Width, patternOptions.Top + patternOptions.TotalHeight);
            }

            // Set the currently selected pattern
            patternOptions.SetSelection(Pattern);

            // Focus is only moved to the box while it is visible.
            if (checkBoxAutoStyle.Visible)
            {
                checkBoxAutoStyle.Focus();
            }
        }

        /// <summary> 
        /// Set the inner foreground color
        /// </summary>
        public WizColor PatternForeColor
        {
            set
            {
                patternOptions.PatternForeColor = value;
            }
        }

        /// <summary>
        /// Called when the mouse is clicked over a pattern
        /// </summary>
        private void patternOptions_PatternClicked(object sender, PatternOptions.PatternEventArgs e)
        {
            // A palette pick is always reported as custom.
            OnPatternChanged(true, e.NewPattern);
        }

        /// <summary>
        /// Called when the auto pattern checkbox is clicked
        /// </summary>
        private void checkBoxAutoStyle_Click(object sender, EventArgs e)
        {
            // Sends the pattern stored by SetPattern, not a palette pick, along with the box's
            // Checked value.
            OnPatternChanged(checkBoxAutoStyle.Checked, pattern);
        }

        private void OnPatternChanged(bool isCustom, PatternStyle pattern)
        {
            PatternChanged?.Invoke(null, new PatternChangedEventArgs(isCustom, pattern));
        }

        /// <summary>
        /// The arguments for a pattern changed event
        /// </summary>
        public class PatternChangedEventArgs : EventArgs
        {
            public PatternStyle Style;
            public bool IsCustom;

            /// <summary>
            /// Creates a new instance of the PatternChangedEventArgs class.
            /// </summary>
            /// <param name="isCustom"></param>
            /// <param name="pattern"></param>
            public PatternChangedEventArgs(bool isCustom, PatternStyle pattern)
            {
                this.IsCustom = isCustom;
                this.Style = pattern;
            }
        }
        /// <summary>
        /// The delegate for when a pattern is selected
        /// </summary>
        public delegate void PatternChangedEventHandler(DevExpress.XtraBars.BarButtonItem sender, PatternChangedEventArgs e);
    }
}
