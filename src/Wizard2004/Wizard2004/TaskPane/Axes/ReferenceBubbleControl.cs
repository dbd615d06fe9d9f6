/*
 * Lets the user edit a bubble chart's reference bubble: its title, whether the bubble and its
 * label are hidden, an automatic or fixed size value, its number format, and its colour, pattern
 * and border. SetControls loads the editors from chartPolicy and ends by calling
 * SetStyleComboBoxes. SaveChanges writes back only the title, the hide flags and the size. Colour,
 * pattern and border edits go straight to the bubble in their own handlers. The shared
 * initializing flag is raised around programmatic assignments so those handlers do not write back
 * values that were just read.
 */
using System;
using System.Windows.Forms;
using SYROREL.Utils;

namespace Wizard2004.TaskPane.Axes
{
    /// <summary>
    /// Enables to set the reference bubble of a bubble chart.
    /// </summary>
    public class ReferenceBubbleControl : BaseValueChangedControl
    {
        /// <summary>
        /// Built from the bubble's style in SetStyleComboBoxes and shared with the border combo
        /// box, which edits it in place; the border handler reads the result from here. It is null
        /// until SetStyleComboBoxes has run.
        /// </summary>
        AreaStyleMuliselect areaStyle;
        protected NumberFormatPresenter nfPresenter;

        /// <summary>
        /// Read once from resources and shown by the spin edit's validation when the value is zero
        /// or below.
        /// </summary>
        private static string BubbleValueInvalid = Resources.Reference_bubble_value_must_be;

        /// <summary>
        /// Null when fb is not an IBubbleChart.
        /// </summary>
        private IBubbleChart chartPolicy { get { return fb as IBubbleChart; } }

        public ReferenceBubbleControl()
        {
            // Must run first, because the subscriptions below need the controls it creates.
            InitializeComponent();

            // The hide check boxes only signal a change; their values are written in SaveChanges.
            checkBoxHideRBLabel.EditValueChanged += OnEditValueChanged;
            checkBoxHideRB.EditValueChanged += OnEditValueChanged;
            // The designer wires the other editors; these three are wired here instead, so every
            // editor ends up with a handler.
            uxColorComboBox.ValueChanged += uxColorComboBox_ValueChanged;
            uxPatternComboBox.ValueChanged += uxPatternComboBox_ValueChanged;
            uxBorderComboBox.ValueChanged += uxBorderComboBox_ValueChanged;

            // Wraps the number format editor inside uxNumberFormatInBox; its changes only raise
            // OnValueChanged.
            nfPresenter = new NumberFormatPresenter(uxNumberFormatInBox.uxNumberFormat);
            nfPresenter.ValueChanged += (sender, e) => OnValueChanged();
        }

        /// <summary>
        /// Requires chartPolicy to be a BubbleChartPolicy, since the as cast otherwise yields null
        /// and the member access throws. Each call replaces areaStyle with a new wrapper.
        /// </summary>
        public void SetStyleComboBoxes()
        {
            areaStyle = new AreaStyleMuliselect((chartPolicy as BubbleChartPolicy).ReferenceBubble.bubble.Style);
            // The border handler reads only Top.Visible and applies it to the whole border, so
            // partial borders are disabled here.
            areaStyle.Border.AllowPartialBorder = false;

            // Assigning the combo boxes raises the ValueChanged handlers; initializing keeps them
            // from writing back to the bubble.
            initializing = true;
            uxColorComboBox.Color = areaStyle.Color;
            uxBorderComboBox.AreaStyle = areaStyle;
            // The pattern preview is drawn in the bubble's current colour.
            uxPatternComboBox.PatternForeColor = areaStyle.Color;
            uxPatternComboBox.Pattern = areaStyle.Pattern;

            // Each auto check box is the inverse of the matching custom flag.
            autoBorderCheckBox.Checked = !areaStyle.Border.IsCustom;
            autoColorCheckBox.Checked = !areaStyle.IsColorCustom;
            autoPattern.Checked = !areaStyle.IsPatternCustom;
            initializing = false;
        }

