/*
 * Keeps a Gantt chart policy and a panel of DevExpress editors in step, in both directions.
 * SetControls fills the period list from the policy header, then sets the gridline flags, the
 * vertical header choice and the shading choice. Two shared handlers carry edits back to the
 * policy: one serves the four check boxes and the header combo, the other serves the radio group
 * and the period combo. Both handlers do nothing while the base initializing flag or
 * loadingChartPolicy is set. ClearShading lets a caller rebuild the period list after the header
 * changes.
 */
namespace Wizard2004.TaskPane.Chart
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel that mirrors an IGanttChartPolicy: SetControls loads the policy into the
    /// editors, and each user edit writes straight back and raises OnValueChanged.
    /// </summary>
    public class GanttGridlinesControl : BaseValueChangedControl
    {
        private CheckEdit chkDisplayHorizontalLine;
        private ComboBoxEditEx cmbHeader;
        private ComboBoxEditEx cmbTimeFrames;
        private IContainer components;
        private GroupControl groupBox1;
        private GroupControl groupBox2;
        /// <summary>
        /// Set only inside FillTimePeriodNames while it rebuilds the period combo; both change
        /// handlers return early while it is true.
        /// </summary>
        private bool loadingChartPolicy;
        /// <summary>
        /// Mirrors DisplayResourceDataAreaGridlines.
        /// </summary>
        private CheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Mirrors DisplayHorizTimelineDataAreaGridlines.
        /// </summary>
        private CheckEdit repositoryItemCheckEdit2;
        private RadioGroup rgbDisplayColor;
        /// <summary>
        /// While unchecked, VerticalHeader reads NONE whatever the header combo shows.
        /// </summary>
        private CheckEdit useHeader;

        /// <summary>
        /// Refills the period list for a new header; a custom shading choice is reset to NONE
        /// because the old period may no longer be listed.
        /// </summary>
        public void ClearShading(WizHeader header)
        {
            this.FillTimePeriodNames(header);
            if (this.DisplayColor == ShadingTypeEnum.CustomShadingPeriod)
            {
                this.rgbDisplayColor.EditValue = ShadingTypeEnum.NONE;
                // The policy is also written directly, because the handler raised by the radio
                // assignment does nothing while the base initializing flag is set.
                this.GanttChartPolicy.ShadingType = ShadingTypeEnum.NONE;
            }
        }

        private void DisplayColor_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the radio group's and the period combo's EditValueChanged.
            if (!base.initializing && !this.loadingChartPolicy)
            {
                // Picking a period in the combo implies custom shading, so the radio group is
                // switched to it before the policy is updated.
                if (sender is ComboBoxEdit)
                {
                    // If the radio held another choice, this assignment re-enters the handler
                    // through the radio group's event. The policy is then written and
                    // OnValueChanged raised once inside that nested call and again below.
                    this.rgbDisplayColor.EditValue = ShadingTypeEnum.CustomShadingPeriod;
                }
                // Read back after the assignment, so the period is stored only when the resulting
                // type is CustomShadingPeriod.
                this.GanttChartPolicy.ShadingType = this.DisplayColor;
                if (this.GanttChartPolicy.ShadingType == ShadingTypeEnum.CustomShadingPeriod)
                {
                    this.GanttChartPolicy.CustomShadingPeriod = this.CurrentTimePeriod;
                }
                base.OnValueChanged();
            }
        }

        private void DisplayHorizontalLine_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to CheckedChanged of all three gridline check boxes and useHeader, and to the
            // header combo's EditValueChanged.
            if (!base.initializing && !this.loadingChartPolicy)
            {
                // All four gridline settings are rewritten on any single change, so the policy
                // always matches the whole panel.
                this.GanttChartPolicy.DisplayTaskDataAreaGridlines = this.chkDisplayHorizontalLine.Checked;
                this.GanttChartPolicy.DisplayResourceDataAreaGridlines = this.repositoryItemCheckEdit1.Checked;
                this.GanttChartPolicy.DisplayHorizTimelineDataAreaGridlines = this.repositoryItemCheckEdit2.Checked;
                this.GanttChartPolicy.DisplayVertTimelineDataAreaGridlines = this.VerticalHeader;
                base.OnValueChanged();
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
        /// Adds Level1 periods first, then Level2 periods, and skips any level whose TimeHeading is
        /// NONE. For example, three Level1 periods with Level2 set to NONE give three items, with
        /// item 0 selected.
        /// </summary>
        private void FillTimePeriodNames(WizHeader header)
        {
            // Raised so that clearing and refilling the list, and selecting item 0, does not fire
            // DisplayColor_CheckedChanged and overwrite the saved custom period.
            this.loadingChartPolicy = true;
            this.cmbTimeFrames.Properties.Items.Clear();
            if (header.Level1.TimeHeading != TimeHeadingEnum.NONE)
            {
                foreach (WizTimePeriod period in header.Level1TimePeriods)
                {
                    this.cmbTimeFrames.Properties.Items.Add(period);
                }
            }
            if (header.Level2.TimeHeading != TimeHeadingEnum.NONE)
            {
                foreach (WizTimePeriod period2 in header.Level2TimePeriods)
                {
                    this.cmbTimeFrames.Properties.Items.Add(period2);
                }
            }
            // With no level producing periods the list stays empty and nothing is selected, so
            // CurrentTimePeriod reads whatever EditValue was left.
            if (this.cmbTimeFrames.Properties.Items.Count > 0)
            {
                this.cmbTimeFrames.SelectedIndex = 0;
            }
            this.loadingChartPolicy = false;
        }

        /// <summary>
        /// Builds each editor from the class resources and attaches its change event to one of the
        /// two shared handlers. Check boxes use CheckedChanged; the combos and the radio group use
        /// EditValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GanttGridlinesControl));
            this.chkDisplayHorizontalLine = new CheckEdit();
            this.groupBox1 = new GroupControl();
            this.cmbHeader = new ComboBoxEditEx();
            this.useHeader = new CheckEdit();
            this.repositoryItemCheckEdit2 = new CheckEdit();
            this.repositoryItemCheckEdit1 = new CheckEdit();
            this.groupBox2 = new GroupControl();
            this.cmbTimeFrames = new ComboBoxEditEx();
            this.rgbDisplayColor = new RadioGroup();
            this.chkDisplayHorizontalLine.Properties.BeginInit();
            this.groupBox1.BeginInit();
            this.groupBox1.SuspendLayout();
            this.cmbHeader.Properties.BeginInit();
            this.useHeader.Properties.BeginInit();
            this.repositoryItemCheckEdit2.Properties.BeginInit();
            this.repositoryItemCheckEdit1.Properties.BeginInit();
            this.groupBox2.BeginInit();
            this.groupBox2.SuspendLayout();
            this.cmbTimeFrames.Properties.BeginInit();
            this.rgbDisplayColor.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.chkDisplayHorizontalLine, "chkDisplayHorizontalLine");
            this.chkDisplayHorizontalLine.Name = "chkDisplayHorizontalLine";
            this.chkDisplayHorizontalLine.Properties.AccessibleDescription = resources.GetString("chkDisplayHorizontalLine.Properties.AccessibleDescription");
            this.chkDisplayHorizontalLine.Properties.AccessibleName = resources.GetString("chkDisplayHorizontalLine.Properties.AccessibleName");
            this.chkDisplayHorizontalLine.Properties.AutoHeight = (bool) resources.GetObject("chkDisplayHorizontalLine.Properties.AutoHeight");
            this.chkDisplayHorizontalLine.Properties.Caption = resources.GetString("chkDisplayHorizontalLine.Properties.Caption");
            this.chkDisplayHorizontalLine.Properties.DisplayValueChecked = resources.GetString("chkDisplayHorizontalLine.Properties.DisplayValueChecked");
            this.chkDisplayHorizontalLine.Properties.DisplayValueGrayed = resources.GetString("chkDisplayHorizontalLine.Properties.DisplayValueGrayed");
            this.chkDisplayHorizontalLine.Properties.DisplayValueUnchecked = resources.GetString("chkDisplayHorizontalLine.Properties.DisplayValueUnchecked");
            this.chkDisplayHorizontalLine.Properties.GlyphAlignment = (HorzAlignment) resources.GetObject("chkDisplayHorizontalLine.Properties.GlyphAlignment");
            this.chkDisplayHorizontalLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkDisplayHorizontalLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkDisplayHorizontalLine.CheckedChanged += new EventHandler(this.DisplayHorizontalLine_CheckedChanged);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cmbHeader);
            this.groupBox1.Controls.Add(this.useHeader);
            this.groupBox1.Controls.Add(this.repositoryItemCheckEdit2);
            this.groupBox1.Controls.Add(this.repositoryItemCheckEdit1);
            this.groupBox1.Controls.Add(this.chkDisplayHorizontalLine);
            this.groupBox1.Name = "groupBox1";
            resources.ApplyResources(this.cmbHeader, "cmbHeader");
            this.cmbHeader.Name = "cmbHeader";
            this.cmbHeader.Properties.AccessibleDescription = resources.GetString("cmbHeader.Properties.AccessibleDescription");
            this.cmbHeader.Properties.AccessibleName = resources.GetString("cmbHeader.Properties.AccessibleName");
            this.cmbHeader.Properties.AllowNullInput = DefaultBoolean.False;
            this.cmbHeader.Properties.AutoHeight = (bool) resources.GetObject("cmbHeader.Properties.AutoHeight");
            this.cmbHeader.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("cmbHeader.Properties.Buttons")) });
            this.cmbHeader.Properties.Items.AddRange(new object[] { resources.GetObject("cmbHeader.Properties.Items"), resources.GetObject("cmbHeader.Properties.Items1") });
            this.cmbHeader.Properties.NullValuePrompt = resources.GetString("cmbHeader.Properties.NullValuePrompt");
            this.cmbHeader.Properties.NullValuePromptShowForEmptyValue = (bool) resources.GetObject("cmbHeader.Properties.NullValuePromptShowForEmptyValue");
            this.cmbHeader.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbHeader.EditValueChanged += new EventHandler(this.DisplayHorizontalLine_CheckedChanged);
            resources.ApplyResources(this.useHeader, "useHeader");
            this.useHeader.Name = "useHeader";
            this.useHeader.Properties.AccessibleDescription = resources.GetString("useHeader.Properties.AccessibleDescription");
            this.useHeader.Properties.AccessibleName = resources.GetString("useHeader.Properties.AccessibleName");
            this.useHeader.Properties.AutoHeight = (bool) resources.GetObject("useHeader.Properties.AutoHeight");
            this.useHeader.Properties.Caption = resources.GetString("useHeader.Properties.Caption");
            this.useHeader.Properties.DisplayValueChecked = (string) resources.GetString("useHeader.Properties.DisplayValueChecked");
            this.useHeader.Properties.DisplayValueGrayed = (string) resources.GetString("useHeader.Properties.DisplayValueGrayed");
            this.useHeader.Properties.DisplayValueUnchecked = resources.GetString("useHeader.Properties.DisplayValueUnchecked");
            this.useHeader.Properties.GlyphAlignment = (HorzAlignment) resources.GetObject("useHeader.Properties.GlyphAlignment");
            this.useHeader.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.useHeader.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.useHeader.CheckedChanged += new EventHandler(this.DisplayHorizontalLine_CheckedChanged);
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.Properties.AccessibleDescription = resources.GetString("repositoryItemCheckEdit2.Properties.AccessibleDescription");
            this.repositoryItemCheckEdit2.Properties.AccessibleName = resources.GetString("repositoryItemCheckEdit2.Properties.AccessibleName");
            this.repositoryItemCheckEdit2.Properties.AutoHeight = (bool) resources.GetObject("repositoryItemCheckEdit2.Properties.AutoHeight");
            this.repositoryItemCheckEdit2.Properties.Caption = resources.GetString("repositoryItemCheckEdit2.Properties.Caption");
            this.repositoryItemCheckEdit2.Properties.DisplayValueChecked = resources.GetString("repositoryItemCheckEdit2.Properties.DisplayValueChecked");
            this.repositoryItemCheckEdit2.Properties.DisplayValueGrayed = resources.GetString("repositoryItemCheckEdit2.Properties.DisplayValueGrayed");
            this.repositoryItemCheckEdit2.Properties.DisplayValueUnchecked = resources.GetString("repositoryItemCheckEdit2.Properties.DisplayValueUnchecked");
            this.repositoryItemCheckEdit2.Properties.GlyphAlignment = (HorzAlignment) resources.GetObject("repositoryItemCheckEdit2.Properties.GlyphAlignment");
            this.repositoryItemCheckEdit2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.repositoryItemCheckEdit2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemCheckEdit2.CheckedChanged += new EventHandler(this.DisplayHorizontalLine_CheckedChanged);
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.Properties.AccessibleDescription = resources.GetString("repositoryItemCheckEdit1.Properties.AccessibleDescription");
            this.repositoryItemCheckEdit1.Properties.AccessibleName = resources.GetString("repositoryItemCheckEdit1.Properties.AccessibleName");
            this.repositoryItemCheckEdit1.Properties.AutoHeight = (bool) resources.GetObject("repositoryItemCheckEdit1.Properties.AutoHeight");
            this.repositoryItemCheckEdit1.Properties.Caption = resources.GetString("repositoryItemCheckEdit1.Properties.Caption");
            this.repositoryItemCheckEdit1.Properties.DisplayValueChecked = resources.GetString("repositoryItemCheckEdit1.Properties.DisplayValueChecked");
            this.repositoryItemCheckEdit1.Properties.DisplayValueGrayed = (string) resources.GetString("repositoryItemCheckEdit1.Properties.DisplayValueGrayed");
            this.repositoryItemCheckEdit1.Properties.DisplayValueUnchecked = resources.GetString("repositoryItemCheckEdit1.Properties.DisplayValueUnchecked");
            this.repositoryItemCheckEdit1.Properties.GlyphAlignment = (HorzAlignment) resources.GetObject("repositoryItemCheckEdit1.Properties.GlyphAlignment");
            this.repositoryItemCheckEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.repositoryItemCheckEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemCheckEdit1.CheckedChanged += new EventHandler(this.DisplayHorizontalLine_CheckedChanged);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cmbTimeFrames);
            this.groupBox2.Controls.Add(this.rgbDisplayColor);
            this.groupBox2.Name = "groupBox2";
            resources.ApplyResources(this.cmbTimeFrames, "cmbTimeFrames");
            this.cmbTimeFrames.Name = "cmbTimeFrames";
            this.cmbTimeFrames.Properties.AccessibleDescription = resources.GetString("cmbTimeFrames.Properties.AccessibleDescription");
            this.cmbTimeFrames.Properties.AccessibleName = resources.GetString("cmbTimeFrames.Properties.AccessibleName");
            this.cmbTimeFrames.Properties.AutoHeight = (bool) resources.GetObject("cmbTimeFrames.Properties.AutoHeight");
            this.cmbTimeFrames.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("cmbTimeFrames.Properties.Buttons")) });
            this.cmbTimeFrames.Properties.NullValuePrompt = resources.GetString("cmbTimeFrames.Properties.NullValuePrompt");
            this.cmbTimeFrames.Properties.NullValuePromptShowForEmptyValue = (bool) resources.GetObject("cmbTimeFrames.Properties.NullValuePromptShowForEmptyValue");
            this.cmbTimeFrames.Properties.PopupFormMinSize = new System.Drawing.Size(0xb0, 0);
            this.cmbTimeFrames.Properties.PopupFormSize = new System.Drawing.Size(0xb0, 0);
            this.cmbTimeFrames.Properties.ValidateOnEnterKey = true;
            this.cmbTimeFrames.EditValueChanged += new EventHandler(this.DisplayColor_CheckedChanged);
            resources.ApplyResources(this.rgbDisplayColor, "rgbDisplayColor");
            this.rgbDisplayColor.Name = "rgbDisplayColor";
            this.rgbDisplayColor.Properties.AccessibleDescription = resources.GetString("rgbDisplayColor.Properties.AccessibleDescription");
            this.rgbDisplayColor.Properties.AccessibleName = resources.GetString("rgbDisplayColor.Properties.AccessibleName");
            this.rgbDisplayColor.Properties.Appearance.BackColor = (Color) resources.GetObject("rgbDisplayColor.Properties.Appearance.BackColor");
            this.rgbDisplayColor.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode) resources.GetObject("rgbDisplayColor.Properties.Appearance.GradientMode");
            this.rgbDisplayColor.Properties.Appearance.Image = (Image) resources.GetObject("rgbDisplayColor.Properties.Appearance.Image");
            this.rgbDisplayColor.Properties.Appearance.Options.UseBackColor = true;
            this.rgbDisplayColor.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgbDisplayColor.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(resources.GetObject("rgbDisplayColor.Properties.Items"), resources.GetString("rgbDisplayColor.Properties.Items1")), new RadioGroupItem(resources.GetObject("rgbDisplayColor.Properties.Items2"), resources.GetString("rgbDisplayColor.Properties.Items3")), new RadioGroupItem(resources.GetObject("rgbDisplayColor.Properties.Items4"), resources.GetString("rgbDisplayColor.Properties.Items5")), new RadioGroupItem(resources.GetObject("rgbDisplayColor.Properties.Items6"), resources.GetString("rgbDisplayColor.Properties.Items7")) });
            this.rgbDisplayColor.Properties.LookAndFeel.SkinName = "Money Twins";
            this.rgbDisplayColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.rgbDisplayColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgbDisplayColor.EditValueChanged += new EventHandler(this.DisplayColor_CheckedChanged);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Name = "GanttGridlinesControl";
            this.chkDisplayHorizontalLine.Properties.EndInit();
            this.groupBox1.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.cmbHeader.Properties.EndInit();
            this.useHeader.Properties.EndInit();
            this.repositoryItemCheckEdit2.Properties.EndInit();
            this.repositoryItemCheckEdit1.Properties.EndInit();
            this.groupBox2.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.cmbTimeFrames.Properties.EndInit();
            this.rgbDisplayColor.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns false without touching any editor when the base chartPolicy is not an
        /// IGanttChartPolicy.
        /// </summary>
        protected override bool SetControls()
        {
            if (this.GanttChartPolicy == null)
            {
                return false;
            }
            // The list must be filled before CurrentTimePeriod is set, since that setter only
            // matches periods already in the combo.
            this.FillTimePeriodNames(this.GanttChartPolicy.Header);
            // Each assignment that changes a check state can raise
            // DisplayHorizontalLine_CheckedChanged, which writes back unless the base initializing
            // flag is set. loadingChartPolicy is already false at this point.
            this.chkDisplayHorizontalLine.Checked = this.GanttChartPolicy.DisplayTaskDataAreaGridlines;
            this.repositoryItemCheckEdit1.Checked = this.GanttChartPolicy.DisplayResourceDataAreaGridlines;
            this.repositoryItemCheckEdit2.Checked = this.GanttChartPolicy.DisplayHorizTimelineDataAreaGridlines;
            this.VerticalHeader = this.GanttChartPolicy.DisplayVertTimelineDataAreaGridlines;
            // Assigning the radio value runs the change handler; whether it writes back depends on
            // the base initializing flag.
            this.DisplayColor = this.GanttChartPolicy.ShadingType;
            if (this.GanttChartPolicy.ShadingType == ShadingTypeEnum.CustomShadingPeriod)
            {
                // For other shading types the period combo stays on the first item chosen by
                // FillTimePeriodNames.
                this.CurrentTimePeriod = this.GanttChartPolicy.CustomShadingPeriod;
            }
            return true;
        }

        /// <summary>
        /// The as cast yields null instead of throwing when chartPolicy is null or of another type.
        /// </summary>
        private IGanttChartPolicy GanttChartPolicy =>
            (base.chartPolicy as IGanttChartPolicy);

        private ShadingTypeEnum DisplayColor
        {
            get

            {
                // Unboxes the selected radio item's value; this throws if EditValue is null or not
                // a ShadingTypeEnum.
                return (ShadingTypeEnum) this.rgbDisplayColor.EditValue;
            }
            set

            {
                // A changed value raises the radio group's EditValueChanged, and so
                // DisplayColor_CheckedChanged.
                this.rgbDisplayColor.EditValue = value;
            }
        }

        private HeaderTypeEnum VerticalHeader
        {
            get

            {
                if (this.useHeader.Checked)
                {
                    // Assumes the combo holds a HeaderTypeEnum; the cast fails if EditValue is
                    // null or of another type.
                    return (HeaderTypeEnum) this.cmbHeader.EditValue;
                }
                return HeaderTypeEnum.NONE;
            }
            set

            {
                // REPEAT_CHART_HEADER is shown as unchecked just like NONE, so reading back yields
                // NONE and the distinction is not kept.
                if ((value == HeaderTypeEnum.NONE) || (value == HeaderTypeEnum.REPEAT_CHART_HEADER))
                {
                    this.useHeader.Checked = false;
                    // Guarded because SelectedIndex 1 needs at least two items in the header
                    // combo.
                    if (this.cmbHeader.Properties.Items.Count > 1)
                    {
                        // While useHeader is unchecked the combo rests on its second item, and the
                        // getter ignores the combo in that state.
                        this.cmbHeader.SelectedIndex = 1;
                    }
                }
                else
                {
                    // Checking the box first means its handler call reads the new check state with
                    // the old combo value. The combo assignment that follows raises the handler
                    // again with the final pair.
                    this.useHeader.Checked = true;
                    this.cmbHeader.EditValue = value;
                }
            }
        }

        private WizTimePeriod CurrentTimePeriod
        {
            get

            {
                return (WizTimePeriod) this.cmbTimeFrames.EditValue;
            }
            set

            {
                // Matched by start and end date rather than by reference, because the stored
                // period and the listed ones are separate objects. If none matches, the selection
                // is left unchanged.
                foreach (WizTimePeriod period in this.cmbTimeFrames.Properties.Items)
                {
                    // The first listed item whose start and end both equal the stored period's is
                    // chosen, even if its other fields differ; break stops at that first match.
                    if ((period.StartPeriodDate == value.StartPeriodDate) && (period.EndPeriodDate == value.EndPeriodDate))
                    {
                        // A changed selection raises the period combo's EditValueChanged, which
                        // reaches DisplayColor_CheckedChanged.
                        this.cmbTimeFrames.EditValue = period;
                        break;
                    }
                }
            }
        }
    }
}
