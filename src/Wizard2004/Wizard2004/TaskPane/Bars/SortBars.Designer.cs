namespace Wizard2004.TaskPane.Bars
{
  partial class SortBars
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortBars));
      this.pnlSort = new DevExpress.XtraEditors.GroupControl();
      this.uxExpand = new DevExpress.XtraEditors.CheckEdit();
      this.uxBarsSortByTW = new DevExpress.XtraEditors.RadioGroup();
      this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
      this.ucCustomSort1 = new Wizard2004.ucCustomSort();
      this.uxViewEdit = new DevExpress.XtraEditors.PopupContainerEdit();
      this.uxBarsSort = new DevExpress.XtraEditors.RadioGroup();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSort)).BeginInit();
      this.pnlSort.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBarsSortByTW.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
      this.uxPopupContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxViewEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBarsSort.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlSort
      // 
      resources.ApplyResources(this.pnlSort, "pnlSort");
      this.pnlSort.Controls.Add(this.uxExpand);
      this.pnlSort.Controls.Add(this.uxBarsSortByTW);
      this.pnlSort.Controls.Add(this.uxPopupContainer);
      this.pnlSort.Controls.Add(this.uxViewEdit);
      this.pnlSort.Controls.Add(this.uxBarsSort);
      this.pnlSort.Name = "pnlSort";
      // 
      // uxExpand
      // 
      resources.ApplyResources(this.uxExpand, "uxExpand");
      this.uxExpand.Name = "uxExpand";
      this.uxExpand.Properties.Caption = resources.GetString("uxExpand.Properties.Caption");
      this.uxExpand.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      this.uxExpand.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxExpand.Properties.GlyphAlignment")));
      this.uxExpand.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxExpand.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureChecked")));
      this.uxExpand.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureUnchecked")));
      this.uxExpand.CheckedChanged += new System.EventHandler(this.uxExpand_CheckedChanged);
      // 
      // uxBarsSortByTW
      // 
      resources.ApplyResources(this.uxBarsSortByTW, "uxBarsSortByTW");
      this.uxBarsSortByTW.Name = "uxBarsSortByTW";
      this.uxBarsSortByTW.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxBarsSortByTW.Properties.Appearance.BackColor")));
      this.uxBarsSortByTW.Properties.Appearance.Options.UseBackColor = true;
      this.uxBarsSortByTW.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxBarsSortByTW.Properties.Columns = 2;
      this.uxBarsSortByTW.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSortByTW.Properties.Items"), resources.GetString("uxBarsSortByTW.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSortByTW.Properties.Items2"), resources.GetString("uxBarsSortByTW.Properties.Items3"))});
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
      // uxViewEdit
      // 
      resources.ApplyResources(this.uxViewEdit, "uxViewEdit");
      this.uxViewEdit.Name = "uxViewEdit";
      this.uxViewEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxViewEdit.Properties.PopupControl = this.uxPopupContainer;
      this.uxViewEdit.Click += new System.EventHandler(this.popupContainerEditCustomSort_Click);
      // 
      // uxBarsSort
      // 
      resources.ApplyResources(this.uxBarsSort, "uxBarsSort");
      this.uxBarsSort.Name = "uxBarsSort";
      this.uxBarsSort.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxBarsSort.Properties.Appearance.BackColor")));
      this.uxBarsSort.Properties.Appearance.Options.UseBackColor = true;
      this.uxBarsSort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxBarsSort.Properties.Columns = 1;
      this.uxBarsSort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSort.Properties.Items"), resources.GetString("uxBarsSort.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSort.Properties.Items2"), resources.GetString("uxBarsSort.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSort.Properties.Items4"), resources.GetString("uxBarsSort.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSort.Properties.Items6"), resources.GetString("uxBarsSort.Properties.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxBarsSort.Properties.Items8"), resources.GetString("uxBarsSort.Properties.Items9"))});
      // 
      // SortBars
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlSort);
      this.Name = "SortBars";
      ((System.ComponentModel.ISupportInitialize)(this.pnlSort)).EndInit();
      this.pnlSort.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBarsSortByTW.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
      this.uxPopupContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxViewEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBarsSort.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.GroupControl pnlSort;
    private DevExpress.XtraEditors.RadioGroup uxBarsSort;
    private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
    private DevExpress.XtraEditors.PopupContainerEdit uxViewEdit;
    private ucCustomSort ucCustomSort1;
    private DevExpress.XtraEditors.RadioGroup uxBarsSortByTW;
    private DevExpress.XtraEditors.CheckEdit uxExpand;
  }
}
