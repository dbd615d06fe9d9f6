namespace Wizard2004.TaskPane.Bars
{
	partial class SortBarsControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortBarsControl));
            this.uxBiggestOnTop = new DevExpress.XtraEditors.CheckEdit();
            this.uxBiggestOnBottom = new DevExpress.XtraEditors.CheckEdit();
            this.uxFirstOnTop = new DevExpress.XtraEditors.CheckEdit();
            this.uxCustom = new DevExpress.XtraEditors.CheckEdit();
            this.uxFirstOnBottom = new DevExpress.XtraEditors.CheckEdit();
            this.uxViewEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucCustomSort1 = new Wizard2004.ucCustomSort();
            this.uxWidthLeftToRight = new DevExpress.XtraEditors.CheckEdit();
            this.uxWidthRightToLeft = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxViewEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthLeftToRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthRightToLeft.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxBiggestOnTop
            // 
            resources.ApplyResources(this.uxBiggestOnTop, "uxBiggestOnTop");
            this.tableLayoutPanel1.SetColumnSpan(this.uxBiggestOnTop, 2);
            this.uxBiggestOnTop.Name = "uxBiggestOnTop";
            this.uxBiggestOnTop.Properties.AutoWidth = true;
            this.uxBiggestOnTop.Properties.Caption = resources.GetString("uxBiggestOnTop.Properties.Caption");
            this.uxBiggestOnTop.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxBiggestOnTop.Properties.RadioGroupIndex = 1;
            this.uxBiggestOnTop.TabStop = false;
            this.uxBiggestOnTop.CheckedChanged += new System.EventHandler(this.uxBiggestOnTop_CheckedChanged);
            // 
            // uxBiggestOnBottom
            // 
            resources.ApplyResources(this.uxBiggestOnBottom, "uxBiggestOnBottom");
            this.tableLayoutPanel1.SetColumnSpan(this.uxBiggestOnBottom, 2);
            this.uxBiggestOnBottom.Name = "uxBiggestOnBottom";
            this.uxBiggestOnBottom.Properties.AutoWidth = true;
            this.uxBiggestOnBottom.Properties.Caption = resources.GetString("uxBiggestOnBottom.Properties.Caption");
            this.uxBiggestOnBottom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxBiggestOnBottom.Properties.RadioGroupIndex = 1;
            this.uxBiggestOnBottom.TabStop = false;
            this.uxBiggestOnBottom.CheckedChanged += new System.EventHandler(this.uxBiggestOnBottom_CheckedChanged);
            // 
            // uxFirstOnTop
            // 
            resources.ApplyResources(this.uxFirstOnTop, "uxFirstOnTop");
            this.tableLayoutPanel1.SetColumnSpan(this.uxFirstOnTop, 2);
            this.uxFirstOnTop.Name = "uxFirstOnTop";
            this.uxFirstOnTop.Properties.Caption = resources.GetString("uxFirstOnTop.Properties.Caption");
            this.uxFirstOnTop.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxFirstOnTop.Properties.RadioGroupIndex = 1;
            this.uxFirstOnTop.TabStop = false;
            this.uxFirstOnTop.CheckedChanged += new System.EventHandler(this.uxFirstOnTop_CheckedChanged);
            // 
            // uxCustom
            // 
            resources.ApplyResources(this.uxCustom, "uxCustom");
            this.uxCustom.Name = "uxCustom";
            this.uxCustom.Properties.Caption = resources.GetString("uxCustom.Properties.Caption");
            this.uxCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxCustom.Properties.RadioGroupIndex = 1;
            this.uxCustom.TabStop = false;
            this.uxCustom.CheckedChanged += new System.EventHandler(this.uxCustom_CheckedChanged);
            // 
            // uxFirstOnBottom
            // 
            resources.ApplyResources(this.uxFirstOnBottom, "uxFirstOnBottom");
            this.tableLayoutPanel1.SetColumnSpan(this.uxFirstOnBottom, 2);
            this.uxFirstOnBottom.Name = "uxFirstOnBottom";
            this.uxFirstOnBottom.Properties.AutoWidth = true;
            this.uxFirstOnBottom.Properties.Caption = resources.GetString("uxFirstOnBottom.Properties.Caption");
            this.uxFirstOnBottom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxFirstOnBottom.Properties.RadioGroupIndex = 1;
            this.uxFirstOnBottom.TabStop = false;
            this.uxFirstOnBottom.CheckedChanged += new System.EventHandler(this.uxFirstOnBottom_CheckedChanged);
            // 
            // uxViewEdit
            // 
            resources.ApplyResources(this.uxViewEdit, "uxViewEdit");
            this.uxViewEdit.Name = "uxViewEdit";
            this.uxViewEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxViewEdit.Properties.PopupControl = this.uxPopupContainer;
            this.uxViewEdit.Click += new System.EventHandler(this.popupContainerEditCustomSort_Click);
            // 
            // uxPopupContainer
            // 
            this.uxPopupContainer.Controls.Add(this.ucCustomSort1);
            resources.ApplyResources(this.uxPopupContainer, "uxPopupContainer");
            this.uxPopupContainer.Name = "uxPopupContainer";
            // 
            // ucCustomSort1
            // 
            resources.ApplyResources(this.ucCustomSort1, "ucCustomSort1");
            this.ucCustomSort1.Name = "ucCustomSort1";
            // 
            // uxWidthLeftToRight
            // 
            resources.ApplyResources(this.uxWidthLeftToRight, "uxWidthLeftToRight");
            this.tableLayoutPanel1.SetColumnSpan(this.uxWidthLeftToRight, 2);
            this.uxWidthLeftToRight.Name = "uxWidthLeftToRight";
            this.uxWidthLeftToRight.Properties.AutoWidth = true;
            this.uxWidthLeftToRight.Properties.Caption = resources.GetString("uxWidthLeftToRight.Properties.Caption");
            this.uxWidthLeftToRight.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxWidthLeftToRight.Properties.RadioGroupIndex = 1;
            this.uxWidthLeftToRight.TabStop = false;
            this.uxWidthLeftToRight.CheckedChanged += new System.EventHandler(this.uxWidthLeftToRight_CheckedChanged);
            // 
            // uxWidthRightToLeft
            // 
            resources.ApplyResources(this.uxWidthRightToLeft, "uxWidthRightToLeft");
            this.tableLayoutPanel1.SetColumnSpan(this.uxWidthRightToLeft, 2);
            this.uxWidthRightToLeft.Name = "uxWidthRightToLeft";
            this.uxWidthRightToLeft.Properties.AutoWidth = true;
            this.uxWidthRightToLeft.Properties.Caption = resources.GetString("uxWidthRightToLeft.Properties.Caption");
            this.uxWidthRightToLeft.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxWidthRightToLeft.Properties.RadioGroupIndex = 1;
            this.uxWidthRightToLeft.TabStop = false;
            this.uxWidthRightToLeft.CheckedChanged += new System.EventHandler(this.uxWidthRightToLeft_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxWidthRightToLeft, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxWidthLeftToRight, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxFirstOnBottom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxCustom, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.uxBiggestOnBottom, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.uxBiggestOnTop, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.uxFirstOnTop, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxViewEdit, 1, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 2);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // SortBarsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.uxPopupContainer);
            this.Name = "SortBarsControl";
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxViewEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthLeftToRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthRightToLeft.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.CheckEdit uxBiggestOnTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit uxWidthRightToLeft;
        private DevExpress.XtraEditors.CheckEdit uxWidthLeftToRight;
        private DevExpress.XtraEditors.PopupContainerEdit uxViewEdit;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        private DevExpress.XtraEditors.CheckEdit uxFirstOnBottom;
        private DevExpress.XtraEditors.CheckEdit uxCustom;
        private DevExpress.XtraEditors.CheckEdit uxFirstOnTop;
        private DevExpress.XtraEditors.CheckEdit uxBiggestOnBottom;
        private ucCustomSort ucCustomSort1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

	}
}
