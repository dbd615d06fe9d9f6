namespace Wizard2004.TaskPane.Series
{
    partial class SortSeries
    {
        /// <summary> 
    /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortSeries));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pnlSort = new DevExpress.XtraEditors.GroupControl();
            this.uxExpand = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPositiveNumbersOrder = new DevExpress.XtraEditors.CheckEdit();
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucCustomSortSeries = new Wizard2004.ucCustomSort();
            this.uxOpenViewEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.uxSeriesSort = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSort)).BeginInit();
            this.pnlSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPositiveNumbersOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOpenViewEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeriesSort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSort
            // 
            this.pnlSort.AppearanceCaption.Image = global::Wizard2004.Properties.Resources.Check0;
            this.pnlSort.AppearanceCaption.Options.UseImage = true;
            resources.ApplyResources(this.pnlSort, "pnlSort");
            this.pnlSort.Controls.Add(this.uxExpand);
            this.pnlSort.Controls.Add(this.checkEditPositiveNumbersOrder);
            this.pnlSort.Controls.Add(this.uxPopupContainer);
            this.pnlSort.Controls.Add(this.uxOpenViewEdit);
            this.pnlSort.Controls.Add(this.uxSeriesSort);
            this.pnlSort.Name = "pnlSort";
            // 
            // uxExpand
            // 
            resources.ApplyResources(this.uxExpand, "uxExpand");
            this.uxExpand.Name = "uxExpand";
            this.uxExpand.Properties.Caption = resources.GetString("uxExpand.Properties.Caption");
            this.uxExpand.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.uxExpand.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxExpand.Properties.GlyphAlignment")));
            this.uxExpand.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExpand.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureChecked")));
            this.uxExpand.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureUnchecked")));
            this.uxExpand.CheckedChanged += new System.EventHandler(this.uxExpand_CheckedChanged);
            // 
            // checkEditPositiveNumbersOrder
            // 
            resources.ApplyResources(this.checkEditPositiveNumbersOrder, "checkEditPositiveNumbersOrder");
            this.checkEditPositiveNumbersOrder.Name = "checkEditPositiveNumbersOrder";
            this.checkEditPositiveNumbersOrder.Properties.Caption = resources.GetString("checkEditPositiveNumbersOrder.Properties.Caption");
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
            // uxOpenViewEdit
            // 
            resources.ApplyResources(this.uxOpenViewEdit, "uxOpenViewEdit");
            this.uxOpenViewEdit.Name = "uxOpenViewEdit";
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxOpenViewEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxOpenViewEdit.Properties.Buttons"))), resources.GetString("uxOpenViewEdit.Properties.Buttons1"), ((int)(resources.GetObject("uxOpenViewEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("uxOpenViewEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("uxOpenViewEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("uxOpenViewEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("uxOpenViewEdit.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("uxOpenViewEdit.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("uxOpenViewEdit.Properties.Buttons8"), resources.GetObject("uxOpenViewEdit.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxOpenViewEdit.Properties.Buttons10"))), ((bool)(resources.GetObject("uxOpenViewEdit.Properties.Buttons11"))))});
            this.uxOpenViewEdit.Properties.PopupControl = this.uxPopupContainer;
            this.uxOpenViewEdit.Click += new System.EventHandler(this.popupContainerEditSeriesCustomSort_Click);
            // 
            // uxSeriesSort
            // 
            resources.ApplyResources(this.uxSeriesSort, "uxSeriesSort");
            this.uxSeriesSort.Name = "uxSeriesSort";
            this.uxSeriesSort.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSeriesSort.Properties.Appearance.BackColor")));
            this.uxSeriesSort.Properties.Appearance.Options.UseBackColor = true;
            this.uxSeriesSort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxSeriesSort.Properties.Columns = 1;
            this.uxSeriesSort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxSeriesSort.Properties.Items"), resources.GetString("uxSeriesSort.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxSeriesSort.Properties.Items2"), resources.GetString("uxSeriesSort.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxSeriesSort.Properties.Items4"), resources.GetString("uxSeriesSort.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxSeriesSort.Properties.Items6"), resources.GetString("uxSeriesSort.Properties.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxSeriesSort.Properties.Items8"), resources.GetString("uxSeriesSort.Properties.Items9"))});
            this.uxSeriesSort.Properties.LookAndFeel.SkinName = "Caramel";
            // 
            // SortSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSort);
            this.Name = "SortSeries";
            ((System.ComponentModel.ISupportInitialize)(this.pnlSort)).EndInit();
            this.pnlSort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPositiveNumbersOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOpenViewEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeriesSort.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl pnlSort;
        private DevExpress.XtraEditors.RadioGroup uxSeriesSort;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        private ucCustomSort ucCustomSortSeries;
        private DevExpress.XtraEditors.PopupContainerEdit uxOpenViewEdit;
        private DevExpress.XtraEditors.CheckEdit checkEditPositiveNumbersOrder;
        private DevExpress.XtraEditors.CheckEdit uxExpand;
    }
}
