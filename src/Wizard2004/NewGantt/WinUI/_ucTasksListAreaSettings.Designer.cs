namespace NewGantt.WinUI
{
  partial class _ucTasksListAreaSettings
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucTasksListAreaSettings));
      this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
      this.uxTasksGroup = new DevExpress.XtraEditors.GroupControl();
      this.uxT1 = new System.Windows.Forms.TableLayoutPanel();
      this.uxUnderlineAuto = new DevExpress.XtraEditors.CheckEdit();
      this.uxSeparators = new ColorComboBox();
      this.uxZebraAuto = new DevExpress.XtraEditors.CheckEdit();
      this.uxUnderline = new ColorComboBox();
      this.uxSeparatorsAuto = new DevExpress.XtraEditors.CheckEdit();
      this.uxUnderlineLabel = new DevExpress.XtraEditors.LabelControl();
      this.uxZebra = new ColorComboBox();
      this.uxLevel1Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxHeaderShade = new DevExpress.XtraEditors.LabelControl();
      this.uxSeparatorsLabel = new DevExpress.XtraEditors.LabelControl();
      this.uxZebraLabel = new DevExpress.XtraEditors.LabelControl();
      this.uxHeaderSep = new DevExpress.XtraEditors.LabelControl();
      this.uxLevel3Label = new DevExpress.XtraEditors.LabelControl();
      this.uxLevel2Label = new DevExpress.XtraEditors.LabelControl();
      this.uxLevel1Label = new DevExpress.XtraEditors.LabelControl();
      this.uxHeaderLabel = new DevExpress.XtraEditors.LabelControl();
      this.uxLevel1Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel2Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel3Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel3Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel2Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxHeader = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.uxStyle = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.uxStyleLabel = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTasksGroup)).BeginInit();
      this.uxTasksGroup.SuspendLayout();
      this.uxT1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxUnderlineAuto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxZebraAuto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeparatorsAuto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxHeader.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // imageCollection1
      // 
      this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      this.imageCollection1.Images.SetKeyName(0, "List.png");
      this.imageCollection1.Images.SetKeyName(1, "Box2.png");
      this.imageCollection1.Images.SetKeyName(2, "Mix2.png");
      this.imageCollection1.Images.SetKeyName(3, "TH_No.png");
      this.imageCollection1.Images.SetKeyName(4, "TH_One.png");
      this.imageCollection1.Images.SetKeyName(5, "TH_All.png");
      // 
      // uxTasksGroup
      // 
      this.uxTasksGroup.Controls.Add(this.uxT1);
      resources.ApplyResources(this.uxTasksGroup, "uxTasksGroup");
      this.uxTasksGroup.Name = "uxTasksGroup";
      // 
      // uxT1
      // 
      resources.ApplyResources(this.uxT1, "uxT1");
      this.uxT1.Controls.Add(this.uxUnderlineAuto, 3, 11);
      this.uxT1.Controls.Add(this.uxSeparators, 1, 9);
      this.uxT1.Controls.Add(this.uxZebraAuto, 3, 10);
      this.uxT1.Controls.Add(this.uxUnderline, 1, 11);
      this.uxT1.Controls.Add(this.uxSeparatorsAuto, 3, 9);
      this.uxT1.Controls.Add(this.uxUnderlineLabel, 0, 11);
      this.uxT1.Controls.Add(this.uxZebra, 1, 10);
      this.uxT1.Controls.Add(this.uxLevel1Sep, 1, 6);
      this.uxT1.Controls.Add(this.uxHeaderShade, 2, 5);
      this.uxT1.Controls.Add(this.uxSeparatorsLabel, 0, 9);
      this.uxT1.Controls.Add(this.uxZebraLabel, 0, 10);
      this.uxT1.Controls.Add(this.uxHeaderSep, 1, 5);
      this.uxT1.Controls.Add(this.uxLevel3Label, 0, 8);
      this.uxT1.Controls.Add(this.uxLevel2Label, 0, 7);
      this.uxT1.Controls.Add(this.uxLevel1Label, 0, 6);
      this.uxT1.Controls.Add(this.uxHeaderLabel, 0, 1);
      this.uxT1.Controls.Add(this.uxLevel1Shade, 2, 6);
      this.uxT1.Controls.Add(this.uxLevel2Shade, 2, 7);
      this.uxT1.Controls.Add(this.uxLevel3Shade, 2, 8);
      this.uxT1.Controls.Add(this.uxLevel3Sep, 1, 8);
      this.uxT1.Controls.Add(this.uxLevel2Sep, 1, 7);
      this.uxT1.Controls.Add(this.uxHeader, 1, 1);
      this.uxT1.Controls.Add(this.uxStyle, 1, 0);
      this.uxT1.Controls.Add(this.uxStyleLabel, 0, 0);
      this.uxT1.Name = "uxT1";
      // 
      // uxUnderlineAuto
      // 
      resources.ApplyResources(this.uxUnderlineAuto, "uxUnderlineAuto");
      this.uxUnderlineAuto.Name = "uxUnderlineAuto";
      this.uxUnderlineAuto.Properties.Caption = resources.GetString("uxUnderlineAuto.Properties.Caption");
      this.uxUnderlineAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxUnderlineAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxUnderlineAuto.CheckedChanged += new System.EventHandler(this.uxUnderlineAuto_CheckedChanged);
      // 
      // uxSeparators
      // 
      this.uxT1.SetColumnSpan(this.uxSeparators, 2);
      resources.ApplyResources(this.uxSeparators, "uxSeparators");
      this.uxSeparators.Name = "uxSeparators";
      this.uxSeparators.ShowAutoOption = true;
      this.uxSeparators.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeparators_ValueChanged);
      // 
      // uxZebraAuto
      // 
      resources.ApplyResources(this.uxZebraAuto, "uxZebraAuto");
      this.uxZebraAuto.Name = "uxZebraAuto";
      this.uxZebraAuto.Properties.Caption = resources.GetString("uxZebraAuto.Properties.Caption");
      this.uxZebraAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxZebraAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxZebraAuto.CheckedChanged += new System.EventHandler(this.uxZebraAuto_CheckedChanged);
      // 
      // uxUnderline
      // 
      this.uxT1.SetColumnSpan(this.uxUnderline, 2);
      resources.ApplyResources(this.uxUnderline, "uxUnderline");
      this.uxUnderline.Name = "uxUnderline";
      this.uxUnderline.ShowAutoOption = true;
      this.uxUnderline.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxUnderline_ValueChanged);
      // 
      // uxSeparatorsAuto
      // 
      resources.ApplyResources(this.uxSeparatorsAuto, "uxSeparatorsAuto");
      this.uxSeparatorsAuto.Name = "uxSeparatorsAuto";
      this.uxSeparatorsAuto.Properties.Caption = resources.GetString("uxSeparatorsAuto.Properties.Caption");
      this.uxSeparatorsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxSeparatorsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxSeparatorsAuto.CheckedChanged += new System.EventHandler(this.uxSeparatorsAuto_CheckedChanged);
      // 
      // uxUnderlineLabel
      // 
      resources.ApplyResources(this.uxUnderlineLabel, "uxUnderlineLabel");
      this.uxUnderlineLabel.Name = "uxUnderlineLabel";
      // 
      // uxZebra
      // 
      this.uxT1.SetColumnSpan(this.uxZebra, 2);
      resources.ApplyResources(this.uxZebra, "uxZebra");
      this.uxZebra.Name = "uxZebra";
      this.uxZebra.ShowAutoOption = true;
      this.uxZebra.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxZebra_ValueChanged);
      // 
      // uxLevel1Sep
      // 
      resources.ApplyResources(this.uxLevel1Sep, "uxLevel1Sep");
      this.uxLevel1Sep.Name = "uxLevel1Sep";
      this.uxLevel1Sep.Properties.Caption = resources.GetString("uxLevel1Sep.Properties.Caption");
      this.uxLevel1Sep.Properties.FullFocusRect = true;
      this.uxLevel1Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel1Sep.Properties.GlyphAlignment")));
      this.uxLevel1Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel1Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel1Sep.CheckedChanged += new System.EventHandler(this.uxLevel1Sep_CheckedChanged);
      // 
      // uxHeaderShade
      // 
      this.uxHeaderShade.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxHeaderShade.Appearance.ForeColor")));
      this.uxHeaderShade.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderShade.Appearance.Image")));
      this.uxHeaderShade.Appearance.Options.UseForeColor = true;
      this.uxHeaderShade.Appearance.Options.UseImage = true;
      resources.ApplyResources(this.uxHeaderShade, "uxHeaderShade");
      this.uxHeaderShade.Name = "uxHeaderShade";
      // 
      // uxSeparatorsLabel
      // 
      resources.ApplyResources(this.uxSeparatorsLabel, "uxSeparatorsLabel");
      this.uxSeparatorsLabel.Name = "uxSeparatorsLabel";
      // 
      // uxZebraLabel
      // 
      resources.ApplyResources(this.uxZebraLabel, "uxZebraLabel");
      this.uxZebraLabel.Name = "uxZebraLabel";
      // 
      // uxHeaderSep
      // 
      this.uxHeaderSep.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderSep.Appearance.Image")));
      this.uxHeaderSep.Appearance.Options.UseImage = true;
      resources.ApplyResources(this.uxHeaderSep, "uxHeaderSep");
      this.uxHeaderSep.Name = "uxHeaderSep";
      // 
      // uxLevel3Label
      // 
      resources.ApplyResources(this.uxLevel3Label, "uxLevel3Label");
      this.uxLevel3Label.Name = "uxLevel3Label";
      // 
      // uxLevel2Label
      // 
      resources.ApplyResources(this.uxLevel2Label, "uxLevel2Label");
      this.uxLevel2Label.Name = "uxLevel2Label";
      // 
      // uxLevel1Label
      // 
      resources.ApplyResources(this.uxLevel1Label, "uxLevel1Label");
      this.uxLevel1Label.Name = "uxLevel1Label";
      // 
      // uxHeaderLabel
      // 
      resources.ApplyResources(this.uxHeaderLabel, "uxHeaderLabel");
      this.uxHeaderLabel.Name = "uxHeaderLabel";
      // 
      // uxLevel1Shade
      // 
      resources.ApplyResources(this.uxLevel1Shade, "uxLevel1Shade");
      this.uxLevel1Shade.Name = "uxLevel1Shade";
      this.uxLevel1Shade.Properties.Caption = resources.GetString("uxLevel1Shade.Properties.Caption");
      this.uxLevel1Shade.Properties.FullFocusRect = true;
      this.uxLevel1Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel1Shade.Properties.GlyphAlignment")));
      this.uxLevel1Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel1Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel1Shade.CheckedChanged += new System.EventHandler(this.uxLevel1Shade_CheckedChanged);
      // 
      // uxLevel2Shade
      // 
      resources.ApplyResources(this.uxLevel2Shade, "uxLevel2Shade");
      this.uxLevel2Shade.Name = "uxLevel2Shade";
      this.uxLevel2Shade.Properties.Caption = resources.GetString("uxLevel2Shade.Properties.Caption");
      this.uxLevel2Shade.Properties.FullFocusRect = true;
      this.uxLevel2Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel2Shade.Properties.GlyphAlignment")));
      this.uxLevel2Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel2Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel2Shade.CheckedChanged += new System.EventHandler(this.uxLevel2Shade_CheckedChanged);
      // 
      // uxLevel3Shade
      // 
      resources.ApplyResources(this.uxLevel3Shade, "uxLevel3Shade");
      this.uxLevel3Shade.Name = "uxLevel3Shade";
      this.uxLevel3Shade.Properties.Caption = resources.GetString("uxLevel3Shade.Properties.Caption");
      this.uxLevel3Shade.Properties.FullFocusRect = true;
      this.uxLevel3Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel3Shade.Properties.GlyphAlignment")));
      this.uxLevel3Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel3Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel3Shade.CheckedChanged += new System.EventHandler(this.uxLevel3Shade_CheckedChanged);
      // 
      // uxLevel3Sep
      // 
      resources.ApplyResources(this.uxLevel3Sep, "uxLevel3Sep");
      this.uxLevel3Sep.Name = "uxLevel3Sep";
      this.uxLevel3Sep.Properties.Caption = resources.GetString("uxLevel3Sep.Properties.Caption");
      this.uxLevel3Sep.Properties.FullFocusRect = true;
      this.uxLevel3Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel3Sep.Properties.GlyphAlignment")));
      this.uxLevel3Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel3Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel3Sep.CheckedChanged += new System.EventHandler(this.uxLevel3Sep_CheckedChanged);
      // 
      // uxLevel2Sep
      // 
      resources.ApplyResources(this.uxLevel2Sep, "uxLevel2Sep");
      this.uxLevel2Sep.Name = "uxLevel2Sep";
      this.uxLevel2Sep.Properties.Caption = resources.GetString("uxLevel2Sep.Properties.Caption");
      this.uxLevel2Sep.Properties.FullFocusRect = true;
      this.uxLevel2Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel2Sep.Properties.GlyphAlignment")));
      this.uxLevel2Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel2Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel2Sep.CheckedChanged += new System.EventHandler(this.uxLevel2Sep_CheckedChanged);
      // 
      // uxHeader
      // 
      this.uxT1.SetColumnSpan(this.uxHeader, 3);
      resources.ApplyResources(this.uxHeader, "uxHeader");
      this.uxHeader.Name = "uxHeader";
      this.uxHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxHeader.Properties.Buttons"))))});
      this.uxHeader.Properties.DropDownRows = 3;
      this.uxHeader.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxHeader.Properties.Items"), resources.GetObject("uxHeader.Properties.Items1"), ((int)(resources.GetObject("uxHeader.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxHeader.Properties.Items3"), resources.GetObject("uxHeader.Properties.Items4"), ((int)(resources.GetObject("uxHeader.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxHeader.Properties.Items6"), resources.GetObject("uxHeader.Properties.Items7"), ((int)(resources.GetObject("uxHeader.Properties.Items8"))))});
      this.uxHeader.Properties.SmallImages = this.imageCollection1;
      this.uxHeader.SelectedIndexChanged += new System.EventHandler(this.uxHeader_SelectedIndexChanged);
      // 
      // uxStyle
      // 
      this.uxT1.SetColumnSpan(this.uxStyle, 3);
      resources.ApplyResources(this.uxStyle, "uxStyle");
      this.uxStyle.Name = "uxStyle";
      this.uxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStyle.Properties.Buttons"))))});
      this.uxStyle.Properties.DropDownRows = 3;
      this.uxStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items"), resources.GetObject("uxStyle.Properties.Items1"), ((int)(resources.GetObject("uxStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items3"), resources.GetObject("uxStyle.Properties.Items4"), ((int)(resources.GetObject("uxStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items6"), resources.GetObject("uxStyle.Properties.Items7"), ((int)(resources.GetObject("uxStyle.Properties.Items8"))))});
      this.uxStyle.Properties.SmallImages = this.imageCollection1;
      this.uxStyle.SelectedIndexChanged += new System.EventHandler(this.uxStyle_SelectedIndexChanged);
      // 
      // uxStyleLabel
      // 
      resources.ApplyResources(this.uxStyleLabel, "uxStyleLabel");
      this.uxStyleLabel.Name = "uxStyleLabel";
      // 
      // _ucTasksListAreaSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uxTasksGroup);
      this.Name = "_ucTasksListAreaSettings";
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTasksGroup)).EndInit();
      this.uxTasksGroup.ResumeLayout(false);
      this.uxTasksGroup.PerformLayout();
      this.uxT1.ResumeLayout(false);
      this.uxT1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxUnderlineAuto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxZebraAuto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeparatorsAuto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxHeader.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel uxT1;
    private DevExpress.XtraEditors.LabelControl uxLevel3Label;
    private DevExpress.XtraEditors.LabelControl uxLevel2Label;
    private DevExpress.XtraEditors.LabelControl uxLevel1Label;
    private DevExpress.XtraEditors.LabelControl uxSeparatorsLabel;
    private DevExpress.XtraEditors.LabelControl uxZebraLabel;
    private ColorComboBox uxSeparators;
    private ColorComboBox uxZebra;
    private DevExpress.XtraEditors.CheckEdit uxSeparatorsAuto;
    private DevExpress.XtraEditors.CheckEdit uxZebraAuto;
    private DevExpress.XtraEditors.LabelControl uxHeaderLabel;
    private DevExpress.XtraEditors.LabelControl uxUnderlineLabel;
    private DevExpress.XtraEditors.CheckEdit uxUnderlineAuto;
    private ColorComboBox uxUnderline;
    private DevExpress.XtraEditors.CheckEdit uxLevel1Sep;
    private DevExpress.XtraEditors.LabelControl uxHeaderShade;
    private DevExpress.XtraEditors.LabelControl uxHeaderSep;
    private DevExpress.XtraEditors.CheckEdit uxLevel1Shade;
    private DevExpress.XtraEditors.CheckEdit uxLevel2Shade;
    private DevExpress.XtraEditors.CheckEdit uxLevel3Shade;
    private DevExpress.XtraEditors.CheckEdit uxLevel3Sep;
    private DevExpress.XtraEditors.CheckEdit uxLevel2Sep;
    private DevExpress.XtraEditors.GroupControl uxTasksGroup;
    private DevExpress.XtraEditors.ImageComboBoxEdit uxStyle;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraEditors.ImageComboBoxEdit uxHeader;
    private DevExpress.XtraEditors.LabelControl uxStyleLabel;
  }
}
