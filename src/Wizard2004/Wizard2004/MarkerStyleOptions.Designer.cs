namespace Wizard2004 {
  partial class MarkerStyleOptions {
    private System.Windows.Forms.Label labelStyle;
    private System.Windows.Forms.Label labelWeight;
    private System.ComponentModel.Container components;

    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkerStyleOptions));
        this.labelStyle = new System.Windows.Forms.Label();
        this.labelWeight = new System.Windows.Forms.Label();
        this.spinEditMarkerSize = new DevExpress.XtraEditors.SpinEditEx();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.checkBoxAuto = new DevExpress.XtraEditors.CheckEdit();
        this.markerStyleComboBox = new Wizard2004.MarkerStyleComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditMarkerSize.Properties)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.markerStyleComboBox.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // labelStyle
        // 
        resources.ApplyResources(this.labelStyle, "labelStyle");
        this.labelStyle.Name = "labelStyle";
        // 
        // labelWeight
        // 
        resources.ApplyResources(this.labelWeight, "labelWeight");
        this.labelWeight.Name = "labelWeight";
        // 
        // spinEditMarkerSize
        // 
        resources.ApplyResources(this.spinEditMarkerSize, "spinEditMarkerSize");
        this.spinEditMarkerSize.Name = "spinEditMarkerSize";
        this.spinEditMarkerSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinEditMarkerSize.Properties.DisplayFormat.FormatString = "0.0";
        this.spinEditMarkerSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        this.spinEditMarkerSize.Properties.EditFormat.FormatString = "0.0";
        this.spinEditMarkerSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        this.spinEditMarkerSize.Properties.Mask.EditMask = resources.GetString("spinEditMarkerSize.Properties.Mask.EditMask");
        this.spinEditMarkerSize.Properties.MaxLength = 3;
        this.spinEditMarkerSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.spinEditMarkerSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.spinEditMarkerSize.ValueChanged += new System.EventHandler(this.spinEditMarkerSize_ValueChanged);
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this.labelStyle, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.spinEditMarkerSize, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.markerStyleComboBox, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.labelWeight, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxAuto, 2, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // checkBoxAuto
        // 
        resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
        this.checkBoxAuto.Name = "checkBoxAuto";
        this.checkBoxAuto.Properties.AutoWidth = true;
        this.checkBoxAuto.Properties.Caption = resources.GetString("checkBoxAuto.Properties.Caption");
        this.checkBoxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
        this.checkBoxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
        this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
        // 
        // markerStyleComboBox
        // 
        resources.ApplyResources(this.markerStyleComboBox, "markerStyleComboBox");
        this.markerStyleComboBox.Name = "markerStyleComboBox";
        this.markerStyleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("markerStyleComboBox.Properties.Buttons"))))});
        this.markerStyleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.markerStyleComboBox.EditValueChanged += new System.EventHandler(this.markerStyleComboBox_SelectionChangeCommitted);
        // 
        // MarkerStyleOptions
        // 
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "MarkerStyleOptions";
        resources.ApplyResources(this, "$this");
        ((System.ComponentModel.ISupportInitialize)(this.spinEditMarkerSize.Properties)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.markerStyleComboBox.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    private DevExpress.XtraEditors.SpinEditEx spinEditMarkerSize;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private MarkerStyleComboBox markerStyleComboBox;
    private DevExpress.XtraEditors.CheckEdit checkBoxAuto;
  }
}