        /// <summary>
        /// Returns false when the chart is not a bubble chart, and then loads nothing.
        /// SetStyleComboBoxes runs last, after the value editors are filled.
        /// </summary>
        protected override bool SetControls()
        {
            // While saving, the controls are not reloaded from the policy, so the user's edits are
            // not overwritten.
            if (savingData || chartPolicy == null) return chartPolicy != null;

            textBoxTitle.Text = chartPolicy.ReferenceBubbleTitle;
            checkBoxAutomaticBubble.Checked = chartPolicy.IsReferenceBubbleAutomatic;
            // Both hide boxes are the inverse of the matching visibility flags, for example
            // Visible true leaves the box unchecked.
            checkBoxHideRB.Checked = !chartPolicy.IsReferenceBubbleVisible;
            checkBoxHideRBLabel.Checked = !chartPolicy.ReferenceBubbleLabel.Visible;

            // number format and currency and units lists
            nfPresenter.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());
            nfPresenter.Present(chartPolicy.ReferenceBubbleNumberFormat, true);

            // The range is widened so any stored value fits; Convert.ToDecimal still throws
            // OverflowException for values beyond the decimal range.
            numericUpDownRBValue.Properties.MaxValue = decimal.MaxValue;
            // For example, a stored 2.5 shows as 2.5m.
            numericUpDownRBValue.Value = Convert.ToDecimal(chartPolicy.ReferenceBubbleValue);

            SetStyleComboBoxes();
            // Always true at this point, because the null case returned earlier.
            return chartPolicy != null;
        }

        /// <summary>
        /// Returns true in every case. Style edits are not written here because their handlers have
        /// already applied them.
        /// </summary>
        protected override bool SaveChanges()
        {
            chartPolicy.ReferenceBubbleTitle = textBoxTitle.Text;
            chartPolicy.IsReferenceBubbleVisible = !checkBoxHideRB.Checked;
            chartPolicy.ReferenceBubbleLabel.Visible = !checkBoxHideRBLabel.Checked;

            // This is written before the branch below, which reads it back from the policy.
            chartPolicy.IsReferenceBubbleAutomatic = checkBoxAutomaticBubble.Checked;

            if (!chartPolicy.IsReferenceBubbleAutomatic)
            {
                // The decimal is cast back to double, so 1.5m is stored as 1.5.
                double rbBubbleValue = (double)numericUpDownRBValue.Value;
                // Zero or below is never stored; the policy keeps its previous value.
                if (rbBubbleValue > 0)
                    chartPolicy.ReferenceBubbleValue = rbBubbleValue;
            }

            return true;
        }

        /// <summary>
        /// The designer sets buffered firing with a 100 ms delay, so this runs after typing pauses
        /// rather than on every key.
        /// </summary>
        private void textBoxTitle_EditValueChanged(object sender, EventArgs e)
        {
            if (this.initializing) return;

            // Set RTL property of the control for showing the text, taking the first letter of the text.
            if (textBoxTitle.Text.Length > 0)
            {
                // Only the first character decides the direction, so "abc" followed by RTL text
                // stays left to right.
                var newRtl =
                    CharType.IsCharacterRTL(textBoxTitle.Text[0])
                    ? RightToLeft.Yes
                    : RightToLeft.No;

                // RightToLeft is assigned only when the direction actually changes.
                if (textBoxTitle.RightToLeft != newRtl)
                    textBoxTitle.RightToLeft = newRtl;
            }

            this.OnValueChanged();
        }

        private void numericUpDownRBValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A disabled spin edit is not checked, so no warning appears for it.
            if (!numericUpDownRBValue.Enabled)
                return;

