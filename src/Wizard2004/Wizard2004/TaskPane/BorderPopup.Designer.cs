namespace Wizard2004.TaskPane
{
    partial class BorderPopup
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ImageList imLineStyles;
        private DevExpress.XtraEditors.CheckButton uxBottom;
        private DevExpress.XtraEditors.CheckButton uxTop;
        private DevExpress.XtraEditors.CheckButton uxRight;
        private DevExpress.XtraEditors.CheckButton uxLeft;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxStyle;
        private DevExpress.XtraEditors.LabelControl labelStyle;
        private DevExpress.XtraEditors.LabelControl labelColor;
        private DevExpress.XtraEditors.CheckButton uxNone;
        private DevExpress.XtraEditors.CheckButton uxAll;
        private DevExpress.XtraEditors.LabelControl labelWidth;
        private DevExpress.XtraEditors.LineWidthEdit ucBorderWidthSpinEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private ColorOptions colorOptions;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BorderPopup));
            this.imLineStyles = new System.Windows.Forms.ImageList();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxNone = new DevExpress.XtraEditors.CheckButton();
            this.uxAll = new DevExpress.XtraEditors.CheckButton();
            this.uxLeft = new DevExpress.XtraEditors.CheckButton();
            this.uxRight = new DevExpress.XtraEditors.CheckButton();
            this.uxBottom = new DevExpress.XtraEditors.CheckButton();
            this.uxTop = new DevExpress.XtraEditors.CheckButton();
            this.ucBorderWidthSpinEdit = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxStyle = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.labelColor = new DevExpress.XtraEditors.LabelControl();
            this.colorOptions = new Wizard2004.ColorOptions();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucBorderWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).BeginInit();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelStyle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelWidth, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucBorderWidthSpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxStyle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelColor, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.uxNone);
            this.panel1.Controls.Add(this.uxAll);
            this.panel1.Controls.Add(this.uxLeft);
            this.panel1.Controls.Add(this.uxRight);
            this.panel1.Controls.Add(this.uxBottom);
            this.panel1.Controls.Add(this.uxTop);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            // 
            // uxNone
            // 
            this.uxNone.Image = ((System.Drawing.Image)(resources.GetObject("uxNone.Image")));
            this.uxNone.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.uxNone, "uxNone");
            this.uxNone.Name = "uxNone";
            // 
            // uxAll
            // 
            this.uxAll.Image = ((System.Drawing.Image)(resources.GetObject("uxAll.Image")));
            this.uxAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.uxAll, "uxAll");
            this.uxAll.Name = "uxAll";
            // 
            // uxLeft
            // 
            this.uxLeft.Image = ((System.Drawing.Image)(resources.GetObject("uxLeft.Image")));
            resources.ApplyResources(this.uxLeft, "uxLeft");
            this.uxLeft.Name = "uxLeft";
            // 
            // uxRight
            // 
            this.uxRight.Image = ((System.Drawing.Image)(resources.GetObject("uxRight.Image")));
            this.uxRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
            resources.ApplyResources(this.uxRight, "uxRight");
            this.uxRight.Name = "uxRight";
            // 
            // uxBottom
            // 
            this.uxBottom.Image = ((System.Drawing.Image)(resources.GetObject("uxBottom.Image")));
            this.uxBottom.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            resources.ApplyResources(this.uxBottom, "uxBottom");
            this.uxBottom.Name = "uxBottom";
            // 
            // uxTop
            // 
            this.uxTop.Image = ((System.Drawing.Image)(resources.GetObject("uxTop.Image")));
            this.uxTop.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            resources.ApplyResources(this.uxTop, "uxTop");
            this.uxTop.Name = "uxTop";
            // 
            // ucBorderWidthSpinEdit
            // 
            resources.ApplyResources(this.ucBorderWidthSpinEdit, "ucBorderWidthSpinEdit");
            this.ucBorderWidthSpinEdit.Name = "ucBorderWidthSpinEdit";
            this.ucBorderWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ucBorderWidthSpinEdit.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.ucLineWidthSpinEdit_Properties_Validating);
            this.ucBorderWidthSpinEdit.EditValueChanged += new System.EventHandler(this.ucBorderWidth_EditValueChanged);
            // 
            // uxStyle
            // 
            resources.ApplyResources(this.uxStyle, "uxStyle");
            this.uxStyle.Name = "uxStyle";
            this.uxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStyle.Properties.Buttons"))))});
            this.uxStyle.Properties.DropDownRows = 5;
            this.uxStyle.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxStyle.Properties.GlyphAlignment")));
            this.uxStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items"), resources.GetObject("uxStyle.Properties.Items1"), ((int)(resources.GetObject("uxStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items3"), resources.GetObject("uxStyle.Properties.Items4"), ((int)(resources.GetObject("uxStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items6"), resources.GetObject("uxStyle.Properties.Items7"), ((int)(resources.GetObject("uxStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items9"), resources.GetObject("uxStyle.Properties.Items10"), ((int)(resources.GetObject("uxStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items12"), resources.GetObject("uxStyle.Properties.Items13"), ((int)(resources.GetObject("uxStyle.Properties.Items14"))))});
            this.uxStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxStyle.Properties.SmallImages = this.imLineStyles;
            this.uxStyle.SelectedIndexChanged += new System.EventHandler(this.uxStyle_SelectedIndexChanged);
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // colorOptions
            // 
            this.colorOptions.AutoHeight = true;
            this.colorOptions.Color = null;
            resources.ApplyResources(this.colorOptions, "colorOptions");
            this.colorOptions.Name = "colorOptions";
            this.colorOptions.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
            // 
            // BorderPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorOptions);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BorderPopup";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucBorderWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
