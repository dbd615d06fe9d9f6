/*
 * Provides a font-format panel for chart labels or a legend. InitLabelFont loads the current
 * colour, style, family and size values into the controls. After that, each control's change
 * handler writes the new value to the legend or to the selected labels and then calls
 * OnValueChanged. InitLabelFont must run before any handler can act, because the handlers read the
 * labels list and the legend it stores, and the initializing flag keeps its own control updates
 * from being written back. Family names are shown localized and mapped back by the
 * Selected*FontFamily getters; a family that is not installed is listed with a trailing "?" and
 * flagged by a warning panel that also grows the control's height.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace Wizard2004.TaskPane
{
	/// <summary>
	/// A task-pane control that edits colour, bold, italic, underline, strikeout, size and both
	/// font families, for a set of labels or a single legend.
	/// </summary>
	public class ucFormatFont : BaseControl
	{
		/// <summary>
		/// Supplies the default Western and Asian font names only when neither a legend nor a
		/// visible, placed label is available.
		/// </summary>
		private IChartPolicy chart;
		/// <summary>
		/// Set by InitLabelFont. The handlers loop over it, and its Count decides whether the size,
		/// colour and style controls are enabled.
		/// </summary>
		private ArrayList labels;
		/// <summary>
		/// When not null, the colour, italic, underline, strikeout and family handlers write to
		/// Legend.Legend instead of the labels.
		/// </summary>
		private ILegend Legend;
		/// <summary>
		/// The first visible, placed label found by InitLabelFont, or null when there is none.
		/// </summary>
		private IWizLabel fontLabel;
        private string initialWesternFontFamily;     // The initial western font families found in the chart we're formatting.
        private string initialAsianFontFamily;       // The initial asian font families found in the chart we're formatting.
        private bool initialWesternFontFamilyFound;      // Flag if initial western font is installed & visible to user.
        private bool initialAsianFontFamilyFound;      // Flag if initial asian font is installed & visible to user.
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupBoxFont;
        private DevExpress.XtraEditors.ComboBoxEditEx comboAsianFont;
        private DevExpress.XtraEditors.LabelControl labelAsian;
        private DevExpress.XtraEditors.LabelControl labelLatin;
        private DevExpress.XtraEditors.ComboBoxEditEx comboLatinFont;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ColorComboBox comboBoxLabelColor;
        private DevExpress.XtraEditors.ComboBoxEditEx comboBoxSize;
        private DevExpress.XtraEditors.LabelControl labelSize;
        private DevExpress.XtraEditors.CheckEdit checkEditStrikeout;
        private DevExpress.XtraEditors.CheckEdit checkEditUnderline;
        private DevExpress.XtraEditors.CheckEdit checkEditItalic;
        private DevExpress.XtraEditors.CheckEdit checkEditBold;
        private DevExpress.XtraEditors.PanelControlEx panelFontWarning;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// NaN means no known size, which InitLabelFont shows as an empty size box.
        /// </summary>
        private float initialFontSize = float.NaN;
        /// <summary>
        /// Background used on a font combo whose initial family is empty or not installed.
        /// </summary>
        private Color fontWarningHighlight = Color.LightCoral;

		public ucFormatFont()
		{
			InitializeComponent();

			LoadStringResources();
		}

		[System.ComponentModel.DefaultValue("Font")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Localizable(true)]
		public string Caption
		{
			// The caption is stored as the group box text.
			get { return groupBoxFont.Text; }
			set { groupBoxFont.Text = value; }
		}

		/// <summary>
		/// Returns 0 for an empty box or the text "NaN". Any other text is parsed with the current
		/// culture.
		/// </summary>
		public float FontSizeInPoints
		{
            get
            {
                if (string.IsNullOrEmpty((string)comboBoxSize.EditValue))
                    return 0;
                // Only the literal text "NaN" is special-cased: it gives 0 rather than float.NaN.
                // For example, "14" gives 14 and "NaN" gives 0.
                if (!((string)comboBoxSize.EditValue).Equals("NaN"))
                    return float.Parse(((string)comboBoxSize.EditValue));
                else
                    return 0;
            }
		}

		/// <summary>
		/// The user selected font family- null if no value.
		/// </summary>
		public string SelectedWesternFontFamily
		{
            get 
            {
                // Null means nothing is selected. The EditValueChanged handlers test for null
                // before applying anything.
                if (comboLatinFont.SelectedIndex == -1)
                    return null;

                // The combo shows localized names, so the value is mapped back to the ANSI name
                // before it is applied.
                string fontName = (string)comboLatinFont.EditValue;
                // For example, an entry "Foo?" added for a missing family returns the stored
                // initial name, not the combo text.
                if (fontName.IndexOf('?') == -1)
                    return Localization.GetAnsiFontName(fontName);
                else
                    return initialWesternFontFamily;
            }
		}

        /// <summary>
        /// The user selected font family- null if no value.
        /// </summary>
        public string SelectedAsianFontFamily
        {
            get
            {
                if (comboAsianFont.SelectedIndex == -1)
                    return null;

                // Same mapping as the Western getter, using the Asian combo and the initial Asian
                // family.
                string fontName = (string)comboAsianFont.EditValue;
                if(fontName.IndexOf('?') == -1)
                    return Localization.GetAnsiFontName(fontName);
                else
                    return initialAsianFontFamily;
            }
        }

        /// <summary>
        /// Fills every control from the legend, the first visible placed label, or the chart
        /// defaults, in that order of preference, and rebuilds the font and size lists. Throws
        /// WizardFontNotFoundException when either initial family is null.
        /// </summary>
        public void InitLabelFont(IChartPolicy cp, ArrayList selectedLabels, int initialFontSize, ILegend legend = null)
        {
            // Stored for the change handlers, which act on these after this method returns.
            chart = cp;
            labels = selectedLabels;
            // This stays true until the end of the method. Every handler returns early while it is
            // set, so loading the current values into the controls writes nothing back.
            initializing = true;
            // Reset so that a label chosen on an earlier call is never reused.
            fontLabel = null;
            // The legend is only replaced here, never cleared, so a legend from an earlier call
            // stays in effect when null is passed.
            if (legend != null)
            {
                Legend = legend;
            }
            // The first visible, placed label supplies the initial values shown. Labels that are
            // hidden or not placed are skipped.
            foreach (IWizLabel lab in labels)
            {
                if (fontLabel == null && lab.Visible && lab.IsPlaced)
                {
                    fontLabel = lab;
                    break;
                }
            }

            // A legend wins over a label even when a visible, placed label exists.
            if(Legend != null)
            {
                this.comboBoxLabelColor.Color = Legend.Legend.Color;
                checkEditBold.Checked = Legend.Legend.Bold;
                checkEditItalic.Checked = Legend.Legend.Italic;
                checkEditUnderline.Checked = Legend.Legend.Underline;
                checkEditStrikeout.Checked = Legend.Legend.Strikeout;
                initialWesternFontFamily = Legend.Legend.FontFamily;
                initialAsianFontFamily = Legend.Legend.CJKVFontFamily;
                this.initialFontSize = Legend.Legend.FitTestFixedFont;
            }
            else if (fontLabel != null)
            {
                this.comboBoxLabelColor.Color = fontLabel.Color;
                checkEditBold.Checked = fontLabel.Bold;
                checkEditItalic.Checked = fontLabel.Italic;
                checkEditUnderline.Checked = fontLabel.Underline;
                checkEditStrikeout.Checked = fontLabel.Strikeout;
                initialWesternFontFamily = fontLabel.FontFamily;
                initialAsianFontFamily = fontLabel.CJKVFontFamily;
                this.initialFontSize = fontLabel.FontSize;
            }
            else
            {
                // With no legend and no usable label, styles are cleared and the chart's default
                // families are used. The NaN size later leaves the size box empty.
                this.comboBoxLabelColor.Color = WizColor.FieldColor;
                checkEditBold.Checked = checkEditItalic.Checked = checkEditUnderline.Checked =
                    checkEditStrikeout.Checked = false;
                initialWesternFontFamily = chart.DefaultFontName;
                initialAsianFontFamily = chart.DefaultAsianFontName;
                this.initialFontSize = float.NaN;
            }
            // Both lists and highlights are reset before refilling, so "?" entries and warning
            // colours from an earlier call do not remain.
            comboLatinFont.Properties.Items.Clear();
            comboAsianFont.Properties.Items.Clear();
            comboLatinFont.Properties.Appearance.BackColor = Color.Empty;
            comboAsianFont.Properties.Appearance.BackColor = Color.Empty;
            // The control's height includes the warning panel exactly while the panel is visible.
            // That height is removed here and added back at most once below, so repeated calls do
            // not grow the control.
            if (panelFontWarning.Visible)
            {
                Size reducedSize = new Size(Size.Width, Size.Height - panelFontWarning.Height);
                Size = reducedSize;
                Size = reducedSize;
                panelFontWarning.Visible = false;
            }

            // The Graphics is only needed while the installed fonts are enumerated, and the using
            // block disposes it afterwards.
            using (var g = this.CreateGraphics())
            {
                comboLatinFont.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(g).ToArray());
                comboAsianFont.Properties.Items.AddRange(FontEnumerator.GetAsianFonts(g).ToArray());
            }

            comboBoxSize.Properties.Items.Clear();
            // The step grows with size: 1 below 12, 2 from 12, and 4 from 20. For example,
            // starting at 10 the list is 10, 11, 12, 14, 16, 18, 20, 24, 28 and so on. The upper
            // limit itself is never listed.
            for (int i = (int)WizLabel.MinimumFontSize; i < (int)WizLabel.MaximumFontSize; i++)
            {
                comboBoxSize.Properties.Items.Add(i.ToString());
                if (i >= 12)
                    i++;
                // The check at 12 runs first, so at 20 both checks fire: 20 is added, i becomes
                // 21, then 23, and the loop's increment makes it 24.
                if (i >= 20)
                    i=i + 2;
            }

			// The drop-down shows at most 20 rows.
			comboBoxSize.Properties.DropDownRows = comboBoxSize.Properties.Items.Count > 20 ? 20 : comboBoxSize.Properties.Items.Count;

            //Check if the found initial font families are installed & visible to the user.
            if(initialWesternFontFamily == null)
                throw new WizardFontNotFoundException(initialWesternFontFamily);
            // Both null checks come before any Length access below.
            if(initialAsianFontFamily == null)
                throw new WizardFontNotFoundException(initialAsianFontFamily);
            // Check western font if returned initialWesternFontFamily is not empty
            if (initialWesternFontFamily.Length == 0)
            {
                // An empty Western name counts as not found. It is shown as the edit value, the
                // warning panel appears, and the combo is highlighted.
                initialWesternFontFamilyFound = false;
                comboLatinFont.EditValue = initialWesternFontFamily;
                panelFontWarning.Visible = true;
                comboLatinFont.Properties.Appearance.BackColor = fontWarningHighlight;
                this.Size = new Size(this.Size.Width, this.Size.Height + panelFontWarning.Height);
            }
            else
            {
                // Whether the family is installed decides between showing its localized name and
                // adding a "?" entry with the warning.
                initialWesternFontFamilyFound = FontFamilySubstitution.IsFontFamilyInstalled(initialWesternFontFamily);
                if (initialWesternFontFamilyFound)
                {
                    //Get the localized font name so that it's states correctly to the user.
                    comboLatinFont.EditValue = Localization.GetLocalizedFontName(initialWesternFontFamily);
                }
                else
                {
                    // A family that is not installed is added with a trailing "?". The
                    // Selected*FontFamily getters map that entry back to the stored initial family
                    // name.
                    comboLatinFont.Properties.Items.Add(initialWesternFontFamily + "?");
                    comboLatinFont.EditValue = initialWesternFontFamily + "?"; ;
                    panelFontWarning.Visible = true;
                    comboLatinFont.Properties.Appearance.BackColor = fontWarningHighlight;
                    this.Size = new Size(this.Size.Width, this.Size.Height + panelFontWarning.Height);
                }
            }

            // Check asian font if returned initialAsianFontFamily is not empty
            if (initialAsianFontFamily.Length == 0)
            {
                // An empty Asian name also counts as not found, which later stops
                // SetLegalFontStyles from running.
                initialAsianFontFamilyFound = false;
                // With no Asian family, the Asian combo shows the Western family instead.
                comboAsianFont.EditValue = initialWesternFontFamily; // set to western font
                // The Western check may already have shown the panel and added its height, so it
                // is only added here if it is still hidden.
                if (!panelFontWarning.Visible)
                {
                    panelFontWarning.Visible = true;
                    this.Size = new Size(this.Size.Width, this.Size.Height + panelFontWarning.Height);
                }
                comboAsianFont.Properties.Appearance.BackColor = fontWarningHighlight;
            }
            else
            {
                // Same installed check as for the Western family. The panel height is added only
                // if the Western check did not already add it.
                initialAsianFontFamilyFound = FontFamilySubstitution.IsFontFamilyInstalled(initialAsianFontFamily);
                if (initialAsianFontFamilyFound)
                {
                    //Get the localized font name so that it's states correctly to the user.
                    comboAsianFont.EditValue = Localization.GetLocalizedFontName(initialAsianFontFamily);
                }
                else
                {
                    comboAsianFont.Properties.Items.Add(initialAsianFontFamily + "?");
                    comboAsianFont.EditValue = initialAsianFontFamily + "?";
                    if (!panelFontWarning.Visible)
                    {
                        panelFontWarning.Visible = true;
                        this.Size = new Size(this.Size.Width, this.Size.Height + panelFontWarning.Height);
                    }
                    comboAsianFont.Properties.Appearance.BackColor = fontWarningHighlight;
                }
            }

			// NaN leaves the size box empty, which FontSizeInPoints reads as 0.
			comboBoxSize.EditValue = float.IsNaN(this.initialFontSize) ? "" : this.initialFontSize.ToString();
            // Local aliases for the four style checkboxes used in the enabling steps below.
            DevExpress.XtraEditors.CheckEdit bold = checkEditBold;
            DevExpress.XtraEditors.CheckEdit italic = checkEditItalic;
            DevExpress.XtraEditors.CheckEdit underline = checkEditUnderline;
            DevExpress.XtraEditors.CheckEdit strikeout = checkEditStrikeout;
            // With no selected labels, the size, colour and style controls are disabled. The font
            // combos stay enabled.
            bool enabled = labels.Count > 0;
			comboBoxSize.Enabled = comboBoxLabelColor.Enabled = enabled;
			underline.Enabled = strikeout.Enabled = enabled;
            italic.Enabled = bold.Enabled = enabled;
            // FontFamily's constructor throws for a family that is not installed, so style
            // availability is only checked when both families were found. A style checkbox stays
            // enabled only if both families support that style.
            if (initialWesternFontFamilyFound && initialAsianFontFamilyFound)
            {
                SetLegalFontStyles(initialWesternFontFamily, initialAsianFontFamily);
            }
            // Cleared last, so that only later user edits reach the legend or the labels.
            initializing = false;
        }

        /// <summary>
        /// Only enables or disables the style checkboxes, and never changes whether they are
        /// checked. For example, if the Western family has italic but the Asian family does not,
        /// italic is disabled.
        /// </summary>
        private void SetLegalFontStyles(string westernFontFamily, string asianFontFamily)
        {
            FontFamily westernFontFam = new FontFamily(westernFontFamily);
            FontFamily asianFontFam = new FontFamily(asianFontFamily);
            checkEditItalic.Enabled = westernFontFam.IsStyleAvailable(FontStyle.Italic) &&
                                      asianFontFam.IsStyleAvailable(FontStyle.Italic);
            checkEditBold.Enabled = westernFontFam.IsStyleAvailable(FontStyle.Bold) &&
                                    asianFontFam.IsStyleAvailable(FontStyle.Bold);
            checkEditStrikeout.Enabled = westernFontFam.IsStyleAvailable(FontStyle.Strikeout) &&
                                         asianFontFam.IsStyleAvailable(FontStyle.Strikeout);
            checkEditUnderline.Enabled = westernFontFam.IsStyleAvailable(FontStyle.Underline) &&
                                         asianFontFam.IsStyleAvailable(FontStyle.Underline);
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, so labelWarning already exists
        /// when its text is set.
        /// </summary>
        private void LoadStringResources()
        {
            labelWarning.Text = WizardResourceManager.String("LabelFontDialogLabelFontWarningWrapped");
        }

        /// <summary>
        /// Colour goes to the legend when one is set; otherwise it goes to every selected label.
        /// </summary>
        private void comboBoxLabelColor_ValueChanged(object sender, EventArgs e)
		{
			// Like every handler here, this returns while InitLabelFont is loading values, so the
			// controls' own updates are not written back.
			if (initializing)
				return;

			if (this.Legend != null)
			{
				this.Legend.Legend.Color = comboBoxLabelColor.Color;
			}
			else 
			{
				foreach (var labelObject in labels)
				{
					((IWizLabel)labelObject).SetColor(this.comboBoxLabelColor.Color);
				}
			}
			
			// Runs after the new colour has been written to its target.
			OnValueChanged();
		}

		private void checkEditBold_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			// Bold is written to the legend only when it is a new-style legend. Any other legend
			// falls through to the label loop, so bold then applies to the selected labels
			// instead.
			if (this.Legend != null && this.Legend.Legend.newLegend) // Setting bold property for XtraChart legends only 
			{
				this.Legend.Legend.Bold = checkEditBold.Checked;
			}
			else
			{
				foreach (IWizLabel lab in labels)
				{
					lab.SetBold(checkEditBold.Checked);
				}
			}

			OnValueChanged();
		}

		/// <summary>
		/// Unlike bold, italic is written to any legend, whether new-style or not.
		/// </summary>
		private void checkEditItalic_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			if (this.Legend != null)
			{
				this.Legend.Legend.Italic = checkEditItalic.Checked;
			}
			else
			{
				foreach (IWizLabel lab in labels)
				{
					lab.SetItalic(checkEditItalic.Checked);
				}
			}

			OnValueChanged();
		}

		/// <summary>
		/// Underline follows the same rule as italic: the legend if one is set, otherwise each
		/// selected label.
		/// </summary>
		private void checkEditUnderline_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			if (this.Legend != null)
			{
				this.Legend.Legend.Underline = checkEditUnderline.Checked;
			}
			else
			{
				foreach (IWizLabel lab in labels)
				{
					lab.SetUnderline(checkEditUnderline.Checked);
				}
			}

			OnValueChanged();
		}

		/// <summary>
		/// Strikeout follows the same rule as italic and underline.
		/// </summary>
		private void checkEditStrikeout_CheckedChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			if (this.Legend != null)
			{
				this.Legend.Legend.Strikeout = checkEditStrikeout.Checked;
			}
			else
			{
				foreach (IWizLabel lab in labels)
				{
					lab.SetStrikeout(checkEditStrikeout.Checked);
				}
			}

			OnValueChanged();
		}

        private void comboBoxSize_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Runs before the value is accepted. With MaxLength 2 set in InitializeComponent, "9"
            // and "12" pass, while "1a" is cancelled and the box keeps its old value.
            var newVal = (string) e.NewValue;
            float p;
            // Typed text that is not a number is rejected. An empty value is allowed so the box
            // can be cleared.
            if (!string.IsNullOrEmpty(newVal) && newVal != "" && !float.TryParse(newVal, out p))
                e.Cancel = true;
        }

        /// <summary>
        /// Size changes always go to the labels, even when a legend is being formatted.
        /// </summary>
        private void comboBoxSize_EditValueChanged(object sender, EventArgs e)
		{
			// No size is written while InitLabelFont fills the box.
			if (initializing)
				return;

            float test;
            // Text that is not a number is ignored here, but a null value passes through and
            // FontSizeInPoints turns it into 0.
            if(comboBoxSize.EditValue != null && !float.TryParse(comboBoxSize.EditValue.ToString(), out test))
                return;

			foreach (IWizLabel lab in labels)
			{
				// FontSizeInPoints reads the box again, so an empty box sets a size of 0 on each
				// label.
				lab.SetFontSize(FontSizeInPoints);
			}

			OnValueChanged();
		}

		private void comboLatinFont_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			// A family is applied only when one is selected. Picking an unchanged "?" entry
			// returns the stored name, which has no "?".
			if (SelectedWesternFontFamily != null && SelectedWesternFontFamily.IndexOf("?") == -1)
			{
				// When a legend is set, only its family changes and the labels are left as they
				// are.
				if(this.Legend != null)
				{
					this.Legend.Legend.FontFamily = SelectedWesternFontFamily;
				}
				else
				{
					foreach (IWizLabel lab in labels)
					{
						lab.SetFontFamily(SelectedWesternFontFamily);
					}
				}
				OnValueChanged();
			}
		}

        private void comboAsianFont_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // Same rule as the Western handler, writing the CJKV family to the legend or to each
            // label.
            if (SelectedAsianFontFamily != null && SelectedAsianFontFamily.IndexOf("?") == -1)
            {
                if(this.Legend != null)
                {
                    this.Legend.Legend.CJKVFontFamily = SelectedAsianFontFamily;
                }
                else
                {
                    foreach (IWizLabel lab in labels)
                    {
                        lab.SetCJKVFontFamily(SelectedAsianFontFamily);
                    }
                }
                OnValueChanged();
            }
        }

        /// <summary>
        /// Disposes the components container when called with disposing true, then defers to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an eight-row table holds the family, size and colour rows and then
        /// the four style checkboxes, with the warning panel added beside it in the group box. It
        /// also wires each handler. Both font combos disable typing, so only listed entries can be
        /// chosen. The size box allows two characters, is validated on Enter, and has an
        /// EditValueChangedDelay of 1200.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFormatFont));
            this.groupBoxFont = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLatin = new DevExpress.XtraEditors.LabelControl();
            this.comboLatinFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.checkEditStrikeout = new DevExpress.XtraEditors.CheckEdit();
            this.comboAsianFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.checkEditUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxLabelColor = new ColorComboBox();
            this.checkEditItalic = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxSize = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.checkEditBold = new DevExpress.XtraEditors.CheckEdit();
            this.labelAsian = new DevExpress.XtraEditors.LabelControl();
            this.labelSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelFontWarning = new DevExpress.XtraEditors.PanelControlEx();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFont)).BeginInit();
            this.groupBoxFont.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLatinFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStrikeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAsianFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnderline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditItalic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).BeginInit();
            this.panelFontWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFont
            // 
            resources.ApplyResources(this.groupBoxFont, "groupBoxFont");
            this.groupBoxFont.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxFont.Controls.Add(this.panelFontWarning);
            this.groupBoxFont.Name = "groupBoxFont";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelLatin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboLatinFont, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkEditStrikeout, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboAsianFont, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkEditUnderline, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLabelColor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkEditItalic, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSize, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkEditBold, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelAsian, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSize, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelLatin
            // 
            resources.ApplyResources(this.labelLatin, "labelLatin");
            this.labelLatin.Name = "labelLatin";
            // 
            // comboLatinFont
            // 
            resources.ApplyResources(this.comboLatinFont, "comboLatinFont");
            this.comboLatinFont.Name = "comboLatinFont";
            this.comboLatinFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLatinFont.Properties.Buttons"))))});
            this.comboLatinFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboLatinFont.EditValueChanged += new System.EventHandler(this.comboLatinFont_EditValueChanged);
            // 
            // checkEditStrikeout
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditStrikeout, 2);
            resources.ApplyResources(this.checkEditStrikeout, "checkEditStrikeout");
            this.checkEditStrikeout.Name = "checkEditStrikeout";
            this.checkEditStrikeout.Properties.AutoWidth = true;
            this.checkEditStrikeout.Properties.Caption = resources.GetString("checkEditStrikeout.Properties.Caption");
            this.checkEditStrikeout.CheckedChanged += new System.EventHandler(this.checkEditStrikeout_CheckedChanged);
            // 
            // comboAsianFont
            // 
            resources.ApplyResources(this.comboAsianFont, "comboAsianFont");
            this.comboAsianFont.Name = "comboAsianFont";
            this.comboAsianFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboAsianFont.Properties.Buttons"))))});
            this.comboAsianFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboAsianFont.EditValueChanged += new System.EventHandler(this.comboAsianFont_EditValueChanged);
            // 
            // checkEditUnderline
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditUnderline, 2);
            resources.ApplyResources(this.checkEditUnderline, "checkEditUnderline");
            this.checkEditUnderline.Name = "checkEditUnderline";
            this.checkEditUnderline.Properties.AutoWidth = true;
            this.checkEditUnderline.Properties.Caption = resources.GetString("checkEditUnderline.Properties.Caption");
            this.checkEditUnderline.CheckedChanged += new System.EventHandler(this.checkEditUnderline_CheckedChanged);
            // 
            // comboBoxLabelColor
            // 
            resources.ApplyResources(this.comboBoxLabelColor, "comboBoxLabelColor");
            this.comboBoxLabelColor.Name = "comboBoxLabelColor";
            this.comboBoxLabelColor.NullText = "Auto";
            this.comboBoxLabelColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.comboBoxLabelColor_ValueChanged);
            // 
            // checkEditItalic
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditItalic, 2);
            resources.ApplyResources(this.checkEditItalic, "checkEditItalic");
            this.checkEditItalic.Name = "checkEditItalic";
            this.checkEditItalic.Properties.AutoWidth = true;
            this.checkEditItalic.Properties.Caption = resources.GetString("checkEditItalic.Properties.Caption");
            this.checkEditItalic.CheckedChanged += new System.EventHandler(this.checkEditItalic_CheckedChanged);
            // 
            // comboBoxSize
            // 
            resources.ApplyResources(this.comboBoxSize, "comboBoxSize");
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxSize.Properties.Buttons"))))});
            this.comboBoxSize.Properties.EditValueChangedDelay = 1200;
            this.comboBoxSize.Properties.MaxLength = 2;
            this.comboBoxSize.Properties.ValidateOnEnterKey = true;
            this.comboBoxSize.EditValueChanged += new System.EventHandler(this.comboBoxSize_EditValueChanged);
            this.comboBoxSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxSize_EditValueChanging);
            // 
            // checkEditBold
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditBold, 2);
            resources.ApplyResources(this.checkEditBold, "checkEditBold");
            this.checkEditBold.Name = "checkEditBold";
            this.checkEditBold.Properties.AutoWidth = true;
            this.checkEditBold.Properties.Caption = resources.GetString("checkEditBold.Properties.Caption");
            this.checkEditBold.CheckedChanged += new System.EventHandler(this.checkEditBold_CheckedChanged);
            // 
            // labelAsian
            // 
            resources.ApplyResources(this.labelAsian, "labelAsian");
            this.labelAsian.Name = "labelAsian";
            // 
            // labelSize
            // 
            resources.ApplyResources(this.labelSize, "labelSize");
            this.labelSize.Name = "labelSize";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelFontWarning
            // 
            this.panelFontWarning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelFontWarning.Appearance.BackColor")));
            this.panelFontWarning.Appearance.Options.UseBackColor = true;
            this.panelFontWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFontWarning.Controls.Add(this.labelWarning);
            resources.ApplyResources(this.panelFontWarning, "panelFontWarning");
            this.panelFontWarning.Name = "panelFontWarning";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.Options.UseForeColor = true;
            this.labelWarning.Appearance.Options.UseTextOptions = true;
            this.labelWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // ucFormatFont
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxFont);
            this.Name = "ucFormatFont";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxFont)).EndInit();
            this.groupBoxFont.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLatinFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStrikeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAsianFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnderline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditItalic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).EndInit();
            this.panelFontWarning.ResumeLayout(false);
            this.panelFontWarning.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