            // The warning is followed by a reset to 1, and the cancelled event keeps focus in the
            // spin edit until a valid value is entered.
            if (numericUpDownRBValue.Value <= 0)
            {
                RuntimeUserMessage.DisplayWarningMessage(this, BubbleValueInvalid);
                // A cancelled Validating keeps the user in the editor, and the reset to 1 gives a
                // positive value that passes the next check.
                numericUpDownRBValue.Value = 1;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The designer connects both checkBoxAutomaticBubble and numericUpDownRBValue to this
        /// handler, so sender tells which editor fired.
        /// </summary>
        private void AutomaticBubble_EditValueChanged(object sender, EventArgs e)
        {
            ///
            ///	if spinbox event come, just uncheck auto bubble without triggering its event
            ///
            if (this.initializing) return;

            // This handler serves both the automatic check box and the spin edit. Editing the spin
            // edit unchecks automatic sizing, with initializing set so the check box change does
            // not re-enter this handler.
            if (sender is DevExpress.XtraEditors.SpinEdit)
            {
                this.initializing = true;
                checkBoxAutomaticBubble.Checked = false;
                this.initializing = false;
            }

            // The check below reads the automatic flag from the policy, not from the check box, so
            // it sees the value as last stored.
            this.OnValueChanged();

            // In automatic mode the spin edit shows the value held by the policy. Writing it under
            // initializing keeps that write from unchecking the automatic box again.
            if (chartPolicy.IsReferenceBubbleAutomatic)
            {
                this.initializing = true;
                // For example, if the policy holds 3.0, the spin edit shows 3.
                numericUpDownRBValue.Value = Convert.ToDecimal(chartPolicy.ReferenceBubbleValue);
                this.initializing = false;
            }

        }

        /// <summary>
        /// Style changes are applied to the bubble at once rather than in SaveChanges.
        /// </summary>
        private void uxColorComboBox_ValueChanged(object sender, EventArgs e)
        {
            // Skipped during SetStyleComboBoxes, whose combo box assignments would otherwise
            // rewrite the colour just read.
            if (this.initializing) return;
            (chartPolicy as BubbleChartPolicy).ReferenceBubble.SetBubbleColor(uxColorComboBox.Color, true);
            this.OnValueChanged();
        }

        private void uxPatternComboBox_ValueChanged(object sender, EventArgs e)
        {
            // Skipped for the same reason as the colour handler; the true argument matches the
            // colour call.
            if (this.initializing) return;
            (chartPolicy as BubbleChartPolicy).ReferenceBubble.SetBubblePattern(uxPatternComboBox.Pattern, true);
            this.OnValueChanged();
        }

        private void uxBorderComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.initializing) return;
            // The reference bubble is fetched once and used for all three border writes.
            var rb = (chartPolicy as BubbleChartPolicy).ReferenceBubble;
            // The border style, colour and visibility are all copied from the shared areaStyle
            // that the border combo box edits.
            rb.SetBubbleBorder(areaStyle.Border.Style, true);
            rb.SetBubbleBorderColor(areaStyle.Border.Color, true);
            rb.SetBorderToVisible(areaStyle.Border.Top.Visible);
            this.OnValueChanged();
        }

        private void autoColorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight to the bubble's style, like the combo box handlers, rather than
            // waiting for SaveChanges.
            if (initializing) return;
            (chartPolicy as BubbleChartPolicy).ReferenceBubble.bubble.Style.SetAutoColor();
            this.OnValueChanged();
        }

        private void autoPattern_CheckedChanged(object sender, EventArgs e)
        {
            // Acts on the bubble's style directly, as the colour handler does.
            if (initializing) return;
            (chartPolicy as BubbleChartPolicy).ReferenceBubble.bubble.Style.SetAutoPattern();
            this.OnValueChanged();
        }

        private void autoBorderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the border through the reference bubble itself, not through its style object.
            if (initializing) return;
            (chartPolicy as BubbleChartPolicy).ReferenceBubble.ResetBubbleBorder();
            this.OnValueChanged();
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; base.Dispose then
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child editors from resources. It wires the title, the three auto
        /// check boxes, the automatic box and the spin edit; the constructor wires the rest. Each
        /// BeginInit or SuspendLayout is paired with an EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceBubbleControl));
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxTitle = new DevExpress.XtraEditors.MemoEdit();
            this.groupBoxAppearance = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxBorderComboBox = new BorderComboBox();
            this.labelBorder = new DevExpress.XtraEditors.LabelControl();
            this.autoPattern = new DevExpress.XtraEditors.CheckEdit();
            this.autoColorCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.uxColorComboBox = new ColorComboBox();
            this.labelPattern = new DevExpress.XtraEditors.LabelControl();
            this.labelSegmentColor = new DevExpress.XtraEditors.LabelControl();
            this.uxPatternComboBox = new PatternComboBox();
            this.autoBorderCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxHideRBLabel = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxHideRB = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxValue = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkBoxAutomaticBubble = new DevExpress.XtraEditors.CheckEdit();
            this.numericUpDownRBValue = new DevExpress.XtraEditors.SpinEditEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.uxNumberFormatInBox = new ucNumberFormatInBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAppearance)).BeginInit();
            this.groupBoxAppearance.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoColorCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoBorderCheckBox.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideRBLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideRB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutomaticBubble.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRBValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxTitle);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // textBoxTitle
            // 
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Properties.EditValueChangedDelay = 100;
            this.textBoxTitle.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textBoxTitle.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxTitle.EditValueChanged += new System.EventHandler(this.textBoxTitle_EditValueChanged);
            // 
            // groupBoxAppearance
            // 
            this.groupBoxAppearance.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxAppearance.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBoxAppearance, "groupBoxAppearance");
            this.groupBoxAppearance.Name = "groupBoxAppearance";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxBorderComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelBorder, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.autoPattern, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.autoColorCheckBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxColorComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelPattern, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSegmentColor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxPatternComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.autoBorderCheckBox, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxBorderComboBox
            // 
            this.uxBorderComboBox.BorderWidthVisible = false;
            resources.ApplyResources(this.uxBorderComboBox, "uxBorderComboBox");
            this.uxBorderComboBox.Name = "uxBorderComboBox";
            // 
            // labelBorder
            // 
            resources.ApplyResources(this.labelBorder, "labelBorder");
            this.labelBorder.Name = "labelBorder";
            // 
            // autoPattern
            // 
            resources.ApplyResources(this.autoPattern, "autoPattern");
            this.autoPattern.Name = "autoPattern";
            this.autoPattern.Properties.Caption = resources.GetString("autoPattern.Properties.Caption");
            this.autoPattern.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.autoPattern.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.autoPattern.CheckedChanged += new System.EventHandler(this.autoPattern_CheckedChanged);
            // 
            // autoColorCheckBox
            // 
            resources.ApplyResources(this.autoColorCheckBox, "autoColorCheckBox");
            this.autoColorCheckBox.Name = "autoColorCheckBox";
            this.autoColorCheckBox.Properties.Caption = resources.GetString("autoColorCheckBox.Properties.Caption");
            this.autoColorCheckBox.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.autoColorCheckBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.autoColorCheckBox.CheckedChanged += new System.EventHandler(this.autoColorCheckBox_CheckedChanged);
            // 
            // uxColorComboBox
            // 
            resources.ApplyResources(this.uxColorComboBox, "uxColorComboBox");
            this.uxColorComboBox.Name = "uxColorComboBox";
            this.uxColorComboBox.NullText = "Auto";
            // 
            // labelPattern
            // 
            resources.ApplyResources(this.labelPattern, "labelPattern");
            this.labelPattern.Name = "labelPattern";
            // 
            // labelSegmentColor
            // 
            resources.ApplyResources(this.labelSegmentColor, "labelSegmentColor");
            this.labelSegmentColor.Name = "labelSegmentColor";
            // 
            // uxPatternComboBox
            // 
            resources.ApplyResources(this.uxPatternComboBox, "uxPatternComboBox");
            this.uxPatternComboBox.Name = "uxPatternComboBox";
            this.uxPatternComboBox.Pattern = null;
            this.uxPatternComboBox.PatternForeColor = null;
            // 
            // autoBorderCheckBox
            // 
            resources.ApplyResources(this.autoBorderCheckBox, "autoBorderCheckBox");
            this.autoBorderCheckBox.Name = "autoBorderCheckBox";
            this.autoBorderCheckBox.Properties.Caption = resources.GetString("autoBorderCheckBox.Properties.Caption");
            this.autoBorderCheckBox.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.autoBorderCheckBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.autoBorderCheckBox.CheckedChanged += new System.EventHandler(this.autoBorderCheckBox_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideRBLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideRB, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // checkBoxHideRBLabel
            // 
            resources.ApplyResources(this.checkBoxHideRBLabel, "checkBoxHideRBLabel");
            this.checkBoxHideRBLabel.Name = "checkBoxHideRBLabel";
            this.checkBoxHideRBLabel.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideRBLabel.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkBoxHideRBLabel.Properties.AutoWidth = true;
            this.checkBoxHideRBLabel.Properties.Caption = resources.GetString("checkBoxHideRBLabel.Properties.Caption");
            this.checkBoxHideRBLabel.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.checkBoxHideRBLabel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxHideRB
            // 
            resources.ApplyResources(this.checkBoxHideRB, "checkBoxHideRB");
            this.checkBoxHideRB.Name = "checkBoxHideRB";
            this.checkBoxHideRB.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideRB.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkBoxHideRB.Properties.AutoWidth = true;
            this.checkBoxHideRB.Properties.Caption = resources.GetString("checkBoxHideRB.Properties.Caption");
            this.checkBoxHideRB.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.checkBoxHideRB.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.groupBoxValue, "groupBoxValue");
            this.groupBoxValue.Name = "groupBoxValue";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkBoxAutomaticBubble);
            this.layoutControl1.Controls.Add(this.numericUpDownRBValue);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // checkBoxAutomaticBubble
            // 
            this.checkBoxAutomaticBubble.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.checkBoxAutomaticBubble, "checkBoxAutomaticBubble");
            this.checkBoxAutomaticBubble.Name = "checkBoxAutomaticBubble";
            this.checkBoxAutomaticBubble.Properties.AutoWidth = true;
            this.checkBoxAutomaticBubble.Properties.Caption = resources.GetString("checkBoxAutomaticBubble.Properties.Caption");
            this.checkBoxAutomaticBubble.StyleController = this.layoutControl1;
            this.checkBoxAutomaticBubble.EditValueChanged += new System.EventHandler(this.AutomaticBubble_EditValueChanged);
            // 
            // numericUpDownRBValue
            // 
            resources.ApplyResources(this.numericUpDownRBValue, "numericUpDownRBValue");
            this.numericUpDownRBValue.Name = "numericUpDownRBValue";
            this.numericUpDownRBValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericUpDownRBValue.Properties.EditValueChangedDelay = 1200;
            this.numericUpDownRBValue.StyleController = this.layoutControl1;
            this.numericUpDownRBValue.EditValueChanged += new System.EventHandler(this.AutomaticBubble_EditValueChanged);
            this.numericUpDownRBValue.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownRBValue_Validating);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(190, 32);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AllowHide = false;
            this.layoutControlItem1.Control = this.checkBoxAutomaticBubble;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(71, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AllowHide = false;
            this.layoutControlItem2.Control = this.numericUpDownRBValue;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.FillControlToClientArea = false;
            this.layoutControlItem2.Location = new System.Drawing.Point(71, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(117, 30);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(3, 13);
            // 
            // uxNumberFormatInBox
            // 
            resources.ApplyResources(this.uxNumberFormatInBox, "uxNumberFormatInBox");
            this.uxNumberFormatInBox.Name = "uxNumberFormatInBox";
            // 
            // ReferenceBubbleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAppearance);
            this.Controls.Add(this.uxNumberFormatInBox);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.groupBox2);
            this.Name = "ReferenceBubbleControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAppearance)).EndInit();
            this.groupBoxAppearance.ResumeLayout(false);
            this.groupBoxAppearance.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoColorCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoBorderCheckBox.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideRBLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideRB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutomaticBubble.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRBValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Nothing in this class assigns it, so Dispose finds it null unless something else sets
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.MemoEdit textBoxTitle;
        private DevExpress.XtraEditors.GroupControl groupBoxAppearance;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideRBLabel;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideRB;
        private DevExpress.XtraEditors.GroupControl groupBoxValue;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutomaticBubble;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Its value changes fire with a 1200 ms delay and reach AutomaticBubble_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.SpinEditEx numericUpDownRBValue;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Edits areaStyle, which is assigned in SetStyleComboBoxes.
        /// </summary>
        private BorderComboBox uxBorderComboBox;
        private DevExpress.XtraEditors.LabelControl labelBorder;
        private DevExpress.XtraEditors.CheckEdit autoPattern;
        private DevExpress.XtraEditors.CheckEdit autoColorCheckBox;
        private ColorComboBox uxColorComboBox;
        private DevExpress.XtraEditors.LabelControl labelPattern;
        private DevExpress.XtraEditors.LabelControl labelSegmentColor;
        private PatternComboBox uxPatternComboBox;
        private DevExpress.XtraEditors.CheckEdit autoBorderCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ucNumberFormatInBox uxNumberFormatInBox;
    }
}
