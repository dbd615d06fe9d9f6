/*
 * Edits a shared FontMultiselect through Western and Asian font lists, bold, italic and underline
 * buttons, a color box and Auto checkboxes. Assigning FontMultiselect copies the model into the
 * controls while the inherited initializing flag is set, so the change handlers return early.
 * Later user edits run the handlers, which write the change back into the model and raise a
 * specific event followed by OnValueChanged. A handler that moves another control wraps that move
 * in the same flag so the other handler stays silent. Fonts that are not installed appear in the
 * lists with a trailing question mark and map back to their stored name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane
{
    public partial class ucWesternLatinFontControl : BaseControl
    {
        /// <summary>
        /// Raised only by the reset button; the control itself changes nothing in the model on
        /// reset.
        /// </summary>
        public event EventHandler<EventArgs> LabelRestored;
        /// <summary>
        /// Each On... helper raises its event with fresh EventArgs only when a handler is attached.
        /// </summary>
        protected virtual void OnLabelRestored()
        {
            if (this.LabelRestored != null)
            {
                this.LabelRestored(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> LatinFontFamilyChanged;
        protected virtual void OnLatinFontFamilyChanged()
        {
            if (this.LatinFontFamilyChanged != null)
            {
                this.LatinFontFamilyChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> AsianFontFamilyChanged;
        protected virtual void OnAsianFontFamilyChanged()
        {
            if (this.AsianFontFamilyChanged != null)
            {
                this.AsianFontFamilyChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> FontStyleChanged;
        protected virtual void OnFontStyleChanged()
        {
            if (this.FontStyleChanged != null)
            {
                this.FontStyleChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> FontColorChanged;
        protected virtual void OnFontColorChanged()
        {
            if (this.FontColorChanged != null)
            {
                this.FontColorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Font names taken from the model when it was assigned; SetDefaultFonts shows them, and
        /// the Selected... getters fall back to them when a list entry carries the '?' marker.
        /// </summary>
        string initialWesternFontFamily = String.Empty;
        string initialAsianFontFamily = String.Empty;

        /// <summary>
        /// Write-only; the Asian Auto checkbox follows the value only while ShowAuto is true, so
        /// hidden Auto mode is not undone when the Asian row reappears.
        /// </summary>
        protected bool EnableAsianFont
        {
            set
            {
                this.uxAsianFont.Visible = value;
                if (ShowAuto)
                {
                    this.uxAutoAsian.Visible = value;
                }
                this.labelAsian.Visible = value;
            }
        }

        bool showAuto = false;
        /// <summary>
        /// The reset button is shown exactly when the Auto checkboxes are hidden, so the two modes
        /// never appear together.
        /// </summary>
        public bool ShowAuto
        {
            get { return showAuto; }
            set
            {
                this.uxAutoLatin.Visible = value;
                this.uxAutoAsian.Visible = value;
                this.uxAutoStyle.Visible = value;
                this.uxReset.Visible = !value;
                showAuto = value;
            }
        }

        protected string DefaultWesternFontName { get; set; }
        protected string DefaultAsianFontName { get; set; }

        /// <summary>
        /// Returns null when nothing is selected. An installed entry is turned back into its ANSI
        /// name by Localization; an entry with '?' such as "Foo?" returns initialWesternFontFamily,
        /// "Foo", rather than the marked text.
        /// </summary>
        protected string SelectedWesternFontFamily
        {
            get
            {
                if (this.uxLatinFont.SelectedIndex == -1) return null;

                string fontFamily = this.uxLatinFont.EditValue as string;
                if (fontFamily.IndexOf('?') == -1)
                {
                    return Localization.GetAnsiFontName(fontFamily);
                }
                return initialWesternFontFamily;
            }
           
        }

        /// <summary>
        /// Same rules as SelectedWesternFontFamily, using the Asian list and
        /// initialAsianFontFamily.
        /// </summary>
        protected string SelectedAsianFontFamily
        {
            get
            {
                if (this.uxAsianFont.SelectedIndex == -1) return null;

                string fontFamily = this.uxAsianFont.EditValue as string;
                if (fontFamily.IndexOf('?') == -1)
                {
                    return Localization.GetAnsiFontName(fontFamily);
                }
                return initialAsianFontFamily;
            }
        }

        /// <summary>
        /// The model shared with the caller; the change handlers write user edits straight into it.
        /// </summary>
        protected FontMultiselect font;
        public FontMultiselect FontMultiselect
        {
            get
            {
                return this.font;
            }
            set
            {
                // Set first so every control assignment below is ignored by the change handlers.
                initializing = true;
                this.font = value;

                // A null model leaves every control showing its previous values.
                if (this.font == null)
                {
                    return;
                }

                // determine default font names
                this.DefaultWesternFontName = this.font.DefaultWesternFontName;
                this.DefaultAsianFontName = this.font.DefaultAsianFontName;
                this.EnableAsianFont = this.font.EnableAsianFont;

                this.uxColor.Color = this.font.Color;
                SetStylesUIState();
                // A null style value, here and for the next two, shows the button unchecked.
                this.uxBold.Checked = this.font.Bold ?? false;
                this.uxItalic.Checked = this.font.Italic ?? false;
                this.uxUnderline.Checked = this.font.Underline ?? false;

                // test whether fonts are auto
                // determine font names used to decide position of default fonts
                if (this.font.WesternFontIsAuto.HasValue && this.font.WesternFontIsAuto.Value)
                {
                    // The default names were stored above because an auto font with no name falls
                    // back to them: IsAuto true with name "" gives DefaultWesternFontName, while a
                    // non-auto font with no name gives "", which SetDefaultFonts shows as an empty
                    // box.
                    this.initialWesternFontFamily = string.IsNullOrEmpty(this.font.WesternFontName) ? this.DefaultWesternFontName : this.font.WesternFontName;
                }
                else
                {
                    this.initialWesternFontFamily = string.IsNullOrEmpty(this.font.WesternFontName) ? string.Empty : this.font.WesternFontName;
                }
                if (this.font.AsianFontIsAuto.HasValue && this.font.AsianFontIsAuto.Value)
                {
                    this.initialAsianFontFamily = string.IsNullOrEmpty(this.font.AsianFontName) ? this.DefaultAsianFontName : this.font.AsianFontName;
                }
                else
                {
                    this.initialAsianFontFamily = string.IsNullOrEmpty(this.font.AsianFontName) ? string.Empty : this.font.AsianFontName;
                }

                // set font names
                this.SetDefaultFonts();

                // set autos
                this.uxAutoLatin.Checked = this.font.WesternFontIsAuto ?? false;
                // Null IsAuto values show the Auto boxes unchecked.
                this.uxAutoAsian.Checked = this.font.AsianFontIsAuto ?? false;

                initializing = false;
            }
        }

        /// <summary>
        /// Nullable ColorIsAuto is compared with a boxed true, so null and false both leave the
        /// Auto box unchecked. Setting Checked here can raise uxAutoColor_CheckedChanged unless
        /// initializing is set.
        /// </summary>
        private void SetStylesUIState()
        {
            this.uxAutoStyle.Checked = true.Equals(this.font.ColorIsAuto);
        }

        /// <summary>
        /// Puts the initial families into the two lists and, when both are installed, enables each
        /// style button only if both families support that style; otherwise the buttons keep their
        /// Enabled states. A family that is not installed, e.g. "Foo", is added to its list as
        /// "Foo?" so it can still be shown.
        /// </summary>
        private void SetDefaultFonts()
        {
            bool latinInstalled = false;
            bool asianInstalled = false;
            string latinFontName, asianFontName;

            if (this.initialWesternFontFamily.Length == 0)
            {
                // We don't list "<Automatic>" in the font list box.
                // we don't care this indeterminate case, which 2 or 3 fonts are selected.
                latinInstalled = false;
                latinFontName = this.initialWesternFontFamily;
            }
            else
            {
                latinInstalled = FontFamilySubstitution.IsFontFamilyInstalled(this.initialWesternFontFamily);
                if (latinInstalled)
                {
                    // Installed fonts are shown by their localized name, which the Selected...
                    // getters map back to the ANSI name.
                    latinFontName = Localization.GetLocalizedFontName(this.initialWesternFontFamily);
                }
                else
                {
                    latinFontName = this.initialWesternFontFamily + "?";
                    this.uxLatinFont.Properties.Items.Add(latinFontName);
                }
            }

            if (this.initialAsianFontFamily.Length == 0)
            {
                asianInstalled = false;
                asianFontName = this.initialAsianFontFamily;
            }
            else
            {
                asianInstalled = FontFamilySubstitution.IsFontFamilyInstalled(this.initialAsianFontFamily);
                if (asianInstalled)
                {
                    asianFontName = Localization.GetLocalizedFontName(this.initialAsianFontFamily);
                }
                else
                {
                    asianFontName = this.initialAsianFontFamily + "?";
                    this.uxAsianFont.Properties.Items.Add(asianFontName);
                }
            }

            // SetDefaultFonts is called only from the FontMultiselect setter, so these assignments
            // run with initializing set and store nothing in the model.
            this.uxLatinFont.EditValue = latinFontName;
            this.uxAsianFont.EditValue = asianFontName;

            if (latinInstalled && asianInstalled)
            {
                // The raw family names are used here, not the localized display text.
                FontFamily ff1 = new FontFamily(this.initialWesternFontFamily);
                FontFamily ff2 = new FontFamily(this.initialAsianFontFamily);

                this.uxItalic.Enabled = ff1.IsStyleAvailable(FontStyle.Italic) && ff2.IsStyleAvailable(FontStyle.Italic);
                this.uxBold.Enabled = ff1.IsStyleAvailable(FontStyle.Bold) && ff2.IsStyleAvailable(FontStyle.Bold);
                this.uxUnderline.Enabled = ff1.IsStyleAvailable(FontStyle.Underline) && ff2.IsStyleAvailable(FontStyle.Underline);
            }
         }

        /// <summary>
        /// Replaces the designer's list items with the fonts FontEnumerator finds for this
        /// control's Graphics, which is disposed once both lists are filled.
        /// </summary>
        public ucWesternLatinFontControl()
        {
            InitializeComponent();
            this.uxLatinFont.Properties.Items.Clear();
            this.uxAsianFont.Properties.Items.Clear();
            this.uxLatinFont.Properties.Appearance.BackColor = Color.Empty;
            this.uxAsianFont.Properties.Appearance.BackColor = Color.Empty;

            using (Graphics g = this.CreateGraphics())
            {
                this.uxLatinFont.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(g).ToArray());
                this.uxAsianFont.Properties.Items.AddRange(FontEnumerator.GetAsianFonts(g).ToArray());
            }
        }

        /// <summary>
        /// Ignores programmatic changes. An accepted pick unchecks Latin Auto under the flag, so
        /// uxAutoLatin_CheckedChanged does not overwrite the name, then stores the font as explicit
        /// and raises LatinFontFamilyChanged and OnValueChanged. Picking "Foo?" stores "Foo"
        /// through SelectedWesternFontFamily.
        /// </summary>
        private void uxLatinFont_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (this.SelectedWesternFontFamily != null && this.SelectedWesternFontFamily.IndexOf("?") == -1)
            {
                // When you select a valid font, uncheck the Auto checkbox.
                initializing = true;
                this.uxAutoLatin.Checked = false;
                initializing = false;

                this.font.WesternFontName = this.SelectedWesternFontFamily;
                this.font.WesternFontIsAuto = false;

                OnLatinFontFamilyChanged();
                OnValueChanged();
            }
        }

        /// <summary>
        /// Asian counterpart of uxLatinFont_EditValueChanged, updating AsianFontName and raising
        /// AsianFontFamilyChanged.
        /// </summary>
        private void uxAsianFont_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (this.SelectedAsianFontFamily != null && this.SelectedAsianFontFamily.IndexOf("?") == -1)
            {
                // When you select a valid font, uncheck the Auto checkbox.
                initializing = true;
                this.uxAutoAsian.Checked = false;
                initializing = false;

                this.font.AsianFontName = this.SelectedAsianFontFamily;
                this.font.AsianFontIsAuto = false;

                OnAsianFontFamilyChanged();
                OnValueChanged();
            }
        }

        /// <summary>
        /// Any user color choice turns Auto off: the box is unchecked under the flag so
        /// uxAutoColor_CheckedChanged stays silent, the color is stored with ColorIsAuto false, and
        /// SetStylesUIState then re-derives the unchecked state from the model.
        /// </summary>
        private void uxColor_ValueChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            initializing = true;
            this.uxAutoStyle.Checked = false;
            initializing = false;

            this.font.Color = this.uxColor.Color;
            this.font.ColorIsAuto = false;
            SetStylesUIState();

            OnFontColorChanged();
            OnValueChanged();
        }

        /// <summary>
        /// Stores the button state as an explicit Bold value; the italic and underline handlers
        /// below follow the same steps for their own property.
        /// </summary>
        private void uxBold_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            this.font.Bold = this.uxBold.Checked;
            SetStylesUIState();
            OnFontStyleChanged();
            OnValueChanged();
        }

        private void uxItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            this.font.Italic = this.uxItalic.Checked;
            SetStylesUIState();
            OnFontStyleChanged();
            OnValueChanged();
        }

        private void uxUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            this.font.Underline = this.uxUnderline.Checked;
            SetStylesUIState();
            OnFontStyleChanged();
            OnValueChanged();
        }

        /// <summary>
        /// Checking Auto shows the localized default name under the flag, so the list handler does
        /// not store it as an explicit font, then clears the model's name and marks it auto.
        /// Unchecking stores the current selection as an explicit font; that branch raises no
        /// OnValueChanged.
        /// </summary>
        private void uxAutoLatin_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (this.uxAutoLatin.Checked)
            {
                initializing = true;
                this.uxLatinFont.EditValue = Localization.GetLocalizedFontName(this.DefaultWesternFontName);
                initializing = false;

                this.font.WesternFontName = null;
                this.font.WesternFontIsAuto = true;
                OnValueChanged();
            }
            else
            {
                this.font.WesternFontName = this.SelectedWesternFontFamily;
                this.font.WesternFontIsAuto = false;
            }
       }

        /// <summary>
        /// Asian counterpart of uxAutoLatin_CheckedChanged, using DefaultAsianFontName.
        /// </summary>
        private void uxAutoAsian_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (this.uxAutoAsian.Checked)
            {
                initializing = true;
                this.uxAsianFont.EditValue = Localization.GetLocalizedFontName(this.DefaultAsianFontName);
                initializing = false;

                this.font.AsianFontName = null;
                this.font.AsianFontIsAuto = true;
                OnValueChanged();
            }
            else
            {
                this.font.AsianFontName = this.SelectedAsianFontFamily;
                this.font.AsianFontIsAuto = false;
            }
        }

        /// <summary>
        /// Only checking acts: the color box is cleared under the flag and the model color set to
        /// null with ColorIsAuto true. Unchecking leaves the model unchanged; Auto is turned off
        /// when the user picks a color.
        /// </summary>
        private void uxAutoColor_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }

            if (this.uxAutoStyle.Checked)
            {
                initializing = true;
                this.uxColor.Color = null;
                initializing = false;

                this.font.Color = null;
                this.font.ColorIsAuto = true;
                OnValueChanged();
            }
        }

        /// <summary>
        /// Restoring is left entirely to LabelRestored subscribers.
        /// </summary>
        private void uxRestore_Click(object sender, EventArgs e)
        {
            OnLabelRestored();
        }
    }
}
