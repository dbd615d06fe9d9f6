namespace Wizard2004.TaskPane
{
    partial class FormatAdornmentLinesView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatAdornmentLinesView));
            this.imLineStyles = new System.Windows.Forms.ImageList();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.panelRestoreDefaults = new DevExpress.XtraEditors.PanelControlEx();
            this.buttonRestoreDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.groupNumberFormat = new DevExpress.XtraEditors.GroupControl();
            this.tablePercentNF = new System.Windows.Forms.TableLayoutPanel();
            this.labelNFPercent = new DevExpress.XtraEditors.LabelControl();
            this.numberFormatPercent = new NumberFormatComboBox();
            this.tableValueNF = new System.Windows.Forms.TableLayoutPanel();
            this.labelNFNumber = new DevExpress.XtraEditors.LabelControl();
            this.numberFormatNumber = new NumberFormatComboBox();
            this.groupLineAxis = new DevExpress.XtraEditors.GroupControl();
            this.uxLineAxisDimension = new DevExpress.XtraEditors.RadioGroup();
            this.groupCalculation = new DevExpress.XtraEditors.GroupControl();
            this.panelAverageCalculation = new DevExpress.XtraEditors.PanelControl();
            this.uxAverageValue = new DevExpress.XtraEditors.TextEdit();
            this.uxAverageCalculation = new DevExpress.XtraEditors.RadioGroup();
            this.panelGrowthCalculation = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxUseBarsAsYears = new DevExpress.XtraEditors.CheckEdit();
            this.uxGrowthCalculation = new DevExpress.XtraEditors.RadioGroup();
            this.panelUseBarsAsYears = new DevExpress.XtraEditors.PanelControlEx();
            this.groupApperance = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelColor = new DevExpress.XtraEditors.LabelControl();
            this.uxLineStyleIsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxArrowWidthIsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxColorCombo = new ColorComboBox();
            this.uxLineArrowWith = new DevExpress.XtraEditors.SpinEditEx();
            this.uxColorIsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.labelStyle = new DevExpress.XtraEditors.LabelControl();
            this.uxLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelLineWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelArrowWidth = new DevExpress.XtraEditors.LabelControl();
            this.uxLineStyleCombo = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxLineWidthIsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.groupLabelDisplay = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxShowValue = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowPercent = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowNumber = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowTitle = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.editLabel = new DevExpress.XtraEditors.TextEdit();
            this.uxLabelTitle = new DevExpress.XtraEditors.LabelControl();
            this.groupPosition = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStartBar = new DevExpress.XtraEditors.LabelControl();
            this.uxEnd = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.uxStart = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelEndBar = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelRestoreDefaults)).BeginInit();
            this.panelRestoreDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNumberFormat)).BeginInit();
            this.groupNumberFormat.SuspendLayout();
            this.tablePercentNF.SuspendLayout();
            this.tableValueNF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupLineAxis)).BeginInit();
            this.groupLineAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineAxisDimension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalculation)).BeginInit();
            this.groupCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAverageCalculation)).BeginInit();
            this.panelAverageCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageCalculation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrowthCalculation)).BeginInit();
            this.panelGrowthCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseBarsAsYears.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthCalculation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUseBarsAsYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupApperance)).BeginInit();
            this.groupApperance.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStyleIsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxArrowWidthIsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineArrowWith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorIsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStyleCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidthIsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLabelDisplay)).BeginInit();
            this.groupLabelDisplay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowTitle.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPosition)).BeginInit();
            this.groupPosition.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStart.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imLineStyles
            // 
            this.imLineStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLineStyles.ImageStream")));
            this.imLineStyles.TransparentColor = System.Drawing.Color.Transparent;
            this.imLineStyles.Images.SetKeyName(0, "L1.bmp");
            this.imLineStyles.Images.SetKeyName(1, "L2.bmp");
            this.imLineStyles.Images.SetKeyName(2, "L3.bmp");
            this.imLineStyles.Images.SetKeyName(3, "L4.bmp");
            this.imLineStyles.Images.SetKeyName(4, "L5.bmp");
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraScrollableControl1.Appearance.BackColor")));
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.panelRestoreDefaults);
            this.xtraScrollableControl1.Controls.Add(this.groupNumberFormat);
            this.xtraScrollableControl1.Controls.Add(this.groupLineAxis);
            this.xtraScrollableControl1.Controls.Add(this.groupCalculation);
            this.xtraScrollableControl1.Controls.Add(this.groupApperance);
            this.xtraScrollableControl1.Controls.Add(this.groupLabelDisplay);
            this.xtraScrollableControl1.Controls.Add(this.groupPosition);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // panelRestoreDefaults
            // 
            this.panelRestoreDefaults.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelRestoreDefaults.Appearance.BackColor")));
            this.panelRestoreDefaults.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelRestoreDefaults, "panelRestoreDefaults");
            this.panelRestoreDefaults.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelRestoreDefaults.Controls.Add(this.buttonRestoreDefaults);
            this.panelRestoreDefaults.Name = "panelRestoreDefaults";
            // 
            // buttonRestoreDefaults
            // 
            this.buttonRestoreDefaults.Appearance.Options.UseTextOptions = true;
            this.buttonRestoreDefaults.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.buttonRestoreDefaults, "buttonRestoreDefaults");
            this.buttonRestoreDefaults.Name = "buttonRestoreDefaults";
            // 
            // groupNumberFormat
            // 
            resources.ApplyResources(this.groupNumberFormat, "groupNumberFormat");
            this.groupNumberFormat.Controls.Add(this.tablePercentNF);
            this.groupNumberFormat.Controls.Add(this.tableValueNF);
            this.groupNumberFormat.Name = "groupNumberFormat";
            // 
            // tablePercentNF
            // 
            resources.ApplyResources(this.tablePercentNF, "tablePercentNF");
            this.tablePercentNF.Controls.Add(this.labelNFPercent, 0, 0);
            this.tablePercentNF.Controls.Add(this.numberFormatPercent, 1, 0);
            this.tablePercentNF.Name = "tablePercentNF";
            // 
            // labelNFPercent
            // 
            resources.ApplyResources(this.labelNFPercent, "labelNFPercent");
            this.labelNFPercent.Name = "labelNFPercent";
            // 
            // numberFormatPercent
            // 
            resources.ApplyResources(this.numberFormatPercent, "numberFormatPercent");
            this.numberFormatPercent.Name = "numberFormatPercent";
            // 
            // tableValueNF
            // 
            resources.ApplyResources(this.tableValueNF, "tableValueNF");
            this.tableValueNF.Controls.Add(this.labelNFNumber, 0, 0);
            this.tableValueNF.Controls.Add(this.numberFormatNumber, 1, 0);
            this.tableValueNF.Name = "tableValueNF";
            // 
            // labelNFNumber
            // 
            resources.ApplyResources(this.labelNFNumber, "labelNFNumber");
            this.labelNFNumber.Name = "labelNFNumber";
            // 
            // numberFormatNumber
            // 
            resources.ApplyResources(this.numberFormatNumber, "numberFormatNumber");
            this.numberFormatNumber.Name = "numberFormatNumber";
            // 
            // groupLineAxis
            // 
            resources.ApplyResources(this.groupLineAxis, "groupLineAxis");
            this.groupLineAxis.Controls.Add(this.uxLineAxisDimension);
            this.groupLineAxis.Name = "groupLineAxis";
            // 
            // uxLineAxisDimension
            // 
            this.uxLineAxisDimension.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.uxLineAxisDimension, "uxLineAxisDimension");
            this.uxLineAxisDimension.Name = "uxLineAxisDimension";
            this.uxLineAxisDimension.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxLineAxisDimension.Properties.Appearance.BackColor")));
            this.uxLineAxisDimension.Properties.Appearance.Options.UseBackColor = true;
            this.uxLineAxisDimension.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxLineAxisDimension.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxLineAxisDimension.Properties.Items"), resources.GetString("uxLineAxisDimension.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxLineAxisDimension.Properties.Items2"), resources.GetString("uxLineAxisDimension.Properties.Items3"))});
            // 
            // groupCalculation
            // 
            resources.ApplyResources(this.groupCalculation, "groupCalculation");
            this.groupCalculation.Controls.Add(this.panelAverageCalculation);
            this.groupCalculation.Controls.Add(this.panelGrowthCalculation);
            this.groupCalculation.Controls.Add(this.panelUseBarsAsYears);
            this.groupCalculation.Name = "groupCalculation";
            // 
            // panelAverageCalculation
            // 
            resources.ApplyResources(this.panelAverageCalculation, "panelAverageCalculation");
            this.panelAverageCalculation.Controls.Add(this.uxAverageValue);
            this.panelAverageCalculation.Controls.Add(this.uxAverageCalculation);
            this.panelAverageCalculation.Name = "panelAverageCalculation";
            // 
            // uxAverageValue
            // 
            resources.ApplyResources(this.uxAverageValue, "uxAverageValue");
            this.uxAverageValue.Name = "uxAverageValue";
            this.uxAverageValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxAverageValue.Properties.Mask.MaskType")));
            this.uxAverageValue.Properties.ValidateOnEnterKey = true;
            // 
            // uxAverageCalculation
            // 
            resources.ApplyResources(this.uxAverageCalculation, "uxAverageCalculation");
            this.uxAverageCalculation.Name = "uxAverageCalculation";
            this.uxAverageCalculation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAverageCalculation.Properties.Appearance.BackColor")));
            this.uxAverageCalculation.Properties.Appearance.Options.UseBackColor = true;
            this.uxAverageCalculation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxAverageCalculation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAverageCalculation.Properties.Items"), resources.GetString("uxAverageCalculation.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAverageCalculation.Properties.Items2"), resources.GetString("uxAverageCalculation.Properties.Items3"))});
            // 
            // panelGrowthCalculation
            // 
            resources.ApplyResources(this.panelGrowthCalculation, "panelGrowthCalculation");
            this.panelGrowthCalculation.Controls.Add(this.panelControl1);
            this.panelGrowthCalculation.Controls.Add(this.uxGrowthCalculation);
            this.panelGrowthCalculation.Name = "panelGrowthCalculation";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.uxUseBarsAsYears);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxUseBarsAsYears
            // 
            resources.ApplyResources(this.uxUseBarsAsYears, "uxUseBarsAsYears");
            this.uxUseBarsAsYears.Name = "uxUseBarsAsYears";
            this.uxUseBarsAsYears.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxUseBarsAsYears.Properties.Appearance.ForeColor")));
            this.uxUseBarsAsYears.Properties.Appearance.Options.UseForeColor = true;
            this.uxUseBarsAsYears.Properties.AutoWidth = true;
            this.uxUseBarsAsYears.Properties.Caption = resources.GetString("uxUseBarsAsYears.Properties.Caption");
            this.uxUseBarsAsYears.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxUseBarsAsYears.Properties.GlyphAlignment")));
            this.uxUseBarsAsYears.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxUseBarsAsYears.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxGrowthCalculation
            // 
            this.uxGrowthCalculation.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.uxGrowthCalculation, "uxGrowthCalculation");
            this.uxGrowthCalculation.Name = "uxGrowthCalculation";
            this.uxGrowthCalculation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGrowthCalculation.Properties.Appearance.BackColor")));
            this.uxGrowthCalculation.Properties.Appearance.Options.UseBackColor = true;
            this.uxGrowthCalculation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxGrowthCalculation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxGrowthCalculation.Properties.Items"), resources.GetString("uxGrowthCalculation.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxGrowthCalculation.Properties.Items2"), resources.GetString("uxGrowthCalculation.Properties.Items3"))});
            // 
            // panelUseBarsAsYears
            // 
            this.panelUseBarsAsYears.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelUseBarsAsYears.Appearance.BackColor")));
            this.panelUseBarsAsYears.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelUseBarsAsYears, "panelUseBarsAsYears");
            this.panelUseBarsAsYears.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUseBarsAsYears.Name = "panelUseBarsAsYears";
            // 
            // groupApperance
            // 
            resources.ApplyResources(this.groupApperance, "groupApperance");
            this.groupApperance.Controls.Add(this.tableLayoutPanel4);
            this.groupApperance.Name = "groupApperance";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelColor, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.uxLineStyleIsAuto, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxArrowWidthIsAuto, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxColorCombo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.uxLineArrowWith, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxColorIsAuto, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelStyle, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxLineWidth, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelLineWidth, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelArrowWidth, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxLineStyleCombo, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxLineWidthIsAuto, 2, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // uxLineStyleIsAuto
            // 
            resources.ApplyResources(this.uxLineStyleIsAuto, "uxLineStyleIsAuto");
            this.uxLineStyleIsAuto.Name = "uxLineStyleIsAuto";
            this.uxLineStyleIsAuto.Properties.AutoWidth = true;
            this.uxLineStyleIsAuto.Properties.Caption = resources.GetString("uxLineStyleIsAuto.Properties.Caption");
            this.uxLineStyleIsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLineStyleIsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxArrowWidthIsAuto
            // 
            resources.ApplyResources(this.uxArrowWidthIsAuto, "uxArrowWidthIsAuto");
            this.uxArrowWidthIsAuto.Name = "uxArrowWidthIsAuto";
            this.uxArrowWidthIsAuto.Properties.AutoWidth = true;
            this.uxArrowWidthIsAuto.Properties.Caption = resources.GetString("uxArrowWidthIsAuto.Properties.Caption");
            this.uxArrowWidthIsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxArrowWidthIsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxColorCombo
            // 
            resources.ApplyResources(this.uxColorCombo, "uxColorCombo");
            this.uxColorCombo.Name = "uxColorCombo";
            this.uxColorCombo.NullText = "Auto";
            // 
            // uxLineArrowWith
            // 
            resources.ApplyResources(this.uxLineArrowWith, "uxLineArrowWith");
            this.uxLineArrowWith.Name = "uxLineArrowWith";
            this.uxLineArrowWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLineArrowWith.Properties.DisplayFormat.FormatString = "0.0";
            this.uxLineArrowWith.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxLineArrowWith.Properties.EditFormat.FormatString = "0.0";
            this.uxLineArrowWith.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxLineArrowWith.Properties.MaxLength = 3;
            this.uxLineArrowWith.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.uxLineArrowWith.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // uxColorIsAuto
            // 
            resources.ApplyResources(this.uxColorIsAuto, "uxColorIsAuto");
            this.uxColorIsAuto.Name = "uxColorIsAuto";
            this.uxColorIsAuto.Properties.AutoWidth = true;
            this.uxColorIsAuto.Properties.Caption = resources.GetString("uxColorIsAuto.Properties.Caption");
            this.uxColorIsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxColorIsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // uxLineWidth
            // 
            resources.ApplyResources(this.uxLineWidth, "uxLineWidth");
            this.uxLineWidth.Name = "uxLineWidth";
            this.uxLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // labelLineWidth
            // 
            resources.ApplyResources(this.labelLineWidth, "labelLineWidth");
            this.labelLineWidth.Name = "labelLineWidth";
            // 
            // labelArrowWidth
            // 
            resources.ApplyResources(this.labelArrowWidth, "labelArrowWidth");
            this.labelArrowWidth.Name = "labelArrowWidth";
            // 
            // uxLineStyleCombo
            // 
            resources.ApplyResources(this.uxLineStyleCombo, "uxLineStyleCombo");
            this.uxLineStyleCombo.Name = "uxLineStyleCombo";
            this.uxLineStyleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineStyleCombo.Properties.Buttons"))))});
            this.uxLineStyleCombo.Properties.DropDownRows = 5;
            this.uxLineStyleCombo.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLineStyleCombo.Properties.GlyphAlignment")));
            this.uxLineStyleCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStyleCombo.Properties.Items"), resources.GetObject("uxLineStyleCombo.Properties.Items1"), ((int)(resources.GetObject("uxLineStyleCombo.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStyleCombo.Properties.Items3"), resources.GetObject("uxLineStyleCombo.Properties.Items4"), ((int)(resources.GetObject("uxLineStyleCombo.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStyleCombo.Properties.Items6"), resources.GetObject("uxLineStyleCombo.Properties.Items7"), ((int)(resources.GetObject("uxLineStyleCombo.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStyleCombo.Properties.Items9"), resources.GetObject("uxLineStyleCombo.Properties.Items10"), ((int)(resources.GetObject("uxLineStyleCombo.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStyleCombo.Properties.Items12"), resources.GetObject("uxLineStyleCombo.Properties.Items13"), ((int)(resources.GetObject("uxLineStyleCombo.Properties.Items14"))))});
            this.uxLineStyleCombo.Properties.SmallImages = this.imLineStyles;
            // 
            // uxLineWidthIsAuto
            // 
            resources.ApplyResources(this.uxLineWidthIsAuto, "uxLineWidthIsAuto");
            this.uxLineWidthIsAuto.Name = "uxLineWidthIsAuto";
            this.uxLineWidthIsAuto.Properties.AutoWidth = true;
            this.uxLineWidthIsAuto.Properties.Caption = resources.GetString("uxLineWidthIsAuto.Properties.Caption");
            this.uxLineWidthIsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLineWidthIsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupLabelDisplay
            // 
            resources.ApplyResources(this.groupLabelDisplay, "groupLabelDisplay");
            this.groupLabelDisplay.Controls.Add(this.tableLayoutPanel1);
            this.groupLabelDisplay.Controls.Add(this.tableLayoutPanel3);
            this.groupLabelDisplay.Name = "groupLabelDisplay";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBoxShowValue, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxShowPercent, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxShowNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxShowTitle, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkBoxShowValue
            // 
            resources.ApplyResources(this.checkBoxShowValue, "checkBoxShowValue");
            this.checkBoxShowValue.Name = "checkBoxShowValue";
            this.checkBoxShowValue.Properties.AutoWidth = true;
            this.checkBoxShowValue.Properties.Caption = resources.GetString("checkBoxShowValue.Properties.Caption");
            this.checkBoxShowValue.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowValue.Properties.GlyphAlignment")));
            this.checkBoxShowValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowValue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowPercent
            // 
            resources.ApplyResources(this.checkBoxShowPercent, "checkBoxShowPercent");
            this.checkBoxShowPercent.Name = "checkBoxShowPercent";
            this.checkBoxShowPercent.Properties.AutoWidth = true;
            this.checkBoxShowPercent.Properties.Caption = resources.GetString("checkBoxShowPercent.Properties.Caption");
            this.checkBoxShowPercent.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowPercent.Properties.GlyphAlignment")));
            this.checkBoxShowPercent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowPercent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowNumber
            // 
            resources.ApplyResources(this.checkBoxShowNumber, "checkBoxShowNumber");
            this.checkBoxShowNumber.Name = "checkBoxShowNumber";
            this.checkBoxShowNumber.Properties.AutoWidth = true;
            this.checkBoxShowNumber.Properties.Caption = resources.GetString("checkBoxShowNumber.Properties.Caption");
            this.checkBoxShowNumber.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowNumber.Properties.GlyphAlignment")));
            this.checkBoxShowNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowTitle
            // 
            resources.ApplyResources(this.checkBoxShowTitle, "checkBoxShowTitle");
            this.checkBoxShowTitle.Name = "checkBoxShowTitle";
            this.checkBoxShowTitle.Properties.AutoWidth = true;
            this.checkBoxShowTitle.Properties.Caption = resources.GetString("checkBoxShowTitle.Properties.Caption");
            this.checkBoxShowTitle.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowTitle.Properties.GlyphAlignment")));
            this.checkBoxShowTitle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowTitle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.editLabel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxLabelTitle, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // editLabel
            // 
            resources.ApplyResources(this.editLabel, "editLabel");
            this.editLabel.Name = "editLabel";
            this.editLabel.Properties.EditValueChangedDelay = 100;
            this.editLabel.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            // 
            // uxLabelTitle
            // 
            resources.ApplyResources(this.uxLabelTitle, "uxLabelTitle");
            this.uxLabelTitle.Name = "uxLabelTitle";
            // 
            // groupPosition
            // 
            resources.ApplyResources(this.groupPosition, "groupPosition");
            this.groupPosition.Controls.Add(this.tableLayoutPanel2);
            this.groupPosition.Name = "groupPosition";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelStartBar, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxEnd, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxStart, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelEndBar, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelStartBar
            // 
            resources.ApplyResources(this.labelStartBar, "labelStartBar");
            this.labelStartBar.Name = "labelStartBar";
            // 
            // uxEnd
            // 
            resources.ApplyResources(this.uxEnd, "uxEnd");
            this.uxEnd.Name = "uxEnd";
            this.uxEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEnd.Properties.Buttons"))))});
            this.uxEnd.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.uxEnd.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
            this.uxEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // uxStart
            // 
            resources.ApplyResources(this.uxStart, "uxStart");
            this.uxStart.Name = "uxStart";
            this.uxStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStart.Properties.Buttons"))))});
            this.uxStart.Properties.PopupFormMinSize = new System.Drawing.Size(100, 0);
            this.uxStart.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
            this.uxStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelEndBar
            // 
            resources.ApplyResources(this.labelEndBar, "labelEndBar");
            this.labelEndBar.Name = "labelEndBar";
            // 
            // FormatAdornmentLinesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "FormatAdornmentLinesView";
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelRestoreDefaults)).EndInit();
            this.panelRestoreDefaults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupNumberFormat)).EndInit();
            this.groupNumberFormat.ResumeLayout(false);
            this.groupNumberFormat.PerformLayout();
            this.tablePercentNF.ResumeLayout(false);
            this.tablePercentNF.PerformLayout();
            this.tableValueNF.ResumeLayout(false);
            this.tableValueNF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupLineAxis)).EndInit();
            this.groupLineAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLineAxisDimension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCalculation)).EndInit();
            this.groupCalculation.ResumeLayout(false);
            this.groupCalculation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAverageCalculation)).EndInit();
            this.panelAverageCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrowthCalculation)).EndInit();
            this.panelGrowthCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUseBarsAsYears.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUseBarsAsYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupApperance)).EndInit();
            this.groupApperance.ResumeLayout(false);
            this.groupApperance.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStyleIsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxArrowWidthIsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineArrowWith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorIsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStyleCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidthIsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLabelDisplay)).EndInit();
            this.groupLabelDisplay.ResumeLayout(false);
            this.groupLabelDisplay.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowTitle.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPosition)).EndInit();
            this.groupPosition.ResumeLayout(false);
            this.groupPosition.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStart.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.XtraScrollableControlEx xtraScrollableControl1;
        private DevExpress.XtraEditors.GroupControl groupPosition;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelStartBar;
        private DevExpress.XtraEditors.ComboBoxEditEx uxEnd;
        private DevExpress.XtraEditors.ComboBoxEditEx uxStart;
        private DevExpress.XtraEditors.LabelControl labelEndBar;
        private DevExpress.XtraEditors.GroupControl groupLabelDisplay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowValue;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowPercent;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowNumber;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.TextEdit editLabel;
        private DevExpress.XtraEditors.LabelControl uxLabelTitle;
        private DevExpress.XtraEditors.GroupControl groupApperance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelColor;
        private DevExpress.XtraEditors.CheckEdit uxLineStyleIsAuto;
        private DevExpress.XtraEditors.CheckEdit uxArrowWidthIsAuto;
        private ColorComboBox uxColorCombo;
        private DevExpress.XtraEditors.SpinEditEx uxLineArrowWith;
        private DevExpress.XtraEditors.CheckEdit uxColorIsAuto;
        private DevExpress.XtraEditors.LabelControl labelStyle;
        private DevExpress.XtraEditors.LineWidthEdit uxLineWidth;
        private DevExpress.XtraEditors.LabelControl labelLineWidth;
        private DevExpress.XtraEditors.LabelControl labelArrowWidth;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxLineStyleCombo;
        private DevExpress.XtraEditors.CheckEdit uxLineWidthIsAuto;
        private DevExpress.XtraEditors.GroupControl groupCalculation;
        private DevExpress.XtraEditors.PanelControlEx panelUseBarsAsYears;
        private DevExpress.XtraEditors.PanelControl panelGrowthCalculation;
        private DevExpress.XtraEditors.CheckEdit uxUseBarsAsYears;
        private DevExpress.XtraEditors.RadioGroup uxGrowthCalculation;
        private DevExpress.XtraEditors.PanelControl panelAverageCalculation;
        private DevExpress.XtraEditors.RadioGroup uxAverageCalculation;
        private DevExpress.XtraEditors.GroupControl groupLineAxis;
        private DevExpress.XtraEditors.RadioGroup uxLineAxisDimension;
        private DevExpress.XtraEditors.GroupControl groupNumberFormat;
        private System.Windows.Forms.TableLayoutPanel tableValueNF;
        private DevExpress.XtraEditors.LabelControl labelNFNumber;
        private NumberFormatComboBox numberFormatNumber;
        private DevExpress.XtraEditors.PanelControlEx panelRestoreDefaults;
        private DevExpress.XtraEditors.SimpleButton buttonRestoreDefaults;
        public System.Windows.Forms.ImageList imLineStyles;
        private System.Windows.Forms.TableLayoutPanel tablePercentNF;
        private DevExpress.XtraEditors.LabelControl labelNFPercent;
        private NumberFormatComboBox numberFormatPercent;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit uxAverageValue;
    }
}
