namespace SYROREL.Priravio5 {
    partial class ucChartLines {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChartLines));
            this.lblAxisBreakLines = new DevExpress.XtraEditors.LabelControl();
            this.lblAverageLine = new DevExpress.XtraEditors.LabelControl();
            this.lblSegmentComparisonProjectingLines = new DevExpress.XtraEditors.LabelControl();
            this.lblSegmentComparisonLine = new DevExpress.XtraEditors.LabelControl();
            this.lblBarComparisonLine = new DevExpress.XtraEditors.LabelControl();
            this.lblGrowthLines = new DevExpress.XtraEditors.LabelControl();
            this.lblValueAxis = new DevExpress.XtraEditors.LabelControl();
            this.lblVerticalLines = new DevExpress.XtraEditors.LabelControl();
            this.lblCategoricalAxis = new DevExpress.XtraEditors.LabelControl();
            this.lblLineBelowDataColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblGridLines = new DevExpress.XtraEditors.LabelControl();
            this.lblAnnotationLines = new DevExpress.XtraEditors.LabelControl();
            this.lblSegmentLinks = new DevExpress.XtraEditors.LabelControl();
            this.lblReferenceBubbleBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblLegendBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblSegmentBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblChartBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblDataSetLines = new DevExpress.XtraEditors.LabelControl();
            this.lblNetLineSeries = new DevExpress.XtraEditors.LabelControl();
            this.lblLineSeries = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.uxLineSeriesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxGroup2Width = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxNetLineSeriesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxDataSetLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxLineSeriesStyle = new Wizard2004.LineStylesComboBox();
            this.uxNetLineSeriesStyle = new Wizard2004.LineStylesComboBox();
            this.uxDataSetLinesStyle = new Wizard2004.LineStylesComboBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uxGroup1Width = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxAxisBreakLinesStyle = new Wizard2004.LineStylesComboBox();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.uxAxisBreakLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.uxValueAxesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxValueAxesStyle = new Wizard2004.LineStylesComboBox();
            this.uxCategoricalAxesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxCategoricalAxisStyle = new Wizard2004.LineStylesComboBox();
            this.uxGridLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxGridLinesStyle = new Wizard2004.LineStylesComboBox();
            this.uxLineBelowDataColumnWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxLineBelowDataColumnStyle = new Wizard2004.LineStylesComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.uxGroup3Width = new DevExpress.XtraEditors.LineWidthEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.uxAverageLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxAverageLineStyle = new Wizard2004.LineStylesComboBox();
            this.uxVerticalLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxVerticalLinesStyle = new Wizard2004.LineStylesComboBox();
            this.uxGrowthLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxGrowthLinesStyle = new Wizard2004.LineStylesComboBox();
            this.uxBarComparisonLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxBarComparisonLineStyle = new Wizard2004.LineStylesComboBox();
            this.uxSegmentComparisonLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxSegmentComparisonLineStyle = new Wizard2004.LineStylesComboBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.uxReferenceBubbleBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxGroup4Width = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxLegendBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.uxReferenceBubbleBorderStyle = new Wizard2004.LineStylesComboBox();
            this.uxSegmentBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxChartBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxLegendBorderStyle = new Wizard2004.LineStylesComboBox();
            this.uxSegmentBorderStyle = new Wizard2004.LineStylesComboBox();
            this.uxChartBorderStyle = new Wizard2004.LineStylesComboBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.uxSegmentComparisonProjectingLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxAnnotationLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxSegmentComparisonProjectingLinesStyle = new Wizard2004.LineStylesComboBox();
            this.uxSegmentLinksWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxSegmentLinksStyle = new Wizard2004.LineStylesComboBox();
            this.uxAnnotationLinesStyle = new Wizard2004.LineStylesComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uxGrowthGrowthLineStyle = new Wizard2004.LineStylesComboBox();
            this.uxGrowthGrowthLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.lblGrowthGrowthLine = new DevExpress.XtraEditors.LabelControl();
            this.uxGrowthShareLinesStyle = new Wizard2004.LineStylesComboBox();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.uxGrowthShareLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.lblGrowthShareLines = new DevExpress.XtraEditors.LabelControl();
            this.uxNormativeBandStyle = new Wizard2004.LineStylesComboBox();
            this.uxNormativeBandWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.lblNormativeBand = new DevExpress.XtraEditors.LabelControl();
            this.uxQuadrantLinesStyle = new Wizard2004.LineStylesComboBox();
            this.uxQuadrantLinesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.lblQuadrantLine = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxGroup5Width = new DevExpress.XtraEditors.LineWidthEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineSeriesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup2Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeriesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataSetLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineSeriesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeriesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataSetLinesStyle.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup1Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueAxesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueAxesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCategoricalAxesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCategoricalAxisStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineBelowDataColumnWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineBelowDataColumnStyle.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup3Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLineStyle.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReferenceBubbleBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup4Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReferenceBubbleBorderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBorderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderStyle.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonProjectingLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonProjectingLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLinksWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLinksStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLinesStyle.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrowthLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrowthLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShareLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShareLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLinesStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLinesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup5Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAxisBreakLines
            // 
            resources.ApplyResources(this.lblAxisBreakLines, "lblAxisBreakLines");
            this.lblAxisBreakLines.Name = "lblAxisBreakLines";
            // 
            // lblAverageLine
            // 
            resources.ApplyResources(this.lblAverageLine, "lblAverageLine");
            this.lblAverageLine.Name = "lblAverageLine";
            // 
            // lblSegmentComparisonProjectingLines
            // 
            resources.ApplyResources(this.lblSegmentComparisonProjectingLines, "lblSegmentComparisonProjectingLines");
            this.lblSegmentComparisonProjectingLines.Name = "lblSegmentComparisonProjectingLines";
            // 
            // lblSegmentComparisonLine
            // 
            resources.ApplyResources(this.lblSegmentComparisonLine, "lblSegmentComparisonLine");
            this.lblSegmentComparisonLine.Name = "lblSegmentComparisonLine";
            // 
            // lblBarComparisonLine
            // 
            resources.ApplyResources(this.lblBarComparisonLine, "lblBarComparisonLine");
            this.lblBarComparisonLine.Name = "lblBarComparisonLine";
            // 
            // lblGrowthLines
            // 
            resources.ApplyResources(this.lblGrowthLines, "lblGrowthLines");
            this.lblGrowthLines.Name = "lblGrowthLines";
            // 
            // lblValueAxis
            // 
            resources.ApplyResources(this.lblValueAxis, "lblValueAxis");
            this.lblValueAxis.Name = "lblValueAxis";
            // 
            // lblVerticalLines
            // 
            resources.ApplyResources(this.lblVerticalLines, "lblVerticalLines");
            this.lblVerticalLines.Name = "lblVerticalLines";
            // 
            // lblCategoricalAxis
            // 
            resources.ApplyResources(this.lblCategoricalAxis, "lblCategoricalAxis");
            this.lblCategoricalAxis.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCategoricalAxis.Appearance.ForeColor")));
            this.lblCategoricalAxis.Appearance.Options.UseForeColor = true;
            this.lblCategoricalAxis.Name = "lblCategoricalAxis";
            // 
            // lblLineBelowDataColumn
            // 
            resources.ApplyResources(this.lblLineBelowDataColumn, "lblLineBelowDataColumn");
            this.lblLineBelowDataColumn.Name = "lblLineBelowDataColumn";
            // 
            // lblGridLines
            // 
            resources.ApplyResources(this.lblGridLines, "lblGridLines");
            this.lblGridLines.Name = "lblGridLines";
            // 
            // lblAnnotationLines
            // 
            resources.ApplyResources(this.lblAnnotationLines, "lblAnnotationLines");
            this.lblAnnotationLines.Name = "lblAnnotationLines";
            // 
            // lblSegmentLinks
            // 
            resources.ApplyResources(this.lblSegmentLinks, "lblSegmentLinks");
            this.lblSegmentLinks.Name = "lblSegmentLinks";
            // 
            // lblReferenceBubbleBorder
            // 
            resources.ApplyResources(this.lblReferenceBubbleBorder, "lblReferenceBubbleBorder");
            this.lblReferenceBubbleBorder.Name = "lblReferenceBubbleBorder";
            // 
            // lblLegendBorder
            // 
            resources.ApplyResources(this.lblLegendBorder, "lblLegendBorder");
            this.lblLegendBorder.Name = "lblLegendBorder";
            // 
            // lblSegmentBorder
            // 
            resources.ApplyResources(this.lblSegmentBorder, "lblSegmentBorder");
            this.lblSegmentBorder.Name = "lblSegmentBorder";
            // 
            // lblChartBorder
            // 
            resources.ApplyResources(this.lblChartBorder, "lblChartBorder");
            this.lblChartBorder.Name = "lblChartBorder";
            // 
            // lblDataSetLines
            // 
            resources.ApplyResources(this.lblDataSetLines, "lblDataSetLines");
            this.lblDataSetLines.Name = "lblDataSetLines";
            // 
            // lblNetLineSeries
            // 
            resources.ApplyResources(this.lblNetLineSeries, "lblNetLineSeries");
            this.lblNetLineSeries.Name = "lblNetLineSeries";
            // 
            // lblLineSeries
            // 
            resources.ApplyResources(this.lblLineSeries, "lblLineSeries");
            this.lblLineSeries.Name = "lblLineSeries";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLineSeries, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxLineSeriesWidth, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxGroup2Width, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNetLineSeries, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxNetLineSeriesWidth, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxDataSetLinesWidth, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDataSetLines, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxLineSeriesStyle, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxNetLineSeriesStyle, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxDataSetLinesStyle, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelControl3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl3, 3);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // uxLineSeriesWidth
            // 
            resources.ApplyResources(this.uxLineSeriesWidth, "uxLineSeriesWidth");
            this.uxLineSeriesWidth.Name = "uxLineSeriesWidth";
            this.uxLineSeriesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxLineSeriesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLineSeriesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineSeriesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxLineSeriesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineSeriesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGroup2Width
            // 
            resources.ApplyResources(this.uxGroup2Width, "uxGroup2Width");
            this.uxGroup2Width.Name = "uxGroup2Width";
            this.uxGroup2Width.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxGroup2Width.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGroup2Width.Properties.Appearance.Font")));
            this.uxGroup2Width.Properties.Appearance.Options.UseFont = true;
            this.uxGroup2Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGroup2Width.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup2Width.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGroup2Width.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup2Width.EditValueChanged += new System.EventHandler(this.uxGroup2Width_EditValueChanged_1);
            // 
            // uxNetLineSeriesWidth
            // 
            resources.ApplyResources(this.uxNetLineSeriesWidth, "uxNetLineSeriesWidth");
            this.uxNetLineSeriesWidth.Name = "uxNetLineSeriesWidth";
            this.uxNetLineSeriesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxNetLineSeriesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxNetLineSeriesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxNetLineSeriesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxNetLineSeriesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxNetLineSeriesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxDataSetLinesWidth
            // 
            resources.ApplyResources(this.uxDataSetLinesWidth, "uxDataSetLinesWidth");
            this.uxDataSetLinesWidth.Name = "uxDataSetLinesWidth";
            this.uxDataSetLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxDataSetLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxDataSetLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDataSetLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxDataSetLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDataSetLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxLineSeriesStyle
            // 
            resources.ApplyResources(this.uxLineSeriesStyle, "uxLineSeriesStyle");
            this.uxLineSeriesStyle.Name = "uxLineSeriesStyle";
            this.uxLineSeriesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxLineSeriesStyle.Properties.Appearance.Font")));
            this.uxLineSeriesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxLineSeriesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineSeriesStyle.Properties.Buttons"))))});
            this.uxLineSeriesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineSeriesStyle.Properties.Items"), resources.GetObject("uxLineSeriesStyle.Properties.Items1"), ((int)(resources.GetObject("uxLineSeriesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineSeriesStyle.Properties.Items3"), resources.GetObject("uxLineSeriesStyle.Properties.Items4"), ((int)(resources.GetObject("uxLineSeriesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineSeriesStyle.Properties.Items6"), resources.GetObject("uxLineSeriesStyle.Properties.Items7"), ((int)(resources.GetObject("uxLineSeriesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineSeriesStyle.Properties.Items9"), resources.GetObject("uxLineSeriesStyle.Properties.Items10"), ((int)(resources.GetObject("uxLineSeriesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineSeriesStyle.Properties.Items12"), resources.GetObject("uxLineSeriesStyle.Properties.Items13"), ((int)(resources.GetObject("uxLineSeriesStyle.Properties.Items14"))))});
            this.uxLineSeriesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxLineSeriesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxNetLineSeriesStyle
            // 
            resources.ApplyResources(this.uxNetLineSeriesStyle, "uxNetLineSeriesStyle");
            this.uxNetLineSeriesStyle.Name = "uxNetLineSeriesStyle";
            this.uxNetLineSeriesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxNetLineSeriesStyle.Properties.Appearance.Font")));
            this.uxNetLineSeriesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxNetLineSeriesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNetLineSeriesStyle.Properties.Buttons"))))});
            this.uxNetLineSeriesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNetLineSeriesStyle.Properties.Items"), resources.GetObject("uxNetLineSeriesStyle.Properties.Items1"), ((int)(resources.GetObject("uxNetLineSeriesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNetLineSeriesStyle.Properties.Items3"), resources.GetObject("uxNetLineSeriesStyle.Properties.Items4"), ((int)(resources.GetObject("uxNetLineSeriesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNetLineSeriesStyle.Properties.Items6"), resources.GetObject("uxNetLineSeriesStyle.Properties.Items7"), ((int)(resources.GetObject("uxNetLineSeriesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNetLineSeriesStyle.Properties.Items9"), resources.GetObject("uxNetLineSeriesStyle.Properties.Items10"), ((int)(resources.GetObject("uxNetLineSeriesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNetLineSeriesStyle.Properties.Items12"), resources.GetObject("uxNetLineSeriesStyle.Properties.Items13"), ((int)(resources.GetObject("uxNetLineSeriesStyle.Properties.Items14"))))});
            this.uxNetLineSeriesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxNetLineSeriesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxDataSetLinesStyle
            // 
            resources.ApplyResources(this.uxDataSetLinesStyle, "uxDataSetLinesStyle");
            this.uxDataSetLinesStyle.Name = "uxDataSetLinesStyle";
            this.uxDataSetLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxDataSetLinesStyle.Properties.Appearance.Font")));
            this.uxDataSetLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxDataSetLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDataSetLinesStyle.Properties.Buttons"))))});
            this.uxDataSetLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDataSetLinesStyle.Properties.Items"), resources.GetObject("uxDataSetLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxDataSetLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDataSetLinesStyle.Properties.Items3"), resources.GetObject("uxDataSetLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxDataSetLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDataSetLinesStyle.Properties.Items6"), resources.GetObject("uxDataSetLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxDataSetLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDataSetLinesStyle.Properties.Items9"), resources.GetObject("uxDataSetLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxDataSetLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDataSetLinesStyle.Properties.Items12"), resources.GetObject("uxDataSetLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxDataSetLinesStyle.Properties.Items14"))))});
            this.uxDataSetLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxDataSetLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uxGroup1Width, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxAxisBreakLinesStyle, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.panelControl4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxAxisBreakLinesWidth, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAxisBreakLines, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.uxValueAxesWidth, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblValueAxis, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxValueAxesStyle, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxCategoricalAxesWidth, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCategoricalAxis, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.uxCategoricalAxisStyle, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblGridLines, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.uxGridLinesWidth, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.uxGridLinesStyle, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblLineBelowDataColumn, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.uxLineBelowDataColumnWidth, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.uxLineBelowDataColumnStyle, 2, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // uxGroup1Width
            // 
            resources.ApplyResources(this.uxGroup1Width, "uxGroup1Width");
            this.uxGroup1Width.Name = "uxGroup1Width";
            this.uxGroup1Width.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxGroup1Width.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGroup1Width.Properties.Appearance.Font")));
            this.uxGroup1Width.Properties.Appearance.Options.UseFont = true;
            this.uxGroup1Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGroup1Width.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup1Width.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGroup1Width.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup1Width.EditValueChanged += new System.EventHandler(this.uxGroup1Width_EditValueChanged);
            // 
            // uxAxisBreakLinesStyle
            // 
            resources.ApplyResources(this.uxAxisBreakLinesStyle, "uxAxisBreakLinesStyle");
            this.uxAxisBreakLinesStyle.Name = "uxAxisBreakLinesStyle";
            this.uxAxisBreakLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Appearance.Font")));
            this.uxAxisBreakLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxAxisBreakLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Buttons"))))});
            this.uxAxisBreakLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAxisBreakLinesStyle.Properties.Items"), resources.GetObject("uxAxisBreakLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAxisBreakLinesStyle.Properties.Items3"), resources.GetObject("uxAxisBreakLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAxisBreakLinesStyle.Properties.Items6"), resources.GetObject("uxAxisBreakLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAxisBreakLinesStyle.Properties.Items9"), resources.GetObject("uxAxisBreakLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAxisBreakLinesStyle.Properties.Items12"), resources.GetObject("uxAxisBreakLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxAxisBreakLinesStyle.Properties.Items14"))))});
            this.uxAxisBreakLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxAxisBreakLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // panelControl4
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panelControl4, 3);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // uxAxisBreakLinesWidth
            // 
            resources.ApplyResources(this.uxAxisBreakLinesWidth, "uxAxisBreakLinesWidth");
            this.uxAxisBreakLinesWidth.Name = "uxAxisBreakLinesWidth";
            this.uxAxisBreakLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxAxisBreakLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxAxisBreakLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAxisBreakLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxAxisBreakLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAxisBreakLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Name = "label6";
            // 
            // uxValueAxesWidth
            // 
            resources.ApplyResources(this.uxValueAxesWidth, "uxValueAxesWidth");
            this.uxValueAxesWidth.Name = "uxValueAxesWidth";
            this.uxValueAxesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxValueAxesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxValueAxesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxValueAxesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxValueAxesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxValueAxesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxValueAxesStyle
            // 
            resources.ApplyResources(this.uxValueAxesStyle, "uxValueAxesStyle");
            this.uxValueAxesStyle.Name = "uxValueAxesStyle";
            this.uxValueAxesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxValueAxesStyle.Properties.Appearance.Font")));
            this.uxValueAxesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxValueAxesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxValueAxesStyle.Properties.Buttons"))))});
            this.uxValueAxesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxValueAxesStyle.Properties.Items"), resources.GetObject("uxValueAxesStyle.Properties.Items1"), ((int)(resources.GetObject("uxValueAxesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxValueAxesStyle.Properties.Items3"), resources.GetObject("uxValueAxesStyle.Properties.Items4"), ((int)(resources.GetObject("uxValueAxesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxValueAxesStyle.Properties.Items6"), resources.GetObject("uxValueAxesStyle.Properties.Items7"), ((int)(resources.GetObject("uxValueAxesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxValueAxesStyle.Properties.Items9"), resources.GetObject("uxValueAxesStyle.Properties.Items10"), ((int)(resources.GetObject("uxValueAxesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxValueAxesStyle.Properties.Items12"), resources.GetObject("uxValueAxesStyle.Properties.Items13"), ((int)(resources.GetObject("uxValueAxesStyle.Properties.Items14"))))});
            this.uxValueAxesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxValueAxesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxCategoricalAxesWidth
            // 
            resources.ApplyResources(this.uxCategoricalAxesWidth, "uxCategoricalAxesWidth");
            this.uxCategoricalAxesWidth.Name = "uxCategoricalAxesWidth";
            this.uxCategoricalAxesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxCategoricalAxesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxCategoricalAxesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxCategoricalAxesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxCategoricalAxesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxCategoricalAxesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxCategoricalAxisStyle
            // 
            resources.ApplyResources(this.uxCategoricalAxisStyle, "uxCategoricalAxisStyle");
            this.uxCategoricalAxisStyle.Name = "uxCategoricalAxisStyle";
            this.uxCategoricalAxisStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxCategoricalAxisStyle.Properties.Appearance.Font")));
            this.uxCategoricalAxisStyle.Properties.Appearance.Options.UseFont = true;
            this.uxCategoricalAxisStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxCategoricalAxisStyle.Properties.Buttons"))))});
            this.uxCategoricalAxisStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxCategoricalAxisStyle.Properties.Items"), resources.GetObject("uxCategoricalAxisStyle.Properties.Items1"), ((int)(resources.GetObject("uxCategoricalAxisStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxCategoricalAxisStyle.Properties.Items3"), resources.GetObject("uxCategoricalAxisStyle.Properties.Items4"), ((int)(resources.GetObject("uxCategoricalAxisStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxCategoricalAxisStyle.Properties.Items6"), resources.GetObject("uxCategoricalAxisStyle.Properties.Items7"), ((int)(resources.GetObject("uxCategoricalAxisStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxCategoricalAxisStyle.Properties.Items9"), resources.GetObject("uxCategoricalAxisStyle.Properties.Items10"), ((int)(resources.GetObject("uxCategoricalAxisStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxCategoricalAxisStyle.Properties.Items12"), resources.GetObject("uxCategoricalAxisStyle.Properties.Items13"), ((int)(resources.GetObject("uxCategoricalAxisStyle.Properties.Items14"))))});
            this.uxCategoricalAxisStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxCategoricalAxisStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGridLinesWidth
            // 
            resources.ApplyResources(this.uxGridLinesWidth, "uxGridLinesWidth");
            this.uxGridLinesWidth.Name = "uxGridLinesWidth";
            this.uxGridLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxGridLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGridLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGridLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGridLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGridLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGridLinesStyle
            // 
            resources.ApplyResources(this.uxGridLinesStyle, "uxGridLinesStyle");
            this.uxGridLinesStyle.Name = "uxGridLinesStyle";
            this.uxGridLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGridLinesStyle.Properties.Appearance.Font")));
            this.uxGridLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxGridLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGridLinesStyle.Properties.Buttons"))))});
            this.uxGridLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGridLinesStyle.Properties.Items"), resources.GetObject("uxGridLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxGridLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGridLinesStyle.Properties.Items3"), resources.GetObject("uxGridLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxGridLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGridLinesStyle.Properties.Items6"), resources.GetObject("uxGridLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxGridLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGridLinesStyle.Properties.Items9"), resources.GetObject("uxGridLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxGridLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGridLinesStyle.Properties.Items12"), resources.GetObject("uxGridLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxGridLinesStyle.Properties.Items14"))))});
            this.uxGridLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxGridLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxLineBelowDataColumnWidth
            // 
            resources.ApplyResources(this.uxLineBelowDataColumnWidth, "uxLineBelowDataColumnWidth");
            this.uxLineBelowDataColumnWidth.Name = "uxLineBelowDataColumnWidth";
            this.uxLineBelowDataColumnWidth.Properties.Appearance.Options.UseFont = true;
            this.uxLineBelowDataColumnWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLineBelowDataColumnWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineBelowDataColumnWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxLineBelowDataColumnWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineBelowDataColumnWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxLineBelowDataColumnStyle
            // 
            resources.ApplyResources(this.uxLineBelowDataColumnStyle, "uxLineBelowDataColumnStyle");
            this.uxLineBelowDataColumnStyle.Name = "uxLineBelowDataColumnStyle";
            this.uxLineBelowDataColumnStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Appearance.Font")));
            this.uxLineBelowDataColumnStyle.Properties.Appearance.Options.UseFont = true;
            this.uxLineBelowDataColumnStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Buttons"))))});
            this.uxLineBelowDataColumnStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineBelowDataColumnStyle.Properties.Items"), resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items1"), ((int)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineBelowDataColumnStyle.Properties.Items3"), resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items4"), ((int)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineBelowDataColumnStyle.Properties.Items6"), resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items7"), ((int)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineBelowDataColumnStyle.Properties.Items9"), resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items10"), ((int)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineBelowDataColumnStyle.Properties.Items12"), resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items13"), ((int)(resources.GetObject("uxLineBelowDataColumnStyle.Properties.Items14"))))});
            this.uxLineBelowDataColumnStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxLineBelowDataColumnStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.uxGroup3Width, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelControl6, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblAverageLine, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxAverageLineWidth, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxAverageLineStyle, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblVerticalLines, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxVerticalLinesWidth, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxVerticalLinesStyle, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblGrowthLines, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.uxGrowthLinesWidth, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.uxGrowthLinesStyle, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblBarComparisonLine, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.uxBarComparisonLineWidth, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.uxBarComparisonLineStyle, 2, 6);
            this.tableLayoutPanel4.Controls.Add(this.lblSegmentComparisonLine, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.uxSegmentComparisonLineWidth, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.uxSegmentComparisonLineStyle, 2, 7);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Name = "label1";
            // 
            // uxGroup3Width
            // 
            resources.ApplyResources(this.uxGroup3Width, "uxGroup3Width");
            this.uxGroup3Width.Name = "uxGroup3Width";
            this.uxGroup3Width.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxGroup3Width.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGroup3Width.Properties.Appearance.Font")));
            this.uxGroup3Width.Properties.Appearance.Options.UseFont = true;
            this.uxGroup3Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGroup3Width.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup3Width.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGroup3Width.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup3Width.EditValueChanged += new System.EventHandler(this.uxGroup3Width_EditValueChanged);
            // 
            // panelControl6
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panelControl6, 3);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // uxAverageLineWidth
            // 
            resources.ApplyResources(this.uxAverageLineWidth, "uxAverageLineWidth");
            this.uxAverageLineWidth.Name = "uxAverageLineWidth";
            this.uxAverageLineWidth.Properties.Appearance.Options.UseFont = true;
            this.uxAverageLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxAverageLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAverageLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxAverageLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAverageLineWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxAverageLineStyle
            // 
            resources.ApplyResources(this.uxAverageLineStyle, "uxAverageLineStyle");
            this.uxAverageLineStyle.Name = "uxAverageLineStyle";
            this.uxAverageLineStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxAverageLineStyle.Properties.Appearance.Font")));
            this.uxAverageLineStyle.Properties.Appearance.Options.UseFont = true;
            this.uxAverageLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAverageLineStyle.Properties.Buttons"))))});
            this.uxAverageLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAverageLineStyle.Properties.Items"), resources.GetObject("uxAverageLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxAverageLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAverageLineStyle.Properties.Items3"), resources.GetObject("uxAverageLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxAverageLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAverageLineStyle.Properties.Items6"), resources.GetObject("uxAverageLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxAverageLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAverageLineStyle.Properties.Items9"), resources.GetObject("uxAverageLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxAverageLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAverageLineStyle.Properties.Items12"), resources.GetObject("uxAverageLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxAverageLineStyle.Properties.Items14"))))});
            this.uxAverageLineStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxAverageLineStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxVerticalLinesWidth
            // 
            resources.ApplyResources(this.uxVerticalLinesWidth, "uxVerticalLinesWidth");
            this.uxVerticalLinesWidth.Name = "uxVerticalLinesWidth";
            this.uxVerticalLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxVerticalLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxVerticalLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxVerticalLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxVerticalLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxVerticalLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxVerticalLinesStyle
            // 
            resources.ApplyResources(this.uxVerticalLinesStyle, "uxVerticalLinesStyle");
            this.uxVerticalLinesStyle.Name = "uxVerticalLinesStyle";
            this.uxVerticalLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxVerticalLinesStyle.Properties.Appearance.Font")));
            this.uxVerticalLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxVerticalLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxVerticalLinesStyle.Properties.Buttons"))))});
            this.uxVerticalLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxVerticalLinesStyle.Properties.Items"), resources.GetObject("uxVerticalLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxVerticalLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxVerticalLinesStyle.Properties.Items3"), resources.GetObject("uxVerticalLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxVerticalLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxVerticalLinesStyle.Properties.Items6"), resources.GetObject("uxVerticalLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxVerticalLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxVerticalLinesStyle.Properties.Items9"), resources.GetObject("uxVerticalLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxVerticalLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxVerticalLinesStyle.Properties.Items12"), resources.GetObject("uxVerticalLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxVerticalLinesStyle.Properties.Items14"))))});
            this.uxVerticalLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxVerticalLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGrowthLinesWidth
            // 
            resources.ApplyResources(this.uxGrowthLinesWidth, "uxGrowthLinesWidth");
            this.uxGrowthLinesWidth.Name = "uxGrowthLinesWidth";
            this.uxGrowthLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGrowthLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGrowthLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGrowthLinesStyle
            // 
            resources.ApplyResources(this.uxGrowthLinesStyle, "uxGrowthLinesStyle");
            this.uxGrowthLinesStyle.Name = "uxGrowthLinesStyle";
            this.uxGrowthLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGrowthLinesStyle.Properties.Appearance.Font")));
            this.uxGrowthLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthLinesStyle.Properties.Buttons"))))});
            this.uxGrowthLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthLinesStyle.Properties.Items"), resources.GetObject("uxGrowthLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxGrowthLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthLinesStyle.Properties.Items3"), resources.GetObject("uxGrowthLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxGrowthLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthLinesStyle.Properties.Items6"), resources.GetObject("uxGrowthLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxGrowthLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthLinesStyle.Properties.Items9"), resources.GetObject("uxGrowthLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxGrowthLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthLinesStyle.Properties.Items12"), resources.GetObject("uxGrowthLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxGrowthLinesStyle.Properties.Items14"))))});
            this.uxGrowthLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxGrowthLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxBarComparisonLineWidth
            // 
            resources.ApplyResources(this.uxBarComparisonLineWidth, "uxBarComparisonLineWidth");
            this.uxBarComparisonLineWidth.Name = "uxBarComparisonLineWidth";
            this.uxBarComparisonLineWidth.Properties.Appearance.Options.UseFont = true;
            this.uxBarComparisonLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxBarComparisonLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBarComparisonLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxBarComparisonLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBarComparisonLineWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxBarComparisonLineStyle
            // 
            resources.ApplyResources(this.uxBarComparisonLineStyle, "uxBarComparisonLineStyle");
            this.uxBarComparisonLineStyle.Name = "uxBarComparisonLineStyle";
            this.uxBarComparisonLineStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxBarComparisonLineStyle.Properties.Appearance.Font")));
            this.uxBarComparisonLineStyle.Properties.Appearance.Options.UseFont = true;
            this.uxBarComparisonLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBarComparisonLineStyle.Properties.Buttons"))))});
            this.uxBarComparisonLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarComparisonLineStyle.Properties.Items"), resources.GetObject("uxBarComparisonLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxBarComparisonLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarComparisonLineStyle.Properties.Items3"), resources.GetObject("uxBarComparisonLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxBarComparisonLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarComparisonLineStyle.Properties.Items6"), resources.GetObject("uxBarComparisonLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxBarComparisonLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarComparisonLineStyle.Properties.Items9"), resources.GetObject("uxBarComparisonLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxBarComparisonLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarComparisonLineStyle.Properties.Items12"), resources.GetObject("uxBarComparisonLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxBarComparisonLineStyle.Properties.Items14"))))});
            this.uxBarComparisonLineStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxBarComparisonLineStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentComparisonLineWidth
            // 
            resources.ApplyResources(this.uxSegmentComparisonLineWidth, "uxSegmentComparisonLineWidth");
            this.uxSegmentComparisonLineWidth.Name = "uxSegmentComparisonLineWidth";
            this.uxSegmentComparisonLineWidth.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentComparisonLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxSegmentComparisonLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentComparisonLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxSegmentComparisonLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentComparisonLineWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentComparisonLineStyle
            // 
            resources.ApplyResources(this.uxSegmentComparisonLineStyle, "uxSegmentComparisonLineStyle");
            this.uxSegmentComparisonLineStyle.Name = "uxSegmentComparisonLineStyle";
            this.uxSegmentComparisonLineStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Appearance.Font")));
            this.uxSegmentComparisonLineStyle.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentComparisonLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Buttons"))))});
            this.uxSegmentComparisonLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonLineStyle.Properties.Items"), resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonLineStyle.Properties.Items3"), resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonLineStyle.Properties.Items6"), resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonLineStyle.Properties.Items9"), resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonLineStyle.Properties.Items12"), resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxSegmentComparisonLineStyle.Properties.Items14"))))});
            this.uxSegmentComparisonLineStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxSegmentComparisonLineStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panelControl8, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.uxReferenceBubbleBorderWidth, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.uxGroup4Width, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.uxLegendBorderWidth, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.uxReferenceBubbleBorderStyle, 2, 6);
            this.tableLayoutPanel5.Controls.Add(this.uxSegmentBorderWidth, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.lblChartBorder, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.uxChartBorderWidth, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.uxLegendBorderStyle, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.uxSegmentBorderStyle, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.uxChartBorderStyle, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblReferenceBubbleBorder, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.lblLegendBorder, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lblSegmentBorder, 0, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panelControl8
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.panelControl8, 3);
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.Name = "panelControl8";
            // 
            // uxReferenceBubbleBorderWidth
            // 
            resources.ApplyResources(this.uxReferenceBubbleBorderWidth, "uxReferenceBubbleBorderWidth");
            this.uxReferenceBubbleBorderWidth.Name = "uxReferenceBubbleBorderWidth";
            this.uxReferenceBubbleBorderWidth.Properties.Appearance.Options.UseFont = true;
            this.uxReferenceBubbleBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxReferenceBubbleBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxReferenceBubbleBorderWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxReferenceBubbleBorderWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxReferenceBubbleBorderWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGroup4Width
            // 
            resources.ApplyResources(this.uxGroup4Width, "uxGroup4Width");
            this.uxGroup4Width.Name = "uxGroup4Width";
            this.uxGroup4Width.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxGroup4Width.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGroup4Width.Properties.Appearance.Font")));
            this.uxGroup4Width.Properties.Appearance.Options.UseFont = true;
            this.uxGroup4Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGroup4Width.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup4Width.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGroup4Width.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup4Width.EditValueChanged += new System.EventHandler(this.uxGroup4Width_EditValueChanged);
            // 
            // uxLegendBorderWidth
            // 
            resources.ApplyResources(this.uxLegendBorderWidth, "uxLegendBorderWidth");
            this.uxLegendBorderWidth.Name = "uxLegendBorderWidth";
            this.uxLegendBorderWidth.Properties.Appearance.Options.UseFont = true;
            this.uxLegendBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLegendBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLegendBorderWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxLegendBorderWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLegendBorderWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Name = "label4";
            // 
            // uxReferenceBubbleBorderStyle
            // 
            resources.ApplyResources(this.uxReferenceBubbleBorderStyle, "uxReferenceBubbleBorderStyle");
            this.uxReferenceBubbleBorderStyle.Name = "uxReferenceBubbleBorderStyle";
            this.uxReferenceBubbleBorderStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Appearance.Font")));
            this.uxReferenceBubbleBorderStyle.Properties.Appearance.Options.UseFont = true;
            this.uxReferenceBubbleBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Buttons"))))});
            this.uxReferenceBubbleBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxReferenceBubbleBorderStyle.Properties.Items"), resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxReferenceBubbleBorderStyle.Properties.Items3"), resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxReferenceBubbleBorderStyle.Properties.Items6"), resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxReferenceBubbleBorderStyle.Properties.Items9"), resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxReferenceBubbleBorderStyle.Properties.Items12"), resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxReferenceBubbleBorderStyle.Properties.Items14"))))});
            this.uxReferenceBubbleBorderStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxReferenceBubbleBorderStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentBorderWidth
            // 
            resources.ApplyResources(this.uxSegmentBorderWidth, "uxSegmentBorderWidth");
            this.uxSegmentBorderWidth.Name = "uxSegmentBorderWidth";
            this.uxSegmentBorderWidth.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxSegmentBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentBorderWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxSegmentBorderWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentBorderWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxChartBorderWidth
            // 
            resources.ApplyResources(this.uxChartBorderWidth, "uxChartBorderWidth");
            this.uxChartBorderWidth.Name = "uxChartBorderWidth";
            this.uxChartBorderWidth.Properties.Appearance.Options.UseFont = true;
            this.uxChartBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxChartBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxChartBorderWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxChartBorderWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxChartBorderWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxLegendBorderStyle
            // 
            resources.ApplyResources(this.uxLegendBorderStyle, "uxLegendBorderStyle");
            this.uxLegendBorderStyle.Name = "uxLegendBorderStyle";
            this.uxLegendBorderStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxLegendBorderStyle.Properties.Appearance.Font")));
            this.uxLegendBorderStyle.Properties.Appearance.Options.UseFont = true;
            this.uxLegendBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLegendBorderStyle.Properties.Buttons"))))});
            this.uxLegendBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLegendBorderStyle.Properties.Items"), resources.GetObject("uxLegendBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxLegendBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLegendBorderStyle.Properties.Items3"), resources.GetObject("uxLegendBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxLegendBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLegendBorderStyle.Properties.Items6"), resources.GetObject("uxLegendBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxLegendBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLegendBorderStyle.Properties.Items9"), resources.GetObject("uxLegendBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxLegendBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLegendBorderStyle.Properties.Items12"), resources.GetObject("uxLegendBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxLegendBorderStyle.Properties.Items14"))))});
            this.uxLegendBorderStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxLegendBorderStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentBorderStyle
            // 
            resources.ApplyResources(this.uxSegmentBorderStyle, "uxSegmentBorderStyle");
            this.uxSegmentBorderStyle.Name = "uxSegmentBorderStyle";
            this.uxSegmentBorderStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxSegmentBorderStyle.Properties.Appearance.Font")));
            this.uxSegmentBorderStyle.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentBorderStyle.Properties.Buttons"))))});
            this.uxSegmentBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentBorderStyle.Properties.Items"), resources.GetObject("uxSegmentBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxSegmentBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentBorderStyle.Properties.Items3"), resources.GetObject("uxSegmentBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxSegmentBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentBorderStyle.Properties.Items6"), resources.GetObject("uxSegmentBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxSegmentBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentBorderStyle.Properties.Items9"), resources.GetObject("uxSegmentBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxSegmentBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentBorderStyle.Properties.Items12"), resources.GetObject("uxSegmentBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxSegmentBorderStyle.Properties.Items14"))))});
            this.uxSegmentBorderStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxSegmentBorderStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxChartBorderStyle
            // 
            resources.ApplyResources(this.uxChartBorderStyle, "uxChartBorderStyle");
            this.uxChartBorderStyle.Name = "uxChartBorderStyle";
            this.uxChartBorderStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxChartBorderStyle.Properties.Appearance.Font")));
            this.uxChartBorderStyle.Properties.Appearance.Options.UseFont = true;
            this.uxChartBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxChartBorderStyle.Properties.Buttons"))))});
            this.uxChartBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxChartBorderStyle.Properties.Items"), resources.GetObject("uxChartBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxChartBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxChartBorderStyle.Properties.Items3"), resources.GetObject("uxChartBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxChartBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxChartBorderStyle.Properties.Items6"), resources.GetObject("uxChartBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxChartBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxChartBorderStyle.Properties.Items9"), resources.GetObject("uxChartBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxChartBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxChartBorderStyle.Properties.Items12"), resources.GetObject("uxChartBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxChartBorderStyle.Properties.Items14"))))});
            this.uxChartBorderStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxChartBorderStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lblSegmentComparisonProjectingLines, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lblSegmentLinks, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblAnnotationLines, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.uxSegmentComparisonProjectingLinesWidth, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.uxAnnotationLinesWidth, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.uxSegmentComparisonProjectingLinesStyle, 2, 4);
            this.tableLayoutPanel6.Controls.Add(this.uxSegmentLinksWidth, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.uxSegmentLinksStyle, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.uxAnnotationLinesStyle, 2, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // uxSegmentComparisonProjectingLinesWidth
            // 
            resources.ApplyResources(this.uxSegmentComparisonProjectingLinesWidth, "uxSegmentComparisonProjectingLinesWidth");
            this.uxSegmentComparisonProjectingLinesWidth.Name = "uxSegmentComparisonProjectingLinesWidth";
            this.uxSegmentComparisonProjectingLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentComparisonProjectingLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxSegmentComparisonProjectingLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentComparisonProjectingLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxSegmentComparisonProjectingLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentComparisonProjectingLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxAnnotationLinesWidth
            // 
            resources.ApplyResources(this.uxAnnotationLinesWidth, "uxAnnotationLinesWidth");
            this.uxAnnotationLinesWidth.Name = "uxAnnotationLinesWidth";
            this.uxAnnotationLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxAnnotationLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxAnnotationLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAnnotationLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxAnnotationLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAnnotationLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentComparisonProjectingLinesStyle
            // 
            resources.ApplyResources(this.uxSegmentComparisonProjectingLinesStyle, "uxSegmentComparisonProjectingLinesStyle");
            this.uxSegmentComparisonProjectingLinesStyle.Name = "uxSegmentComparisonProjectingLinesStyle";
            this.uxSegmentComparisonProjectingLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Appearance.Font")));
            this.uxSegmentComparisonProjectingLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentComparisonProjectingLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Buttons"))))});
            this.uxSegmentComparisonProjectingLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonProjectingLinesStyle.Properties.Items"), resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonProjectingLinesStyle.Properties.Items3"), resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonProjectingLinesStyle.Properties.Items6"), resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonProjectingLinesStyle.Properties.Items9"), resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentComparisonProjectingLinesStyle.Properties.Items12"), resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxSegmentComparisonProjectingLinesStyle.Properties.Items14"))))});
            this.uxSegmentComparisonProjectingLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxSegmentComparisonProjectingLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentLinksWidth
            // 
            resources.ApplyResources(this.uxSegmentLinksWidth, "uxSegmentLinksWidth");
            this.uxSegmentLinksWidth.Name = "uxSegmentLinksWidth";
            this.uxSegmentLinksWidth.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentLinksWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxSegmentLinksWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentLinksWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxSegmentLinksWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxSegmentLinksWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxSegmentLinksStyle
            // 
            resources.ApplyResources(this.uxSegmentLinksStyle, "uxSegmentLinksStyle");
            this.uxSegmentLinksStyle.Name = "uxSegmentLinksStyle";
            this.uxSegmentLinksStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxSegmentLinksStyle.Properties.Appearance.Font")));
            this.uxSegmentLinksStyle.Properties.Appearance.Options.UseFont = true;
            this.uxSegmentLinksStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentLinksStyle.Properties.Buttons"))))});
            this.uxSegmentLinksStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentLinksStyle.Properties.Items"), resources.GetObject("uxSegmentLinksStyle.Properties.Items1"), ((int)(resources.GetObject("uxSegmentLinksStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentLinksStyle.Properties.Items3"), resources.GetObject("uxSegmentLinksStyle.Properties.Items4"), ((int)(resources.GetObject("uxSegmentLinksStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentLinksStyle.Properties.Items6"), resources.GetObject("uxSegmentLinksStyle.Properties.Items7"), ((int)(resources.GetObject("uxSegmentLinksStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentLinksStyle.Properties.Items9"), resources.GetObject("uxSegmentLinksStyle.Properties.Items10"), ((int)(resources.GetObject("uxSegmentLinksStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxSegmentLinksStyle.Properties.Items12"), resources.GetObject("uxSegmentLinksStyle.Properties.Items13"), ((int)(resources.GetObject("uxSegmentLinksStyle.Properties.Items14"))))});
            this.uxSegmentLinksStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxSegmentLinksStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxAnnotationLinesStyle
            // 
            resources.ApplyResources(this.uxAnnotationLinesStyle, "uxAnnotationLinesStyle");
            this.uxAnnotationLinesStyle.Name = "uxAnnotationLinesStyle";
            this.uxAnnotationLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxAnnotationLinesStyle.Properties.Appearance.Font")));
            this.uxAnnotationLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxAnnotationLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAnnotationLinesStyle.Properties.Buttons"))))});
            this.uxAnnotationLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAnnotationLinesStyle.Properties.Items"), resources.GetObject("uxAnnotationLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxAnnotationLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAnnotationLinesStyle.Properties.Items3"), resources.GetObject("uxAnnotationLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxAnnotationLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAnnotationLinesStyle.Properties.Items6"), resources.GetObject("uxAnnotationLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxAnnotationLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAnnotationLinesStyle.Properties.Items9"), resources.GetObject("uxAnnotationLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxAnnotationLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxAnnotationLinesStyle.Properties.Items12"), resources.GetObject("uxAnnotationLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxAnnotationLinesStyle.Properties.Items14"))))});
            this.uxAnnotationLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxAnnotationLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.tableLayoutPanel5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.tableLayoutPanel4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.tableLayoutPanel3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.uxGrowthGrowthLineStyle, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.uxGrowthGrowthLineWidth, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblGrowthGrowthLine, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.uxGrowthShareLinesStyle, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxGrowthShareLinesWidth, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblGrowthShareLines, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.uxNormativeBandStyle, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.uxNormativeBandWidth, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblNormativeBand, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.uxQuadrantLinesStyle, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.uxQuadrantLinesWidth, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblQuadrantLine, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.uxGroup5Width, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // uxGrowthGrowthLineStyle
            // 
            resources.ApplyResources(this.uxGrowthGrowthLineStyle, "uxGrowthGrowthLineStyle");
            this.uxGrowthGrowthLineStyle.Name = "uxGrowthGrowthLineStyle";
            this.uxGrowthGrowthLineStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Appearance.Font")));
            this.uxGrowthGrowthLineStyle.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthGrowthLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Buttons"))))});
            this.uxGrowthGrowthLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthGrowthLineStyle.Properties.Items"), resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthGrowthLineStyle.Properties.Items3"), resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthGrowthLineStyle.Properties.Items6"), resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthGrowthLineStyle.Properties.Items9"), resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthGrowthLineStyle.Properties.Items12"), resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxGrowthGrowthLineStyle.Properties.Items14"))))});
            this.uxGrowthGrowthLineStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxGrowthGrowthLineStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxGrowthGrowthLineWidth
            // 
            resources.ApplyResources(this.uxGrowthGrowthLineWidth, "uxGrowthGrowthLineWidth");
            this.uxGrowthGrowthLineWidth.Name = "uxGrowthGrowthLineWidth";
            this.uxGrowthGrowthLineWidth.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthGrowthLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGrowthGrowthLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthGrowthLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGrowthGrowthLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthGrowthLineWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // lblGrowthGrowthLine
            // 
            resources.ApplyResources(this.lblGrowthGrowthLine, "lblGrowthGrowthLine");
            this.lblGrowthGrowthLine.Name = "lblGrowthGrowthLine";
            // 
            // uxGrowthShareLinesStyle
            // 
            resources.ApplyResources(this.uxGrowthShareLinesStyle, "uxGrowthShareLinesStyle");
            this.uxGrowthShareLinesStyle.Name = "uxGrowthShareLinesStyle";
            this.uxGrowthShareLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Appearance.Font")));
            this.uxGrowthShareLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthShareLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Buttons"))))});
            this.uxGrowthShareLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthShareLinesStyle.Properties.Items"), resources.GetObject("uxGrowthShareLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthShareLinesStyle.Properties.Items3"), resources.GetObject("uxGrowthShareLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthShareLinesStyle.Properties.Items6"), resources.GetObject("uxGrowthShareLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthShareLinesStyle.Properties.Items9"), resources.GetObject("uxGrowthShareLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxGrowthShareLinesStyle.Properties.Items12"), resources.GetObject("uxGrowthShareLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxGrowthShareLinesStyle.Properties.Items14"))))});
            this.uxGrowthShareLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxGrowthShareLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.Options.UseFont = true;
            this.label3.Name = "label3";
            // 
            // uxGrowthShareLinesWidth
            // 
            resources.ApplyResources(this.uxGrowthShareLinesWidth, "uxGrowthShareLinesWidth");
            this.uxGrowthShareLinesWidth.Name = "uxGrowthShareLinesWidth";
            this.uxGrowthShareLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxGrowthShareLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGrowthShareLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthShareLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGrowthShareLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGrowthShareLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // lblGrowthShareLines
            // 
            resources.ApplyResources(this.lblGrowthShareLines, "lblGrowthShareLines");
            this.lblGrowthShareLines.Name = "lblGrowthShareLines";
            // 
            // uxNormativeBandStyle
            // 
            resources.ApplyResources(this.uxNormativeBandStyle, "uxNormativeBandStyle");
            this.uxNormativeBandStyle.Name = "uxNormativeBandStyle";
            this.uxNormativeBandStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxNormativeBandStyle.Properties.Appearance.Font")));
            this.uxNormativeBandStyle.Properties.Appearance.Options.UseFont = true;
            this.uxNormativeBandStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNormativeBandStyle.Properties.Buttons"))))});
            this.uxNormativeBandStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNormativeBandStyle.Properties.Items"), resources.GetObject("uxNormativeBandStyle.Properties.Items1"), ((int)(resources.GetObject("uxNormativeBandStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNormativeBandStyle.Properties.Items3"), resources.GetObject("uxNormativeBandStyle.Properties.Items4"), ((int)(resources.GetObject("uxNormativeBandStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNormativeBandStyle.Properties.Items6"), resources.GetObject("uxNormativeBandStyle.Properties.Items7"), ((int)(resources.GetObject("uxNormativeBandStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNormativeBandStyle.Properties.Items9"), resources.GetObject("uxNormativeBandStyle.Properties.Items10"), ((int)(resources.GetObject("uxNormativeBandStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxNormativeBandStyle.Properties.Items12"), resources.GetObject("uxNormativeBandStyle.Properties.Items13"), ((int)(resources.GetObject("uxNormativeBandStyle.Properties.Items14"))))});
            this.uxNormativeBandStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxNormativeBandStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxNormativeBandWidth
            // 
            resources.ApplyResources(this.uxNormativeBandWidth, "uxNormativeBandWidth");
            this.uxNormativeBandWidth.Name = "uxNormativeBandWidth";
            this.uxNormativeBandWidth.Properties.Appearance.Options.UseFont = true;
            this.uxNormativeBandWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxNormativeBandWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxNormativeBandWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxNormativeBandWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxNormativeBandWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // lblNormativeBand
            // 
            resources.ApplyResources(this.lblNormativeBand, "lblNormativeBand");
            this.lblNormativeBand.Name = "lblNormativeBand";
            // 
            // uxQuadrantLinesStyle
            // 
            resources.ApplyResources(this.uxQuadrantLinesStyle, "uxQuadrantLinesStyle");
            this.uxQuadrantLinesStyle.Name = "uxQuadrantLinesStyle";
            this.uxQuadrantLinesStyle.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxQuadrantLinesStyle.Properties.Appearance.Font")));
            this.uxQuadrantLinesStyle.Properties.Appearance.Options.UseFont = true;
            this.uxQuadrantLinesStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxQuadrantLinesStyle.Properties.Buttons"))))});
            this.uxQuadrantLinesStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxQuadrantLinesStyle.Properties.Items"), resources.GetObject("uxQuadrantLinesStyle.Properties.Items1"), ((int)(resources.GetObject("uxQuadrantLinesStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxQuadrantLinesStyle.Properties.Items3"), resources.GetObject("uxQuadrantLinesStyle.Properties.Items4"), ((int)(resources.GetObject("uxQuadrantLinesStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxQuadrantLinesStyle.Properties.Items6"), resources.GetObject("uxQuadrantLinesStyle.Properties.Items7"), ((int)(resources.GetObject("uxQuadrantLinesStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxQuadrantLinesStyle.Properties.Items9"), resources.GetObject("uxQuadrantLinesStyle.Properties.Items10"), ((int)(resources.GetObject("uxQuadrantLinesStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxQuadrantLinesStyle.Properties.Items12"), resources.GetObject("uxQuadrantLinesStyle.Properties.Items13"), ((int)(resources.GetObject("uxQuadrantLinesStyle.Properties.Items14"))))});
            this.uxQuadrantLinesStyle.Value = System.Drawing.Drawing2D.DashStyle.Solid;
            this.uxQuadrantLinesStyle.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // uxQuadrantLinesWidth
            // 
            resources.ApplyResources(this.uxQuadrantLinesWidth, "uxQuadrantLinesWidth");
            this.uxQuadrantLinesWidth.Name = "uxQuadrantLinesWidth";
            this.uxQuadrantLinesWidth.Properties.Appearance.Options.UseFont = true;
            this.uxQuadrantLinesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxQuadrantLinesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxQuadrantLinesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxQuadrantLinesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxQuadrantLinesWidth.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // lblQuadrantLine
            // 
            resources.ApplyResources(this.lblQuadrantLine, "lblQuadrantLine");
            this.lblQuadrantLine.Name = "lblQuadrantLine";
            // 
            // panelControl1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.panelControl1, 3);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxGroup5Width
            // 
            resources.ApplyResources(this.uxGroup5Width, "uxGroup5Width");
            this.uxGroup5Width.Name = "uxGroup5Width";
            this.uxGroup5Width.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxGroup5Width.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxGroup5Width.Properties.Appearance.Font")));
            this.uxGroup5Width.Properties.Appearance.Options.UseFont = true;
            this.uxGroup5Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGroup5Width.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup5Width.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxGroup5Width.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxGroup5Width.EditValueChanged += new System.EventHandler(this.uxGroup5Width_EditValueChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.groupBox3);
            this.panelControl2.Controls.Add(this.panel5);
            this.panelControl2.Controls.Add(this.groupBox4);
            this.panelControl2.Controls.Add(this.panel4);
            this.panelControl2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.groupBox2);
            this.panelControl5.Controls.Add(this.panel3);
            this.panelControl5.Controls.Add(this.groupBox6);
            this.panelControl5.Controls.Add(this.panel6);
            this.panelControl5.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            // 
            // ucChartLines
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl2);
            this.Name = "ucChartLines";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineSeriesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup2Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeriesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataSetLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineSeriesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeriesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataSetLinesStyle.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup1Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueAxesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueAxesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCategoricalAxesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCategoricalAxisStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineBelowDataColumnWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineBelowDataColumnStyle.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup3Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLineStyle.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReferenceBubbleBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup4Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReferenceBubbleBorderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBorderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderStyle.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonProjectingLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonProjectingLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLinksWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLinksStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLinesStyle.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrowthLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrowthLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShareLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShareLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLinesStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLinesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup5Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblAverageLine;
        private DevExpress.XtraEditors.LineWidthEdit uxAverageLineWidth;
        private DevExpress.XtraEditors.LabelControl lblValueAxis;
        public DevExpress.XtraEditors.LineWidthEdit uxValueAxesWidth;
        private DevExpress.XtraEditors.LineWidthEdit uxCategoricalAxesWidth;
        private DevExpress.XtraEditors.LabelControl lblCategoricalAxis;
        private DevExpress.XtraEditors.LineWidthEdit uxSegmentComparisonLineWidth;
        private DevExpress.XtraEditors.LabelControl lblSegmentComparisonLine;
        private DevExpress.XtraEditors.LineWidthEdit uxBarComparisonLineWidth;
        private DevExpress.XtraEditors.LabelControl lblBarComparisonLine;
        private DevExpress.XtraEditors.LineWidthEdit uxGrowthLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblGrowthLines;
        private DevExpress.XtraEditors.LineWidthEdit uxVerticalLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblVerticalLines;
        private DevExpress.XtraEditors.LineWidthEdit uxDataSetLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblDataSetLines;
        private DevExpress.XtraEditors.LineWidthEdit uxLineSeriesWidth;
        private DevExpress.XtraEditors.LabelControl lblLineSeries;
        private DevExpress.XtraEditors.LineWidthEdit uxGridLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblGridLines;
        private DevExpress.XtraEditors.LineWidthEdit uxLineBelowDataColumnWidth;
        private DevExpress.XtraEditors.LabelControl lblLineBelowDataColumn;
        private DevExpress.XtraEditors.LineWidthEdit uxNetLineSeriesWidth;
        private DevExpress.XtraEditors.LabelControl lblNetLineSeries;
        private DevExpress.XtraEditors.LineWidthEdit uxAnnotationLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblAnnotationLines;
        private DevExpress.XtraEditors.LineWidthEdit uxSegmentLinksWidth;
        private DevExpress.XtraEditors.LabelControl lblSegmentLinks;
        private DevExpress.XtraEditors.LineWidthEdit uxReferenceBubbleBorderWidth;
        private DevExpress.XtraEditors.LabelControl lblReferenceBubbleBorder;
        private DevExpress.XtraEditors.LineWidthEdit uxLegendBorderWidth;
        private DevExpress.XtraEditors.LabelControl lblLegendBorder;
        private DevExpress.XtraEditors.LineWidthEdit uxSegmentBorderWidth;
        private DevExpress.XtraEditors.LabelControl lblSegmentBorder;
        private DevExpress.XtraEditors.LineWidthEdit uxChartBorderWidth;
        private DevExpress.XtraEditors.LabelControl lblChartBorder;
        private DevExpress.XtraEditors.LineWidthEdit uxSegmentComparisonProjectingLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblSegmentComparisonProjectingLines;
        private DevExpress.XtraEditors.LineWidthEdit uxGroup1Width;
        private DevExpress.XtraEditors.LineWidthEdit uxGroup2Width;
        private DevExpress.XtraEditors.LineWidthEdit uxGroup3Width;
        private DevExpress.XtraEditors.LineWidthEdit uxGroup4Width;
        private DevExpress.XtraEditors.LineWidthEdit uxGrowthGrowthLineWidth;
        private DevExpress.XtraEditors.LabelControl lblGrowthGrowthLine;
        private DevExpress.XtraEditors.LineWidthEdit uxGrowthShareLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblGrowthShareLines;
        private DevExpress.XtraEditors.LineWidthEdit uxNormativeBandWidth;
        private DevExpress.XtraEditors.LabelControl lblNormativeBand;
        private DevExpress.XtraEditors.LineWidthEdit uxQuadrantLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblQuadrantLine;
        private DevExpress.XtraEditors.LineWidthEdit uxGroup5Width;
        private DevExpress.XtraEditors.LineWidthEdit uxAxisBreakLinesWidth;
        private DevExpress.XtraEditors.LabelControl lblAxisBreakLines;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl label2;
        public Wizard2004.LineStylesComboBox uxLineSeriesStyle;
        public Wizard2004.LineStylesComboBox uxNetLineSeriesStyle;
        public Wizard2004.LineStylesComboBox uxDataSetLinesStyle;
        public Wizard2004.LineStylesComboBox uxValueAxesStyle;
        public Wizard2004.LineStylesComboBox uxCategoricalAxisStyle;
        public Wizard2004.LineStylesComboBox uxAverageLineStyle;
        public Wizard2004.LineStylesComboBox uxVerticalLinesStyle;
        public Wizard2004.LineStylesComboBox uxGrowthLinesStyle;
        public Wizard2004.LineStylesComboBox uxBarComparisonLineStyle;
        public Wizard2004.LineStylesComboBox uxSegmentComparisonLineStyle;
        public Wizard2004.LineStylesComboBox uxSegmentComparisonProjectingLinesStyle;
        public Wizard2004.LineStylesComboBox uxLineBelowDataColumnStyle;
        public Wizard2004.LineStylesComboBox uxGridLinesStyle;
        public Wizard2004.LineStylesComboBox uxAxisBreakLinesStyle;
        public Wizard2004.LineStylesComboBox uxAnnotationLinesStyle;
        public Wizard2004.LineStylesComboBox uxSegmentLinksStyle;
        public Wizard2004.LineStylesComboBox uxReferenceBubbleBorderStyle;
        public Wizard2004.LineStylesComboBox uxLegendBorderStyle;
        public Wizard2004.LineStylesComboBox uxSegmentBorderStyle;
        public Wizard2004.LineStylesComboBox uxChartBorderStyle;
        public Wizard2004.LineStylesComboBox uxGrowthGrowthLineStyle;
        public Wizard2004.LineStylesComboBox uxGrowthShareLinesStyle;
        public Wizard2004.LineStylesComboBox uxNormativeBandStyle;
        public Wizard2004.LineStylesComboBox uxQuadrantLinesStyle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        protected bool updating;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl5;
    }
}
