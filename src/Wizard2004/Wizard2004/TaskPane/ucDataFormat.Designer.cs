namespace Wizard2004.TaskPane
{
	partial class ucDataFormat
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDataFormat));
      this.uxUseDefault = new DevExpress.XtraEditors.CheckEdit();
      this.pnlUseDefault = new DevExpress.XtraEditors.PanelControlEx();
      this.uxNumberFormatInBox = new ucNumberFormatInBox();
      ((System.ComponentModel.ISupportInitialize)(this.uxUseDefault.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlUseDefault)).BeginInit();
      this.pnlUseDefault.SuspendLayout();
      this.SuspendLayout();
      // 
      // uxUseDefault
      // 
      resources.ApplyResources(this.uxUseDefault, "uxUseDefault");
      this.uxUseDefault.Name = "uxUseDefault";
      this.uxUseDefault.Properties.Caption = resources.GetString("uxUseDefault.Properties.Caption");
      // 
      // pnlUseDefault
      // 
      this.pnlUseDefault.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlUseDefault.Appearance.BackColor")));
      this.pnlUseDefault.Appearance.Options.UseBackColor = true;
      this.pnlUseDefault.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlUseDefault.Controls.Add(this.uxUseDefault);
      resources.ApplyResources(this.pnlUseDefault, "pnlUseDefault");
      this.pnlUseDefault.Name = "pnlUseDefault";
      // 
      // uxNumberFormatInBox
      // 
      resources.ApplyResources(this.uxNumberFormatInBox, "uxNumberFormatInBox");
      this.uxNumberFormatInBox.Name = "uxNumberFormatInBox";
      // 
      // ucDataFormat
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uxNumberFormatInBox);
      this.Controls.Add(this.pnlUseDefault);
      this.Name = "ucDataFormat";
      ((System.ComponentModel.ISupportInitialize)(this.uxUseDefault.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlUseDefault)).EndInit();
      this.pnlUseDefault.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion
    private DevExpress.XtraEditors.CheckEdit uxUseDefault;
    private DevExpress.XtraEditors.PanelControlEx pnlUseDefault;
    private ucNumberFormatInBox uxNumberFormatInBox;
	}
}
