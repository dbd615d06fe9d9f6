namespace NewGantt.WinUI
{
	partial class _ucDateShadingProperties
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucDateShadingProperties));
			this.uxTable = new System.Windows.Forms.TableLayoutPanel();
			this.uxTipsLabel = new System.Windows.Forms.Label();
			this.uxTransparency = new DevExpress.XtraEditors.SpinEditEx();
			this.label1 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.uxColor = new Wizard2004.CoporPopup2();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.uxStyleLabel = new System.Windows.Forms.Label();
			this.uxBorderStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
			this.uxBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
			this.uxBorderColor = new Wizard2004.CoporPopup2();
			this.uxHeighUnit = new System.Windows.Forms.Label();
			this.uxWidthUnit = new System.Windows.Forms.Label();
			this.uxOnTheFront = new DevExpress.XtraEditors.CheckEdit();
			this.uxAppearanceStyle = new DevExpress.XtraEditors.RadioGroup();
			this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
			this.uxTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxTransparency.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBorderStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxOnTheFront.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAppearanceStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// uxTable
			// 
			resources.ApplyResources(this.uxTable, "uxTable");
			this.uxTable.Controls.Add(this.uxTipsLabel, 0, 3);
			this.uxTable.Controls.Add(this.uxTransparency, 1, 4);
			this.uxTable.Controls.Add(this.label1, 0, 4);
			this.uxTable.Controls.Add(this.label16, 0, 5);
			this.uxTable.Controls.Add(this.uxColor, 1, 5);
			this.uxTable.Controls.Add(this.label17, 0, 1);
			this.uxTable.Controls.Add(this.label15, 3, 1);
			this.uxTable.Controls.Add(this.label7, 3, 3);
			this.uxTable.Controls.Add(this.label2, 3, 4);
			this.uxTable.Controls.Add(this.label6, 3, 5);
			this.uxTable.Controls.Add(this.uxStyleLabel, 0, 0);
			this.uxTable.Controls.Add(this.uxBorderStyle, 4, 3);
			this.uxTable.Controls.Add(this.uxBorderWidth, 4, 4);
			this.uxTable.Controls.Add(this.uxBorderColor, 4, 5);
			this.uxTable.Controls.Add(this.uxHeighUnit, 2, 4);
			this.uxTable.Controls.Add(this.uxWidthUnit, 5, 4);
			this.uxTable.Controls.Add(this.uxOnTheFront, 1, 3);
			this.uxTable.Controls.Add(this.uxAppearanceStyle, 1, 0);
			this.uxTable.Controls.Add(this.uxAuto, 3, 0);
			this.uxTable.Name = "uxTable";
			// 
			// uxTipsLabel
			// 
			resources.ApplyResources(this.uxTipsLabel, "uxTipsLabel");
			this.uxTipsLabel.Name = "uxTipsLabel";
			// 
			// uxTransparency
			// 
			resources.ApplyResources(this.uxTransparency, "uxTransparency");
			this.uxTransparency.Name = "uxTransparency";
			this.uxTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxTransparency.Properties.Buttons"))))});
			this.uxTransparency.Properties.IsFloatValue = false;
			this.uxTransparency.Properties.Mask.EditMask = resources.GetString("uxTransparency.Properties.Mask.EditMask");
			this.uxTransparency.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.uxTransparency.EditValueChanged += new System.EventHandler(this.uxTransparency_EditValueChanged);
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
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.uxTable.SetColumnSpan(this.label17, 2);
			this.label17.Name = "label17";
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
			// uxStyleLabel
			// 
			resources.ApplyResources(this.uxStyleLabel, "uxStyleLabel");
			this.uxStyleLabel.Name = "uxStyleLabel";
			// 
			// uxBorderStyle
			// 
			resources.ApplyResources(this.uxBorderStyle, "uxBorderStyle");
			this.uxBorderStyle.Name = "uxBorderStyle";
			this.uxBorderStyle.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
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
			this.uxBorderWidth.Properties.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			this.uxBorderWidth.Properties.MaxValue = new decimal(new int[] { 25, 0, 0, 0 });
			this.uxBorderWidth.EditValueChanged += new System.EventHandler(this.cmbBorderWidth_EditValueChanged);
			// 
			// uxBorderColor
			// 
			this.uxTable.SetColumnSpan(this.uxBorderColor, 2);
			resources.ApplyResources(this.uxBorderColor, "uxBorderColor");
			this.uxBorderColor.Name = "uxBorderColor";
			this.uxBorderColor.ColorChanged += new Wizard2004.CoporPopup2.ColorChangedEventHandler(this.colorPopupBorder_ColorChanged);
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
			// uxOnTheFront
			// 
			this.uxOnTheFront.AutoSizeInLayoutControl = true;
			resources.ApplyResources(this.uxOnTheFront, "uxOnTheFront");
			this.uxOnTheFront.Name = "uxOnTheFront";
			this.uxOnTheFront.Properties.Caption = resources.GetString("uxOnTheFront.Properties.Caption");
			this.uxOnTheFront.Properties.FullFocusRect = true;
			this.uxOnTheFront.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxOnTheFront.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxOnTheFront.CheckedChanged += new System.EventHandler(this.uxOnTheFront_CheckedChanged);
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
			// uxAuto
			// 
			resources.ApplyResources(this.uxAuto, "uxAuto");
			this.uxAuto.Name = "uxAuto";
			this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
			this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAuto.CheckedChanged += new System.EventHandler(this.uxAuto_CheckedChanged);
			// 
			// _ucDateShadingProperties
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxTable);
			this.Name = "_ucDateShadingProperties";
			this.uxTable.ResumeLayout(false);
			this.uxTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxTransparency.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBorderStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxOnTheFront.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAppearanceStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TableLayoutPanel uxTable;
		private System.Windows.Forms.Label uxTipsLabel;
		private DevExpress.XtraEditors.SpinEditEx uxTransparency;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.LineWidthEdit uxBorderWidth;
		public DevExpress.XtraEditors.ImageComboBoxEdit uxBorderStyle;
		public System.Windows.Forms.ImageList imLineStyles;
		private System.Windows.Forms.Label uxStyleLabel;
		private System.Windows.Forms.Label uxHeighUnit;
		private System.Windows.Forms.Label uxWidthUnit;
		private DevExpress.XtraEditors.CheckEdit uxOnTheFront;
		private System.Windows.Forms.Label label16;
		public Wizard2004.CoporPopup2 uxColor;
		private System.Windows.Forms.Label label6;
		public Wizard2004.CoporPopup2 uxBorderColor;
		private DevExpress.XtraEditors.RadioGroup uxAppearanceStyle;
		private DevExpress.XtraEditors.CheckEdit uxAuto;
	}
}
