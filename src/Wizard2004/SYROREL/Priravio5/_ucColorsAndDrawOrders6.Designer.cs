namespace SYROREL.Priravio5
{
    using Wizard2004;

    partial class _ucColorsAndDrawOrders6
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnColorsUp;
        private System.Windows.Forms.Button btnColorsDown;
        private System.Windows.Forms.Button btnAddToOrder;
        private System.Windows.Forms.ListBox lstOrder;
        private System.Windows.Forms.Button btnOrderDown;
        private System.Windows.Forms.ListBox lstColors;
        private System.Windows.Forms.Button btnRemoveFromOrder;
        private System.Windows.Forms.Button btnOrderUp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblHeaderBackground;
        private System.Windows.Forms.Label lblTaskZebraShading;
        private System.Windows.Forms.Label lblTimeZebraShading;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraTab.XtraTabControl xtcChartStyle;
        private DevExpress.XtraTab.XtraTabPage xtabGantt;
        private DevExpress.XtraTab.XtraTabPage xtabDrawOrder;
        private DevExpress.XtraTab.XtraTabPage xtabBW;
        private DevExpress.XtraTab.XtraTabPage xtabNoShading;
        private System.Windows.Forms.BindingSource palettesBindingSource;
        private DsThemes dsThemes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAll;
        private ColorSelect uxGanttTaskZebraShading;
        private ColorSelect uxGanttHeaderBackground;
        private ColorSelect uxGanttTimeShading;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblProcessBackground;
        private ColorSelect uxGanttBarBackground;
        private System.Windows.Forms.Label lblProcessBorder;
        private ColorSelect uxGanttProcessBorder;
        private System.Windows.Forms.Label lblBarBackground;
        private ColorSelect uxGanttProcessBackground;
        private System.Windows.Forms.Label lblBarBorder;
        private ColorSelect uxGanttBarBorder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblProcessBackgroundAlt;
        private ColorSelect uxGanttBarBackgroundAlt;
        private System.Windows.Forms.Label lblProcessBorderAlt;
        private ColorSelect uxGanttProcessBorderAlt;
        private System.Windows.Forms.Label lblBarBackgroundAlt;
        private ColorSelect uxGanttProcessBackgroundAlt;
        private System.Windows.Forms.Label lblBarBorderAlt;
        private ColorSelect uxGanttBarBorderAlt;
        private ColorSelect uxGanttLineBracket;
        private ColorSelect uxGanttMilestone;
        private ColorSelect uxGanttDateline;
        private System.Windows.Forms.Label lblLineBracket;
        private System.Windows.Forms.Label lblMilestone;
        private System.Windows.Forms.Label lblDateline;
        private ColorSelect uxGanttTaskSeparators;
        private ColorSelect uxGanttTimeSeparators;
        private System.Windows.Forms.Label lblTaskGridlines;
        private System.Windows.Forms.Label lblTimeGridlines;
        private ColorSelect uxGanttDateShading;
        private System.Windows.Forms.Label lblDateShading;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblDateShadingAlt;
        private ColorSelect uxGanttDateShadingAlt;
        private DevExpress.XtraEditors.GroupControl uxGroupDefalt;
        private DevExpress.XtraEditors.GroupControl uxGroupAlternative;
        private ColorSelect uxGanttLineBracketAlt;
        private System.Windows.Forms.Label lblLineBracketAlt;
        private ColorSelect uxGanttMilestoneAlt;
        private ColorSelect uxGanttDatelineAlt;
        private System.Windows.Forms.Label lblMilestoneAlt;
        private System.Windows.Forms.Label lblDatelineAlt;
        private ColorSelect uxGanttShadingBorderAlt;
        private System.Windows.Forms.Label lblShadingBorderAlt;
        private ColorSelect uxGanttShadingBorder;
        private System.Windows.Forms.Label lblShadingBorder;
        private ColorSelect uxGanttTaskList;
        private ColorSelect uxGanttTaskGridlines;
        private System.Windows.Forms.Label lblTaskList;
        private System.Windows.Forms.Label lblTaskSeparators;
        private DevExpress.XtraTab.XtraTabPage xtraChartColors;
        private DevExpress.XtraEditors.GroupControl groupMulticolor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label lblBubblesScattersBackground;
        private System.Windows.Forms.Label lblAxesLines;
        private ColorSelect uxAxes;
        private System.Windows.Forms.Label lblBordersLines;
        private ColorSelect uxSegmetBorders;
        private ColorSelect uxAverageLines;
        private ColorSelect uxChartBorder;
        private ColorSelect uxBubblesScattersBackground;
        private System.Windows.Forms.Label lblChartBorder;
        private ColorSelect uxNoShadingScatters;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private ColorSelect uxNoShadingBubbles;
        private ColorSelect uxNoShadingLines;
        private DevExpress.XtraEditors.GroupControl groupNoShading;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private ColorSelect uxNoShading;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        private ColorSelect uxNetLineSeries;
        private System.Windows.Forms.Label lblNetLines;
        private ColorSelect uxGridLines;
        private ColorSelect uxDataColumnTotal;
        private ColorSelect uxAxisBreakLines;
        private ColorSelect uxQuadrantLines;
        private ColorSelect uxGrowthShare;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private ColorSelect uxVerticalLines;
        private ColorSelect uxGrowthLines;
        private ColorSelect uxBarComparisonLines;
        private ColorSelect uxSegmentComparisonLines;
        private ColorSelect uxSegmentProjectingLines;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private ColorSelect uxGrowthGrothLines;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private ColorSelect uxLegendBorder;
        private ColorSelect uxAnnotationLines;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private ColorSelect uxSegmentLink;
        private System.Windows.Forms.Label label24;
        private ColorSelect uxRefBubbleBorder;
        private System.Windows.Forms.Label label25;
        private ColorSelect uxNormativeBandLines;
        private System.Windows.Forms.Label label26;
        private DevExpress.XtraTab.XtraTabPage xtabDrawOrderLines;
        private ColorSelect uxGanttChartLines;
        private System.Windows.Forms.Label label4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucColorsAndDrawOrders6));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnAddToOrder = new System.Windows.Forms.Button();
            this.btnOrderDown = new System.Windows.Forms.Button();
            this.btnRemoveFromOrder = new System.Windows.Forms.Button();
            this.btnOrderUp = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lstOrder = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDeleteAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnColorsUp = new System.Windows.Forms.Button();
            this.btnColorsDown = new System.Windows.Forms.Button();
            this.lstColors = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderBackground = new System.Windows.Forms.Label();
            this.uxGanttHeaderBackground = new ColorSelect();
            this.lblTaskList = new System.Windows.Forms.Label();
            this.uxGanttTaskList = new ColorSelect();
            this.lblTaskGridlines = new System.Windows.Forms.Label();
            this.uxGanttTaskGridlines = new ColorSelect();
            this.lblTimeGridlines = new System.Windows.Forms.Label();
            this.uxGanttTimeSeparators = new ColorSelect();
            this.lblTimeZebraShading = new System.Windows.Forms.Label();
            this.uxGanttTimeShading = new ColorSelect();
            this.uxGanttTaskZebraShading = new ColorSelect();
            this.uxGanttTaskSeparators = new ColorSelect();
            this.lblTaskZebraShading = new System.Windows.Forms.Label();
            this.lblTaskSeparators = new System.Windows.Forms.Label();
            this.uxGanttLineBracket = new ColorSelect();
            this.uxGanttMilestone = new ColorSelect();
            this.uxGanttDateline = new ColorSelect();
            this.lblLineBracket = new System.Windows.Forms.Label();
            this.lblMilestone = new System.Windows.Forms.Label();
            this.lblDateline = new System.Windows.Forms.Label();
            this.uxGanttDateShading = new ColorSelect();
            this.lblDateShading = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.xtcChartStyle = new DevExpress.XtraTab.XtraTabControl();
            this.xtabGantt = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.uxGroupAlternative = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcessBackgroundAlt = new System.Windows.Forms.Label();
            this.uxGanttBarBackgroundAlt = new ColorSelect();
            this.lblProcessBorderAlt = new System.Windows.Forms.Label();
            this.uxGanttProcessBorderAlt = new ColorSelect();
            this.lblBarBackgroundAlt = new System.Windows.Forms.Label();
            this.uxGanttProcessBackgroundAlt = new ColorSelect();
            this.uxGanttLineBracketAlt = new ColorSelect();
            this.lblBarBorderAlt = new System.Windows.Forms.Label();
            this.lblLineBracketAlt = new System.Windows.Forms.Label();
            this.uxGanttMilestoneAlt = new ColorSelect();
            this.uxGanttBarBorderAlt = new ColorSelect();
            this.uxGanttDatelineAlt = new ColorSelect();
            this.lblDateShadingAlt = new System.Windows.Forms.Label();
            this.lblMilestoneAlt = new System.Windows.Forms.Label();
            this.uxGanttDateShadingAlt = new ColorSelect();
            this.lblDatelineAlt = new System.Windows.Forms.Label();
            this.uxGanttShadingBorderAlt = new ColorSelect();
            this.lblShadingBorderAlt = new System.Windows.Forms.Label();
            this.uxGroupDefalt = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcessBackground = new System.Windows.Forms.Label();
            this.uxGanttBarBackground = new ColorSelect();
            this.lblProcessBorder = new System.Windows.Forms.Label();
            this.uxGanttProcessBorder = new ColorSelect();
            this.lblBarBackground = new System.Windows.Forms.Label();
            this.uxGanttProcessBackground = new ColorSelect();
            this.lblBarBorder = new System.Windows.Forms.Label();
            this.uxGanttBarBorder = new ColorSelect();
            this.uxGanttShadingBorder = new ColorSelect();
            this.lblShadingBorder = new System.Windows.Forms.Label();
            this.xtabDrawOrder = new DevExpress.XtraTab.XtraTabPage();
            this.xtabDrawOrderLines = new DevExpress.XtraTab.XtraTabPage();
            this.xtraChartColors = new DevExpress.XtraTab.XtraTabPage();
            this.groupNoShading = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.uxNoShading = new ColorSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.uxNoShadingLines = new ColorSelect();
            this.label22 = new System.Windows.Forms.Label();
            this.uxNoShadingScatters = new ColorSelect();
            this.uxNoShadingBubbles = new ColorSelect();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupMulticolor = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAxesLines = new System.Windows.Forms.Label();
            this.uxDataColumnTotal = new ColorSelect();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.uxVerticalLines = new ColorSelect();
            this.uxGrowthLines = new ColorSelect();
            this.uxBarComparisonLines = new ColorSelect();
            this.uxSegmentComparisonLines = new ColorSelect();
            this.uxSegmentProjectingLines = new ColorSelect();
            this.uxGridLines = new ColorSelect();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.uxAverageLines = new ColorSelect();
            this.uxAxes = new ColorSelect();
            this.uxNetLineSeries = new ColorSelect();
            this.lblNetLines = new System.Windows.Forms.Label();
            this.uxSegmentLink = new ColorSelect();
            this.label23 = new System.Windows.Forms.Label();
            this.uxAnnotationLines = new ColorSelect();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.uxAxisBreakLines = new ColorSelect();
            this.uxRefBubbleBorder = new ColorSelect();
            this.uxLegendBorder = new ColorSelect();
            this.uxSegmetBorders = new ColorSelect();
            this.uxChartBorder = new ColorSelect();
            this.lblChartBorder = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblBordersLines = new System.Windows.Forms.Label();
            this.uxGrowthGrothLines = new ColorSelect();
            this.label24 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.uxGrowthShare = new ColorSelect();
            this.uxQuadrantLines = new ColorSelect();
            this.uxNormativeBandLines = new ColorSelect();
            this.uxBubblesScattersBackground = new ColorSelect();
            this.lblBubblesScattersBackground = new System.Windows.Forms.Label();
            this.xtabBW = new DevExpress.XtraTab.XtraTabPage();
            this.xtabNoShading = new DevExpress.XtraTab.XtraTabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.palettesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsThemes = new DsThemes();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.uxGanttChartLines = new ColorSelect();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttHeaderBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskGridlines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTimeSeparators.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTimeShading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskZebraShading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskSeparators.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttLineBracket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttMilestone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateShading.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcChartStyle)).BeginInit();
            this.xtcChartStyle.SuspendLayout();
            this.xtabGantt.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupAlternative)).BeginInit();
            this.uxGroupAlternative.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBackgroundAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBorderAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBackgroundAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttLineBracketAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttMilestoneAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBorderAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDatelineAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateShadingAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttShadingBorderAlt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupDefalt)).BeginInit();
            this.uxGroupDefalt.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttShadingBorder.Properties)).BeginInit();
            this.xtabDrawOrder.SuspendLayout();
            this.xtraChartColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNoShading)).BeginInit();
            this.groupNoShading.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingScatters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingBubbles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMulticolor)).BeginInit();
            this.groupMulticolor.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataColumnTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentProjectingLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRefBubbleBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmetBorders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrothLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBubblesScattersBackground.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palettesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttChartLines.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.picBox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddToOrder, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOrderDown, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnRemoveFromOrder, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnOrderUp, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label14, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstOrder, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picBox
            // 
            resources.ApplyResources(this.picBox, "picBox");
            this.picBox.Name = "picBox";
            this.tableLayoutPanel1.SetRowSpan(this.picBox, 4);
            this.picBox.TabStop = false;
            this.picBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBox_Paint);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnAddToOrder
            // 
            this.btnAddToOrder.Image = ((System.Drawing.Image)(Wizard2004.IMGResources.right1));
            resources.ApplyResources(this.btnAddToOrder, "btnAddToOrder");
            this.btnAddToOrder.Name = "btnAddToOrder";
            this.btnAddToOrder.Click += new System.EventHandler(this.btnAddToOrder_Click);
            // 
            // btnOrderDown
            // 
            resources.ApplyResources(this.btnOrderDown, "btnOrderDown");
            this.btnOrderDown.Name = "btnOrderDown";
            this.btnOrderDown.Click += new System.EventHandler(this.btnOrderDown_Click);
            // 
            // btnRemoveFromOrder
            // 
            this.btnRemoveFromOrder.Image = ((System.Drawing.Image)(Wizard2004.IMGResources.left1));
            resources.ApplyResources(this.btnRemoveFromOrder, "btnRemoveFromOrder");
            this.btnRemoveFromOrder.Name = "btnRemoveFromOrder";
            this.btnRemoveFromOrder.Click += new System.EventHandler(this.btnRemoveFromOrder_Click);
            // 
            // btnOrderUp
            // 
            resources.ApplyResources(this.btnOrderUp, "btnOrderUp");
            this.btnOrderUp.Name = "btnOrderUp";
            this.btnOrderUp.Click += new System.EventHandler(this.btnOrderUp_Click);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lstOrder
            // 
            resources.ApplyResources(this.lstOrder, "lstOrder");
            this.lstOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstOrder.Name = "lstOrder";
            this.tableLayoutPanel1.SetRowSpan(this.lstOrder, 4);
            this.lstOrder.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstOrder.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstOrder_DrawItem);
            this.lstOrder.DoubleClick += new System.EventHandler(this.lstOrder_DoubleClick);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // panel3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.btnDeleteAll);
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.btnNew);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnDeleteAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnNew.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnColorsUp
            // 
            resources.ApplyResources(this.btnColorsUp, "btnColorsUp");
            this.btnColorsUp.Name = "btnColorsUp";
            this.btnColorsUp.Click += new System.EventHandler(this.btnColorsUp_Click);
            // 
            // btnColorsDown
            // 
            resources.ApplyResources(this.btnColorsDown, "btnColorsDown");
            this.btnColorsDown.Name = "btnColorsDown";
            this.btnColorsDown.Click += new System.EventHandler(this.btnColorsDown_Click);
            // 
            // lstColors
            // 
            resources.ApplyResources(this.lstColors, "lstColors");
            this.lstColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstColors.Name = "lstColors";
            this.tableLayoutPanel2.SetRowSpan(this.lstColors, 4);
            this.lstColors.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstColors_DrawItem);
            this.lstColors.SelectedIndexChanged += new System.EventHandler(this.lstColors_SelectedIndexChanged);
            this.lstColors.DoubleClick += new System.EventHandler(this.lstColors_DoubleClick);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblHeaderBackground, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttHeaderBackground, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTimeShading, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTimeSeparators, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTaskSeparators, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTaskZebraShading, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTaskGridlines, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttTaskList, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.uxGanttChartLines, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTimeZebraShading, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.lblTimeGridlines, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.lblTaskSeparators, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblTaskZebraShading, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblTaskGridlines, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblTaskList, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblHeaderBackground
            // 
            resources.ApplyResources(this.lblHeaderBackground, "lblHeaderBackground");
            this.lblHeaderBackground.Name = "lblHeaderBackground";
            // 
            // uxGanttHeaderBackground
            // 
            this.uxGanttHeaderBackground.ColorName = "";
            this.uxGanttHeaderBackground.ColorsList = null;
            resources.ApplyResources(this.uxGanttHeaderBackground, "uxGanttHeaderBackground");
            this.uxGanttHeaderBackground.Name = "uxGanttHeaderBackground";
            this.uxGanttHeaderBackground.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttHeaderBackground.Properties.Appearance.BackColor")));
            this.uxGanttHeaderBackground.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttHeaderBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttHeaderBackground.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttHeaderBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttHeaderBackground.Properties.Buttons"))))});
            this.uxGanttHeaderBackground.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // lblTaskList
            // 
            resources.ApplyResources(this.lblTaskList, "lblTaskList");
            this.lblTaskList.Name = "lblTaskList";
            // 
            // uxGanttTaskList
            // 
            this.uxGanttTaskList.ColorName = "";
            this.uxGanttTaskList.ColorsList = null;
            resources.ApplyResources(this.uxGanttTaskList, "uxGanttTaskList");
            this.uxGanttTaskList.Name = "uxGanttTaskList";
            this.uxGanttTaskList.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTaskList.Properties.Appearance.BackColor")));
            this.uxGanttTaskList.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTaskList.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTaskList.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTaskList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTaskList.Properties.Buttons"))))});
            this.uxGanttTaskList.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // lblTaskGridlines
            // 
            resources.ApplyResources(this.lblTaskGridlines, "lblTaskGridlines");
            this.lblTaskGridlines.Name = "lblTaskGridlines";
            // 
            // uxGanttTaskGridlines
            // 
            this.uxGanttTaskGridlines.ColorName = "";
            this.uxGanttTaskGridlines.ColorsList = null;
            resources.ApplyResources(this.uxGanttTaskGridlines, "uxGanttTaskGridlines");
            this.uxGanttTaskGridlines.Name = "uxGanttTaskGridlines";
            this.uxGanttTaskGridlines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTaskGridlines.Properties.Appearance.BackColor")));
            this.uxGanttTaskGridlines.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTaskGridlines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTaskGridlines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTaskGridlines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTaskGridlines.Properties.Buttons"))))});
            this.uxGanttTaskGridlines.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // lblTimeGridlines
            // 
            resources.ApplyResources(this.lblTimeGridlines, "lblTimeGridlines");
            this.lblTimeGridlines.Name = "lblTimeGridlines";
            // 
            // uxGanttTimeSeparators
            // 
            this.uxGanttTimeSeparators.ColorName = "";
            this.uxGanttTimeSeparators.ColorsList = null;
            resources.ApplyResources(this.uxGanttTimeSeparators, "uxGanttTimeSeparators");
            this.uxGanttTimeSeparators.Name = "uxGanttTimeSeparators";
            this.uxGanttTimeSeparators.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTimeSeparators.Properties.Appearance.BackColor")));
            this.uxGanttTimeSeparators.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTimeSeparators.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTimeSeparators.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTimeSeparators.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTimeSeparators.Properties.Buttons"))))});
            this.uxGanttTimeSeparators.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // lblTimeZebraShading
            // 
            resources.ApplyResources(this.lblTimeZebraShading, "lblTimeZebraShading");
            this.lblTimeZebraShading.Name = "lblTimeZebraShading";
            // 
            // uxGanttTimeShading
            // 
            this.uxGanttTimeShading.ColorName = "";
            this.uxGanttTimeShading.ColorsList = null;
            resources.ApplyResources(this.uxGanttTimeShading, "uxGanttTimeShading");
            this.uxGanttTimeShading.Name = "uxGanttTimeShading";
            this.uxGanttTimeShading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTimeShading.Properties.Appearance.BackColor")));
            this.uxGanttTimeShading.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTimeShading.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTimeShading.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTimeShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTimeShading.Properties.Buttons"))))});
            this.uxGanttTimeShading.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // uxGanttTaskZebraShading
            // 
            this.uxGanttTaskZebraShading.ColorName = "";
            this.uxGanttTaskZebraShading.ColorsList = null;
            resources.ApplyResources(this.uxGanttTaskZebraShading, "uxGanttTaskZebraShading");
            this.uxGanttTaskZebraShading.Name = "uxGanttTaskZebraShading";
            this.uxGanttTaskZebraShading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTaskZebraShading.Properties.Appearance.BackColor")));
            this.uxGanttTaskZebraShading.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTaskZebraShading.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTaskZebraShading.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTaskZebraShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTaskZebraShading.Properties.Buttons"))))});
            this.uxGanttTaskZebraShading.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // uxGanttTaskSeparators
            // 
            this.uxGanttTaskSeparators.ColorName = "";
            this.uxGanttTaskSeparators.ColorsList = null;
            resources.ApplyResources(this.uxGanttTaskSeparators, "uxGanttTaskSeparators");
            this.uxGanttTaskSeparators.Name = "uxGanttTaskSeparators";
            this.uxGanttTaskSeparators.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttTaskSeparators.Properties.Appearance.BackColor")));
            this.uxGanttTaskSeparators.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttTaskSeparators.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttTaskSeparators.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttTaskSeparators.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttTaskSeparators.Properties.Buttons"))))});
            this.uxGanttTaskSeparators.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // lblTaskZebraShading
            // 
            resources.ApplyResources(this.lblTaskZebraShading, "lblTaskZebraShading");
            this.lblTaskZebraShading.Name = "lblTaskZebraShading";
            // 
            // lblTaskSeparators
            // 
            resources.ApplyResources(this.lblTaskSeparators, "lblTaskSeparators");
            this.lblTaskSeparators.Name = "lblTaskSeparators";
            // 
            // uxGanttLineBracket
            // 
            this.uxGanttLineBracket.ColorName = "";
            this.uxGanttLineBracket.ColorsList = null;
            resources.ApplyResources(this.uxGanttLineBracket, "uxGanttLineBracket");
            this.uxGanttLineBracket.Name = "uxGanttLineBracket";
            this.uxGanttLineBracket.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttLineBracket.Properties.Appearance.BackColor")));
            this.uxGanttLineBracket.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttLineBracket.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttLineBracket.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttLineBracket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttLineBracket.Properties.Buttons"))))});
            // 
            // uxGanttMilestone
            // 
            this.uxGanttMilestone.ColorName = "";
            this.uxGanttMilestone.ColorsList = null;
            resources.ApplyResources(this.uxGanttMilestone, "uxGanttMilestone");
            this.uxGanttMilestone.Name = "uxGanttMilestone";
            this.uxGanttMilestone.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttMilestone.Properties.Appearance.BackColor")));
            this.uxGanttMilestone.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttMilestone.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttMilestone.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttMilestone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttMilestone.Properties.Buttons"))))});
            // 
            // uxGanttDateline
            // 
            this.uxGanttDateline.ColorName = "";
            this.uxGanttDateline.ColorsList = null;
            resources.ApplyResources(this.uxGanttDateline, "uxGanttDateline");
            this.uxGanttDateline.Name = "uxGanttDateline";
            this.uxGanttDateline.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttDateline.Properties.Appearance.BackColor")));
            this.uxGanttDateline.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttDateline.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttDateline.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttDateline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttDateline.Properties.Buttons"))))});
            // 
            // lblLineBracket
            // 
            resources.ApplyResources(this.lblLineBracket, "lblLineBracket");
            this.lblLineBracket.Name = "lblLineBracket";
            // 
            // lblMilestone
            // 
            resources.ApplyResources(this.lblMilestone, "lblMilestone");
            this.lblMilestone.Name = "lblMilestone";
            // 
            // lblDateline
            // 
            resources.ApplyResources(this.lblDateline, "lblDateline");
            this.lblDateline.Name = "lblDateline";
            // 
            // uxGanttDateShading
            // 
            this.uxGanttDateShading.ColorName = "";
            this.uxGanttDateShading.ColorsList = null;
            resources.ApplyResources(this.uxGanttDateShading, "uxGanttDateShading");
            this.uxGanttDateShading.Name = "uxGanttDateShading";
            this.uxGanttDateShading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttDateShading.Properties.Appearance.BackColor")));
            this.uxGanttDateShading.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttDateShading.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttDateShading.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttDateShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttDateShading.Properties.Buttons"))))});
            // 
            // lblDateShading
            // 
            resources.ApplyResources(this.lblDateShading, "lblDateShading");
            this.lblDateShading.Name = "lblDateShading";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnColorsDown, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.btnColorsUp, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lstColors, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.xtcChartStyle, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // xtcChartStyle
            // 
            resources.ApplyResources(this.xtcChartStyle, "xtcChartStyle");
            this.xtcChartStyle.LookAndFeel.SkinName = "Caramel";
            this.xtcChartStyle.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtcChartStyle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtcChartStyle.Name = "xtcChartStyle";
            this.tableLayoutPanel2.SetRowSpan(this.xtcChartStyle, 6);
            this.xtcChartStyle.SelectedTabPage = this.xtabGantt;
            this.xtcChartStyle.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtabDrawOrder,
            this.xtabDrawOrderLines,
            this.xtraChartColors,
            this.xtabBW,
            this.xtabNoShading,
            this.xtabGantt});
            this.xtcChartStyle.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcChartStyle_SelectedPageChanged);
            // 
            // xtabGantt
            // 
            this.xtabGantt.Controls.Add(this.tableLayoutPanel7);
            this.xtabGantt.Controls.Add(this.tableLayoutPanel3);
            this.xtabGantt.Name = "xtabGantt";
            resources.ApplyResources(this.xtabGantt, "xtabGantt");
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.uxGroupAlternative, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.uxGroupDefalt, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // uxGroupAlternative
            // 
            this.uxGroupAlternative.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGroupAlternative.Appearance.BackColor")));
            this.uxGroupAlternative.Appearance.Options.UseBackColor = true;
            this.uxGroupAlternative.AppearanceCaption.Options.UseTextOptions = true;
            this.uxGroupAlternative.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxGroupAlternative, "uxGroupAlternative");
            this.uxGroupAlternative.Controls.Add(this.tableLayoutPanel6);
            this.uxGroupAlternative.Name = "uxGroupAlternative";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lblProcessBackgroundAlt, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttBarBackgroundAlt, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblProcessBorderAlt, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttProcessBorderAlt, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblBarBackgroundAlt, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttProcessBackgroundAlt, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttLineBracketAlt, 1, 8);
            this.tableLayoutPanel6.Controls.Add(this.lblBarBorderAlt, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.lblLineBracketAlt, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttMilestoneAlt, 1, 7);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttBarBorderAlt, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttDatelineAlt, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.lblDateShadingAlt, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.lblMilestoneAlt, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttDateShadingAlt, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.lblDatelineAlt, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.uxGanttShadingBorderAlt, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.lblShadingBorderAlt, 0, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lblProcessBackgroundAlt
            // 
            resources.ApplyResources(this.lblProcessBackgroundAlt, "lblProcessBackgroundAlt");
            this.lblProcessBackgroundAlt.Name = "lblProcessBackgroundAlt";
            // 
            // uxGanttBarBackgroundAlt
            // 
            this.uxGanttBarBackgroundAlt.ColorName = "";
            this.uxGanttBarBackgroundAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttBarBackgroundAlt, "uxGanttBarBackgroundAlt");
            this.uxGanttBarBackgroundAlt.Name = "uxGanttBarBackgroundAlt";
            this.uxGanttBarBackgroundAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttBarBackgroundAlt.Properties.Appearance.BackColor")));
            this.uxGanttBarBackgroundAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttBarBackgroundAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttBarBackgroundAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttBarBackgroundAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttBarBackgroundAlt.Properties.Buttons"))))});
            // 
            // lblProcessBorderAlt
            // 
            resources.ApplyResources(this.lblProcessBorderAlt, "lblProcessBorderAlt");
            this.lblProcessBorderAlt.Name = "lblProcessBorderAlt";
            // 
            // uxGanttProcessBorderAlt
            // 
            this.uxGanttProcessBorderAlt.ColorName = "";
            this.uxGanttProcessBorderAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttProcessBorderAlt, "uxGanttProcessBorderAlt");
            this.uxGanttProcessBorderAlt.Name = "uxGanttProcessBorderAlt";
            this.uxGanttProcessBorderAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttProcessBorderAlt.Properties.Appearance.BackColor")));
            this.uxGanttProcessBorderAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttProcessBorderAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttProcessBorderAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttProcessBorderAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttProcessBorderAlt.Properties.Buttons"))))});
            // 
            // lblBarBackgroundAlt
            // 
            resources.ApplyResources(this.lblBarBackgroundAlt, "lblBarBackgroundAlt");
            this.lblBarBackgroundAlt.Name = "lblBarBackgroundAlt";
            // 
            // uxGanttProcessBackgroundAlt
            // 
            this.uxGanttProcessBackgroundAlt.ColorName = "";
            this.uxGanttProcessBackgroundAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttProcessBackgroundAlt, "uxGanttProcessBackgroundAlt");
            this.uxGanttProcessBackgroundAlt.Name = "uxGanttProcessBackgroundAlt";
            this.uxGanttProcessBackgroundAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttProcessBackgroundAlt.Properties.Appearance.BackColor")));
            this.uxGanttProcessBackgroundAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttProcessBackgroundAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttProcessBackgroundAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttProcessBackgroundAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttProcessBackgroundAlt.Properties.Buttons"))))});
            // 
            // uxGanttLineBracketAlt
            // 
            this.uxGanttLineBracketAlt.ColorName = "";
            this.uxGanttLineBracketAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttLineBracketAlt, "uxGanttLineBracketAlt");
            this.uxGanttLineBracketAlt.Name = "uxGanttLineBracketAlt";
            this.uxGanttLineBracketAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttLineBracketAlt.Properties.Appearance.BackColor")));
            this.uxGanttLineBracketAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttLineBracketAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttLineBracketAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttLineBracketAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttLineBracketAlt.Properties.Buttons"))))});
            // 
            // lblBarBorderAlt
            // 
            resources.ApplyResources(this.lblBarBorderAlt, "lblBarBorderAlt");
            this.lblBarBorderAlt.Name = "lblBarBorderAlt";
            // 
            // lblLineBracketAlt
            // 
            resources.ApplyResources(this.lblLineBracketAlt, "lblLineBracketAlt");
            this.lblLineBracketAlt.Name = "lblLineBracketAlt";
            // 
            // uxGanttMilestoneAlt
            // 
            this.uxGanttMilestoneAlt.ColorName = "";
            this.uxGanttMilestoneAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttMilestoneAlt, "uxGanttMilestoneAlt");
            this.uxGanttMilestoneAlt.Name = "uxGanttMilestoneAlt";
            this.uxGanttMilestoneAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttMilestoneAlt.Properties.Appearance.BackColor")));
            this.uxGanttMilestoneAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttMilestoneAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttMilestoneAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttMilestoneAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttMilestoneAlt.Properties.Buttons"))))});
            // 
            // uxGanttBarBorderAlt
            // 
            this.uxGanttBarBorderAlt.ColorName = "";
            this.uxGanttBarBorderAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttBarBorderAlt, "uxGanttBarBorderAlt");
            this.uxGanttBarBorderAlt.Name = "uxGanttBarBorderAlt";
            this.uxGanttBarBorderAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttBarBorderAlt.Properties.Appearance.BackColor")));
            this.uxGanttBarBorderAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttBarBorderAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttBarBorderAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttBarBorderAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttBarBorderAlt.Properties.Buttons"))))});
            // 
            // uxGanttDatelineAlt
            // 
            this.uxGanttDatelineAlt.ColorName = "";
            this.uxGanttDatelineAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttDatelineAlt, "uxGanttDatelineAlt");
            this.uxGanttDatelineAlt.Name = "uxGanttDatelineAlt";
            this.uxGanttDatelineAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttDatelineAlt.Properties.Appearance.BackColor")));
            this.uxGanttDatelineAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttDatelineAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttDatelineAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttDatelineAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttDatelineAlt.Properties.Buttons"))))});
            // 
            // lblDateShadingAlt
            // 
            resources.ApplyResources(this.lblDateShadingAlt, "lblDateShadingAlt");
            this.lblDateShadingAlt.Name = "lblDateShadingAlt";
            // 
            // lblMilestoneAlt
            // 
            resources.ApplyResources(this.lblMilestoneAlt, "lblMilestoneAlt");
            this.lblMilestoneAlt.Name = "lblMilestoneAlt";
            // 
            // uxGanttDateShadingAlt
            // 
            this.uxGanttDateShadingAlt.ColorName = "";
            this.uxGanttDateShadingAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttDateShadingAlt, "uxGanttDateShadingAlt");
            this.uxGanttDateShadingAlt.Name = "uxGanttDateShadingAlt";
            this.uxGanttDateShadingAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttDateShadingAlt.Properties.Appearance.BackColor")));
            this.uxGanttDateShadingAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttDateShadingAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttDateShadingAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttDateShadingAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttDateShadingAlt.Properties.Buttons"))))});
            // 
            // lblDatelineAlt
            // 
            resources.ApplyResources(this.lblDatelineAlt, "lblDatelineAlt");
            this.lblDatelineAlt.Name = "lblDatelineAlt";
            // 
            // uxGanttShadingBorderAlt
            // 
            this.uxGanttShadingBorderAlt.ColorName = "";
            this.uxGanttShadingBorderAlt.ColorsList = null;
            resources.ApplyResources(this.uxGanttShadingBorderAlt, "uxGanttShadingBorderAlt");
            this.uxGanttShadingBorderAlt.Name = "uxGanttShadingBorderAlt";
            this.uxGanttShadingBorderAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttShadingBorderAlt.Properties.Appearance.BackColor")));
            this.uxGanttShadingBorderAlt.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttShadingBorderAlt.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttShadingBorderAlt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttShadingBorderAlt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttShadingBorderAlt.Properties.Buttons"))))});
            // 
            // lblShadingBorderAlt
            // 
            resources.ApplyResources(this.lblShadingBorderAlt, "lblShadingBorderAlt");
            this.lblShadingBorderAlt.Name = "lblShadingBorderAlt";
            // 
            // uxGroupDefalt
            // 
            this.uxGroupDefalt.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGroupDefalt.Appearance.BackColor")));
            this.uxGroupDefalt.Appearance.Options.UseBackColor = true;
            this.uxGroupDefalt.AppearanceCaption.Options.UseTextOptions = true;
            this.uxGroupDefalt.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxGroupDefalt, "uxGroupDefalt");
            this.uxGroupDefalt.Controls.Add(this.tableLayoutPanel5);
            this.uxGroupDefalt.Name = "uxGroupDefalt";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lblProcessBackground, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttBarBackground, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblProcessBorder, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttProcessBorder, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblBarBackground, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttProcessBackground, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttLineBracket, 1, 8);
            this.tableLayoutPanel5.Controls.Add(this.lblBarBorder, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lblLineBracket, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttMilestone, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttBarBorder, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttDateline, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.lblMilestone, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.lblDateShading, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttDateShading, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.lblDateline, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.uxGanttShadingBorder, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.lblShadingBorder, 0, 5);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lblProcessBackground
            // 
            resources.ApplyResources(this.lblProcessBackground, "lblProcessBackground");
            this.lblProcessBackground.Name = "lblProcessBackground";
            // 
            // uxGanttBarBackground
            // 
            this.uxGanttBarBackground.ColorName = "";
            this.uxGanttBarBackground.ColorsList = null;
            resources.ApplyResources(this.uxGanttBarBackground, "uxGanttBarBackground");
            this.uxGanttBarBackground.Name = "uxGanttBarBackground";
            this.uxGanttBarBackground.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttBarBackground.Properties.Appearance.BackColor")));
            this.uxGanttBarBackground.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttBarBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttBarBackground.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttBarBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttBarBackground.Properties.Buttons"))))});
            // 
            // lblProcessBorder
            // 
            resources.ApplyResources(this.lblProcessBorder, "lblProcessBorder");
            this.lblProcessBorder.Name = "lblProcessBorder";
            // 
            // uxGanttProcessBorder
            // 
            this.uxGanttProcessBorder.ColorName = "";
            this.uxGanttProcessBorder.ColorsList = null;
            resources.ApplyResources(this.uxGanttProcessBorder, "uxGanttProcessBorder");
            this.uxGanttProcessBorder.Name = "uxGanttProcessBorder";
            this.uxGanttProcessBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttProcessBorder.Properties.Appearance.BackColor")));
            this.uxGanttProcessBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttProcessBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttProcessBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttProcessBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttProcessBorder.Properties.Buttons"))))});
            // 
            // lblBarBackground
            // 
            resources.ApplyResources(this.lblBarBackground, "lblBarBackground");
            this.lblBarBackground.Name = "lblBarBackground";
            // 
            // uxGanttProcessBackground
            // 
            this.uxGanttProcessBackground.ColorName = "";
            this.uxGanttProcessBackground.ColorsList = null;
            resources.ApplyResources(this.uxGanttProcessBackground, "uxGanttProcessBackground");
            this.uxGanttProcessBackground.Name = "uxGanttProcessBackground";
            this.uxGanttProcessBackground.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttProcessBackground.Properties.Appearance.BackColor")));
            this.uxGanttProcessBackground.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttProcessBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttProcessBackground.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttProcessBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttProcessBackground.Properties.Buttons"))))});
            // 
            // lblBarBorder
            // 
            resources.ApplyResources(this.lblBarBorder, "lblBarBorder");
            this.lblBarBorder.Name = "lblBarBorder";
            // 
            // uxGanttBarBorder
            // 
            this.uxGanttBarBorder.ColorName = "";
            this.uxGanttBarBorder.ColorsList = null;
            resources.ApplyResources(this.uxGanttBarBorder, "uxGanttBarBorder");
            this.uxGanttBarBorder.Name = "uxGanttBarBorder";
            this.uxGanttBarBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttBarBorder.Properties.Appearance.BackColor")));
            this.uxGanttBarBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttBarBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttBarBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttBarBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttBarBorder.Properties.Buttons"))))});
            // 
            // uxGanttShadingBorder
            // 
            this.uxGanttShadingBorder.ColorName = "";
            this.uxGanttShadingBorder.ColorsList = null;
            resources.ApplyResources(this.uxGanttShadingBorder, "uxGanttShadingBorder");
            this.uxGanttShadingBorder.Name = "uxGanttShadingBorder";
            this.uxGanttShadingBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGanttShadingBorder.Properties.Appearance.BackColor")));
            this.uxGanttShadingBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttShadingBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttShadingBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttShadingBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGanttShadingBorder.Properties.Buttons"))))});
            // 
            // lblShadingBorder
            // 
            resources.ApplyResources(this.lblShadingBorder, "lblShadingBorder");
            this.lblShadingBorder.Name = "lblShadingBorder";
            // 
            // xtabDrawOrder
            // 
            this.xtabDrawOrder.Controls.Add(this.tableLayoutPanel1);
            this.xtabDrawOrder.Name = "xtabDrawOrder";
            resources.ApplyResources(this.xtabDrawOrder, "xtabDrawOrder");
            // 
            // xtabDrawOrderLines
            // 
            this.xtabDrawOrderLines.Name = "xtabDrawOrderLines";
            resources.ApplyResources(this.xtabDrawOrderLines, "xtabDrawOrderLines");
            // 
            // xtraChartColors
            // 
            this.xtraChartColors.Controls.Add(this.groupNoShading);
            this.xtraChartColors.Controls.Add(this.groupMulticolor);
            this.xtraChartColors.Name = "xtraChartColors";
            resources.ApplyResources(this.xtraChartColors, "xtraChartColors");
            // 
            // groupNoShading
            // 
            this.groupNoShading.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupNoShading.Appearance.BackColor")));
            this.groupNoShading.Appearance.Options.UseBackColor = true;
            this.groupNoShading.AppearanceCaption.Options.UseTextOptions = true;
            this.groupNoShading.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.groupNoShading, "groupNoShading");
            this.groupNoShading.Controls.Add(this.tableLayoutPanel9);
            this.groupNoShading.Name = "groupNoShading";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.uxNoShading, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.uxNoShadingLines, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.uxNoShadingScatters, 4, 1);
            this.tableLayoutPanel9.Controls.Add(this.uxNoShadingBubbles, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.label3, 3, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // uxNoShading
            // 
            this.uxNoShading.ColorName = "";
            this.uxNoShading.ColorsList = null;
            resources.ApplyResources(this.uxNoShading, "uxNoShading");
            this.uxNoShading.Name = "uxNoShading";
            this.uxNoShading.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNoShading.Properties.Appearance.BackColor")));
            this.uxNoShading.Properties.Appearance.Options.UseBackColor = true;
            this.uxNoShading.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNoShading.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNoShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNoShading.Properties.Buttons"))))});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uxNoShadingLines
            // 
            this.uxNoShadingLines.ColorName = "";
            this.uxNoShadingLines.ColorsList = null;
            resources.ApplyResources(this.uxNoShadingLines, "uxNoShadingLines");
            this.uxNoShadingLines.Name = "uxNoShadingLines";
            this.uxNoShadingLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNoShadingLines.Properties.Appearance.BackColor")));
            this.uxNoShadingLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxNoShadingLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNoShadingLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNoShadingLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNoShadingLines.Properties.Buttons"))))});
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // uxNoShadingScatters
            // 
            this.uxNoShadingScatters.ColorName = "";
            this.uxNoShadingScatters.ColorsList = null;
            resources.ApplyResources(this.uxNoShadingScatters, "uxNoShadingScatters");
            this.uxNoShadingScatters.Name = "uxNoShadingScatters";
            this.uxNoShadingScatters.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNoShadingScatters.Properties.Appearance.BackColor")));
            this.uxNoShadingScatters.Properties.Appearance.Options.UseBackColor = true;
            this.uxNoShadingScatters.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNoShadingScatters.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNoShadingScatters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNoShadingScatters.Properties.Buttons"))))});
            // 
            // uxNoShadingBubbles
            // 
            this.uxNoShadingBubbles.ColorName = "";
            this.uxNoShadingBubbles.ColorsList = null;
            resources.ApplyResources(this.uxNoShadingBubbles, "uxNoShadingBubbles");
            this.uxNoShadingBubbles.Name = "uxNoShadingBubbles";
            this.uxNoShadingBubbles.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNoShadingBubbles.Properties.Appearance.BackColor")));
            this.uxNoShadingBubbles.Properties.Appearance.Options.UseBackColor = true;
            this.uxNoShadingBubbles.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNoShadingBubbles.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNoShadingBubbles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNoShadingBubbles.Properties.Buttons"))))});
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
            // groupMulticolor
            // 
            this.groupMulticolor.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupMulticolor.Appearance.BackColor")));
            this.groupMulticolor.Appearance.Options.UseBackColor = true;
            this.groupMulticolor.AppearanceCaption.Options.UseTextOptions = true;
            this.groupMulticolor.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.groupMulticolor, "groupMulticolor");
            this.groupMulticolor.Controls.Add(this.tableLayoutPanel8);
            this.groupMulticolor.Name = "groupMulticolor";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.lblAxesLines, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.uxDataColumnTotal, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label9, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.label10, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.label11, 2, 6);
            this.tableLayoutPanel8.Controls.Add(this.label15, 2, 7);
            this.tableLayoutPanel8.Controls.Add(this.label16, 2, 8);
            this.tableLayoutPanel8.Controls.Add(this.uxVerticalLines, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.uxGrowthLines, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.uxBarComparisonLines, 3, 6);
            this.tableLayoutPanel8.Controls.Add(this.uxSegmentComparisonLines, 3, 7);
            this.tableLayoutPanel8.Controls.Add(this.uxSegmentProjectingLines, 3, 8);
            this.tableLayoutPanel8.Controls.Add(this.uxGridLines, 1, 7);
            this.tableLayoutPanel8.Controls.Add(this.label5, 0, 7);
            this.tableLayoutPanel8.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.uxAverageLines, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.uxAxes, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.uxNetLineSeries, 1, 9);
            this.tableLayoutPanel8.Controls.Add(this.lblNetLines, 0, 9);
            this.tableLayoutPanel8.Controls.Add(this.uxSegmentLink, 1, 11);
            this.tableLayoutPanel8.Controls.Add(this.label23, 0, 11);
            this.tableLayoutPanel8.Controls.Add(this.uxAnnotationLines, 1, 12);
            this.tableLayoutPanel8.Controls.Add(this.label21, 0, 12);
            this.tableLayoutPanel8.Controls.Add(this.label25, 0, 13);
            this.tableLayoutPanel8.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.uxAxisBreakLines, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.uxRefBubbleBorder, 3, 18);
            this.tableLayoutPanel8.Controls.Add(this.uxLegendBorder, 3, 17);
            this.tableLayoutPanel8.Controls.Add(this.uxSegmetBorders, 3, 16);
            this.tableLayoutPanel8.Controls.Add(this.uxChartBorder, 3, 15);
            this.tableLayoutPanel8.Controls.Add(this.lblChartBorder, 2, 18);
            this.tableLayoutPanel8.Controls.Add(this.label20, 2, 17);
            this.tableLayoutPanel8.Controls.Add(this.lblBordersLines, 2, 16);
            this.tableLayoutPanel8.Controls.Add(this.uxGrowthGrothLines, 3, 13);
            this.tableLayoutPanel8.Controls.Add(this.label24, 2, 15);
            this.tableLayoutPanel8.Controls.Add(this.label19, 2, 13);
            this.tableLayoutPanel8.Controls.Add(this.label18, 2, 12);
            this.tableLayoutPanel8.Controls.Add(this.label17, 2, 11);
            this.tableLayoutPanel8.Controls.Add(this.label26, 2, 10);
            this.tableLayoutPanel8.Controls.Add(this.uxGrowthShare, 3, 12);
            this.tableLayoutPanel8.Controls.Add(this.uxQuadrantLines, 3, 11);
            this.tableLayoutPanel8.Controls.Add(this.uxNormativeBandLines, 3, 10);
            this.tableLayoutPanel8.Controls.Add(this.uxBubblesScattersBackground, 1, 18);
            this.tableLayoutPanel8.Controls.Add(this.lblBubblesScattersBackground, 0, 17);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // lblAxesLines
            // 
            resources.ApplyResources(this.lblAxesLines, "lblAxesLines");
            this.lblAxesLines.Name = "lblAxesLines";
            // 
            // uxDataColumnTotal
            // 
            this.uxDataColumnTotal.ColorName = "";
            this.uxDataColumnTotal.ColorsList = null;
            resources.ApplyResources(this.uxDataColumnTotal, "uxDataColumnTotal");
            this.uxDataColumnTotal.Name = "uxDataColumnTotal";
            this.uxDataColumnTotal.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxDataColumnTotal.Properties.Appearance.BackColor")));
            this.uxDataColumnTotal.Properties.Appearance.Options.UseBackColor = true;
            this.uxDataColumnTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.uxDataColumnTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxDataColumnTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDataColumnTotal.Properties.Buttons"))))});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxVerticalLines
            // 
            this.uxVerticalLines.ColorName = "";
            this.uxVerticalLines.ColorsList = null;
            resources.ApplyResources(this.uxVerticalLines, "uxVerticalLines");
            this.uxVerticalLines.Name = "uxVerticalLines";
            this.uxVerticalLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxVerticalLines.Properties.Appearance.BackColor")));
            this.uxVerticalLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxVerticalLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxVerticalLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxVerticalLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxVerticalLines.Properties.Buttons"))))});
            // 
            // uxGrowthLines
            // 
            this.uxGrowthLines.ColorName = "";
            this.uxGrowthLines.ColorsList = null;
            resources.ApplyResources(this.uxGrowthLines, "uxGrowthLines");
            this.uxGrowthLines.Name = "uxGrowthLines";
            this.uxGrowthLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGrowthLines.Properties.Appearance.BackColor")));
            this.uxGrowthLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxGrowthLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGrowthLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGrowthLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthLines.Properties.Buttons"))))});
            // 
            // uxBarComparisonLines
            // 
            this.uxBarComparisonLines.ColorName = "";
            this.uxBarComparisonLines.ColorsList = null;
            resources.ApplyResources(this.uxBarComparisonLines, "uxBarComparisonLines");
            this.uxBarComparisonLines.Name = "uxBarComparisonLines";
            this.uxBarComparisonLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxBarComparisonLines.Properties.Appearance.BackColor")));
            this.uxBarComparisonLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxBarComparisonLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxBarComparisonLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxBarComparisonLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBarComparisonLines.Properties.Buttons"))))});
            // 
            // uxSegmentComparisonLines
            // 
            this.uxSegmentComparisonLines.ColorName = "";
            this.uxSegmentComparisonLines.ColorsList = null;
            resources.ApplyResources(this.uxSegmentComparisonLines, "uxSegmentComparisonLines");
            this.uxSegmentComparisonLines.Name = "uxSegmentComparisonLines";
            this.uxSegmentComparisonLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSegmentComparisonLines.Properties.Appearance.BackColor")));
            this.uxSegmentComparisonLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxSegmentComparisonLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSegmentComparisonLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxSegmentComparisonLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentComparisonLines.Properties.Buttons"))))});
            // 
            // uxSegmentProjectingLines
            // 
            this.uxSegmentProjectingLines.ColorName = "";
            this.uxSegmentProjectingLines.ColorsList = null;
            resources.ApplyResources(this.uxSegmentProjectingLines, "uxSegmentProjectingLines");
            this.uxSegmentProjectingLines.Name = "uxSegmentProjectingLines";
            this.uxSegmentProjectingLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSegmentProjectingLines.Properties.Appearance.BackColor")));
            this.uxSegmentProjectingLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxSegmentProjectingLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSegmentProjectingLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxSegmentProjectingLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentProjectingLines.Properties.Buttons"))))});
            // 
            // uxGridLines
            // 
            this.uxGridLines.ColorName = "";
            this.uxGridLines.ColorsList = null;
            resources.ApplyResources(this.uxGridLines, "uxGridLines");
            this.uxGridLines.Name = "uxGridLines";
            this.uxGridLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGridLines.Properties.Appearance.BackColor")));
            this.uxGridLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxGridLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGridLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGridLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGridLines.Properties.Buttons"))))});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // uxAverageLines
            // 
            this.uxAverageLines.ColorName = "";
            this.uxAverageLines.ColorsList = null;
            resources.ApplyResources(this.uxAverageLines, "uxAverageLines");
            this.uxAverageLines.Name = "uxAverageLines";
            this.uxAverageLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAverageLines.Properties.Appearance.BackColor")));
            this.uxAverageLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxAverageLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxAverageLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxAverageLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAverageLines.Properties.Buttons"))))});
            // 
            // uxAxes
            // 
            this.uxAxes.ColorName = "";
            this.uxAxes.ColorsList = null;
            resources.ApplyResources(this.uxAxes, "uxAxes");
            this.uxAxes.Name = "uxAxes";
            this.uxAxes.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAxes.Properties.Appearance.BackColor")));
            this.uxAxes.Properties.Appearance.Options.UseBackColor = true;
            this.uxAxes.Properties.Appearance.Options.UseTextOptions = true;
            this.uxAxes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxAxes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAxes.Properties.Buttons"))))});
            // 
            // uxNetLineSeries
            // 
            this.uxNetLineSeries.ColorName = "";
            this.uxNetLineSeries.ColorsList = null;
            resources.ApplyResources(this.uxNetLineSeries, "uxNetLineSeries");
            this.uxNetLineSeries.Name = "uxNetLineSeries";
            this.uxNetLineSeries.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNetLineSeries.Properties.Appearance.BackColor")));
            this.uxNetLineSeries.Properties.Appearance.Options.UseBackColor = true;
            this.uxNetLineSeries.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNetLineSeries.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNetLineSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNetLineSeries.Properties.Buttons"))))});
            // 
            // lblNetLines
            // 
            resources.ApplyResources(this.lblNetLines, "lblNetLines");
            this.lblNetLines.Name = "lblNetLines";
            // 
            // uxSegmentLink
            // 
            this.uxSegmentLink.ColorName = "";
            this.uxSegmentLink.ColorsList = null;
            resources.ApplyResources(this.uxSegmentLink, "uxSegmentLink");
            this.uxSegmentLink.Name = "uxSegmentLink";
            this.uxSegmentLink.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSegmentLink.Properties.Appearance.BackColor")));
            this.uxSegmentLink.Properties.Appearance.Options.UseBackColor = true;
            this.uxSegmentLink.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSegmentLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxSegmentLink.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmentLink.Properties.Buttons"))))});
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // uxAnnotationLines
            // 
            this.uxAnnotationLines.ColorName = "";
            this.uxAnnotationLines.ColorsList = null;
            resources.ApplyResources(this.uxAnnotationLines, "uxAnnotationLines");
            this.uxAnnotationLines.Name = "uxAnnotationLines";
            this.uxAnnotationLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAnnotationLines.Properties.Appearance.BackColor")));
            this.uxAnnotationLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxAnnotationLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxAnnotationLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxAnnotationLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAnnotationLines.Properties.Buttons"))))});
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // uxAxisBreakLines
            // 
            this.uxAxisBreakLines.ColorName = "";
            this.uxAxisBreakLines.ColorsList = null;
            resources.ApplyResources(this.uxAxisBreakLines, "uxAxisBreakLines");
            this.uxAxisBreakLines.Name = "uxAxisBreakLines";
            this.uxAxisBreakLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAxisBreakLines.Properties.Appearance.BackColor")));
            this.uxAxisBreakLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxAxisBreakLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxAxisBreakLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxAxisBreakLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAxisBreakLines.Properties.Buttons"))))});
            // 
            // uxRefBubbleBorder
            // 
            this.uxRefBubbleBorder.ColorName = "";
            this.uxRefBubbleBorder.ColorsList = null;
            resources.ApplyResources(this.uxRefBubbleBorder, "uxRefBubbleBorder");
            this.uxRefBubbleBorder.Name = "uxRefBubbleBorder";
            this.uxRefBubbleBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxRefBubbleBorder.Properties.Appearance.BackColor")));
            this.uxRefBubbleBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxRefBubbleBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxRefBubbleBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxRefBubbleBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxRefBubbleBorder.Properties.Buttons"))))});
            // 
            // uxLegendBorder
            // 
            this.uxLegendBorder.ColorName = "";
            this.uxLegendBorder.ColorsList = null;
            resources.ApplyResources(this.uxLegendBorder, "uxLegendBorder");
            this.uxLegendBorder.Name = "uxLegendBorder";
            this.uxLegendBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxLegendBorder.Properties.Appearance.BackColor")));
            this.uxLegendBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxLegendBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxLegendBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxLegendBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLegendBorder.Properties.Buttons"))))});
            // 
            // uxSegmetBorders
            // 
            this.uxSegmetBorders.ColorName = "";
            this.uxSegmetBorders.ColorsList = null;
            resources.ApplyResources(this.uxSegmetBorders, "uxSegmetBorders");
            this.uxSegmetBorders.Name = "uxSegmetBorders";
            this.uxSegmetBorders.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSegmetBorders.Properties.Appearance.BackColor")));
            this.uxSegmetBorders.Properties.Appearance.Options.UseBackColor = true;
            this.uxSegmetBorders.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSegmetBorders.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxSegmetBorders.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSegmetBorders.Properties.Buttons"))))});
            // 
            // uxChartBorder
            // 
            this.uxChartBorder.ColorName = "";
            this.uxChartBorder.ColorsList = null;
            resources.ApplyResources(this.uxChartBorder, "uxChartBorder");
            this.uxChartBorder.Name = "uxChartBorder";
            this.uxChartBorder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxChartBorder.Properties.Appearance.BackColor")));
            this.uxChartBorder.Properties.Appearance.Options.UseBackColor = true;
            this.uxChartBorder.Properties.Appearance.Options.UseTextOptions = true;
            this.uxChartBorder.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxChartBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxChartBorder.Properties.Buttons"))))});
            // 
            // lblChartBorder
            // 
            resources.ApplyResources(this.lblChartBorder, "lblChartBorder");
            this.lblChartBorder.Name = "lblChartBorder";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // lblBordersLines
            // 
            resources.ApplyResources(this.lblBordersLines, "lblBordersLines");
            this.lblBordersLines.Name = "lblBordersLines";
            // 
            // uxGrowthGrothLines
            // 
            this.uxGrowthGrothLines.ColorName = "";
            this.uxGrowthGrothLines.ColorsList = null;
            resources.ApplyResources(this.uxGrowthGrothLines, "uxGrowthGrothLines");
            this.uxGrowthGrothLines.Name = "uxGrowthGrothLines";
            this.uxGrowthGrothLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGrowthGrothLines.Properties.Appearance.BackColor")));
            this.uxGrowthGrothLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxGrowthGrothLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGrowthGrothLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGrowthGrothLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthGrothLines.Properties.Buttons"))))});
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // uxGrowthShare
            // 
            this.uxGrowthShare.ColorName = "";
            this.uxGrowthShare.ColorsList = null;
            resources.ApplyResources(this.uxGrowthShare, "uxGrowthShare");
            this.uxGrowthShare.Name = "uxGrowthShare";
            this.uxGrowthShare.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxGrowthShare.Properties.Appearance.BackColor")));
            this.uxGrowthShare.Properties.Appearance.Options.UseBackColor = true;
            this.uxGrowthShare.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGrowthShare.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGrowthShare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxGrowthShare.Properties.Buttons"))))});
            // 
            // uxQuadrantLines
            // 
            this.uxQuadrantLines.ColorName = "";
            this.uxQuadrantLines.ColorsList = null;
            resources.ApplyResources(this.uxQuadrantLines, "uxQuadrantLines");
            this.uxQuadrantLines.Name = "uxQuadrantLines";
            this.uxQuadrantLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxQuadrantLines.Properties.Appearance.BackColor")));
            this.uxQuadrantLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxQuadrantLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxQuadrantLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxQuadrantLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxQuadrantLines.Properties.Buttons"))))});
            // 
            // uxNormativeBandLines
            // 
            this.uxNormativeBandLines.ColorName = "";
            this.uxNormativeBandLines.ColorsList = null;
            resources.ApplyResources(this.uxNormativeBandLines, "uxNormativeBandLines");
            this.uxNormativeBandLines.Name = "uxNormativeBandLines";
            this.uxNormativeBandLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxNormativeBandLines.Properties.Appearance.BackColor")));
            this.uxNormativeBandLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxNormativeBandLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNormativeBandLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxNormativeBandLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNormativeBandLines.Properties.Buttons"))))});
            // 
            // uxBubblesScattersBackground
            // 
            this.uxBubblesScattersBackground.ColorName = "";
            this.uxBubblesScattersBackground.ColorsList = null;
            resources.ApplyResources(this.uxBubblesScattersBackground, "uxBubblesScattersBackground");
            this.uxBubblesScattersBackground.Name = "uxBubblesScattersBackground";
            this.uxBubblesScattersBackground.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxBubblesScattersBackground.Properties.Appearance.BackColor")));
            this.uxBubblesScattersBackground.Properties.Appearance.Options.UseBackColor = true;
            this.uxBubblesScattersBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxBubblesScattersBackground.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxBubblesScattersBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBubblesScattersBackground.Properties.Buttons"))))});
            // 
            // lblBubblesScattersBackground
            // 
            resources.ApplyResources(this.lblBubblesScattersBackground, "lblBubblesScattersBackground");
            this.tableLayoutPanel8.SetColumnSpan(this.lblBubblesScattersBackground, 2);
            this.lblBubblesScattersBackground.Name = "lblBubblesScattersBackground";
            // 
            // xtabBW
            // 
            this.xtabBW.Name = "xtabBW";
            resources.ApplyResources(this.xtabBW, "xtabBW");
            // 
            // xtabNoShading
            // 
            this.xtabNoShading.Name = "xtabNoShading";
            resources.ApplyResources(this.xtabNoShading, "xtabNoShading");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // palettesBindingSource
            // 
            this.palettesBindingSource.DataMember = "Themes";
            this.palettesBindingSource.DataSource = this.dsThemes;
            // 
            // dsThemes
            // 
            this.dsThemes.DataSetName = "DsThemes";
            this.dsThemes.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            // 
            // uxGanttChartLines
            // 
            this.uxGanttChartLines.ColorName = "";
            this.uxGanttChartLines.ColorsList = null;
            resources.ApplyResources(this.uxGanttChartLines, "uxGanttChartLines");
            this.uxGanttChartLines.Name = "uxGanttChartLines";
            this.uxGanttChartLines.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorSelect1.Properties.Appearance.BackColor")));
            this.uxGanttChartLines.Properties.Appearance.Options.UseBackColor = true;
            this.uxGanttChartLines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxGanttChartLines.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxGanttChartLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelect1.Properties.Buttons"))))});
            this.uxGanttChartLines.EditValueChanged += new System.EventHandler(this.uxGanttColor_EditValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _ucColorsAndDrawOrders6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "_ucColorsAndDrawOrders6";
            this.Resize += new System.EventHandler(this.ColorsAndDrawOrders_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttHeaderBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskGridlines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTimeSeparators.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTimeShading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskZebraShading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttTaskSeparators.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttLineBracket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttMilestone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateShading.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcChartStyle)).EndInit();
            this.xtcChartStyle.ResumeLayout(false);
            this.xtabGantt.ResumeLayout(false);
            this.xtabGantt.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupAlternative)).EndInit();
            this.uxGroupAlternative.ResumeLayout(false);
            this.uxGroupAlternative.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBackgroundAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBorderAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBackgroundAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttLineBracketAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttMilestoneAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBorderAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDatelineAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttDateShadingAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttShadingBorderAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupDefalt)).EndInit();
            this.uxGroupDefalt.ResumeLayout(false);
            this.uxGroupDefalt.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttProcessBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttBarBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttShadingBorder.Properties)).EndInit();
            this.xtabDrawOrder.ResumeLayout(false);
            this.xtraChartColors.ResumeLayout(false);
            this.xtraChartColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNoShading)).EndInit();
            this.groupNoShading.ResumeLayout(false);
            this.groupNoShading.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingScatters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNoShadingBubbles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMulticolor)).EndInit();
            this.groupMulticolor.ResumeLayout(false);
            this.groupMulticolor.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDataColumnTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVerticalLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarComparisonLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentComparisonLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentProjectingLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAverageLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNetLineSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAnnotationLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxisBreakLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRefBubbleBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLegendBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmetBorders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthGrothLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrowthShare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuadrantLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNormativeBandLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBubblesScattersBackground.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palettesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGanttChartLines.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
