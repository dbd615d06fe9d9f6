namespace Wizard2004.TaskPane.Chart
{
    partial class ChartStyleControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartStyleControl));
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.colorStyleImages = new DevExpress.Utils.ImageCollection(this.components);
            this.uxSegmentLinkStyle = new Wizard2004.TaskPane.AdornmentLines.LineStyleControl();
            this.uxBkgGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxColorBkg = new DevExpress.XtraEditors.PopupContainerEdit();
            this.uxColorBkgUseDefault = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.uxDefaultFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uxDefaultFontAsian = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxDefaultFont = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxRotateFlipJapanese = new DevExpress.XtraEditors.CheckEdit();
            this.panelFontWarning = new DevExpress.XtraEditors.PanelControlEx();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.uxLatinFontIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.uxAsianEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.uxAsianFontIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxColor = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.uxUseBackground = new DevExpress.XtraEditors.CheckEdit();
            this.uxResetColors = new DevExpress.XtraEditors.CheckButton();
            this.uxUseLineStyles = new DevExpress.XtraEditors.CheckEdit();
            this.panelColorsFromSpreadsheet = new DevExpress.XtraEditors.PanelControl();
            this.uxUseColorFromSpreadsheet = new DevExpress.XtraEditors.CheckEdit();
            this.uxColor = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxSegmentBordersGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.autoSegmentBordersWidthCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.labelSegmentBordersColor = new DevExpress.XtraEditors.LabelControl();
            this.ucSegmentBordersWidthSpinEdit = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelSegmentBordersWidth = new DevExpress.XtraEditors.LabelControl();
            this.ucSegmentBordersColor = new ColorComboBox();
            this.autoSegmentBordersColor = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxShowSegmentBorders = new DevExpress.XtraEditors.CheckButton();
            this.uxHideSegmentBorders = new DevExpress.XtraEditors.CheckButton();
            this.uxAxesStyle = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uxAxesWidthAuto = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.uxAxesWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.uxAxesColor = new ColorComboBox();
            this.uxAxesColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxBorder = new BorderStyleControl();
            this.uxQuadrantLinesStyle = new Wizard2004.TaskPane.AdornmentLines.LineStyleControl();
            this.uxGridLinesStyle = new Wizard2004.TaskPane.AdornmentLines.LineStyleControl();
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBkgGroup)).BeginInit();
            this.uxBkgGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorBkg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorBkgUseDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFontAsian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDefaultFont)).BeginInit();
            this.groupBoxDefaultFont.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRotateFlipJapanese.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).BeginInit();
            this.panelFontWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFontIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFontIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxColor)).BeginInit();
            this.groupBoxColor.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseLineStyles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelColorsFromSpreadsheet)).BeginInit();
            this.panelColorsFromSpreadsheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseColorFromSpreadsheet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBordersGroup)).BeginInit();
            this.uxSegmentBordersGroup.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSegmentBordersWidthCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSegmentBordersWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoSegmentBordersColor.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesStyle)).BeginInit();
            this.uxAxesStyle.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesWidthAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesColorAuto.Properties)).BeginInit();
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
            // colorStyleImages
            // 
            this.colorStyleImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("colorStyleImages.ImageStream")));
            // 
            // uxSegmentLinkStyle
            // 
            resources.ApplyResources(this.uxSegmentLinkStyle, "uxSegmentLinkStyle");
            this.uxSegmentLinkStyle.Caption = "Segment Links";
            this.uxSegmentLinkStyle.Name = "uxSegmentLinkStyle";
            // 
            // uxBkgGroup
            // 
            this.uxBkgGroup.Controls.Add(this.uxColorBkg);
            this.uxBkgGroup.Controls.Add(this.uxColorBkgUseDefault);
            this.uxBkgGroup.Controls.Add(this.labelControl5);
            resources.ApplyResources(this.uxBkgGroup, "uxBkgGroup");
            this.uxBkgGroup.Name = "uxBkgGroup";
            // 
            // uxColorBkg
            // 
            resources.ApplyResources(this.uxColorBkg, "uxColorBkg");
            this.uxColorBkg.Name = "uxColorBkg";
            this.uxColorBkg.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxColorBkg.Properties.Appearance.BackColor")));
            this.uxColorBkg.Properties.Appearance.Options.UseBackColor = true;
            this.uxColorBkg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxColorBkg.Properties.Buttons"))))});
            this.uxColorBkg.Properties.NullText = resources.GetString("uxColorBkg.Properties.NullText");
            this.uxColorBkg.Properties.PopupSizeable = false;
            this.uxColorBkg.Properties.ShowPopupCloseButton = false;
            // 
            // uxColorBkgUseDefault
            // 
            resources.ApplyResources(this.uxColorBkgUseDefault, "uxColorBkgUseDefault");
            this.uxColorBkgUseDefault.Name = "uxColorBkgUseDefault";
            this.uxColorBkgUseDefault.Properties.Caption = resources.GetString("uxColorBkgUseDefault.Properties.Caption");
            this.uxColorBkgUseDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // uxDefaultFont
            // 
            resources.ApplyResources(this.uxDefaultFont, "uxDefaultFont");
            this.uxDefaultFont.Name = "uxDefaultFont";
            this.uxDefaultFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFont.Properties.Buttons"))))});
            this.uxDefaultFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // uxDefaultFontAsian
            // 
            resources.ApplyResources(this.uxDefaultFontAsian, "uxDefaultFontAsian");
            this.uxDefaultFontAsian.Name = "uxDefaultFontAsian";
            this.uxDefaultFontAsian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFontAsian.Properties.Buttons"))))});
            this.uxDefaultFontAsian.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupBoxDefaultFont
            // 
            resources.ApplyResources(this.groupBoxDefaultFont, "groupBoxDefaultFont");
            this.groupBoxDefaultFont.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxDefaultFont.Name = "groupBoxDefaultFont";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxRotateFlipJapanese, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelFontWarning, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.uxDefaultFontAsian, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxDefaultFont, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxLatinFontIsDefault, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxAsianEnabled, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxAsianFontIsDefault, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxRotateFlipJapanese
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxRotateFlipJapanese, 2);
            resources.ApplyResources(this.uxRotateFlipJapanese, "uxRotateFlipJapanese");
            this.uxRotateFlipJapanese.Name = "uxRotateFlipJapanese";
            this.uxRotateFlipJapanese.Properties.Appearance.Options.UseTextOptions = true;
            this.uxRotateFlipJapanese.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.uxRotateFlipJapanese.Properties.AutoWidth = true;
            this.uxRotateFlipJapanese.Properties.Caption = resources.GetString("uxRotateFlipJapanese.Properties.Caption");
            this.uxRotateFlipJapanese.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxRotateFlipJapanese.Properties.GlyphAlignment")));
            this.uxRotateFlipJapanese.CheckedChanged += new System.EventHandler(this.chbRotateFlipJapanese_CheckedChanged);
            // 
            // panelFontWarning
            // 
            this.panelFontWarning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelFontWarning.Appearance.BackColor")));
            this.panelFontWarning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelFontWarning, "panelFontWarning");
            this.panelFontWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelFontWarning.Controls.Add(this.labelWarning);
            this.panelFontWarning.Name = "panelFontWarning";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            this.labelWarning.Appearance.Options.UseForeColor = true;
            this.labelWarning.Appearance.Options.UseTextOptions = true;
            this.labelWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // uxLatinFontIsDefault
            // 
            resources.ApplyResources(this.uxLatinFontIsDefault, "uxLatinFontIsDefault");
            this.uxLatinFontIsDefault.Name = "uxLatinFontIsDefault";
            this.uxLatinFontIsDefault.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLatinFontIsDefault.Properties.Appearance.ForeColor")));
            this.uxLatinFontIsDefault.Properties.Appearance.Options.UseForeColor = true;
            this.uxLatinFontIsDefault.Properties.AutoWidth = true;
            this.uxLatinFontIsDefault.Properties.Caption = resources.GetString("uxLatinFontIsDefault.Properties.Caption");
            this.uxLatinFontIsDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLatinFontIsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxLatinFontIsDefault.CheckedChanged += new System.EventHandler(this.uxLatinFontIsDefault_CheckedChanged);
            // 
            // uxAsianEnabled
            // 
            resources.ApplyResources(this.uxAsianEnabled, "uxAsianEnabled");
            this.uxAsianEnabled.Name = "uxAsianEnabled";
            this.uxAsianEnabled.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAsianEnabled.Properties.Appearance.ForeColor")));
            this.uxAsianEnabled.Properties.Appearance.Options.UseForeColor = true;
            this.uxAsianEnabled.Properties.AutoWidth = true;
            this.uxAsianEnabled.Properties.Caption = resources.GetString("uxAsianEnabled.Properties.Caption");
            this.uxAsianEnabled.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAsianEnabled.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAsianEnabled.CheckedChanged += new System.EventHandler(this.uxAsianEnabled_CheckedChanged);
            // 
            // uxAsianFontIsDefault
            // 
            resources.ApplyResources(this.uxAsianFontIsDefault, "uxAsianFontIsDefault");
            this.uxAsianFontIsDefault.Name = "uxAsianFontIsDefault";
            this.uxAsianFontIsDefault.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAsianFontIsDefault.Properties.Appearance.ForeColor")));
            this.uxAsianFontIsDefault.Properties.Appearance.Options.UseForeColor = true;
            this.uxAsianFontIsDefault.Properties.AutoWidth = true;
            this.uxAsianFontIsDefault.Properties.Caption = resources.GetString("uxAsianFontIsDefault.Properties.Caption");
            this.uxAsianFontIsDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAsianFontIsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAsianFontIsDefault.CheckedChanged += new System.EventHandler(this.uxAsianFontIsDefault_CheckedChanged);
            // 
            // groupBoxColor
            // 
            resources.ApplyResources(this.groupBoxColor, "groupBoxColor");
            this.groupBoxColor.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxColor.Controls.Add(this.uxColor);
            this.groupBoxColor.Name = "groupBoxColor";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.uxUseBackground, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxResetColors, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxUseLineStyles, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panelColorsFromSpreadsheet, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // uxUseBackground
            // 
            resources.ApplyResources(this.uxUseBackground, "uxUseBackground");
            this.uxUseBackground.Name = "uxUseBackground";
            this.uxUseBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseBackground.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseBackground.Properties.AutoWidth = true;
            this.uxUseBackground.Properties.Caption = resources.GetString("uxUseBackground.Properties.Caption");
            // 
            // uxResetColors
            // 
            resources.ApplyResources(this.uxResetColors, "uxResetColors");
            this.uxResetColors.Name = "uxResetColors";
            // 
            // uxUseLineStyles
            // 
            resources.ApplyResources(this.uxUseLineStyles, "uxUseLineStyles");
            this.uxUseLineStyles.Name = "uxUseLineStyles";
            this.uxUseLineStyles.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseLineStyles.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseLineStyles.Properties.AutoWidth = true;
            this.uxUseLineStyles.Properties.Caption = resources.GetString("uxUseLineStyles.Properties.Caption");
            // 
            // panelColorsFromSpreadsheet
            // 
            this.panelColorsFromSpreadsheet.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelColorsFromSpreadsheet.Appearance.BackColor")));
            this.panelColorsFromSpreadsheet.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelColorsFromSpreadsheet, "panelColorsFromSpreadsheet");
            this.panelColorsFromSpreadsheet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelColorsFromSpreadsheet.Controls.Add(this.uxUseColorFromSpreadsheet);
            this.panelColorsFromSpreadsheet.Name = "panelColorsFromSpreadsheet";
            // 
            // uxUseColorFromSpreadsheet
            // 
            resources.ApplyResources(this.uxUseColorFromSpreadsheet, "uxUseColorFromSpreadsheet");
            this.uxUseColorFromSpreadsheet.Name = "uxUseColorFromSpreadsheet";
            this.uxUseColorFromSpreadsheet.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseColorFromSpreadsheet.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseColorFromSpreadsheet.Properties.Caption = resources.GetString("uxUseColorFromSpreadsheet.Properties.Caption");
            // 
            // uxColor
            // 
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxColor.Properties.Buttons"))))});
            this.uxColor.EditValueChanged += new System.EventHandler(this.uxColor_EditValueChanged);
            // 
            // uxSegmentBordersGroup
            // 
            resources.ApplyResources(this.uxSegmentBordersGroup, "uxSegmentBordersGroup");
            this.uxSegmentBordersGroup.Controls.Add(this.tableLayoutPanel2);
            this.uxSegmentBordersGroup.Name = "uxSegmentBordersGroup";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.autoSegmentBordersWidthCheckBox, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelSegmentBordersColor, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ucSegmentBordersWidthSpinEdit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelSegmentBordersWidth, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ucSegmentBordersColor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.autoSegmentBordersColor, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // autoSegmentBordersWidthCheckBox
            // 
            resources.ApplyResources(this.autoSegmentBordersWidthCheckBox, "autoSegmentBordersWidthCheckBox");
            this.autoSegmentBordersWidthCheckBox.Name = "autoSegmentBordersWidthCheckBox";
            this.autoSegmentBordersWidthCheckBox.Properties.Caption = resources.GetString("autoSegmentBordersWidthCheckBox.Properties.Caption");
            this.autoSegmentBordersWidthCheckBox.CheckedChanged += new System.EventHandler(this.autoSegmentBordersWidthCheckBox_CheckedChanged);
            // 
            // labelSegmentBordersColor
            // 
            resources.ApplyResources(this.labelSegmentBordersColor, "labelSegmentBordersColor");
            this.labelSegmentBordersColor.Name = "labelSegmentBordersColor";
            // 
            // ucSegmentBordersWidthSpinEdit
            // 
            resources.ApplyResources(this.ucSegmentBordersWidthSpinEdit, "ucSegmentBordersWidthSpinEdit");
            this.ucSegmentBordersWidthSpinEdit.Name = "ucSegmentBordersWidthSpinEdit";
            this.ucSegmentBordersWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ucSegmentBordersWidthSpinEdit.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.ucSegmentBordersWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ucSegmentBordersWidthSpinEdit.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // labelSegmentBordersWidth
            // 
            resources.ApplyResources(this.labelSegmentBordersWidth, "labelSegmentBordersWidth");
            this.labelSegmentBordersWidth.Name = "labelSegmentBordersWidth";
            // 
            // ucSegmentBordersColor
            // 
            resources.ApplyResources(this.ucSegmentBordersColor, "ucSegmentBordersColor");
            this.ucSegmentBordersColor.Name = "ucSegmentBordersColor";
            this.ucSegmentBordersColor.NullText = "Auto";
            // 
            // autoSegmentBordersColor
            // 
            resources.ApplyResources(this.autoSegmentBordersColor, "autoSegmentBordersColor");
            this.autoSegmentBordersColor.Name = "autoSegmentBordersColor";
            this.autoSegmentBordersColor.Properties.Caption = resources.GetString("autoSegmentBordersColor.Properties.Caption");
            this.autoSegmentBordersColor.CheckedChanged += new System.EventHandler(this.autoSegmentBordersColor_CheckedChanged);
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.uxShowSegmentBorders);
            this.panel1.Controls.Add(this.uxHideSegmentBorders);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxShowSegmentBorders
            // 
            this.uxShowSegmentBorders.Image = ((System.Drawing.Image)(resources.GetObject("uxShowSegmentBorders.Image")));
            this.uxShowSegmentBorders.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.uxShowSegmentBorders, "uxShowSegmentBorders");
            this.uxShowSegmentBorders.Name = "uxShowSegmentBorders";
            // 
            // uxHideSegmentBorders
            // 
            this.uxHideSegmentBorders.Image = ((System.Drawing.Image)(resources.GetObject("uxHideSegmentBorders.Image")));
            this.uxHideSegmentBorders.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.uxHideSegmentBorders, "uxHideSegmentBorders");
            this.uxHideSegmentBorders.Name = "uxHideSegmentBorders";
            // 
            // uxAxesStyle
            // 
            resources.ApplyResources(this.uxAxesStyle, "uxAxesStyle");
            this.uxAxesStyle.Controls.Add(this.tableLayoutPanel3);
            this.uxAxesStyle.Name = "uxAxesStyle";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.uxAxesWidthAuto, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxAxesWidth, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.uxAxesColor, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxAxesColorAuto, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // uxAxesWidthAuto
            // 
            resources.ApplyResources(this.uxAxesWidthAuto, "uxAxesWidthAuto");
            this.uxAxesWidthAuto.Name = "uxAxesWidthAuto";
            this.uxAxesWidthAuto.Properties.Caption = resources.GetString("uxAxesWidthAuto.Properties.Caption");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // uxAxesWidth
            // 
            resources.ApplyResources(this.uxAxesWidth, "uxAxesWidth");
            this.uxAxesWidth.Name = "uxAxesWidth";
            this.uxAxesWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxAxesWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxAxesWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxAxesWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // uxAxesColor
            // 
            resources.ApplyResources(this.uxAxesColor, "uxAxesColor");
            this.uxAxesColor.Name = "uxAxesColor";
            this.uxAxesColor.NullText = "Auto";
            // 
            // uxAxesColorAuto
            // 
            resources.ApplyResources(this.uxAxesColorAuto, "uxAxesColorAuto");
            this.uxAxesColorAuto.Name = "uxAxesColorAuto";
            this.uxAxesColorAuto.Properties.Caption = resources.GetString("uxAxesColorAuto.Properties.Caption");
            // 
            // uxBorder
            // 
            resources.ApplyResources(this.uxBorder, "uxBorder");
            this.uxBorder.BorderWidthVisible = false;
            this.uxBorder.Name = "uxBorder";
            // 
            // uxQuadrantLinesStyle
            // 
            resources.ApplyResources(this.uxQuadrantLinesStyle, "uxQuadrantLinesStyle");
            this.uxQuadrantLinesStyle.Caption = "Quadrant Lines";
            this.uxQuadrantLinesStyle.Name = "uxQuadrantLinesStyle";
            // 
            // uxGridLinesStyle
            // 
            resources.ApplyResources(this.uxGridLinesStyle, "uxGridLinesStyle");
            this.uxGridLinesStyle.Caption = "Gridlines";
            this.uxGridLinesStyle.Name = "uxGridLinesStyle";
            // 
            // ChartStyleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.groupBoxDefaultFont);
            this.Controls.Add(this.uxQuadrantLinesStyle);
            this.Controls.Add(this.uxSegmentLinkStyle);
            this.Controls.Add(this.uxGridLinesStyle);
            this.Controls.Add(this.uxAxesStyle);
            this.Controls.Add(this.uxSegmentBordersGroup);
            this.Controls.Add(this.uxBorder);
            this.Controls.Add(this.uxBkgGroup);
            this.Controls.Add(this.groupBoxColor);
            this.Name = "ChartStyleControl";
            ((System.ComponentModel.ISupportInitialize)(this.colorStyleImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBkgGroup)).EndInit();
            this.uxBkgGroup.ResumeLayout(false);
            this.uxBkgGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorBkg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorBkgUseDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultFontAsian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDefaultFont)).EndInit();
            this.groupBoxDefaultFont.ResumeLayout(false);
            this.groupBoxDefaultFont.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRotateFlipJapanese.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontWarning)).EndInit();
            this.panelFontWarning.ResumeLayout(false);
            this.panelFontWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFontIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFontIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxColor)).EndInit();
            this.groupBoxColor.ResumeLayout(false);
            this.groupBoxColor.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseLineStyles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelColorsFromSpreadsheet)).EndInit();
            this.panelColorsFromSpreadsheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUseColorFromSpreadsheet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentBordersGroup)).EndInit();
            this.uxSegmentBordersGroup.ResumeLayout(false);
            this.uxSegmentBordersGroup.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSegmentBordersWidthCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSegmentBordersWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoSegmentBordersColor.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesStyle)).EndInit();
            this.uxAxesStyle.ResumeLayout(false);
            this.uxAxesStyle.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesWidthAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAxesColorAuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEditEx uxDefaultFont;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEditEx uxDefaultFontAsian;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupBoxDefaultFont;
        private DevExpress.XtraEditors.GroupControl groupBoxColor;
        private DevExpress.XtraEditors.GroupControl uxSegmentBordersGroup;
        private DevExpress.XtraEditors.GroupControl uxBkgGroup;
        private DevExpress.XtraEditors.PopupContainerEdit uxColorBkg;
        private DevExpress.XtraEditors.CheckEdit uxColorBkgUseDefault;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxColor;
        private DevExpress.Utils.ImageCollection colorStyleImages;
        public System.Windows.Forms.ImageList imLineStyles;
        private BorderStyleControl uxBorder;
        private DevExpress.XtraEditors.PanelControlEx panelFontWarning;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit uxUseColorFromSpreadsheet;
        private DevExpress.XtraEditors.PanelControl panelColorsFromSpreadsheet;
        private DevExpress.XtraEditors.CheckEdit uxRotateFlipJapanese;
        private DevExpress.XtraEditors.CheckEdit uxLatinFontIsDefault;
        private DevExpress.XtraEditors.CheckEdit uxAsianEnabled;
        private DevExpress.XtraEditors.CheckEdit uxAsianFontIsDefault;
        private Wizard2004.TaskPane.AdornmentLines.LineStyleControl uxSegmentLinkStyle;
        private Wizard2004.TaskPane.AdornmentLines.LineStyleControl uxQuadrantLinesStyle;
        private DevExpress.XtraEditors.LineWidthEdit ucSegmentBordersWidthSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelSegmentBordersWidth;
        private DevExpress.XtraEditors.CheckEdit autoSegmentBordersWidthCheckBox;
        private Wizard2004.TaskPane.AdornmentLines.LineStyleControl uxGridLinesStyle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelSegmentBordersColor;
        private ColorComboBox ucSegmentBordersColor;
        private DevExpress.XtraEditors.CheckEdit autoSegmentBordersColor;
        private DevExpress.XtraEditors.GroupControl uxAxesStyle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit uxAxesWidthAuto;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LineWidthEdit uxAxesWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private ColorComboBox uxAxesColor;
        private DevExpress.XtraEditors.CheckEdit uxAxesColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxUseBackground;
        private DevExpress.XtraEditors.CheckEdit uxUseLineStyles;
        private DevExpress.XtraEditors.CheckButton uxResetColors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.CheckButton uxShowSegmentBorders;
        private DevExpress.XtraEditors.CheckButton uxHideSegmentBorders;
    }
}
