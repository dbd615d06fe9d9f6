/*
 * Edits a growth line between two bars, or between two bar segments, of a chart, working on a
 * clone of the line that the caller reads back after OK. The constructor fills both end combo
 * boxes from the chart's bar display order: whole bars in stacked mode, and one entry per visible
 * segment otherwise. It then loads the colour, dash style, width, arrow, label and number format
 * controls while the loading flag mutes the change handlers. Later user edits redraw the preview
 * panel and clear defaultsSelected, and the Default button reloads default values and sets that
 * flag. btnOK_Click validates the selection, then writes every control value back into the clone
 * and records whether the chosen ends moved.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WizardStackedSegment = Wizard2004.ComboBoxItems.BarSegmentItem;

#endregion // Using Directives

namespace Wizard2004
{
    /// <summary>
    /// Dialog that edits one WizardGrowthLine in place; the caller reads it back through
    /// GetSelectedLine after DialogResult.OK.
    /// </summary>
    public class GrowthLineDlg : Form
    {
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Holds designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Working copy built by cloning the caller's line; GetSelectedLine hands this same object
        /// back.
        /// </summary>
        private WizardGrowthLine LineParameter;
        /// <summary>
        /// Format that OK applies when the line does not follow defaults. It is replaced by each
        /// editor change and by Default, always with a clone.
        /// </summary>
        private NumberFormat originalNumberFormat;
        /// <summary>
        /// Set only in btnOK_Click, and only when both startBar and endBar were non-null; otherwise
        /// it stays false.
        /// </summary>
        private bool boundariesChanged;
        /// <summary>
        /// Ends the dialog started with. In stacked mode they are compared as StackedBar, otherwise
        /// as WizardStackedSegment.
        /// </summary>
        private Object startBar = null;
        private Object endBar = null;
        /// <summary>
        /// Cast to IBarChartPolicy, IClusterBars or IGrowthLines depending on the need, so the
        /// object passed in must implement all three.
        /// </summary>
        private IChartPolicy chartPolicy;
        /// <summary>
        /// Maps each segment Key to its combo item. It is built only outside stacked mode and is
        /// used only to preselect the current ends.
        /// </summary>
        private Dictionary<string, WizardStackedSegment> stackedSegmentDictionary;
        private NumberFormatEditor wizardNumberFormat;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private ComboBox endBarComboBox;
        private ComboBox startBarComboBox;
        private System.Windows.Forms.Label lblEndBar;
        private System.Windows.Forms.Label lblStartBar;
        private GroupBox groupBox4;
        private NumericUpDown nudArrowSize;
        private System.Windows.Forms.Label lblArrowSize;
        private LineStyleComboBox lineStyle;
        private NumericUpDown lineWeight;
        private System.Windows.Forms.Label lblLineStyleArrow;
        private ColorComboBox lineColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private GroupBox groupBox5;
        private Panel panelPreview;
        /// <summary>
        /// Passed by ref to the format editor together with unitList, and handed to
        /// NumberFormat.AddNewUnitsAndCurrencies when OK is accepted.
        /// </summary>
        private SortedList currencyList;
        private SortedList unitList;
        private Button btnDefault;
        private GroupBox groupBox6;
        private RadioButton rbtnDifference;
        private RadioButton rbtnCAGR;
        /// <summary>
        /// While true, the change handlers return at once, so changes made in code neither clear
        /// defaultsSelected nor redraw the preview.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Starts false, so pressing OK without ever pressing Default marks the line Custom even if
        /// nothing was changed.
        /// </summary>
        private bool defaultsSelected;
        private GroupBox groupBox7;
        private RadioButton rbtnBoth;
        private RadioButton rbtnValue;
        private RadioButton rbtnTitle;
        private TextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// When true, OK copies the chart policy's growth line number format instead of
        /// originalNumberFormat.
        /// </summary>
        private bool numberFormatFollowsDefaults;
        /// <summary>
        /// Passes straight through to the colour combo box. The constructor sets it to
        /// WizColor.WizardColors, so a caller can only replace the palette afterwards.
        /// </summary>
        public WizardColors Colors
        {
            get
            {
                return lineColor.Colors;
            }
            set
            {
                lineColor.Colors = value;
            }
        }

        /// <summary>
        /// Adds a new growth line to the chart.
        /// </summary>
        public GrowthLineDlg(IChartPolicy chart) : this(chart, new WizardGrowthLine(chart))
        {
        }

        /// <summary>
        /// Edits a copy of the line; GetSelectedLine returns the copy after OK.
        /// </summary>
        public GrowthLineDlg(IChartPolicy chart, WizardGrowthLine line)
        {
            InitializeComponent();
            AdjustTranslations();
            chartPolicy = chart;
            // Cloning means Cancel, or a rejected OK, leaves the caller's line untouched.
            LineParameter = (WizardGrowthLine)line.Clone();

            // Set before any control is filled, so the handlers wired in InitializeComponent
            // return at once while the saved values are loaded.
            loading = true;
            // Must run before the next two lines so they capture the preselected ends. In stacked
            // mode a filtered-out bar leaves startBar or endBar null, and BoundariesChanged then
            // stays false.
            ShowBarsOrSegments(((IBarChartPolicy)chart).BarsDisplayOrder);
            startBar = startBarComboBox.SelectedItem;
            endBar = endBarComboBox.SelectedItem;
            lineColor.Colors = WizColor.WizardColors;
            lineColor.SelectedColor = LineParameter.Color;
            lineStyle.SetLineColor(LineParameter.Color.Color);
            lineStyle.SelectedItem = LineParameter.LineDashStyle;
            // LineWidth is stored in himetric units and the spinner shows points. A value outside
            // the spinner's Minimum or Maximum makes this assignment throw.
            lineWeight.Value = LineStyle.GetWidthInPoints(LineParameter.LineWidth);
            nudArrowSize.Value = (decimal)LineParameter.ArrowSize;
            txtTitle.Text = LineParameter.Title;
            rbtnBoth.Checked = LineParameter.TitleInLabelText && LineParameter.ValueInLabelText;
            rbtnTitle.Checked = LineParameter.TitleInLabelText && !LineParameter.ValueInLabelText;
            // Exactly one label radio button ends up checked: both flags true gives Both, title
            // only gives Title, and no title gives Value.
            rbtnValue.Checked = !LineParameter.TitleInLabelText;
            rbtnCAGR.Checked = LineParameter.showCAGR;
            rbtnDifference.Checked = !LineParameter.showCAGR;
            numberFormatFollowsDefaults = LineParameter.NumberFormatFollowsDefaults;
            // Uses the chart's growth line format when the line follows defaults or has none of
            // its own, and the line's own format otherwise. It is cloned so editing never changes
            // the source object.
            originalNumberFormat = (NumberFormat)(numberFormatFollowsDefaults || LineParameter.ValueNumberFormat == null ? ((IGrowthLines)chart).GrowthLinesFormatNumber : LineParameter.ValueNumberFormat).Clone();
            wizardNumberFormat.InitializeFormatEditor(originalNumberFormat, ref unitList, ref currencyList, true);
            loading = false;
        }

        #region Translation-Start
        /// <summary>
        /// Runs after InitializeComponent so these resource strings replace the texts
        /// ApplyResources set. Controls not listed here keep the designer texts.
        /// </summary>
        private void AdjustTranslations()
        {
            this.Text = WizardResourceManager.String("GrowthLineDlg.Text");
            this.groupBox2.Text = WizardResourceManager.String("GrowthLineDlg.groupBox2");
            this.groupBox3.Text = WizardResourceManager.String("GrowthLineDlg.groupBox3");
            this.label3.Text = WizardResourceManager.String("GrowthLineDlg.label3");
            this.label2.Text = WizardResourceManager.String("GrowthLineDlg.label2");
            this.lblLineStyleArrow.Text = WizardResourceManager.String("GrowthLineDlg.lblLineStyleArrow");
            this.btnOK.Text = WizardResourceManager.String("GrowthLineDlg.btnOK");
            this.btnCancel.Text = WizardResourceManager.String("GrowthLineDlg.btnCancel");
            this.lblArrowSize.Text = WizardResourceManager.String("GrowthLineDlg.lblArrowSize");
            this.lblStartBar.Text = WizardResourceManager.String("GrowthLineDlg.lblStartBar");
            this.lblEndBar.Text = WizardResourceManager.String("GrowthLineDlg.lblEndBar");
            this.groupBox4.Text = WizardResourceManager.String("GrowthLineDlg.groupBox4");
            this.groupBox5.Text = WizardResourceManager.String("GrowthLineDlg.groupBox5");
            this.groupBox6.Text = WizardResourceManager.String("GrowthLineDlg.groupBox6");
            this.groupBox1.Text = WizardResourceManager.String("GrowthLineDlg.groupBox1");
        }
        #endregion // Translation-End

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Wires the handlers. rbtnBoth, rbtnValue, txtTitle and both end combo boxes get no change
        /// handler, so editing them neither redraws the preview nor clears defaultsSelected. btnOK
        /// has no DialogResult, so Enter or a click stays open until btnOK_Click sets one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrowthLineDlg));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbtnDifference = new System.Windows.Forms.RadioButton();
            this.rbtnCAGR = new System.Windows.Forms.RadioButton();
            this.wizardNumberFormat = new NumberFormatEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbtnBoth = new System.Windows.Forms.RadioButton();
            this.rbtnValue = new System.Windows.Forms.RadioButton();
            this.rbtnTitle = new System.Windows.Forms.RadioButton();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.nudArrowSize = new System.Windows.Forms.NumericUpDown();
            this.lblArrowSize = new System.Windows.Forms.Label();
            this.lineStyle = new Wizard2004.LineStyleComboBox();
            this.lineWeight = new System.Windows.Forms.NumericUpDown();
            this.lblLineStyleArrow = new System.Windows.Forms.Label();
            this.lineColor = new Wizard2004.ColorComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.endBarComboBox = new System.Windows.Forms.ComboBox();
            this.startBarComboBox = new System.Windows.Forms.ComboBox();
            this.lblEndBar = new System.Windows.Forms.Label();
            this.lblStartBar = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudArrowSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineWeight)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.wizardNumberFormat);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.rbtnDifference);
            this.groupBox6.Controls.Add(this.rbtnCAGR);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rbtnDifference
            // 
            resources.ApplyResources(this.rbtnDifference, "rbtnDifference");
            this.rbtnDifference.Name = "rbtnDifference";
            this.rbtnDifference.TabStop = true;
            this.rbtnDifference.UseVisualStyleBackColor = true;
            this.rbtnDifference.CheckedChanged += new System.EventHandler(this.rbtnCAGR_CheckedChanged);
            // 
            // rbtnCAGR
            // 
            resources.ApplyResources(this.rbtnCAGR, "rbtnCAGR");
            this.rbtnCAGR.Name = "rbtnCAGR";
            this.rbtnCAGR.TabStop = true;
            this.rbtnCAGR.UseVisualStyleBackColor = true;
            this.rbtnCAGR.CheckedChanged += new System.EventHandler(this.rbtnCAGR_CheckedChanged);
            // 
            // wizardNumberFormat
            // 
            resources.ApplyResources(this.wizardNumberFormat, "wizardNumberFormat");
            this.wizardNumberFormat.Name = "wizardNumberFormat";
            this.wizardNumberFormat.ValueChange += new Wizard2004.NumberFormatEditor.ValueChanged(this.wizardNumberFormat_ValueChange);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.rbtnBoth);
            this.groupBox7.Controls.Add(this.rbtnValue);
            this.groupBox7.Controls.Add(this.rbtnTitle);
            this.groupBox7.Controls.Add(this.txtTitle);
            this.groupBox7.Controls.Add(this.lblTitle);
            this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // rbtnBoth
            // 
            resources.ApplyResources(this.rbtnBoth, "rbtnBoth");
            this.rbtnBoth.Name = "rbtnBoth";
            this.rbtnBoth.TabStop = true;
            this.rbtnBoth.UseVisualStyleBackColor = true;
            // 
            // rbtnValue
            // 
            resources.ApplyResources(this.rbtnValue, "rbtnValue");
            this.rbtnValue.Name = "rbtnValue";
            this.rbtnValue.TabStop = true;
            this.rbtnValue.UseVisualStyleBackColor = true;
            // 
            // rbtnTitle
            // 
            resources.ApplyResources(this.rbtnTitle, "rbtnTitle");
            this.rbtnTitle.Name = "rbtnTitle";
            this.rbtnTitle.TabStop = true;
            this.rbtnTitle.UseVisualStyleBackColor = true;
            this.rbtnTitle.CheckedChanged += new System.EventHandler(this.rbtnTitle_CheckedChanged);
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.nudArrowSize);
            this.groupBox4.Controls.Add(this.lblArrowSize);
            this.groupBox4.Controls.Add(this.lineStyle);
            this.groupBox4.Controls.Add(this.lineWeight);
            this.groupBox4.Controls.Add(this.lblLineStyleArrow);
            this.groupBox4.Controls.Add(this.lineColor);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.panelPreview);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // panelPreview
            // 
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // nudArrowSize
            // 
            resources.ApplyResources(this.nudArrowSize, "nudArrowSize");
            this.nudArrowSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudArrowSize.Name = "nudArrowSize";
            this.nudArrowSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudArrowSize.ValueChanged += new System.EventHandler(this.nudArrowSize_ValueChanged);
            // 
            // lblArrowSize
            // 
            resources.ApplyResources(this.lblArrowSize, "lblArrowSize");
            this.lblArrowSize.Name = "lblArrowSize";
            // 
            // lineStyle
            // 
            resources.ApplyResources(this.lineStyle, "lineStyle");
            this.lineStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lineStyle.Name = "lineStyle";
            this.lineStyle.SelectedValueChanged += new System.EventHandler(this.lineStyle_SelectedValueChanged);
            // 
            // lineWeight
            // 
            resources.ApplyResources(this.lineWeight, "lineWeight");
            this.lineWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lineWeight.Name = "lineWeight";
            this.lineWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lineWeight.ValueChanged += new System.EventHandler(this.lineWeight_ValueChanged);
            // 
            // lblLineStyleArrow
            // 
            resources.ApplyResources(this.lblLineStyleArrow, "lblLineStyleArrow");
            this.lblLineStyleArrow.Name = "lblLineStyleArrow";
            // 
            // lineColor
            // 
            resources.ApplyResources(this.lineColor, "lineColor");
            this.lineColor.Colors = null;
            this.lineColor.Name = "lineColor";
            this.lineColor.SelectedColor = null;
            this.lineColor.ColorChange += new Wizard2004.ColorComboBox.ColorChanged(this.lineColor_ColorChange);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.endBarComboBox);
            this.groupBox3.Controls.Add(this.startBarComboBox);
            this.groupBox3.Controls.Add(this.lblEndBar);
            this.groupBox3.Controls.Add(this.lblStartBar);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // endBarComboBox
            // 
            resources.ApplyResources(this.endBarComboBox, "endBarComboBox");
            this.endBarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.endBarComboBox.Name = "endBarComboBox";
            // 
            // startBarComboBox
            // 
            resources.ApplyResources(this.startBarComboBox, "startBarComboBox");
            this.startBarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startBarComboBox.Name = "startBarComboBox";
            // 
            // lblEndBar
            // 
            resources.ApplyResources(this.lblEndBar, "lblEndBar");
            this.lblEndBar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEndBar.Name = "lblEndBar";
            // 
            // lblStartBar
            // 
            resources.ApplyResources(this.lblStartBar, "lblStartBar");
            this.lblStartBar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblStartBar.Name = "lblStartBar";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // GrowthLineDlg
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrowthLineDlg";
            this.ShowInTaskbar = false;
            this.Tag = "100028";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GrowthLineDlg_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudArrowSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineWeight)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns the working copy. After Cancel it still holds the values it had when cloned.
        /// </summary>
        public WizardGrowthLine GetSelectedLine()
        {
            return LineParameter;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// True only after an accepted OK whose chosen start or end differs from the one
        /// preselected when the dialog opened.
        /// </summary>
        public bool BoundariesChanged
        {
            get
            {
                return boundariesChanged;
            }
        }
        #endregion
        #region Event Handlers		

        /// <summary>
        /// Nothing on LineParameter changes until DataIsValid passes, so a rejected OK leaves the
        /// line as it was.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!DataIsValid())
            {
                return;
            }
            // Outside stacked mode the combo items are WizardStackedSegment entries. They are
            // turned back into a bar, found by column in display order, and a segment, found by
            // its index in VisibleBarSegmentsAndOtherSegments.
            if (LineParameter.isStacked == false)
            {
                // DataIsValid has already read ColumnIndex from both items, so neither is null by
                // this point.
                WizardStackedSegment startBarSelectedItem = (WizardStackedSegment) startBarComboBox.SelectedItem;
                WizardStackedSegment endBarSelectedItem = (WizardStackedSegment) endBarComboBox.SelectedItem;
                if (startBar != null && endBar != null)
                {
                    boundariesChanged = (!((WizardStackedSegment) startBar).Equals(startBarSelectedItem) || (!((WizardStackedSegment) endBar).Equals(endBarSelectedItem)));
                }
                // Turns the stored column index back into a bar object by looking it up in the
                // current display order.
                LineParameter.StartBar = LineParameter.GetBar(startBarSelectedItem.ColumnIndex, ((IClusterBars) chartPolicy).BarsDisplayOrder);
                LineParameter.EndBar = LineParameter.GetBar(endBarSelectedItem.ColumnIndex, ((IClusterBars) chartPolicy).BarsDisplayOrder);
                // SegmentIndex was taken from this same VisibleBarSegmentsAndOtherSegments list in
                // ShowBarsOrSegments, so it points back to the chosen segment as long as the list
                // has not changed.
                LineParameter.StartSegment = (DataPointSegment) ((ClusterBar) LineParameter.StartBar).VisibleBarSegmentsAndOtherSegments[startBarSelectedItem.SegmentIndex];
                LineParameter.EndSegment = (DataPointSegment) ((ClusterBar) LineParameter.EndBar).VisibleBarSegmentsAndOtherSegments[endBarSelectedItem.SegmentIndex];
            }
            else
            {
                // In stacked mode the combo items are the bar objects themselves, so no lookup is
                // needed.
                LineParameter.StartBar = (Bar) startBarComboBox.SelectedItem;
                LineParameter.EndBar = (Bar) endBarComboBox.SelectedItem;
                if (startBar != null && endBar != null)
                {
                    boundariesChanged = (!((StackedBar)startBar).Equals((StackedBar) LineParameter.StartBar)) || (!((StackedBar) endBar).Equals((StackedBar) LineParameter.EndBar));
                }
            }
            // The line is marked Wizard only if Default was the last thing the user did. Any later
            // edit sets defaultsSelected back to false and marks it Custom.
            if (defaultsSelected)
            {
                LineParameter.LineStatus = AdornmentLineStatus.Wizard;
            }
            else
            {
                LineParameter.LineStatus = AdornmentLineStatus.Custom;
            }
            LineParameter.NumberFormatFollowsDefaults = numberFormatFollowsDefaults;
            if (!LineParameter.NumberFormatFollowsDefaults)
            {
                LineParameter.ValueNumberFormat = (NumberFormat) originalNumberFormat.Clone();
            }
            else
            {
                // Following defaults still stores a clone of the policy format, so the line owns
                // its own object.
                LineParameter.ValueNumberFormat = (NumberFormat) ((IGrowthLines) chartPolicy).GrowthLinesFormatNumber.Clone();
            }
            // Reads the radio button directly; wizardNumberFormat_ValueChange has already
            // unchecked CAGR for non-percentage formats.
            LineParameter.showCAGR = rbtnCAGR.Checked;
            // Registers any units and currencies added during editing so they are available beyond
            // this line.
            NumberFormat.AddNewUnitsAndCurrencies(unitList, currencyList);
            // These settings are read from the same controls that panelPreview_Paint uses, so the
            // accepted line matches the last preview.
            LineParameter.Color = lineColor.SelectedColor;
            LineParameter.LineDashStyle = (DashStyle) lineStyle.SelectedItem;
            // The spinner is in points and the line stores himetric units. For example, 2 points
            // becomes 2 * HimetricsPerPoint.
            LineParameter.LineWidth = (float) lineWeight.Value*WizDrawingUtilities.HimetricsPerPoint;
            // Arrow size is stored as shown in the spinner, with no unit conversion, unlike the
            // width.
            LineParameter.ArrowSize = (float) nudArrowSize.Value;
            // Stored exactly as typed, including leading or trailing spaces.
            LineParameter.Title = txtTitle.Text.ToString();
            // With Both checked, both flags become true. With Title, only TitleInLabelText is
            // true; with Value, only ValueInLabelText is true.
            LineParameter.TitleInLabelText = (rbtnBoth.Checked || rbtnTitle.Checked);
            LineParameter.ValueInLabelText = (rbtnBoth.Checked || rbtnValue.Checked);
            // Worked out from the bars just assigned, so it must come after StartBar and EndBar
            // are set.
            LineParameter.LineFromBeginToEnd = LineParameter.FromStartToEnd(((IBarChartPolicy) chartPolicy).BarsDisplayOrder);
            // AllowBackward is true only for a begin-to-end line whose start is displayed after
            // its end.
            if (LineParameter.LineFromBeginToEnd)
            {
                // For example, a start with DisplayOrder 3 and an end with DisplayOrder 1 gives
                // true.
                LineParameter.AllowBackward = LineParameter.StartBar.DisplayOrder > LineParameter.EndBar.DisplayOrder;
            }
            else
            {
                LineParameter.AllowBackward = false;
            }

            // Setting DialogResult closes the modal dialog; this is the only place it becomes OK.
            this.DialogResult = DialogResult.OK;
            base.OnClick(e);
        }

        /// <summary>
        /// Shows a message and returns false on the first failed rule. Any exception, such as a
        /// cast or a null selected item, is reported as a generic segment-selection message rather
        /// than thrown.
        /// </summary>
        private bool DataIsValid()
        {
            // Checks run in a fixed order: title, then spinner text, then the bar or segment
            // rules.
            bool isValid;
            try
            {
                txtTitle.Text.ToString().Trim();
                // The title is required only when the label shows the title alone.
                if (rbtnTitle.Checked && txtTitle.Text.ToString().Length == 0)
                {
                    RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("CustomLineText1"));
                    isValid = false;
                }
                else if (lineWeight.Text.ToString().Length == 0 || nudArrowSize.Text.ToString().Length == 0)
                {
                    // Reached when a spinner's text box was cleared, even though its Value still
                    // holds the last number.
                    RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("InvalidLineWeight"));
                    isValid = false;
                }
                else if (LineParameter.isStacked == true)
                {
                    // In stacked mode the items are bars, so choosing the same index twice means
                    // the same bar.
                    if (startBarComboBox.SelectedIndex == endBarComboBox.SelectedIndex)
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("DifferentBarSelect"));
                        isValid = false;
                    }
                    else if (!LineParameter.ValidBar((Bar)startBarComboBox.SelectedItem))
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("StartBarDoNotExist"));
                        isValid = false;
                    }
                    else if (!LineParameter.ValidBar((Bar)endBarComboBox.SelectedItem))
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("EndBarDoNotExist"));
                        isValid = false;
                    }
                    else
                        isValid = true;
                }
                else
                {
                    // Outside stacked mode, two segments in the same column are rejected, so each
                    // end must come from a different bar.
                    if (((WizardStackedSegment)startBarComboBox.SelectedItem).ColumnIndex == ((WizardStackedSegment)endBarComboBox.SelectedItem).ColumnIndex)
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("DifferentSegmentSelect"));
                        isValid = false;
                    }
                    else if (startBarComboBox.SelectedIndex != endBarComboBox.SelectedIndex)
                    {
                        isValid = true;
                    }
                    else
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("DifferentSegmentSelect"));
                        isValid = false;
                    }
                }
            }
            catch (Exception)
            {
                RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("VeryDifferentSegmentSelect"));
                isValid = false;
            }
            // Every branch assigns isValid, including the catch, before it is returned here.
            return isValid;
        }

        /// <summary>
        /// barOrSegmentList is the chart's display order. Outside stacked mode each entry must be a
        /// ClusterBar or null, or the cast throws out of the constructor.
        /// </summary>
        private void ShowBarsOrSegments(ArrayList barOrSegmentList)
        {
            // Fills both combo boxes with the same items in the same order. Selection by index,
            // and the index comparisons in DataIsValid, depend on that.
            if (!LineParameter.isStacked)
            {
                // Rebuilt on each call, so keys from an earlier fill cannot collide with the new
                // ones.
                stackedSegmentDictionary = new Dictionary<string, WizardStackedSegment>();
                WizardStackedSegment barOrSegment = new WizardStackedSegment();

                for (int i = 0; i < barOrSegmentList.Count; i++)
                {
                    ClusterBar tempBar = (ClusterBar)barOrSegmentList[i];

                    // Don't allow source bars or orphaned datapoints to be added.
                    if ((tempBar != null) && (!tempBar.IsPlaceholderBar))
                    {
                        // Iterate through all other segments and add them to the collection.
                        foreach (ClusterBarSegment clusterBarSegment in tempBar.VisibleBarSegmentsAndOtherSegments)
                        {
                            barOrSegment.Segment = clusterBarSegment;
                            barOrSegment.ColumnIndex = tempBar.ColumnIndex;
                            // This is the position within this bar's own list, not the combo
                            // index; btnOK_Click uses it to fetch the segment again.
                            barOrSegment.SegmentIndex = tempBar.VisibleBarSegmentsAndOtherSegments.IndexOf(clusterBarSegment);
                            // Segment keys must be unique; a duplicate key makes Add throw.
                            stackedSegmentDictionary.Add(((Segment)clusterBarSegment).Key, barOrSegment);
                            startBarComboBox.Items.Add(barOrSegment);
                            endBarComboBox.Items.Add(barOrSegment);
                        }
                    }
                }
                // Preselects the current ends by segment key. If the line's segment is not among
                // the listed ones, the dictionary lookup throws.
                startBarComboBox.SelectedIndex = startBarComboBox.Items.IndexOf(stackedSegmentDictionary[((Segment)LineParameter.StartSegment).Key]);
                endBarComboBox.SelectedIndex = endBarComboBox.Items.IndexOf(stackedSegmentDictionary[((Segment)LineParameter.EndSegment).Key]);
            }
            else
            {
                for (int i = 0; i < barOrSegmentList.Count; i++)
                {
                    Bar tempBar = (Bar)barOrSegmentList[i];
                    // Each non-null entry must cast to StackedBar and then to ClusterBar, and
                    // placeholder bars are skipped.
                    if (tempBar != null && !((ClusterBar)((StackedBar)tempBar)).IsPlaceholderBar)
                    {
                        startBarComboBox.Items.Add(tempBar);
                        endBarComboBox.Items.Add(tempBar);
                    }
                }
                // IndexOf returns -1 when the current bar was filtered out, which leaves the combo
                // box with nothing selected.
                startBarComboBox.SelectedIndex = startBarComboBox.Items.IndexOf(LineParameter.StartBar);
                endBarComboBox.SelectedIndex = endBarComboBox.Items.IndexOf(LineParameter.EndBar);
            }
        }

        /// <summary>
        /// Fires for user colour picks only once loading is false; the constructor and Default set
        /// the colour themselves.
        /// </summary>
        private void lineColor_ColorChange(object sender, System.EventArgs e)
        {
            if (loading)
            {
                return;
            }

            // Keeps the line style swatches drawn in the chosen colour.
            this.lineStyle.SetLineColor(lineColor.SelectedColor.Color);
            defaultsSelected = false;
            panelPreview.Invalidate();
        }

        /// <summary>
        /// Runs on F1 or the help button and shows the topic for this dialog.
        /// </summary>
        private void GrowthLineDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                try
                {
                    // Tag holds the help topic number. Failures are swallowed, and the event is
                    // always marked handled so no default help is shown.
                    SessionUI.ShowHelpTopic(this, Convert.ToInt32(this.Tag));
                }
                catch
                {
                }
            }
            finally
            {
                hlpevent.Handled = true;
            }
        }

        private void panelPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The size is divided by the 0.05 scale so that, once scaled, the area fills the
            // panel. A 200-pixel-wide panel gives 4000 units, which draw back to 200 pixels.
            RectangleF viewableArea = new RectangleF(panelPreview.ClientRectangle.X, panelPreview.ClientRectangle.Y, panelPreview.ClientSize.Width / 0.05f, panelPreview.ClientSize.Height / 0.05f);
            // Applied after the area is computed, so the area's size is in the scaled units and
            // its origin stays at the panel's.
            e.Graphics.ScaleTransform(0.05f, 0.05f);

            // The preview takes its pen settings straight from the controls, so it shows edits not
            // yet applied to LineParameter.
            Pen pen = LineParameter.GetPen((DashStyle)lineStyle.SelectedItem, lineColor.SelectedColor, (float)lineWeight.Value * WizDrawingUtilities.HimetricsPerPoint, (float)nudArrowSize.Value);
            try
            {
                // Draw a preview.
                LineParameter.DrawPreview(e.Graphics, viewableArea, pen);
            }
            finally
            {
                // The pen is created here for each paint and disposed here, even if drawing
                // throws.
                if (pen != null)
                {
                    pen.Dispose();
                }
            }
        }
        /// <summary>
        /// Like the other appearance handlers, it redraws the preview and marks the line Custom.
        /// Invalidate only queues a paint, so the order of these two lines does not matter.
        /// </summary>
        private void lineStyle_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (loading)
            {
                return;
            }

            panelPreview.Invalidate();
            defaultsSelected = false;
        }

        /// <summary>
        /// The new arrow size appears in the preview because panelPreview_Paint reads
        /// nudArrowSize.Value directly.
        /// </summary>
        private void nudArrowSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (loading)
            {
                return;
            }

            panelPreview.Invalidate();
            defaultsSelected = false;
        }

        /// <summary>
        /// The preview converts this point value to himetric units the same way btnOK_Click does.
        /// </summary>
        private void lineWeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (loading)
            {
                return;
            }
            panelPreview.Invalidate();
            defaultsSelected = false;
        }

        /// <summary>
        /// A user edit to the format detaches it from the defaults and becomes the format that OK
        /// applies.
        /// </summary>
        private void wizardNumberFormat_ValueChange(object sender, System.EventArgs e)
        {
            if (loading)
            {
                return;
            }
            defaultsSelected = false;
            numberFormatFollowsDefaults = false;
            // Cloned so later changes inside the editor do not reach the format already captured
            // for OK.
            originalNumberFormat = (NumberFormat)wizardNumberFormat.NumberFormat.Clone();
            // CAGR is offered only when the format shows a percentage; otherwise the mode is
            // forced back to difference.
            if (!wizardNumberFormat.NumberFormat.ShowAsPercentage)
            {
                // loading is false here, so this fires rbtnCAGR_CheckedChanged for both buttons,
                // and UpdateTitle strips the CAGR text from the title.
                rbtnDifference.Checked = true;
            }
            rbtnCAGR.Enabled = wizardNumberFormat.NumberFormat.ShowAsPercentage;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // loading suppresses the change handlers, so setting the controls here leaves
            // defaultsSelected true. The preview is redrawn once at the end instead.
            loading = true;
            // The editor is first shown the policy's own format and is then refreshed again below
            // with a clone of it.
            wizardNumberFormat.RefreshNumberFormat(((IGrowthLines)chartPolicy).GrowthLinesFormatNumber, true);
            lineColor.SelectedColor = WizColor.FieldColor;
            lineStyle.SetLineColor(lineColor.SelectedColor.Color);
            lineStyle.SelectedItem = LineParameter.DefaultLineDashStyle();
            // Converts the default width back to points for the spinner, the reverse of the
            // conversion done in btnOK_Click.
            lineWeight.Value = LineStyle.GetWidthInPoints(LineParameter.DefaultLineWidth());
            nudArrowSize.Value = (decimal)LineParameter.DefaultArrowSize();
            // The format is cloned so that later edits do not change the chart policy's own format
            // object.
            originalNumberFormat = (NumberFormat)(chartPolicy as IGrowthLines).GrowthLinesFormatNumber.Clone();
            wizardNumberFormat.RefreshNumberFormat(originalNumberFormat, true);
            // loading is true here, so rbtnCAGR_CheckedChanged returns early and UpdateTitle does
            // not run; any CAGR text stays in the title.
            rbtnDifference.Checked = true;
            rbtnCAGR.Enabled = wizardNumberFormat.NumberFormat.ShowAsPercentage;
            // Set while loading is still true, so no handler can clear it before the user's next
            // edit.
            defaultsSelected = true;
            rbtnBoth.Checked = true;
            // Cleared before Invalidate so the queued paint and later user edits are handled
            // normally.
            loading = false;
            panelPreview.Invalidate();
        }
        #endregion
        /// <summary>
        /// Handles both rbtnDifference and rbtnCAGR, so it runs for the button being cleared as
        /// well as the one being checked.
        /// </summary>
        private void rbtnCAGR_CheckedChanged(object sender , EventArgs e)
        {
            if (loading)
            {
                return;
            }
            // Checked state is read after the change, so the call for the cleared button sees the
            // same state as the call for the checked one.
            if (rbtnCAGR.Checked)
            {
                // Choosing CAGR detaches the number format from the defaults.
                numberFormatFollowsDefaults = false;
            }
            // When switching to Difference, both calls remove the CAGR text; the second finds
            // nothing left to remove.
            UpdateTitle();
            defaultsSelected = false;
        }

        private void UpdateTitle()
        {
            if (rbtnCAGR.Checked)
            {
                // Inserts the CAGR text only into an empty or whitespace-only title, so a user's
                // own title is kept.
                if (string.IsNullOrEmpty(txtTitle.Text) || string.IsNullOrWhiteSpace(txtTitle.Text))
                {
                    // With txtTitle empty, choosing CAGR puts Resources.CAGR into the box; OK then
                    // stores it as the title.
                    txtTitle.Text = Resources.CAGR;
                }
            }
            else
            {
                // Removes every occurrence of the CAGR text, including one the user typed inside a
                // longer title.
                txtTitle.Text = txtTitle.Text.Replace(Resources.CAGR, string.Empty);
            }
        }

        /// <summary>
        /// Fires when rbtnTitle gains or loses its check. A switch between Both and Value does not
        /// reach this handler and leaves defaultsSelected unchanged.
        /// </summary>
        private void rbtnTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            defaultsSelected = false;
        }
    }
}
