namespace Wizard2004.TaskPane.Series {
    partial class SortSeriesControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortSeriesControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uxOpenViewEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucCustomSortSeries = new ucCustomSort();
            this.uxFirstOnBottom = new DevExpress.XtraEditors.CheckEdit();
            this.uxCustom = new DevExpress.XtraEditors.CheckEdit();
            this.uxFirstOnTop = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPositiveNumbersOrder = new DevExpress.XtraEditors.CheckEdit();
            this.uxBiggestOnTop = new DevExpress.XtraEditors.CheckEdit();
            this.uxBiggestOnBottom = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOpenViewEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPositiveNumbersOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnBottom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxOpenViewEdit, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.uxFirstOnBottom, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxCustom, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.uxFirstOnTop, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkEditPositiveNumbersOrder, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxBiggestOnTop, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.uxBiggestOnBottom, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // uxOpenViewEdit
            // 
            resources.ApplyResources(this.uxOpenViewEdit, "uxOpenViewEdit");
            this.uxOpenViewEdit.Name = "uxOpenViewEdit";
            this.uxOpenViewEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxOpenViewEdit.Properties.PopupControl = this.uxPopupContainer;
            this.uxOpenViewEdit.Click += new System.EventHandler(this.popupContainerEditSeriesCustomSort_Click);
            // 
            // uxPopupContainer
            // 
            this.uxPopupContainer.Controls.Add(this.ucCustomSortSeries);
            resources.ApplyResources(this.uxPopupContainer, "uxPopupContainer");
            this.uxPopupContainer.Name = "uxPopupContainer";
            // 
            // ucCustomSortSeries
            // 
            resources.ApplyResources(this.ucCustomSortSeries, "ucCustomSortSeries");
            this.ucCustomSortSeries.Name = "ucCustomSortSeries";
            // 
            // uxFirstOnBottom
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxFirstOnBottom, 2);
            resources.ApplyResources(this.uxFirstOnBottom, "uxFirstOnBottom");
            this.uxFirstOnBottom.Name = "uxFirstOnBottom";
            this.uxFirstOnBottom.Properties.AutoWidth = true;
            this.uxFirstOnBottom.Properties.Caption = resources.GetString("uxFirstOnBottom.Properties.Caption");
            this.uxFirstOnBottom.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxFirstOnBottom.Properties.RadioGroupIndex = 1;
            this.uxFirstOnBottom.TabStop = false;
            this.uxFirstOnBottom.CheckedChanged += new System.EventHandler(this.uxFirstOnBottom_CheckedChanged);
            // 
            // uxCustom
            // 
            resources.ApplyResources(this.uxCustom, "uxCustom");
            this.uxCustom.Name = "uxCustom";
            this.uxCustom.Properties.Caption = resources.GetString("uxCustom.Properties.Caption");
            this.uxCustom.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxCustom.Properties.RadioGroupIndex = 1;
            this.uxCustom.TabStop = false;
            // 
            // uxFirstOnTop
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxFirstOnTop, 2);
            resources.ApplyResources(this.uxFirstOnTop, "uxFirstOnTop");
            this.uxFirstOnTop.Name = "uxFirstOnTop";
            this.uxFirstOnTop.Properties.AutoWidth = true;
            this.uxFirstOnTop.Properties.Caption = resources.GetString("uxFirstOnTop.Properties.Caption");
            this.uxFirstOnTop.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxFirstOnTop.Properties.RadioGroupIndex = 1;
            this.uxFirstOnTop.TabStop = false;
            this.uxFirstOnTop.CheckedChanged += new System.EventHandler(this.uxFirstOnTop_CheckedChanged);
            // 
            // checkEditPositiveNumbersOrder
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditPositiveNumbersOrder, 2);
            resources.ApplyResources(this.checkEditPositiveNumbersOrder, "checkEditPositiveNumbersOrder");
            this.checkEditPositiveNumbersOrder.Name = "checkEditPositiveNumbersOrder";
            this.checkEditPositiveNumbersOrder.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditPositiveNumbersOrder.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkEditPositiveNumbersOrder.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditPositiveNumbersOrder.Properties.Caption = resources.GetString("checkEditPositiveNumbersOrder.Properties.Caption");
            // 
            // uxBiggestOnTop
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxBiggestOnTop, 2);
            resources.ApplyResources(this.uxBiggestOnTop, "uxBiggestOnTop");
            this.uxBiggestOnTop.Name = "uxBiggestOnTop";
            this.uxBiggestOnTop.Properties.AutoWidth = true;
            this.uxBiggestOnTop.Properties.Caption = resources.GetString("uxBiggestOnTop.Properties.Caption");
            this.uxBiggestOnTop.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxBiggestOnTop.Properties.RadioGroupIndex = 1;
            this.uxBiggestOnTop.TabStop = false;
            this.uxBiggestOnTop.CheckedChanged += new System.EventHandler(this.uxBiggestOnTop_CheckedChanged);
            // 
            // uxBiggestOnBottom
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxBiggestOnBottom, 2);
            resources.ApplyResources(this.uxBiggestOnBottom, "uxBiggestOnBottom");
            this.uxBiggestOnBottom.Name = "uxBiggestOnBottom";
            this.uxBiggestOnBottom.Properties.AutoWidth = true;
            this.uxBiggestOnBottom.Properties.Caption = resources.GetString("uxBiggestOnBottom.Properties.Caption");
            this.uxBiggestOnBottom.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxBiggestOnBottom.Properties.RadioGroupIndex = 1;
            this.uxBiggestOnBottom.TabStop = false;
            this.uxBiggestOnBottom.CheckedChanged += new System.EventHandler(this.uxBiggestOnBottom_CheckedChanged);
            // 
            // labelControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 2);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // SortSeriesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.uxPopupContainer);
            this.Name = "SortSeriesControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOpenViewEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstOnTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPositiveNumbersOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBiggestOnBottom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit uxFirstOnBottom;
        private DevExpress.XtraEditors.CheckEdit uxFirstOnTop;
        private DevExpress.XtraEditors.CheckEdit checkEditPositiveNumbersOrder;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit uxBiggestOnTop;
        private DevExpress.XtraEditors.CheckEdit uxBiggestOnBottom;
        private DevExpress.XtraEditors.CheckEdit uxCustom;
        private DevExpress.XtraEditors.PopupContainerEdit uxOpenViewEdit;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        private ucCustomSort ucCustomSortSeries;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
