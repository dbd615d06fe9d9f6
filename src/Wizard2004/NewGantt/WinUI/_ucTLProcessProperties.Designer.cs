namespace NewGantt.WinUI
{
    partial class _ucTLProcessProperties
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucTLProcessProperties));
            this.uxTable = new System.Windows.Forms.TableLayoutPanel();
            this.uxTipsLabel = new System.Windows.Forms.Label();
            this.uxHeight = new DevExpress.XtraEditors.SpinEditEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.uxColor = new Wizard2004.CoporPopup2();
            this.uxElementName = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxAppearanceStyle = new DevExpress.XtraEditors.RadioGroup();
            this.uxStyleLabel = new System.Windows.Forms.Label();
            this.uxBorderStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.uxBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxBorderColor = new Wizard2004.CoporPopup2();
            this.uxEndTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxStartTip = new DevExpress.XtraEditors.CheckEdit();
            this.uxHeighUnit = new System.Windows.Forms.Label();
            this.uxWidthUnit = new System.Windows.Forms.Label();
            this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAppearanceStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTable
            // 
            resources.ApplyResources(this.uxTable, "uxTable");
            this.uxTable.Controls.Add(this.uxTipsLabel, 0, 3);
            this.uxTable.Controls.Add(this.uxHeight, 1, 4);
            this.uxTable.Controls.Add(this.label1, 0, 4);
            this.uxTable.Controls.Add(this.label16, 0, 5);
            this.uxTable.Controls.Add(this.uxColor, 1, 5);
            this.uxTable.Controls.Add(this.uxElementName, 0, 1);
            this.uxTable.Controls.Add(this.label15, 3, 1);
            this.uxTable.Controls.Add(this.label7, 3, 3);
            this.uxTable.Controls.Add(this.label2, 3, 4);
            this.uxTable.Controls.Add(this.label6, 3, 5);
            this.uxTable.Controls.Add(this.uxAppearanceStyle, 1, 0);
            this.uxTable.Controls.Add(this.uxStyleLabel, 0, 0);
            this.uxTable.Controls.Add(this.uxBorderStyle, 4, 3);
            this.uxTable.Controls.Add(this.uxBorderWidth, 4, 4);
            this.uxTable.Controls.Add(this.uxBorderColor, 4, 5);
            this.uxTable.Controls.Add(this.uxEndTip, 2, 3);
            this.uxTable.Controls.Add(this.uxStartTip, 1, 3);
            this.uxTable.Controls.Add(this.uxHeighUnit, 2, 4);
            this.uxTable.Controls.Add(this.uxWidthUnit, 5, 4);
            this.uxTable.Controls.Add(this.uxAuto, 3, 0);
            this.uxTable.Name = "uxTable";
            // 
            // uxTipsLabel
            // 
            resources.ApplyResources(this.uxTipsLabel, "uxTipsLabel");
            this.uxTipsLabel.Name = "uxTipsLabel";
            // 
            // uxHeight
            // 
            resources.ApplyResources(this.uxHeight, "uxHeight");
            this.uxHeight.Name = "uxHeight";
            this.uxHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxHeight.Properties.Buttons"))))});
            this.uxHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.uxHeight.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uxHeight.EditValueChanged += new System.EventHandler(this.uxHeight_EditValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxColor
            // 
            this.uxTable.SetColumnSpan(this.uxColor, 2);
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.ColorChanged += new Wizard2004.CoporPopup2.ColorChangedEventHandler(this.colorPopupProcess_ColorChanged);
            // 
            // uxElementName
            // 
            resources.ApplyResources(this.uxElementName, "uxElementName");
            this.uxTable.SetColumnSpan(this.uxElementName, 2);
            this.uxElementName.Name = "uxElementName";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.uxTable.SetColumnSpan(this.label15, 2);
            this.label15.Name = "label15";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // uxAppearanceStyle
            // 
            this.uxTable.SetColumnSpan(this.uxAppearanceStyle, 2);
            resources.ApplyResources(this.uxAppearanceStyle, "uxAppearanceStyle");
            this.uxAppearanceStyle.Name = "uxAppearanceStyle";
            this.uxAppearanceStyle.Properties.AllowMouseWheel = false;
            this.uxAppearanceStyle.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAppearanceStyle.Properties.Appearance.BackColor")));
            this.uxAppearanceStyle.Properties.Appearance.Options.UseBackColor = true;
            this.uxAppearanceStyle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxAppearanceStyle.Properties.Columns = 2;
            this.uxAppearanceStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAppearanceStyle.Properties.Items"), resources.GetString("uxAppearanceStyle.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAppearanceStyle.Properties.Items2"), resources.GetString("uxAppearanceStyle.Properties.Items3"))});
            this.uxAppearanceStyle.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.uxAppearanceStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAppearanceStyle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAppearanceStyle.SelectedIndexChanged += new System.EventHandler(this.uxAppearanceStyle_SelectedIndexChanged);
            // 
            // uxStyleLabel
            // 
            resources.ApplyResources(this.uxStyleLabel, "uxStyleLabel");
            this.uxStyleLabel.Name = "uxStyleLabel";
            // 
            // uxBorderStyle
            // 
            resources.ApplyResources(this.uxBorderStyle, "uxBorderStyle");
            this.uxBorderStyle.Name = "uxBorderStyle";
            this.uxBorderStyle.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxBorderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBorderStyle.Properties.Buttons"))))});
            this.uxBorderStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items"), resources.GetObject("uxBorderStyle.Properties.Items1"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items3"), resources.GetObject("uxBorderStyle.Properties.Items4"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items6"), resources.GetObject("uxBorderStyle.Properties.Items7"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items9"), resources.GetObject("uxBorderStyle.Properties.Items10"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items12"), resources.GetObject("uxBorderStyle.Properties.Items13"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxBorderStyle.Properties.Items15"), resources.GetObject("uxBorderStyle.Properties.Items16"), ((int)(resources.GetObject("uxBorderStyle.Properties.Items17"))))});
            this.uxBorderStyle.Properties.SmallImages = this.imLineStyles;
            this.uxBorderStyle.SelectedIndexChanged += new System.EventHandler(this.cmbBorderDashStyle_SelectedIndexChanged);
            // 
            // imLineStyles
            // 
            this.imLineStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLineStyles.ImageStream")));
            this.imLineStyles.TransparentColor = System.Drawing.Color.Transparent;
            this.imLineStyles.Images.SetKeyName(0, "L0.png");
            this.imLineStyles.Images.SetKeyName(1, "L1.bmp");
            this.imLineStyles.Images.SetKeyName(2, "L2.bmp");
            this.imLineStyles.Images.SetKeyName(3, "L3.bmp");
            this.imLineStyles.Images.SetKeyName(4, "L4.bmp");
            this.imLineStyles.Images.SetKeyName(5, "L5.bmp");
            // 
            // uxBorderWidth
            // 
            resources.ApplyResources(this.uxBorderWidth, "uxBorderWidth");
            this.uxBorderWidth.Name = "uxBorderWidth";
            this.uxBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBorderWidth.Properties.Buttons"))))});
            this.uxBorderWidth.Properties.MaxValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.uxBorderWidth.EditValueChanged += new System.EventHandler(this.cmbBorderWidth_EditValueChanged);
            // 
            // uxBorderColor
            // 
            this.uxTable.SetColumnSpan(this.uxBorderColor, 2);
            resources.ApplyResources(this.uxBorderColor, "uxBorderColor");
            this.uxBorderColor.Name = "uxBorderColor";
            this.uxBorderColor.ColorChanged += new Wizard2004.CoporPopup2.ColorChangedEventHandler(this.colorPopupBorder_ColorChanged);
            // 
            // uxEndTip
            // 
            resources.ApplyResources(this.uxEndTip, "uxEndTip");
            this.uxEndTip.Name = "uxEndTip";
            this.uxEndTip.Properties.Caption = resources.GetString("uxEndTip.Properties.Caption");
            this.uxEndTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxEndTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxEndTip.CheckedChanged += new System.EventHandler(this.uxEndTip_CheckedChanged);
            // 
            // uxStartTip
            // 
            resources.ApplyResources(this.uxStartTip, "uxStartTip");
            this.uxStartTip.Name = "uxStartTip";
            this.uxStartTip.Properties.Caption = resources.GetString("uxStartTip.Properties.Caption");
            this.uxStartTip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxStartTip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxStartTip.CheckedChanged += new System.EventHandler(this.uxStartTip_CheckedChanged);
            // 
            // uxHeighUnit
            // 
            resources.ApplyResources(this.uxHeighUnit, "uxHeighUnit");
            this.uxHeighUnit.Name = "uxHeighUnit";
            // 
            // uxWidthUnit
            // 
            resources.ApplyResources(this.uxWidthUnit, "uxWidthUnit");
            this.uxWidthUnit.Name = "uxWidthUnit";
            // 
            // uxAuto
            // 
            this.uxTable.SetColumnSpan(this.uxAuto, 2);
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAuto.CheckedChanged += new System.EventHandler(this.uxAuto_CheckedChanged);
            // 
            // _ucTLProcessProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTable);
            this.Name = "_ucTLProcessProperties";
            this.uxTable.ResumeLayout(false);
            this.uxTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAppearanceStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel uxTable;
        private System.Windows.Forms.Label uxTipsLabel;
        private DevExpress.XtraEditors.CheckEdit uxStartTip;
        private DevExpress.XtraEditors.CheckEdit uxEndTip;
        private DevExpress.XtraEditors.SpinEditEx uxHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        public Wizard2004.CoporPopup2 uxColor;
        private System.Windows.Forms.Label uxElementName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        public Wizard2004.CoporPopup2 uxBorderColor;
        private DevExpress.XtraEditors.LineWidthEdit uxBorderWidth;
        public DevExpress.XtraEditors.ImageComboBoxEdit uxBorderStyle;
        public System.Windows.Forms.ImageList imLineStyles;
        private DevExpress.XtraEditors.RadioGroup uxAppearanceStyle;
        private System.Windows.Forms.Label uxStyleLabel;
        private System.Windows.Forms.Label uxHeighUnit;
        private System.Windows.Forms.Label uxWidthUnit;
        private DevExpress.XtraEditors.CheckEdit uxAuto;
    }
}
