namespace Wizard2004.TaskPane.Axes
{
    partial class LinearAxisControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearAxisControl));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxHideTicks = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxVisible = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideAxisLine = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxHideAxisTitle = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxHideZeroLine = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxHideLabels = new DevExpress.XtraEditors.CheckEdit();
            this.pnlFormatOuterTicLabelsOnly = new System.Windows.Forms.TableLayoutPanel();
            this.uxFormatOuterTicLabelsOnly = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxOuterTicLabelsOnlyLabel = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxShowGridLines = new DevExpress.XtraEditors.CheckEdit();
            this.lineStyle = new ucLineStyle();
            this.pnlScale = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxUseLog = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxReverseDirection = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelInterval = new DevExpress.XtraEditors.LabelControl();
            this.textBoxMin = new DevExpress.XtraEditors.SpinEditEx();
            this.textBoxInterval = new DevExpress.XtraEditors.SpinEditEx();
            this.textBoxMax = new DevExpress.XtraEditors.SpinEditEx();
            this.labelMax = new DevExpress.XtraEditors.LabelControl();
            this.labelMin = new DevExpress.XtraEditors.LabelControl();
            this.uxScaleComputed = new DevExpress.XtraEditors.RadioGroup();
            this.textBoxTitle = new DevExpress.XtraEditors.MemoEdit();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.pnlVAxisTitleorientation = new System.Windows.Forms.TableLayoutPanel();
            this.uxTitleOrientationLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxTitleOrientation = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.uxNumberFormatInBox = new ucNumberFormatInBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideTicks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAxisLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideAxisTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideZeroLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideLabels.Properties)).BeginInit();
            this.pnlFormatOuterTicLabelsOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormatOuterTicLabelsOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowGridLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScale)).BeginInit();
            this.pnlScale.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReverseDirection.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScaleComputed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.pnlVAxisTitleorientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTitleOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.lineStyle);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideTicks, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxVisible, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxHideAxisLine, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideAxisTitle, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideZeroLine, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHideLabels, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.pnlFormatOuterTicLabelsOnly, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxShowGridLines, 0, 7);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // checkBoxHideTicks
            // 
            resources.ApplyResources(this.checkBoxHideTicks, "checkBoxHideTicks");
            this.checkBoxHideTicks.Name = "checkBoxHideTicks";
            this.checkBoxHideTicks.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideTicks.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxHideTicks.Properties.AutoWidth = true;
            this.checkBoxHideTicks.Properties.Caption = resources.GetString("checkBoxHideTicks.Properties.Caption");
            this.checkBoxHideTicks.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxHideTicks.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxHideTicks.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // checkBoxVisible
            // 
            resources.ApplyResources(this.checkBoxVisible, "checkBoxVisible");
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Properties.AutoWidth = true;
            this.checkBoxVisible.Properties.Caption = resources.GetString("checkBoxVisible.Properties.Caption");
            this.checkBoxVisible.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxVisible.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxVisible.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxHideAxisLine
            // 
            resources.ApplyResources(this.uxHideAxisLine, "uxHideAxisLine");
            this.uxHideAxisLine.Name = "uxHideAxisLine";
            this.uxHideAxisLine.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideAxisLine.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideAxisLine.Properties.AutoWidth = true;
            this.uxHideAxisLine.Properties.Caption = resources.GetString("uxHideAxisLine.Properties.Caption");
            this.uxHideAxisLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideAxisLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideAxisLine.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // checkBoxHideAxisTitle
            // 
            resources.ApplyResources(this.checkBoxHideAxisTitle, "checkBoxHideAxisTitle");
            this.checkBoxHideAxisTitle.Name = "checkBoxHideAxisTitle";
            this.checkBoxHideAxisTitle.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideAxisTitle.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxHideAxisTitle.Properties.AutoWidth = true;
            this.checkBoxHideAxisTitle.Properties.Caption = resources.GetString("checkBoxHideAxisTitle.Properties.Caption");
            this.checkBoxHideAxisTitle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxHideAxisTitle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxHideAxisTitle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // checkBoxHideZeroLine
            // 
            resources.ApplyResources(this.checkBoxHideZeroLine, "checkBoxHideZeroLine");
            this.checkBoxHideZeroLine.Name = "checkBoxHideZeroLine";
            this.checkBoxHideZeroLine.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideZeroLine.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxHideZeroLine.Properties.AutoWidth = true;
            this.checkBoxHideZeroLine.Properties.Caption = resources.GetString("checkBoxHideZeroLine.Properties.Caption");
            this.checkBoxHideZeroLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxHideZeroLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxHideZeroLine.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // checkBoxHideLabels
            // 
            resources.ApplyResources(this.checkBoxHideLabels, "checkBoxHideLabels");
            this.checkBoxHideLabels.Name = "checkBoxHideLabels";
            this.checkBoxHideLabels.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxHideLabels.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxHideLabels.Properties.AutoWidth = true;
            this.checkBoxHideLabels.Properties.Caption = resources.GetString("checkBoxHideLabels.Properties.Caption");
            this.checkBoxHideLabels.Properties.GlyphVAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkBoxHideLabels.Properties.GlyphVAlignment")));
            this.checkBoxHideLabels.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxHideLabels.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxHideLabels.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // pnlFormatOuterTicLabelsOnly
            // 
            resources.ApplyResources(this.pnlFormatOuterTicLabelsOnly, "pnlFormatOuterTicLabelsOnly");
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxFormatOuterTicLabelsOnly, 1, 0);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxOuterTicLabelsOnlyLabel, 0, 0);
            this.pnlFormatOuterTicLabelsOnly.Name = "pnlFormatOuterTicLabelsOnly";
            // 
            // uxFormatOuterTicLabelsOnly
            // 
            resources.ApplyResources(this.uxFormatOuterTicLabelsOnly, "uxFormatOuterTicLabelsOnly");
            this.uxFormatOuterTicLabelsOnly.Name = "uxFormatOuterTicLabelsOnly";
            this.uxFormatOuterTicLabelsOnly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFormatOuterTicLabelsOnly.Properties.Buttons"))))});
            this.uxFormatOuterTicLabelsOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxFormatOuterTicLabelsOnly.EditValueChanged += new System.EventHandler(this.uxScaleValues_EditValueChanged);
            // 
            // uxOuterTicLabelsOnlyLabel
            // 
            resources.ApplyResources(this.uxOuterTicLabelsOnlyLabel, "uxOuterTicLabelsOnlyLabel");
            this.uxOuterTicLabelsOnlyLabel.Name = "uxOuterTicLabelsOnlyLabel";
            // 
            // checkBoxShowGridLines
            // 
            resources.ApplyResources(this.checkBoxShowGridLines, "checkBoxShowGridLines");
            this.checkBoxShowGridLines.Name = "checkBoxShowGridLines";
            this.checkBoxShowGridLines.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxShowGridLines.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxShowGridLines.Properties.AutoWidth = true;
            this.checkBoxShowGridLines.Properties.Caption = resources.GetString("checkBoxShowGridLines.Properties.Caption");
            this.checkBoxShowGridLines.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowGridLines.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxShowGridLines.CheckedChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // lineStyle
            // 
            resources.ApplyResources(this.lineStyle, "lineStyle");
            this.lineStyle.Caption = "Style";
            this.lineStyle.Name = "lineStyle";
            this.lineStyle.ValueChanged += new System.EventHandler<System.EventArgs>(this.lineStyle_ValueChanged);
            // 
            // pnlScale
            // 
            resources.ApplyResources(this.pnlScale, "pnlScale");
            this.pnlScale.Controls.Add(this.tableLayoutPanel3);
            this.pnlScale.Controls.Add(this.tableLayoutPanel1);
            this.pnlScale.Controls.Add(this.uxScaleComputed);
            this.pnlScale.Name = "pnlScale";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.checkBoxUseLog, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxReverseDirection, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // checkBoxUseLog
            // 
            resources.ApplyResources(this.checkBoxUseLog, "checkBoxUseLog");
            this.checkBoxUseLog.Name = "checkBoxUseLog";
            this.checkBoxUseLog.Properties.AutoWidth = true;
            this.checkBoxUseLog.Properties.Caption = resources.GetString("checkBoxUseLog.Properties.Caption");
            this.checkBoxUseLog.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxUseLog.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxUseLog.EditValueChanged += new System.EventHandler(this.checkBoxUseLog_EditValueChanged);
            // 
            // checkBoxReverseDirection
            // 
            resources.ApplyResources(this.checkBoxReverseDirection, "checkBoxReverseDirection");
            this.checkBoxReverseDirection.Name = "checkBoxReverseDirection";
            this.checkBoxReverseDirection.Properties.AutoWidth = true;
            this.checkBoxReverseDirection.Properties.Caption = resources.GetString("checkBoxReverseDirection.Properties.Caption");
            this.checkBoxReverseDirection.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxReverseDirection.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxReverseDirection.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelInterval, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMin, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxInterval, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMax, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMax, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMin, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelInterval
            // 
            resources.ApplyResources(this.labelInterval, "labelInterval");
            this.labelInterval.Name = "labelInterval";
            // 
            // textBoxMin
            // 
            resources.ApplyResources(this.textBoxMin, "textBoxMin");
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxMin.Properties.DisplayFormat.FormatString = "#,##0";
            this.textBoxMin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxMin.Properties.EditFormat.FormatString = "#,##0";
            this.textBoxMin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxMin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.textBoxMin.EditValueChanged += new System.EventHandler(this.Scale_EditValueChanged);
            this.textBoxMin.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxMin_Validating);
            // 
            // textBoxInterval
            // 
            resources.ApplyResources(this.textBoxInterval, "textBoxInterval");
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxInterval.Properties.DisplayFormat.FormatString = "#,##0";
            this.textBoxInterval.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxInterval.Properties.EditFormat.FormatString = "#,##0";
            this.textBoxInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxInterval.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.textBoxInterval.EditValueChanged += new System.EventHandler(this.Scale_EditValueChanged);
            this.textBoxInterval.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxInterval_Validating);
            // 
            // textBoxMax
            // 
            resources.ApplyResources(this.textBoxMax, "textBoxMax");
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxMax.Properties.DisplayFormat.FormatString = "#,##0";
            this.textBoxMax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxMax.Properties.EditFormat.FormatString = "#,##0";
            this.textBoxMax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textBoxMax.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.textBoxMax.EditValueChanged += new System.EventHandler(this.Scale_EditValueChanged);
            this.textBoxMax.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxMax_Validating);
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // uxScaleComputed
            // 
            resources.ApplyResources(this.uxScaleComputed, "uxScaleComputed");
            this.uxScaleComputed.Name = "uxScaleComputed";
            this.uxScaleComputed.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxScaleComputed.Properties.Appearance.BackColor")));
            this.uxScaleComputed.Properties.Appearance.Options.UseBackColor = true;
            this.uxScaleComputed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxScaleComputed.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxScaleComputed.Properties.Items"), resources.GetString("uxScaleComputed.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxScaleComputed.Properties.Items2"), resources.GetString("uxScaleComputed.Properties.Items3"))});
            this.uxScaleComputed.Properties.LookAndFeel.SkinName = "Caramel";
            this.uxScaleComputed.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxScaleComputed.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxScaleComputed.EditValueChanged += new System.EventHandler(this.uxScaleComputed_EditValueChanged);
            // 
            // textBoxTitle
            // 
            this.pnlVAxisTitleorientation.SetColumnSpan(this.textBoxTitle, 2);
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Properties.EditValueChangedDelay = 100;
            this.textBoxTitle.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textBoxTitle.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxTitle.EditValueChanged += new System.EventHandler(this.textBoxTitle_EditValueChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.pnlVAxisTitleorientation);
            this.groupBox2.Name = "groupBox2";
            // 
            // pnlVAxisTitleorientation
            // 
            resources.ApplyResources(this.pnlVAxisTitleorientation, "pnlVAxisTitleorientation");
            this.pnlVAxisTitleorientation.Controls.Add(this.uxTitleOrientationLabel, 0, 1);
            this.pnlVAxisTitleorientation.Controls.Add(this.textBoxTitle, 0, 0);
            this.pnlVAxisTitleorientation.Controls.Add(this.uxTitleOrientation, 1, 1);
            this.pnlVAxisTitleorientation.Name = "pnlVAxisTitleorientation";
            // 
            // uxTitleOrientationLabel
            // 
            resources.ApplyResources(this.uxTitleOrientationLabel, "uxTitleOrientationLabel");
            this.uxTitleOrientationLabel.Name = "uxTitleOrientationLabel";
            // 
            // uxTitleOrientation
            // 
            resources.ApplyResources(this.uxTitleOrientation, "uxTitleOrientation");
            this.uxTitleOrientation.Name = "uxTitleOrientation";
            this.uxTitleOrientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxTitleOrientation.Properties.Buttons"))))});
            this.uxTitleOrientation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTitleOrientation.EditValueChanged += new System.EventHandler(this.uxTitleOrientation_EditValueChanged);
            // 
            // err
            // 
            this.err.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.err.ContainerControl = this;
            // 
            // uxNumberFormatInBox
            // 
            resources.ApplyResources(this.uxNumberFormatInBox, "uxNumberFormatInBox");
            this.uxNumberFormatInBox.Name = "uxNumberFormatInBox";
            // 
            // LinearAxisControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uxNumberFormatInBox);
            this.Controls.Add(this.pnlScale);
            this.Controls.Add(this.groupBox2);
            this.Name = "LinearAxisControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideTicks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAxisLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideAxisTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideZeroLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHideLabels.Properties)).EndInit();
            this.pnlFormatOuterTicLabelsOnly.ResumeLayout(false);
            this.pnlFormatOuterTicLabelsOnly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormatOuterTicLabelsOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowGridLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScale)).EndInit();
            this.pnlScale.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReverseDirection.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScaleComputed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlVAxisTitleorientation.ResumeLayout(false);
            this.pnlVAxisTitleorientation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTitleOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl pnlScale;
        private DevExpress.XtraEditors.RadioGroup uxScaleComputed;
        private DevExpress.XtraEditors.MemoEdit textBoxTitle;
        private DevExpress.XtraEditors.SpinEditEx textBoxInterval;
        private DevExpress.XtraEditors.SpinEditEx textBoxMax;
        private DevExpress.XtraEditors.SpinEditEx textBoxMin;
        private DevExpress.XtraEditors.CheckEdit checkBoxReverseDirection;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.CheckEdit checkBoxVisible;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideZeroLine;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideTicks;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideAxisTitle;
        private DevExpress.XtraEditors.CheckEdit checkBoxHideLabels;
        private DevExpress.XtraEditors.CheckEdit checkBoxUseLog;
        private DevExpress.XtraEditors.LabelControl labelMin;
        private DevExpress.XtraEditors.LabelControl labelInterval;
        private DevExpress.XtraEditors.LabelControl labelMax;
        private DevExpress.XtraEditors.CheckEdit uxHideAxisLine;
        private ucLineStyle lineStyle;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel pnlVAxisTitleorientation;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxTitleOrientation;
        private System.Windows.Forms.TableLayoutPanel pnlFormatOuterTicLabelsOnly;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowGridLines;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxFormatOuterTicLabelsOnly;
        private ucNumberFormatInBox uxNumberFormatInBox;
        private DevExpress.XtraEditors.LabelControl uxTitleOrientationLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl uxOuterTicLabelsOnlyLabel;
    }
}
