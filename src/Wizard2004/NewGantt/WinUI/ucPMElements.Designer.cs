namespace NewGantt.WinUI
{
    partial class ucPMElements
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPMElements));
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.imMarkerStyles = new System.Windows.Forms.ImageList(this.components);
            this.uxProcessGroup = new System.Windows.Forms.GroupBox();
            this.uxProcess = new System.Windows.Forms.TableLayoutPanel();
            this.uxProcessEndTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxProcessBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.uxProcessStartTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxProcessBorder = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imBorderStyle = new System.Windows.Forms.ImageList(this.components);
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.uxLineGroup = new System.Windows.Forms.GroupBox();
            this.uxLine = new System.Windows.Forms.TableLayoutPanel();
            this.uxLineEndMarker = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.uxLineStartMarker = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxLineWidth = new DevExpress.XtraEditors.SpinEdit();
            this.uxLineDashStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxLineMarkerSize = new DevExpress.XtraEditors.SpinEdit();
            this.uxBracketGroup = new System.Windows.Forms.GroupBox();
            this.uxBracket = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.uxBracketLineStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxBracketLineWidth = new DevExpress.XtraEditors.SpinEdit();
            this.uxBracketMarkerSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.uxMilestoneGroup = new System.Windows.Forms.GroupBox();
            this.uxMilestone = new System.Windows.Forms.TableLayoutPanel();
            this.uxMilestoneMarkerSize = new DevExpress.XtraEditors.SpinEdit();
            this.uxMilestoneMarkerStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.uxDatelineGroup = new System.Windows.Forms.GroupBox();
            this.uxDateline = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.uxDatelineLineStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxDatelineLineWidth = new DevExpress.XtraEditors.SpinEdit();
            this.uxDatelineBottomMarker = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.uxDatelineMarkersSize = new DevExpress.XtraEditors.SpinEdit();
            this.uxDatelineTopMarker = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxDateShadingGroup = new System.Windows.Forms.GroupBox();
            this.uxDateShading = new System.Windows.Forms.TableLayoutPanel();
            this.uxDateShadingBorderStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.uxDateShadingBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.uxDateShadingOnTheFront = new DevExpress.XtraEditors.CheckEdit();
            this.uxDateShadingTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.uxBarGroup = new System.Windows.Forms.GroupBox();
            this.uxBar = new System.Windows.Forms.TableLayoutPanel();
            this.uxBarBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.uxBarHeight = new DevExpress.XtraEditors.SpinEdit();
            this.uxBarBorder = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxBarEndTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxBarStartTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxProcessGroup.SuspendLayout();
            this.uxProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessEndTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessStartTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessBorder.Properties)).BeginInit();
            this.uxLineGroup.SuspendLayout();
            this.uxLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineEndMarker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStartMarker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineDashStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineMarkerSize.Properties)).BeginInit();
            this.uxBracketGroup.SuspendLayout();
            this.uxBracket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketMarkerSize.Properties)).BeginInit();
            this.uxMilestoneGroup.SuspendLayout();
            this.uxMilestone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMilestoneMarkerSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMilestoneMarkerStyle.Properties)).BeginInit();
            this.uxDatelineGroup.SuspendLayout();
            this.uxDateline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineBottomMarker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineMarkersSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineTopMarker.Properties)).BeginInit();
            this.uxDateShadingGroup.SuspendLayout();
            this.uxDateShading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingBorderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingOnTheFront.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingTransparency.Properties)).BeginInit();
            this.uxBarGroup.SuspendLayout();
            this.uxBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarEndTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarStartTip.Properties)).BeginInit();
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
            // imMarkerStyles
            // 
            this.imMarkerStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imMarkerStyles.ImageStream")));
            this.imMarkerStyles.TransparentColor = System.Drawing.Color.Transparent;
            this.imMarkerStyles.Images.SetKeyName(0, "M1.bmp");
            this.imMarkerStyles.Images.SetKeyName(1, "M2.bmp");
            this.imMarkerStyles.Images.SetKeyName(2, "M3.bmp");
            this.imMarkerStyles.Images.SetKeyName(3, "M4.bmp");
            this.imMarkerStyles.Images.SetKeyName(4, "M5.bmp");
            this.imMarkerStyles.Images.SetKeyName(5, "M6.bmp");
            this.imMarkerStyles.Images.SetKeyName(6, "M7.bmp");
            this.imMarkerStyles.Images.SetKeyName(7, "M8.bmp");
            this.imMarkerStyles.Images.SetKeyName(8, "M9.bmp");
            this.imMarkerStyles.Images.SetKeyName(9, "M10.bmp");
            this.imMarkerStyles.Images.SetKeyName(10, "M11.bmp");
            this.imMarkerStyles.Images.SetKeyName(11, "M12.bmp");
            this.imMarkerStyles.Images.SetKeyName(12, "M13.bmp");
            this.imMarkerStyles.Images.SetKeyName(13, "M14.bmp");
            this.imMarkerStyles.Images.SetKeyName(14, "M15.bmp");
            this.imMarkerStyles.Images.SetKeyName(15, "M16.bmp");
            // 
            // uxProcessGroup
            // 
            resources.ApplyResources(this.uxProcessGroup, "uxProcessGroup");
            this.uxProcessGroup.Controls.Add(this.uxProcess);
            this.uxProcessGroup.Name = "uxProcessGroup";
            this.uxProcessGroup.TabStop = false;
            // 
            // uxProcess
            // 
            resources.ApplyResources(this.uxProcess, "uxProcess");
            this.uxProcess.BackColor = System.Drawing.Color.Transparent;
            this.uxProcess.Controls.Add(this.uxProcessEndTip, 3, 1);
            this.uxProcess.Controls.Add(this.uxProcessBorderWidth, 2, 0);
            this.uxProcess.Controls.Add(this.uxProcessStartTip, 3, 0);
            this.uxProcess.Controls.Add(this.uxProcessBorder, 1, 0);
            this.uxProcess.Controls.Add(this.labelControl10, 0, 0);
            this.uxProcess.Name = "uxProcess";
            // 
            // uxProcessEndTip
            // 
            resources.ApplyResources(this.uxProcessEndTip, "uxProcessEndTip");
            this.uxProcessEndTip.Name = "uxProcessEndTip";
            this.uxProcessEndTip.Properties.AutoWidth = true;
            this.uxProcessEndTip.Properties.Caption = resources.GetString("uxProcessEndTip.Properties.Caption");
            this.uxProcessEndTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxProcessEndTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxProcessEndTip.CheckedChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxProcessBorderWidth
            // 
            resources.ApplyResources(this.uxProcessBorderWidth, "uxProcessBorderWidth");
            this.uxProcessBorderWidth.Name = "uxProcessBorderWidth";
            this.uxProcessBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxProcessBorderWidth.Properties.Buttons"))))});
            this.uxProcessBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxProcessBorderWidth.Properties.MaxValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.uxProcessBorderWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxProcessStartTip
            // 
            resources.ApplyResources(this.uxProcessStartTip, "uxProcessStartTip");
            this.uxProcessStartTip.Name = "uxProcessStartTip";
            this.uxProcessStartTip.Properties.AutoWidth = true;
            this.uxProcessStartTip.Properties.Caption = resources.GetString("uxProcessStartTip.Properties.Caption");
            this.uxProcessStartTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxProcessStartTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxProcessStartTip.CheckedChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxProcessBorder
            // 
            resources.ApplyResources(this.uxProcessBorder, "uxProcessBorder");
            this.uxProcessBorder.Name = "uxProcessBorder";
            this.uxProcessBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxProcessBorder.Properties.Buttons"))))});
            this.uxProcessBorder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxProcessBorder.Properties.Items"), resources.GetObject("uxProcessBorder.Properties.Items1"), ((int)(resources.GetObject("uxProcessBorder.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxProcessBorder.Properties.Items3"), resources.GetObject("uxProcessBorder.Properties.Items4"), ((int)(resources.GetObject("uxProcessBorder.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxProcessBorder.Properties.Items6"), resources.GetObject("uxProcessBorder.Properties.Items7"), ((int)(resources.GetObject("uxProcessBorder.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxProcessBorder.Properties.Items9"), resources.GetObject("uxProcessBorder.Properties.Items10"), ((int)(resources.GetObject("uxProcessBorder.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxProcessBorder.Properties.Items12"), resources.GetObject("uxProcessBorder.Properties.Items13"), ((int)(resources.GetObject("uxProcessBorder.Properties.Items14"))))});
            this.uxProcessBorder.Properties.LargeImages = this.imBorderStyle;
            this.uxProcessBorder.Properties.SmallImages = this.imBorderStyle;
            this.uxProcessBorder.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // imBorderStyle
            // 
            this.imBorderStyle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imBorderStyle.ImageStream")));
            this.imBorderStyle.TransparentColor = System.Drawing.Color.Transparent;
            this.imBorderStyle.Images.SetKeyName(0, "L0.png");
            this.imBorderStyle.Images.SetKeyName(1, "L1.bmp");
            this.imBorderStyle.Images.SetKeyName(2, "L2.bmp");
            this.imBorderStyle.Images.SetKeyName(3, "L3.bmp");
            this.imBorderStyle.Images.SetKeyName(4, "L4.bmp");
            this.imBorderStyle.Images.SetKeyName(5, "L5.bmp");
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // uxLineGroup
            // 
            resources.ApplyResources(this.uxLineGroup, "uxLineGroup");
            this.uxLineGroup.Controls.Add(this.uxLine);
            this.uxLineGroup.Name = "uxLineGroup";
            this.uxLineGroup.TabStop = false;
            // 
            // uxLine
            // 
            resources.ApplyResources(this.uxLine, "uxLine");
            this.uxLine.BackColor = System.Drawing.Color.Transparent;
            this.uxLine.Controls.Add(this.uxLineEndMarker, 2, 1);
            this.uxLine.Controls.Add(this.labelControl24, 0, 1);
            this.uxLine.Controls.Add(this.labelControl23, 0, 0);
            this.uxLine.Controls.Add(this.uxLineStartMarker, 1, 1);
            this.uxLine.Controls.Add(this.uxLineWidth, 2, 0);
            this.uxLine.Controls.Add(this.uxLineDashStyle, 1, 0);
            this.uxLine.Controls.Add(this.uxLineMarkerSize, 3, 1);
            this.uxLine.Name = "uxLine";
            // 
            // uxLineEndMarker
            // 
            resources.ApplyResources(this.uxLineEndMarker, "uxLineEndMarker");
            this.uxLineEndMarker.Name = "uxLineEndMarker";
            this.uxLineEndMarker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineEndMarker.Properties.Buttons"))))});
            this.uxLineEndMarker.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items"), resources.GetObject("uxLineEndMarker.Properties.Items1"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items3"), resources.GetObject("uxLineEndMarker.Properties.Items4"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items6"), resources.GetObject("uxLineEndMarker.Properties.Items7"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items9"), resources.GetObject("uxLineEndMarker.Properties.Items10"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items12"), resources.GetObject("uxLineEndMarker.Properties.Items13"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items15"), resources.GetObject("uxLineEndMarker.Properties.Items16"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items18"), resources.GetObject("uxLineEndMarker.Properties.Items19"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items21"), resources.GetObject("uxLineEndMarker.Properties.Items22"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items24"), resources.GetObject("uxLineEndMarker.Properties.Items25"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items27"), resources.GetObject("uxLineEndMarker.Properties.Items28"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items30"), resources.GetObject("uxLineEndMarker.Properties.Items31"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items33"), resources.GetObject("uxLineEndMarker.Properties.Items34"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items36"), resources.GetObject("uxLineEndMarker.Properties.Items37"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items39"), resources.GetObject("uxLineEndMarker.Properties.Items40"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items42"), resources.GetObject("uxLineEndMarker.Properties.Items43"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineEndMarker.Properties.Items45"), resources.GetObject("uxLineEndMarker.Properties.Items46"), ((int)(resources.GetObject("uxLineEndMarker.Properties.Items47"))))});
            this.uxLineEndMarker.Properties.SmallImages = this.imMarkerStyles;
            this.uxLineEndMarker.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Options.UseTextOptions = true;
            this.labelControl24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Options.UseTextOptions = true;
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // uxLineStartMarker
            // 
            resources.ApplyResources(this.uxLineStartMarker, "uxLineStartMarker");
            this.uxLineStartMarker.Name = "uxLineStartMarker";
            this.uxLineStartMarker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineStartMarker.Properties.Buttons"))))});
            this.uxLineStartMarker.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items"), resources.GetObject("uxLineStartMarker.Properties.Items1"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items3"), resources.GetObject("uxLineStartMarker.Properties.Items4"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items6"), resources.GetObject("uxLineStartMarker.Properties.Items7"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items9"), resources.GetObject("uxLineStartMarker.Properties.Items10"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items12"), resources.GetObject("uxLineStartMarker.Properties.Items13"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items15"), resources.GetObject("uxLineStartMarker.Properties.Items16"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items18"), resources.GetObject("uxLineStartMarker.Properties.Items19"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items21"), resources.GetObject("uxLineStartMarker.Properties.Items22"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items24"), resources.GetObject("uxLineStartMarker.Properties.Items25"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items27"), resources.GetObject("uxLineStartMarker.Properties.Items28"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items30"), resources.GetObject("uxLineStartMarker.Properties.Items31"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items33"), resources.GetObject("uxLineStartMarker.Properties.Items34"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items36"), resources.GetObject("uxLineStartMarker.Properties.Items37"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items39"), resources.GetObject("uxLineStartMarker.Properties.Items40"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items42"), resources.GetObject("uxLineStartMarker.Properties.Items43"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineStartMarker.Properties.Items45"), resources.GetObject("uxLineStartMarker.Properties.Items46"), ((int)(resources.GetObject("uxLineStartMarker.Properties.Items47"))))});
            this.uxLineStartMarker.Properties.SmallImages = this.imMarkerStyles;
            this.uxLineStartMarker.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxLineWidth
            // 
            resources.ApplyResources(this.uxLineWidth, "uxLineWidth");
            this.uxLineWidth.Name = "uxLineWidth";
            this.uxLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineWidth.Properties.Buttons"))))});
            this.uxLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxLineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxLineWidth.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxLineDashStyle
            // 
            resources.ApplyResources(this.uxLineDashStyle, "uxLineDashStyle");
            this.uxLineDashStyle.Name = "uxLineDashStyle";
            this.uxLineDashStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineDashStyle.Properties.Buttons"))))});
            this.uxLineDashStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineDashStyle.Properties.Items"), resources.GetObject("uxLineDashStyle.Properties.Items1"), ((int)(resources.GetObject("uxLineDashStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineDashStyle.Properties.Items3"), resources.GetObject("uxLineDashStyle.Properties.Items4"), ((int)(resources.GetObject("uxLineDashStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineDashStyle.Properties.Items6"), resources.GetObject("uxLineDashStyle.Properties.Items7"), ((int)(resources.GetObject("uxLineDashStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineDashStyle.Properties.Items9"), resources.GetObject("uxLineDashStyle.Properties.Items10"), ((int)(resources.GetObject("uxLineDashStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLineDashStyle.Properties.Items12"), resources.GetObject("uxLineDashStyle.Properties.Items13"), ((int)(resources.GetObject("uxLineDashStyle.Properties.Items14"))))});
            this.uxLineDashStyle.Properties.SmallImages = this.imLineStyles;
            this.uxLineDashStyle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxLineMarkerSize
            // 
            resources.ApplyResources(this.uxLineMarkerSize, "uxLineMarkerSize");
            this.uxLineMarkerSize.Name = "uxLineMarkerSize";
            this.uxLineMarkerSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLineMarkerSize.Properties.Buttons"))))});
            this.uxLineMarkerSize.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineMarkerSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxLineMarkerSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxLineMarkerSize.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxLineMarkerSize.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxLineMarkerSize.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBracketGroup
            // 
            resources.ApplyResources(this.uxBracketGroup, "uxBracketGroup");
            this.uxBracketGroup.Controls.Add(this.uxBracket);
            this.uxBracketGroup.Name = "uxBracketGroup";
            this.uxBracketGroup.TabStop = false;
            // 
            // uxBracket
            // 
            resources.ApplyResources(this.uxBracket, "uxBracket");
            this.uxBracket.BackColor = System.Drawing.Color.Transparent;
            this.uxBracket.Controls.Add(this.labelControl1, 0, 1);
            this.uxBracket.Controls.Add(this.labelControl26, 0, 0);
            this.uxBracket.Controls.Add(this.uxBracketLineStyle, 1, 0);
            this.uxBracket.Controls.Add(this.uxBracketLineWidth, 2, 0);
            this.uxBracket.Controls.Add(this.uxBracketMarkerSize, 2, 1);
            this.uxBracket.Name = "uxBracket";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.Options.UseTextOptions = true;
            this.labelControl26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // uxBracketLineStyle
            // 
            resources.ApplyResources(this.uxBracketLineStyle, "uxBracketLineStyle");
            this.uxBracketLineStyle.Name = "uxBracketLineStyle";
            this.uxBracketLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBracketLineStyle.Properties.Buttons"))))});
            this.uxBracketLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBracketLineStyle.Properties.Items"), resources.GetObject("uxBracketLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxBracketLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBracketLineStyle.Properties.Items3"), resources.GetObject("uxBracketLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxBracketLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBracketLineStyle.Properties.Items6"), resources.GetObject("uxBracketLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxBracketLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBracketLineStyle.Properties.Items9"), resources.GetObject("uxBracketLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxBracketLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBracketLineStyle.Properties.Items12"), resources.GetObject("uxBracketLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxBracketLineStyle.Properties.Items14"))))});
            this.uxBracketLineStyle.Properties.SmallImages = this.imLineStyles;
            this.uxBracketLineStyle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBracketLineWidth
            // 
            resources.ApplyResources(this.uxBracketLineWidth, "uxBracketLineWidth");
            this.uxBracketLineWidth.Name = "uxBracketLineWidth";
            this.uxBracketLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBracketLineWidth.Properties.Buttons"))))});
            this.uxBracketLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBracketLineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxBracketLineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxBracketLineWidth.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxBracketLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBracketLineWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBracketMarkerSize
            // 
            resources.ApplyResources(this.uxBracketMarkerSize, "uxBracketMarkerSize");
            this.uxBracketMarkerSize.Name = "uxBracketMarkerSize";
            this.uxBracketMarkerSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBracketMarkerSize.Properties.Buttons"))))});
            this.uxBracketMarkerSize.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBracketMarkerSize.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxBracketMarkerSize.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBracketMarkerSize.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl28
            // 
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Name = "labelControl28";
            // 
            // uxMilestoneGroup
            // 
            resources.ApplyResources(this.uxMilestoneGroup, "uxMilestoneGroup");
            this.uxMilestoneGroup.Controls.Add(this.uxMilestone);
            this.uxMilestoneGroup.Name = "uxMilestoneGroup";
            this.uxMilestoneGroup.TabStop = false;
            // 
            // uxMilestone
            // 
            this.uxMilestone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxMilestone, "uxMilestone");
            this.uxMilestone.Controls.Add(this.uxMilestoneMarkerSize, 0, 0);
            this.uxMilestone.Controls.Add(this.uxMilestoneMarkerStyle, 0, 0);
            this.uxMilestone.Controls.Add(this.labelControl29, 0, 0);
            this.uxMilestone.Name = "uxMilestone";
            // 
            // uxMilestoneMarkerSize
            // 
            resources.ApplyResources(this.uxMilestoneMarkerSize, "uxMilestoneMarkerSize");
            this.uxMilestoneMarkerSize.Name = "uxMilestoneMarkerSize";
            this.uxMilestoneMarkerSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxMilestoneMarkerSize.Properties.Buttons"))))});
            this.uxMilestoneMarkerSize.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxMilestoneMarkerSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxMilestoneMarkerSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxMilestoneMarkerSize.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxMilestoneMarkerSize.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxMilestoneMarkerSize.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxMilestoneMarkerStyle
            // 
            resources.ApplyResources(this.uxMilestoneMarkerStyle, "uxMilestoneMarkerStyle");
            this.uxMilestoneMarkerStyle.Name = "uxMilestoneMarkerStyle";
            this.uxMilestoneMarkerStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Buttons"))))});
            this.uxMilestoneMarkerStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items1"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items3"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items4"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items6"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items7"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items9"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items10"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items12"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items13"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items15"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items16"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items18"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items19"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items21"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items22"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items24"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items25"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items27"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items28"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items30"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items31"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items33"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items34"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items36"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items37"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items39"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items40"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items42"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items43"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxMilestoneMarkerStyle.Properties.Items45"), resources.GetObject("uxMilestoneMarkerStyle.Properties.Items46"), ((int)(resources.GetObject("uxMilestoneMarkerStyle.Properties.Items47"))))});
            this.uxMilestoneMarkerStyle.Properties.SmallImages = this.imMarkerStyles;
            this.uxMilestoneMarkerStyle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Options.UseTextOptions = true;
            this.labelControl29.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl29, "labelControl29");
            this.labelControl29.Name = "labelControl29";
            // 
            // uxDatelineGroup
            // 
            resources.ApplyResources(this.uxDatelineGroup, "uxDatelineGroup");
            this.uxDatelineGroup.Controls.Add(this.uxDateline);
            this.uxDatelineGroup.Name = "uxDatelineGroup";
            this.uxDatelineGroup.TabStop = false;
            // 
            // uxDateline
            // 
            resources.ApplyResources(this.uxDateline, "uxDateline");
            this.uxDateline.BackColor = System.Drawing.Color.Transparent;
            this.uxDateline.Controls.Add(this.labelControl30, 0, 0);
            this.uxDateline.Controls.Add(this.uxDatelineLineStyle, 1, 0);
            this.uxDateline.Controls.Add(this.uxDatelineLineWidth, 2, 0);
            this.uxDateline.Controls.Add(this.uxDatelineBottomMarker, 2, 1);
            this.uxDateline.Controls.Add(this.labelControl31, 0, 1);
            this.uxDateline.Controls.Add(this.uxDatelineMarkersSize, 2, 1);
            this.uxDateline.Controls.Add(this.uxDatelineTopMarker, 1, 1);
            this.uxDateline.Name = "uxDateline";
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Options.UseTextOptions = true;
            this.labelControl30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.labelControl30.Name = "labelControl30";
            // 
            // uxDatelineLineStyle
            // 
            resources.ApplyResources(this.uxDatelineLineStyle, "uxDatelineLineStyle");
            this.uxDatelineLineStyle.Name = "uxDatelineLineStyle";
            this.uxDatelineLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDatelineLineStyle.Properties.Buttons"))))});
            this.uxDatelineLineStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineLineStyle.Properties.Items"), resources.GetObject("uxDatelineLineStyle.Properties.Items1"), ((int)(resources.GetObject("uxDatelineLineStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineLineStyle.Properties.Items3"), resources.GetObject("uxDatelineLineStyle.Properties.Items4"), ((int)(resources.GetObject("uxDatelineLineStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineLineStyle.Properties.Items6"), resources.GetObject("uxDatelineLineStyle.Properties.Items7"), ((int)(resources.GetObject("uxDatelineLineStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineLineStyle.Properties.Items9"), resources.GetObject("uxDatelineLineStyle.Properties.Items10"), ((int)(resources.GetObject("uxDatelineLineStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineLineStyle.Properties.Items12"), resources.GetObject("uxDatelineLineStyle.Properties.Items13"), ((int)(resources.GetObject("uxDatelineLineStyle.Properties.Items14"))))});
            this.uxDatelineLineStyle.Properties.SmallImages = this.imLineStyles;
            this.uxDatelineLineStyle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxDatelineLineWidth
            // 
            resources.ApplyResources(this.uxDatelineLineWidth, "uxDatelineLineWidth");
            this.uxDatelineLineWidth.Name = "uxDatelineLineWidth";
            this.uxDatelineLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDatelineLineWidth.Properties.Buttons"))))});
            this.uxDatelineLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDatelineLineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxDatelineLineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxDatelineLineWidth.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxDatelineLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDatelineLineWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxDatelineBottomMarker
            // 
            resources.ApplyResources(this.uxDatelineBottomMarker, "uxDatelineBottomMarker");
            this.uxDatelineBottomMarker.Name = "uxDatelineBottomMarker";
            this.uxDatelineBottomMarker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDatelineBottomMarker.Properties.Buttons"))))});
            this.uxDatelineBottomMarker.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items"), resources.GetObject("uxDatelineBottomMarker.Properties.Items1"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items3"), resources.GetObject("uxDatelineBottomMarker.Properties.Items4"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items6"), resources.GetObject("uxDatelineBottomMarker.Properties.Items7"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items9"), resources.GetObject("uxDatelineBottomMarker.Properties.Items10"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items12"), resources.GetObject("uxDatelineBottomMarker.Properties.Items13"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items15"), resources.GetObject("uxDatelineBottomMarker.Properties.Items16"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items18"), resources.GetObject("uxDatelineBottomMarker.Properties.Items19"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items21"), resources.GetObject("uxDatelineBottomMarker.Properties.Items22"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items24"), resources.GetObject("uxDatelineBottomMarker.Properties.Items25"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items27"), resources.GetObject("uxDatelineBottomMarker.Properties.Items28"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items30"), resources.GetObject("uxDatelineBottomMarker.Properties.Items31"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items33"), resources.GetObject("uxDatelineBottomMarker.Properties.Items34"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items36"), resources.GetObject("uxDatelineBottomMarker.Properties.Items37"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items39"), resources.GetObject("uxDatelineBottomMarker.Properties.Items40"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items42"), resources.GetObject("uxDatelineBottomMarker.Properties.Items43"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineBottomMarker.Properties.Items45"), resources.GetObject("uxDatelineBottomMarker.Properties.Items46"), ((int)(resources.GetObject("uxDatelineBottomMarker.Properties.Items47"))))});
            this.uxDatelineBottomMarker.Properties.SmallImages = this.imMarkerStyles;
            this.uxDatelineBottomMarker.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Options.UseTextOptions = true;
            this.labelControl31.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Name = "labelControl31";
            // 
            // uxDatelineMarkersSize
            // 
            resources.ApplyResources(this.uxDatelineMarkersSize, "uxDatelineMarkersSize");
            this.uxDatelineMarkersSize.Name = "uxDatelineMarkersSize";
            this.uxDatelineMarkersSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDatelineMarkersSize.Properties.Buttons"))))});
            this.uxDatelineMarkersSize.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDatelineMarkersSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("uxDatelineMarkersSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.uxDatelineMarkersSize.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxDatelineMarkersSize.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDatelineMarkersSize.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxDatelineTopMarker
            // 
            resources.ApplyResources(this.uxDatelineTopMarker, "uxDatelineTopMarker");
            this.uxDatelineTopMarker.Name = "uxDatelineTopMarker";
            this.uxDatelineTopMarker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDatelineTopMarker.Properties.Buttons"))))});
            this.uxDatelineTopMarker.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items"), resources.GetObject("uxDatelineTopMarker.Properties.Items1"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items3"), resources.GetObject("uxDatelineTopMarker.Properties.Items4"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items6"), resources.GetObject("uxDatelineTopMarker.Properties.Items7"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items9"), resources.GetObject("uxDatelineTopMarker.Properties.Items10"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items12"), resources.GetObject("uxDatelineTopMarker.Properties.Items13"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items15"), resources.GetObject("uxDatelineTopMarker.Properties.Items16"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items18"), resources.GetObject("uxDatelineTopMarker.Properties.Items19"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items21"), resources.GetObject("uxDatelineTopMarker.Properties.Items22"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items24"), resources.GetObject("uxDatelineTopMarker.Properties.Items25"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items27"), resources.GetObject("uxDatelineTopMarker.Properties.Items28"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items30"), resources.GetObject("uxDatelineTopMarker.Properties.Items31"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items33"), resources.GetObject("uxDatelineTopMarker.Properties.Items34"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items36"), resources.GetObject("uxDatelineTopMarker.Properties.Items37"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items39"), resources.GetObject("uxDatelineTopMarker.Properties.Items40"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items42"), resources.GetObject("uxDatelineTopMarker.Properties.Items43"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDatelineTopMarker.Properties.Items45"), resources.GetObject("uxDatelineTopMarker.Properties.Items46"), ((int)(resources.GetObject("uxDatelineTopMarker.Properties.Items47"))))});
            this.uxDatelineTopMarker.Properties.SmallImages = this.imMarkerStyles;
            this.uxDatelineTopMarker.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxDateShadingGroup
            // 
            resources.ApplyResources(this.uxDateShadingGroup, "uxDateShadingGroup");
            this.uxDateShadingGroup.Controls.Add(this.uxDateShading);
            this.uxDateShadingGroup.Name = "uxDateShadingGroup";
            this.uxDateShadingGroup.TabStop = false;
            // 
            // uxDateShading
            // 
            resources.ApplyResources(this.uxDateShading, "uxDateShading");
            this.uxDateShading.BackColor = System.Drawing.Color.Transparent;
            this.uxDateShading.Controls.Add(this.uxDateShadingBorderStyle, 1, 0);
            this.uxDateShading.Controls.Add(this.labelControl33, 0, 0);
            this.uxDateShading.Controls.Add(this.uxDateShadingBorderWidth, 2, 0);
            this.uxDateShading.Controls.Add(this.labelControl32, 0, 1);
            this.uxDateShading.Controls.Add(this.uxDateShadingOnTheFront, 2, 1);
            this.uxDateShading.Controls.Add(this.uxDateShadingTransparency, 1, 1);
            this.uxDateShading.Name = "uxDateShading";
            // 
            // uxDateShadingBorderStyle
            // 
            resources.ApplyResources(this.uxDateShadingBorderStyle, "uxDateShadingBorderStyle");
            this.uxDateShadingBorderStyle.Name = "uxDateShadingBorderStyle";
            this.uxDateShadingBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDateShadingBorderStyle.Properties.Buttons"))))});
            this.uxDateShadingBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDateShadingBorderStyle.Properties.Items"), resources.GetObject("uxDateShadingBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxDateShadingBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDateShadingBorderStyle.Properties.Items3"), resources.GetObject("uxDateShadingBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxDateShadingBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDateShadingBorderStyle.Properties.Items6"), resources.GetObject("uxDateShadingBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxDateShadingBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDateShadingBorderStyle.Properties.Items9"), resources.GetObject("uxDateShadingBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxDateShadingBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxDateShadingBorderStyle.Properties.Items12"), resources.GetObject("uxDateShadingBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxDateShadingBorderStyle.Properties.Items14"))))});
            this.uxDateShadingBorderStyle.Properties.SmallImages = this.imBorderStyle;
            this.uxDateShadingBorderStyle.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl33
            // 
            this.labelControl33.Appearance.Options.UseTextOptions = true;
            this.labelControl33.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl33, "labelControl33");
            this.labelControl33.Name = "labelControl33";
            // 
            // uxDateShadingBorderWidth
            // 
            resources.ApplyResources(this.uxDateShadingBorderWidth, "uxDateShadingBorderWidth");
            this.uxDateShadingBorderWidth.Name = "uxDateShadingBorderWidth";
            this.uxDateShadingBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDateShadingBorderWidth.Properties.Buttons"))))});
            this.uxDateShadingBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxDateShadingBorderWidth.Properties.MaxValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.uxDateShadingBorderWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.Options.UseTextOptions = true;
            this.labelControl32.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl32, "labelControl32");
            this.labelControl32.Name = "labelControl32";
            // 
            // uxDateShadingOnTheFront
            // 
            resources.ApplyResources(this.uxDateShadingOnTheFront, "uxDateShadingOnTheFront");
            this.uxDateShadingOnTheFront.Name = "uxDateShadingOnTheFront";
            this.uxDateShadingOnTheFront.Properties.AutoWidth = true;
            this.uxDateShadingOnTheFront.Properties.Caption = resources.GetString("uxDateShadingOnTheFront.Properties.Caption");
            this.uxDateShadingOnTheFront.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDateShadingOnTheFront.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDateShadingOnTheFront.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxDateShadingTransparency
            // 
            resources.ApplyResources(this.uxDateShadingTransparency, "uxDateShadingTransparency");
            this.uxDateShadingTransparency.Name = "uxDateShadingTransparency";
            this.uxDateShadingTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDateShadingTransparency.Properties.Buttons"))))});
            this.uxDateShadingTransparency.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.uxDateShadingTransparency.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxDateShadingTransparency.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBarGroup
            // 
            resources.ApplyResources(this.uxBarGroup, "uxBarGroup");
            this.uxBarGroup.Controls.Add(this.uxBar);
            this.uxBarGroup.Name = "uxBarGroup";
            this.uxBarGroup.TabStop = false;
            // 
            // uxBar
            // 
            resources.ApplyResources(this.uxBar, "uxBar");
            this.uxBar.BackColor = System.Drawing.Color.Transparent;
            this.uxBar.Controls.Add(this.uxBarBorderWidth, 2, 1);
            this.uxBar.Controls.Add(this.labelControl18, 0, 1);
            this.uxBar.Controls.Add(this.labelControl13, 0, 0);
            this.uxBar.Controls.Add(this.uxBarHeight, 1, 0);
            this.uxBar.Controls.Add(this.uxBarBorder, 1, 1);
            this.uxBar.Controls.Add(this.uxBarEndTip, 3, 1);
            this.uxBar.Controls.Add(this.uxBarStartTip, 3, 0);
            this.uxBar.Name = "uxBar";
            // 
            // uxBarBorderWidth
            // 
            resources.ApplyResources(this.uxBarBorderWidth, "uxBarBorderWidth");
            this.uxBarBorderWidth.Name = "uxBarBorderWidth";
            this.uxBarBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBarBorderWidth.Properties.Buttons"))))});
            this.uxBarBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBarBorderWidth.Properties.MaxValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.uxBarBorderWidth.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Options.UseTextOptions = true;
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // uxBarHeight
            // 
            resources.ApplyResources(this.uxBarHeight, "uxBarHeight");
            this.uxBarHeight.Name = "uxBarHeight";
            this.uxBarHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBarHeight.Properties.Buttons"))))});
            this.uxBarHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.uxBarHeight.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uxBarHeight.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBarBorder
            // 
            resources.ApplyResources(this.uxBarBorder, "uxBarBorder");
            this.uxBarBorder.Name = "uxBarBorder";
            this.uxBarBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBarBorder.Properties.Buttons"))))});
            this.uxBarBorder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarBorder.Properties.Items"), resources.GetObject("uxBarBorder.Properties.Items1"), ((int)(resources.GetObject("uxBarBorder.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarBorder.Properties.Items3"), resources.GetObject("uxBarBorder.Properties.Items4"), ((int)(resources.GetObject("uxBarBorder.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarBorder.Properties.Items6"), resources.GetObject("uxBarBorder.Properties.Items7"), ((int)(resources.GetObject("uxBarBorder.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarBorder.Properties.Items9"), resources.GetObject("uxBarBorder.Properties.Items10"), ((int)(resources.GetObject("uxBarBorder.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBarBorder.Properties.Items12"), resources.GetObject("uxBarBorder.Properties.Items13"), ((int)(resources.GetObject("uxBarBorder.Properties.Items14"))))});
            this.uxBarBorder.Properties.SmallImages = this.imBorderStyle;
            this.uxBarBorder.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBarEndTip
            // 
            resources.ApplyResources(this.uxBarEndTip, "uxBarEndTip");
            this.uxBarEndTip.Name = "uxBarEndTip";
            this.uxBarEndTip.Properties.AutoWidth = true;
            this.uxBarEndTip.Properties.Caption = resources.GetString("uxBarEndTip.Properties.Caption");
            this.uxBarEndTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxBarEndTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxBarEndTip.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // uxBarStartTip
            // 
            resources.ApplyResources(this.uxBarStartTip, "uxBarStartTip");
            this.uxBarStartTip.Name = "uxBarStartTip";
            this.uxBarStartTip.Properties.AutoWidth = true;
            this.uxBarStartTip.Properties.Caption = resources.GetString("uxBarStartTip.Properties.Caption");
            this.uxBarStartTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxBarStartTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxBarStartTip.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // ucPMElements
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxDateShadingGroup);
            this.Controls.Add(this.uxDatelineGroup);
            this.Controls.Add(this.uxMilestoneGroup);
            this.Controls.Add(this.uxBracketGroup);
            this.Controls.Add(this.uxLineGroup);
            this.Controls.Add(this.uxBarGroup);
            this.Controls.Add(this.uxProcessGroup);
            this.Name = "ucPMElements";
            this.Load += new System.EventHandler(this.ucPMElements_Load);
            this.uxProcessGroup.ResumeLayout(false);
            this.uxProcessGroup.PerformLayout();
            this.uxProcess.ResumeLayout(false);
            this.uxProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessEndTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessStartTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProcessBorder.Properties)).EndInit();
            this.uxLineGroup.ResumeLayout(false);
            this.uxLineGroup.PerformLayout();
            this.uxLine.ResumeLayout(false);
            this.uxLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineEndMarker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineStartMarker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineDashStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineMarkerSize.Properties)).EndInit();
            this.uxBracketGroup.ResumeLayout(false);
            this.uxBracketGroup.PerformLayout();
            this.uxBracket.ResumeLayout(false);
            this.uxBracket.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBracketMarkerSize.Properties)).EndInit();
            this.uxMilestoneGroup.ResumeLayout(false);
            this.uxMilestone.ResumeLayout(false);
            this.uxMilestone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMilestoneMarkerSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMilestoneMarkerStyle.Properties)).EndInit();
            this.uxDatelineGroup.ResumeLayout(false);
            this.uxDatelineGroup.PerformLayout();
            this.uxDateline.ResumeLayout(false);
            this.uxDateline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineBottomMarker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineMarkersSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDatelineTopMarker.Properties)).EndInit();
            this.uxDateShadingGroup.ResumeLayout(false);
            this.uxDateShadingGroup.PerformLayout();
            this.uxDateShading.ResumeLayout(false);
            this.uxDateShading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingBorderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingOnTheFront.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateShadingTransparency.Properties)).EndInit();
            this.uxBarGroup.ResumeLayout(false);
            this.uxBarGroup.PerformLayout();
            this.uxBar.ResumeLayout(false);
            this.uxBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarEndTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarStartTip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList imLineStyles;
        public System.Windows.Forms.ImageList imMarkerStyles;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private System.Windows.Forms.TableLayoutPanel uxProcess;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxProcessBorder;
        public DevExpress.XtraEditors.CheckEdit uxProcessStartTip;
        public DevExpress.XtraEditors.CheckEdit uxProcessEndTip;
        public DevExpress.XtraEditors.SpinEdit uxProcessBorderWidth;
        private System.Windows.Forms.TableLayoutPanel uxBar;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        public DevExpress.XtraEditors.SpinEdit uxBarHeight;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxBarBorder;
        public DevExpress.XtraEditors.CheckEdit uxBarStartTip;
        public DevExpress.XtraEditors.SpinEdit uxBarBorderWidth;
        public DevExpress.XtraEditors.CheckEdit uxBarEndTip;
        private System.Windows.Forms.TableLayoutPanel uxLine;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxLineDashStyle;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxLineStartMarker;
        public DevExpress.XtraEditors.SpinEdit uxLineWidth;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxLineEndMarker;
        public DevExpress.XtraEditors.SpinEdit uxLineMarkerSize;
        private System.Windows.Forms.TableLayoutPanel uxBracket;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxBracketLineStyle;
        public DevExpress.XtraEditors.SpinEdit uxBracketLineWidth;
        public DevExpress.XtraEditors.SpinEdit uxBracketMarkerSize;
        private System.Windows.Forms.TableLayoutPanel uxMilestone;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxMilestoneMarkerStyle;
        public DevExpress.XtraEditors.SpinEdit uxMilestoneMarkerSize;
        private System.Windows.Forms.TableLayoutPanel uxDateline;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxDatelineLineStyle;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxDatelineTopMarker;
        public DevExpress.XtraEditors.SpinEdit uxDatelineLineWidth;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxDatelineBottomMarker;
        public DevExpress.XtraEditors.SpinEdit uxDatelineMarkersSize;
        private System.Windows.Forms.TableLayoutPanel uxDateShading;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxDateShadingBorderStyle;
        public DevExpress.XtraEditors.SpinEdit uxDateShadingTransparency;
        public DevExpress.XtraEditors.SpinEdit uxDateShadingBorderWidth;
        public DevExpress.XtraEditors.CheckEdit uxDateShadingOnTheFront;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public System.Windows.Forms.ImageList imBorderStyle;
        public System.Windows.Forms.GroupBox uxProcessGroup;
        public System.Windows.Forms.GroupBox uxLineGroup;
        public System.Windows.Forms.GroupBox uxBracketGroup;
        public System.Windows.Forms.GroupBox uxMilestoneGroup;
        public System.Windows.Forms.GroupBox uxDatelineGroup;
        public System.Windows.Forms.GroupBox uxDateShadingGroup;
        public System.Windows.Forms.GroupBox uxBarGroup;
    }
}
