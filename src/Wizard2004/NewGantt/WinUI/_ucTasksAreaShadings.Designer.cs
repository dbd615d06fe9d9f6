namespace NewGantt.WinUI
{
	partial class _ucTasksAreaShadings
	{
		/// <summary>Required designer variable</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Clean up any resources being used</summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>Required method for Designer support</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucTasksAreaShadings));
			this.uxColorOptions = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.uxSeparators = new ColorComboBox();
			this.uxUnderlineAuto = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.uxUnderline = new ColorComboBox();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.uxZebra = new ColorComboBox();
			this.uxZebraAuto = new DevExpress.XtraEditors.CheckEdit();
			this.uxSeparatorsAuto = new DevExpress.XtraEditors.CheckEdit();
			this.uxT1 = new System.Windows.Forms.TableLayoutPanel();
			this.uxLevel1Sep = new DevExpress.XtraEditors.CheckEdit();
			this.uxLevel3Label = new DevExpress.XtraEditors.LabelControl();
			this.uxLevel2Label = new DevExpress.XtraEditors.LabelControl();
			this.uxLevel1Label = new DevExpress.XtraEditors.LabelControl();
			this.uxLevel1Shade = new DevExpress.XtraEditors.CheckEdit();
			this.uxLevel2Shade = new DevExpress.XtraEditors.CheckEdit();
			this.uxLevel3Shade = new DevExpress.XtraEditors.CheckEdit();
			this.uxLevel3Sep = new DevExpress.XtraEditors.CheckEdit();
			this.uxLevel2Sep = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.uxColorOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxUnderlineAuto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxZebraAuto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeparatorsAuto.Properties)).BeginInit();
			this.uxT1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			this.SuspendLayout();
			// 
			// uxColorOptions
			// 
			resources.ApplyResources(this.uxColorOptions, "uxColorOptions");
			this.uxColorOptions.Controls.Add(this.labelControl2, 0, 2);
			this.uxColorOptions.Controls.Add(this.uxSeparators, 1, 0);
			this.uxColorOptions.Controls.Add(this.uxUnderlineAuto, 2, 2);
			this.uxColorOptions.Controls.Add(this.labelControl1, 0, 0);
			this.uxColorOptions.Controls.Add(this.uxUnderline, 1, 2);
			this.uxColorOptions.Controls.Add(this.label2, 0, 1);
			this.uxColorOptions.Controls.Add(this.uxZebra, 1, 1);
			this.uxColorOptions.Controls.Add(this.uxZebraAuto, 2, 1);
			this.uxColorOptions.Controls.Add(this.uxSeparatorsAuto, 2, 0);
			this.uxColorOptions.Name = "uxColorOptions";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
			this.labelControl2.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// uxSeparators
			// 
			resources.ApplyResources(this.uxSeparators, "uxSeparators");
			this.uxSeparators.Name = "uxSeparators";
			this.uxSeparators.ShowAutoOption = true;
			this.uxSeparators.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeparators_ValueChanged);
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
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			this.labelControl1.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// uxUnderline
			// 
			resources.ApplyResources(this.uxUnderline, "uxUnderline");
			this.uxUnderline.Name = "uxUnderline";
			this.uxUnderline.ShowAutoOption = true;
			this.uxUnderline.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxUnderline_ValueChanged);
			// 
			// label2
			// 
			this.label2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label2.Appearance.ForeColor")));
			this.label2.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// uxZebra
			// 
			resources.ApplyResources(this.uxZebra, "uxZebra");
			this.uxZebra.Name = "uxZebra";
			this.uxZebra.ShowAutoOption = true;
			this.uxZebra.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxZebra_ValueChanged);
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
			// uxSeparatorsAuto
			// 
			resources.ApplyResources(this.uxSeparatorsAuto, "uxSeparatorsAuto");
			this.uxSeparatorsAuto.Name = "uxSeparatorsAuto";
			this.uxSeparatorsAuto.Properties.Caption = resources.GetString("uxSeparatorsAuto.Properties.Caption");
			this.uxSeparatorsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxSeparatorsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxSeparatorsAuto.CheckedChanged += new System.EventHandler(this.uxSeparatorsAuto_CheckedChanged);
			// 
			// uxT1
			// 
			resources.ApplyResources(this.uxT1, "uxT1");
			this.uxT1.Controls.Add(this.uxLevel1Sep, 1, 1);
			this.uxT1.Controls.Add(this.uxLevel3Label, 0, 3);
			this.uxT1.Controls.Add(this.uxLevel2Label, 0, 2);
			this.uxT1.Controls.Add(this.uxLevel1Label, 0, 1);
			this.uxT1.Controls.Add(this.uxLevel1Shade, 2, 1);
			this.uxT1.Controls.Add(this.uxLevel2Shade, 2, 2);
			this.uxT1.Controls.Add(this.uxLevel3Shade, 2, 3);
			this.uxT1.Controls.Add(this.uxLevel3Sep, 1, 3);
			this.uxT1.Controls.Add(this.uxLevel2Sep, 1, 2);
			this.uxT1.Controls.Add(this.labelControl3, 0, 0);
			this.uxT1.Name = "uxT1";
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
			// uxLevel3Label
			// 
			this.uxLevel3Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel3Label.Appearance.ForeColor")));
			this.uxLevel3Label.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.uxLevel3Label, "uxLevel3Label");
			this.uxLevel3Label.Name = "uxLevel3Label";
			// 
			// uxLevel2Label
			// 
			this.uxLevel2Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel2Label.Appearance.ForeColor")));
			this.uxLevel2Label.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.uxLevel2Label, "uxLevel2Label");
			this.uxLevel2Label.Name = "uxLevel2Label";
			// 
			// uxLevel1Label
			// 
			this.uxLevel1Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel1Label.Appearance.ForeColor")));
			this.uxLevel1Label.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.uxLevel1Label, "uxLevel1Label");
			this.uxLevel1Label.Name = "uxLevel1Label";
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
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
			this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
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
			// _ucTasksAreaShadings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxColorOptions);
			this.Controls.Add(this.uxT1);
			this.Name = "_ucTasksAreaShadings";
			this.uxColorOptions.ResumeLayout(false);
			this.uxColorOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxUnderlineAuto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxZebraAuto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeparatorsAuto.Properties)).EndInit();
			this.uxT1.ResumeLayout(false);
			this.uxT1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel uxT1;
		private DevExpress.XtraEditors.LabelControl uxLevel3Label;
		private DevExpress.XtraEditors.LabelControl uxLevel2Label;
		private DevExpress.XtraEditors.LabelControl uxLevel1Label;
		private System.Windows.Forms.TableLayoutPanel uxColorOptions;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl label2;
		private ColorComboBox uxSeparators;
		private ColorComboBox uxZebra;
		private DevExpress.XtraEditors.CheckEdit uxSeparatorsAuto;
		private DevExpress.XtraEditors.CheckEdit uxZebraAuto;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.CheckEdit uxUnderlineAuto;
		private ColorComboBox uxUnderline;
		private DevExpress.XtraEditors.CheckEdit uxLevel1Sep;
		private DevExpress.XtraEditors.CheckEdit uxLevel1Shade;
		private DevExpress.XtraEditors.CheckEdit uxLevel2Shade;
		private DevExpress.XtraEditors.CheckEdit uxLevel3Shade;
		private DevExpress.XtraEditors.CheckEdit uxLevel3Sep;
		private DevExpress.XtraEditors.CheckEdit uxLevel2Sep;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
	}
}
