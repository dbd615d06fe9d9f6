using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using Wizard2004.TaskPane;

namespace Wizard2004.WizardUITypes.TaskPane.Segment
{
	/// <summary>
	/// SegmentFormat view class
	/// </summary>
	public partial class _FormatSegment2
	{

		private System.ComponentModel.IContainer components;

		#region Component Designer generated code
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="_FormatSegment2"/>
		/// and optionally disposes of the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormatSegment2));
			uxAcc = new DevExpress.XtraBars.Navigation.AccordionControl();
			containerBar = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			uxAutoBarPattern = new DevExpress.XtraEditors.CheckEdit();
			uxAutoBarColor = new DevExpress.XtraEditors.CheckEdit();
			uxBarColor = new Wizard2004.TaskPane.ColorComboBox();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			labelBarColor = new DevExpress.XtraEditors.LabelControl();
			uxBarPattern = new Wizard2004.TaskPane.PatternComboBox();
			containerSeries = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			uxGroupSeriesFont = new System.Windows.Forms.GroupBox();
			tableLayoutPanel5 = new TableLayoutPanel();
			this.labelColor = new LabelControl();
			uxSeriesLatinFont = new DevExpress.XtraEditors.ComboBoxEditEx();
			uxSeriesAsianFont = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.labelAsian = new LabelControl();
			uxAutoSeriesFontLatin = new DevExpress.XtraEditors.CheckEdit();
			uxAutoSeriesFontAsian = new DevExpress.XtraEditors.CheckEdit();
			uxSeriesFontColor = new Wizard2004.TaskPane.ColorComboBox();
			uxSeriesFontBold = new DevExpress.XtraEditors.CheckButton();
			uxSeriesFontItalic = new DevExpress.XtraEditors.CheckButton();
			uxSeriesFontUnderline = new DevExpress.XtraEditors.CheckButton();
			uxAutoSeriesFontColor = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new LabelControl();
			this.labelLatin = new LabelControl();
			uxGroupMarker = new System.Windows.Forms.GroupBox();
			tableLayoutPanel4 = new TableLayoutPanel();
			label1 = new System.Windows.Forms.Label();
			uxSeriesMarkerSize = new DevExpress.XtraEditors.SpinEditEx();
			uxSeriesMarkerStyle = new MarkerStyleComboBox();
			this.label2 = new System.Windows.Forms.Label();
			uxSeriesMarkerIsAuto = new DevExpress.XtraEditors.CheckEdit();
			uxGroupLineStyle = new System.Windows.Forms.GroupBox();
			tableLayoutPanel3 = new TableLayoutPanel();
			uxSeriesLineWidth = new LineWidthEdit();
			uxSeriesLineStyle = new LineStyleComboBox();
			this.labelWeight = new System.Windows.Forms.Label();
			uxAutoSeriesLineStyle = new DevExpress.XtraEditors.CheckEdit();
			this.labelStyle = new System.Windows.Forms.Label();
			uxSeriesColorLayout = new TableLayoutPanel();
			uxSeriesBorder = new BorderComboBox();
			this.labelSeriesBorder = new LabelControl();
			uxAutoSeriesPattern = new DevExpress.XtraEditors.CheckEdit();
			uxAutoSeriesColor = new DevExpress.XtraEditors.CheckEdit();
			uxSeriesColor = new Wizard2004.TaskPane.ColorComboBox();
			this.labelPattern = new LabelControl();
			this.labelControl2 = new LabelControl();
			uxSeriesPattern = new PatternComboBox();
			uxAutoBorder = new DevExpress.XtraEditors.CheckEdit();
			containerSegments = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			tableLayoutPanel1 = new TableLayoutPanel();
			uxAutoSegmentColor = new DevExpress.XtraEditors.CheckEdit();
			uxAutoPatternSegment = new DevExpress.XtraEditors.CheckEdit();
			uxSegmentBorder = new BorderComboBox();
			this.labelSegmentBorder = new LabelControl();
			uxSegmentColor = new Wizard2004.TaskPane.ColorComboBox();
			this.labelBorderPattern = new LabelControl();
			this.labelSegmentColor = new LabelControl();
			uxSegmentPattern = new PatternComboBox();
			uxAutoSegmentBorder = new DevExpress.XtraEditors.CheckEdit();
			accordionControlElements = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			itemSegment = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			itemSeries = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			itemBar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)this.uxAcc).BeginInit();
			this.uxAcc.SuspendLayout();
			this.containerBar.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxAutoBarPattern.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxAutoBarColor.Properties).BeginInit();
			this.containerSeries.SuspendLayout();
			this.uxGroupSeriesFont.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesLatinFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesAsianFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontLatin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontAsian.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontColor.Properties)).BeginInit();
			this.uxGroupMarker.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxSeriesMarkerSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxSeriesMarkerStyle.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxSeriesMarkerIsAuto.Properties).BeginInit();
			this.uxGroupLineStyle.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxSeriesLineWidth.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxSeriesLineStyle.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxAutoSeriesLineStyle.Properties).BeginInit();
			this.uxSeriesColorLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.uxAutoSeriesPattern.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxAutoSeriesColor.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.uxAutoBorder.Properties).BeginInit();
			this.containerSegments.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSegmentColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoPatternSegment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSegmentBorder.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// uxAcc
			// 
			this.uxAcc.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.uxAcc.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Office2016;
			this.uxAcc.Appearance.AccordionControl.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAcc.Appearance.AccordionControl.BackColor")));
			this.uxAcc.Appearance.AccordionControl.Options.UseBackColor = true;
			this.uxAcc.Controls.Add(this.containerBar);
			this.uxAcc.Controls.Add(this.containerSeries);
			this.uxAcc.Controls.Add(this.containerSegments);
			resources.ApplyResources(this.uxAcc, "uxAcc");
			this.uxAcc.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElements});
			this.uxAcc.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
			this.uxAcc.LookAndFeel.SkinName = "Office 2016 Colorful";
			this.uxAcc.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAcc.Name = "uxAcc";
			this.uxAcc.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
			// 
			// containerBar
			// 
			this.containerBar.Controls.Add(this.tableLayoutPanel6);
			resources.ApplyResources(this.containerBar, "containerBar");
			this.containerBar.Name = "containerBar";
			// 
			// tableLayoutPanel6
			// 
			resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
			this.tableLayoutPanel6.Controls.Add(this.uxAutoBarPattern, 2, 1);
			this.tableLayoutPanel6.Controls.Add(this.uxAutoBarColor, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.uxBarColor, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.labelControl4, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.labelBarColor, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.uxBarPattern, 1, 1);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// uxAutoBarPattern
			// 
			resources.ApplyResources(this.uxAutoBarPattern, "uxAutoBarPattern");
			this.uxAutoBarPattern.Name = "uxAutoBarPattern";
			this.uxAutoBarPattern.Properties.Caption = resources.GetString("uxAutoBarPattern.Properties.Caption");
			this.uxAutoBarPattern.CheckedChanged += new System.EventHandler(this.uxAutoBarPattern_CheckedChanged);
			// 
			// uxAutoBarColor
			// 
			resources.ApplyResources(this.uxAutoBarColor, "uxAutoBarColor");
			this.uxAutoBarColor.Name = "uxAutoBarColor";
			this.uxAutoBarColor.Properties.Caption = resources.GetString("uxAutoBarColor.Properties.Caption");
			this.uxAutoBarColor.CheckedChanged += new System.EventHandler(this.uxAutoBarColor_CheckedChanged);
			// 
			// uxBarColor
			// 
			resources.ApplyResources(this.uxBarColor, "uxBarColor");
			this.uxBarColor.Name = "uxBarColor";
			this.uxBarColor.NullText = "Auto";
			this.uxBarColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxBarColor_ValueChanged);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelBarColor
			// 
			resources.ApplyResources(this.labelBarColor, "labelBarColor");
			this.labelBarColor.Name = "labelBarColor";
			// 
			// uxBarPattern
			// 
			resources.ApplyResources(this.uxBarPattern, "uxBarPattern");
			this.uxBarPattern.Name = "uxBarPattern";
			this.uxBarPattern.Pattern = null;
			this.uxBarPattern.PatternForeColor = null;
			this.uxBarPattern.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxBarPattern_ValueChanged);
			// 
			// containerSeries
			// 
			this.containerSeries.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("containerSeries.Appearance.BackColor")));
			this.containerSeries.Appearance.Options.UseBackColor = true;
			this.containerSeries.Controls.Add(this.uxGroupSeriesFont);
			this.containerSeries.Controls.Add(this.uxGroupMarker);
			this.containerSeries.Controls.Add(this.uxGroupLineStyle);
			this.containerSeries.Controls.Add(this.uxSeriesColorLayout);
			resources.ApplyResources(this.containerSeries, "containerSeries");
			this.containerSeries.Name = "containerSeries";
			// 
			// uxGroupSeriesFont
			// 
			resources.ApplyResources(this.uxGroupSeriesFont, "uxGroupSeriesFont");
			this.uxGroupSeriesFont.Controls.Add(this.tableLayoutPanel5);
			this.uxGroupSeriesFont.Name = "uxGroupSeriesFont";
			this.uxGroupSeriesFont.TabStop = false;
			this.uxGroupSeriesFont.Tag = "NoSkin";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.labelColor, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesLatinFont, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesAsianFont, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.labelAsian, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.uxAutoSeriesFontLatin, 5, 0);
			this.tableLayoutPanel5.Controls.Add(this.uxAutoSeriesFontAsian, 5, 1);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesFontColor, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesFontBold, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesFontItalic, 2, 2);
			this.tableLayoutPanel5.Controls.Add(this.uxSeriesFontUnderline, 3, 2);
			this.tableLayoutPanel5.Controls.Add(this.uxAutoSeriesFontColor, 5, 3);
			this.tableLayoutPanel5.Controls.Add(this.labelControl3, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.labelLatin, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// labelColor
			// 
			resources.ApplyResources(this.labelColor, "labelColor");
			this.labelColor.Name = "labelColor";
			// 
			// uxSeriesLatinFont
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.uxSeriesLatinFont, 4);
			resources.ApplyResources(this.uxSeriesLatinFont, "uxSeriesLatinFont");
			this.uxSeriesLatinFont.Name = "uxSeriesLatinFont";
			this.uxSeriesLatinFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSeriesLatinFont.Properties.Buttons")))) });
			this.uxSeriesLatinFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.uxSeriesLatinFont.EditValueChanged += new System.EventHandler(this.uxSeriesLatinFont_EditValueChanged);
			// 
			// uxSeriesAsianFont
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.uxSeriesAsianFont, 4);
			resources.ApplyResources(this.uxSeriesAsianFont, "uxSeriesAsianFont");
			this.uxSeriesAsianFont.Name = "uxSeriesAsianFont";
			this.uxSeriesAsianFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSeriesAsianFont.Properties.Buttons")))) });
			this.uxSeriesAsianFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.uxSeriesAsianFont.EditValueChanged += new System.EventHandler(this.uxSeriesAsianFont_EditValueChanged);
			// 
			// labelAsian
			// 
			resources.ApplyResources(this.labelAsian, "labelAsian");
			this.labelAsian.Name = "labelAsian";
			// 
			// uxAutoSeriesFontLatin
			// 
			resources.ApplyResources(this.uxAutoSeriesFontLatin, "uxAutoSeriesFontLatin");
			this.uxAutoSeriesFontLatin.Name = "uxAutoSeriesFontLatin";
			this.uxAutoSeriesFontLatin.Properties.AutoWidth = true;
			this.uxAutoSeriesFontLatin.Properties.Caption = resources.GetString("uxAutoSeriesFontLatin.Properties.Caption");
			this.uxAutoSeriesFontLatin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesFontLatin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesFontLatin.CheckedChanged += new System.EventHandler(this.uxAutoSeriesFontLatin_CheckedChanged);
			// 
			// uxAutoSeriesFontAsian
			// 
			resources.ApplyResources(this.uxAutoSeriesFontAsian, "uxAutoSeriesFontAsian");
			this.uxAutoSeriesFontAsian.Name = "uxAutoSeriesFontAsian";
			this.uxAutoSeriesFontAsian.Properties.Caption = resources.GetString("uxAutoSeriesFontAsian.Properties.Caption");
			this.uxAutoSeriesFontAsian.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesFontAsian.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesFontAsian.CheckedChanged += new System.EventHandler(this.uxAutoSeriesFontAsian_CheckedChanged);
			// 
			// uxSeriesFontColor
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.uxSeriesFontColor, 4);
			resources.ApplyResources(this.uxSeriesFontColor, "uxSeriesFontColor");
			this.uxSeriesFontColor.Name = "uxSeriesFontColor";
			this.uxSeriesFontColor.NullText = "Auto";
			this.uxSeriesFontColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeriesFontColor_ValueChanged);
			// 
			// uxSeriesFontBold
			// 
			resources.ApplyResources(this.uxSeriesFontBold, "uxSeriesFontBold");
			this.uxSeriesFontBold.Name = "uxSeriesFontBold";
			this.uxSeriesFontBold.CheckedChanged += new System.EventHandler(this.uxSeriesFontBold_CheckedChanged);
			// 
			// uxSeriesFontItalic
			// 
			resources.ApplyResources(this.uxSeriesFontItalic, "uxSeriesFontItalic");
			this.uxSeriesFontItalic.Name = "uxSeriesFontItalic";
			this.uxSeriesFontItalic.CheckedChanged += new System.EventHandler(this.uxSeriesFontItalic_CheckedChanged);
			// 
			// uxSeriesFontUnderline
			// 
			resources.ApplyResources(this.uxSeriesFontUnderline, "uxSeriesFontUnderline");
			this.uxSeriesFontUnderline.Name = "uxSeriesFontUnderline";
			this.uxSeriesFontUnderline.CheckedChanged += new System.EventHandler(this.uxSeriesFontUnderline_CheckedChanged);
			// 
			// uxAutoSeriesFontColor
			// 
			resources.ApplyResources(this.uxAutoSeriesFontColor, "uxAutoSeriesFontColor");
			this.uxAutoSeriesFontColor.Name = "uxAutoSeriesFontColor";
			this.uxAutoSeriesFontColor.Properties.Caption = resources.GetString("uxAutoSeriesFontColor.Properties.Caption");
			this.uxAutoSeriesFontColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesFontColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesFontColor.CheckedChanged += new System.EventHandler(this.uxAutoSeriesFontColor_CheckedChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelLatin
			// 
			resources.ApplyResources(this.labelLatin, "labelLatin");
			this.labelLatin.Name = "labelLatin";
			// 
			// uxGroupMarker
			// 
			resources.ApplyResources(this.uxGroupMarker, "uxGroupMarker");
			this.uxGroupMarker.Controls.Add(this.tableLayoutPanel4);
			this.uxGroupMarker.Name = "uxGroupMarker";
			this.uxGroupMarker.TabStop = false;
			this.uxGroupMarker.Tag = "NoSkin";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.uxSeriesMarkerSize, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.uxSeriesMarkerStyle, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.uxSeriesMarkerIsAuto, 2, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// uxSeriesMarkerSize
			// 
			resources.ApplyResources(this.uxSeriesMarkerSize, "uxSeriesMarkerSize");
			this.uxSeriesMarkerSize.Name = "uxSeriesMarkerSize";
			this.uxSeriesMarkerSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxSeriesMarkerSize.Properties.DisplayFormat.FormatString = "0.0";
			this.uxSeriesMarkerSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxSeriesMarkerSize.Properties.EditFormat.FormatString = "0.0";
			this.uxSeriesMarkerSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxSeriesMarkerSize.Properties.Mask.EditMask = resources.GetString("uxSeriesMarkerSize.Properties.Mask.EditMask");
			this.uxSeriesMarkerSize.Properties.MaxLength = 3;
			this.uxSeriesMarkerSize.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.uxSeriesMarkerSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.uxSeriesMarkerSize.EditValueChanged += new System.EventHandler(this.uxSeriesMarkerSize_EditValueChanged);
			// 
			// uxSeriesMarkerStyle
			// 
			resources.ApplyResources(this.uxSeriesMarkerStyle, "uxSeriesMarkerStyle");
			this.uxSeriesMarkerStyle.Name = "uxSeriesMarkerStyle";
			this.uxSeriesMarkerStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSeriesMarkerStyle.Properties.Buttons")))) });
			this.uxSeriesMarkerStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.uxSeriesMarkerStyle.EditValueChanged += new System.EventHandler(this.uxSeriesMarkerStyle_EditValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// uxSeriesMarkerIsAuto
			// 
			resources.ApplyResources(this.uxSeriesMarkerIsAuto, "uxSeriesMarkerIsAuto");
			this.uxSeriesMarkerIsAuto.Name = "uxSeriesMarkerIsAuto";
			this.uxSeriesMarkerIsAuto.Properties.AutoWidth = true;
			this.uxSeriesMarkerIsAuto.Properties.Caption = resources.GetString("uxSeriesMarkerIsAuto.Properties.Caption");
			this.uxSeriesMarkerIsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxSeriesMarkerIsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxSeriesMarkerIsAuto.CheckedChanged += new System.EventHandler(this.uxAutoSeriesMarkerStyle_CheckedChanged);
			// 
			// uxGroupLineStyle
			// 
			resources.ApplyResources(this.uxGroupLineStyle, "uxGroupLineStyle");
			this.uxGroupLineStyle.Controls.Add(this.tableLayoutPanel3);
			this.uxGroupLineStyle.Name = "uxGroupLineStyle";
			this.uxGroupLineStyle.TabStop = false;
			this.uxGroupLineStyle.Tag = "NoSkin";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.uxSeriesLineWidth, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.uxSeriesLineStyle, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelWeight, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.uxAutoSeriesLineStyle, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelStyle, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// uxSeriesLineWidth
			// 
			resources.ApplyResources(this.uxSeriesLineWidth, "uxSeriesLineWidth");
			this.uxSeriesLineWidth.Name = "uxSeriesLineWidth";
			this.uxSeriesLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxSeriesLineWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.uxSeriesLineWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.uxSeriesLineWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.uxSeriesLineWidth.ValueChanged += new System.EventHandler(this.uxSeriesLineWidth_ValueChanged);
			// 
			// uxSeriesLineStyle
			// 
			resources.ApplyResources(this.uxSeriesLineStyle, "uxSeriesLineStyle");
			this.uxSeriesLineStyle.Name = "uxSeriesLineStyle";
			this.uxSeriesLineStyle.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxSeriesLineStyle.Properties.Appearance.BackColor")));
			this.uxSeriesLineStyle.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxSeriesLineStyle.Properties.Appearance.ForeColor")));
			this.uxSeriesLineStyle.Properties.Appearance.Options.UseBackColor = true;
			this.uxSeriesLineStyle.Properties.Appearance.Options.UseForeColor = true;
			this.uxSeriesLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSeriesLineStyle.Properties.Buttons")))) });
			this.uxSeriesLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.uxSeriesLineStyle.EditValueChanged += new System.EventHandler(this.uxSeriesLineStyle_EditValueChanged);
			// 
			// labelWeight
			// 
			resources.ApplyResources(this.labelWeight, "labelWeight");
			this.labelWeight.Name = "labelWeight";
			// 
			// uxAutoSeriesLineStyle
			// 
			resources.ApplyResources(this.uxAutoSeriesLineStyle, "uxAutoSeriesLineStyle");
			this.uxAutoSeriesLineStyle.Name = "uxAutoSeriesLineStyle";
			this.uxAutoSeriesLineStyle.Properties.AutoWidth = true;
			this.uxAutoSeriesLineStyle.Properties.Caption = resources.GetString("uxAutoSeriesLineStyle.Properties.Caption");
			this.uxAutoSeriesLineStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesLineStyle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesLineStyle.CheckedChanged += new System.EventHandler(this.uxAutoSeriesLineStyle_CheckedChanged);
			// 
			// labelStyle
			// 
			resources.ApplyResources(this.labelStyle, "labelStyle");
			this.labelStyle.Name = "labelStyle";
			// 
			// uxSeriesColorLayout
			// 
			resources.ApplyResources(this.uxSeriesColorLayout, "uxSeriesColorLayout");
			this.uxSeriesColorLayout.Controls.Add(this.uxSeriesBorder, 0, 2);
			this.uxSeriesColorLayout.Controls.Add(this.labelSeriesBorder, 0, 2);
			this.uxSeriesColorLayout.Controls.Add(this.uxAutoSeriesPattern, 2, 1);
			this.uxSeriesColorLayout.Controls.Add(this.uxAutoSeriesColor, 2, 0);
			this.uxSeriesColorLayout.Controls.Add(this.uxSeriesColor, 1, 0);
			this.uxSeriesColorLayout.Controls.Add(this.labelPattern, 0, 1);
			this.uxSeriesColorLayout.Controls.Add(this.labelControl2, 0, 0);
			this.uxSeriesColorLayout.Controls.Add(this.uxSeriesPattern, 1, 1);
			this.uxSeriesColorLayout.Controls.Add(this.uxAutoBorder, 2, 2);
			this.uxSeriesColorLayout.Name = "uxSeriesColorLayout";
			// 
			// uxSeriesBorder
			// 
			this.uxSeriesBorder.BorderWidthVisible = false;
			resources.ApplyResources(this.uxSeriesBorder, "uxSeriesBorder");
			this.uxSeriesBorder.Name = "uxSeriesBorder";
			this.uxSeriesBorder.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeriesBorder_ValueChanged);
			// 
			// labelSeriesBorder
			// 
			resources.ApplyResources(this.labelSeriesBorder, "labelSeriesBorder");
			this.labelSeriesBorder.Name = "labelSeriesBorder";
			// 
			// uxAutoSeriesPattern
			// 
			resources.ApplyResources(this.uxAutoSeriesPattern, "uxAutoSeriesPattern");
			this.uxAutoSeriesPattern.Name = "uxAutoSeriesPattern";
			this.uxAutoSeriesPattern.Properties.Caption = resources.GetString("uxAutoSeriesPattern.Properties.Caption");
			this.uxAutoSeriesPattern.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesPattern.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesPattern.CheckedChanged += new System.EventHandler(this.uxAutoSeriesPattern_CheckedChanged);
			// 
			// uxAutoSeriesColor
			// 
			resources.ApplyResources(this.uxAutoSeriesColor, "uxAutoSeriesColor");
			this.uxAutoSeriesColor.Name = "uxAutoSeriesColor";
			this.uxAutoSeriesColor.Properties.Caption = resources.GetString("uxAutoSeriesColor.Properties.Caption");
			this.uxAutoSeriesColor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoSeriesColor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoSeriesColor.CheckedChanged += new System.EventHandler(this.uxAutoSeriesColor_CheckedChanged);
			// 
			// uxSeriesColor
			// 
			resources.ApplyResources(this.uxSeriesColor, "uxSeriesColor");
			this.uxSeriesColor.Name = "uxSeriesColor";
			this.uxSeriesColor.NullText = "Auto";
			this.uxSeriesColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeriesColor_ValueChanged);
			// 
			// labelPattern
			// 
			resources.ApplyResources(this.labelPattern, "labelPattern");
			this.labelPattern.Name = "labelPattern";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// uxSeriesPattern
			// 
			resources.ApplyResources(this.uxSeriesPattern, "uxSeriesPattern");
			this.uxSeriesPattern.Name = "uxSeriesPattern";
			this.uxSeriesPattern.Pattern = null;
			this.uxSeriesPattern.PatternForeColor = null;
			this.uxSeriesPattern.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSeriesPattern_ValueChanged);
			// 
			// uxAutoBorder
			// 
			resources.ApplyResources(this.uxAutoBorder, "uxAutoBorder");
			this.uxAutoBorder.Name = "uxAutoBorder";
			this.uxAutoBorder.Properties.Caption = resources.GetString("uxAutoBorder.Properties.Caption");
			this.uxAutoBorder.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoBorder.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoBorder.CheckedChanged += new System.EventHandler(this.uxAutoBorder_CheckedChanged);
			// 
			// containerSegments
			// 
			this.containerSegments.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.containerSegments, "containerSegments");
			this.containerSegments.Name = "containerSegments";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.uxAutoSegmentColor, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.uxAutoPatternSegment, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.uxSegmentBorder, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelSegmentBorder, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.uxSegmentColor, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelBorderPattern, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelSegmentColor, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.uxSegmentPattern, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.uxAutoSegmentBorder, 2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// uxAutoSegmentColor
			// 
			resources.ApplyResources(this.uxAutoSegmentColor, "uxAutoSegmentColor");
			this.uxAutoSegmentColor.Name = "uxAutoSegmentColor";
			this.uxAutoSegmentColor.Properties.Caption = resources.GetString("uxAutoSegmentColor.Properties.Caption");
			this.uxAutoSegmentColor.CheckedChanged += new System.EventHandler(this.uxAutoSegmentColor_CheckedChanged);
			// 
			// uxAutoPatternSegment
			// 
			resources.ApplyResources(this.uxAutoPatternSegment, "uxAutoPatternSegment");
			this.uxAutoPatternSegment.Name = "uxAutoPatternSegment";
			this.uxAutoPatternSegment.Properties.Caption = resources.GetString("uxAutoPatternSegment.Properties.Caption");
			this.uxAutoPatternSegment.CheckedChanged += new System.EventHandler(this.uxAutoSegmentPattern_CheckedChanged);
			// 
			// uxSegmentBorder
			// 
			this.uxSegmentBorder.BorderWidthVisible = false;
			resources.ApplyResources(this.uxSegmentBorder, "uxSegmentBorder");
			this.uxSegmentBorder.Name = "uxSegmentBorder";
			this.uxSegmentBorder.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSegmentBorder_ValueChanged);
			// 
			// labelSegmentBorder
			// 
			resources.ApplyResources(this.labelSegmentBorder, "labelSegmentBorder");
			this.labelSegmentBorder.Name = "labelSegmentBorder";
			// 
			// uxSegmentColor
			// 
			resources.ApplyResources(this.uxSegmentColor, "uxSegmentColor");
			this.uxSegmentColor.Name = "uxSegmentColor";
			this.uxSegmentColor.NullText = "Auto";
			this.uxSegmentColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSegmentColor_ValueChanged);
			// 
			// labelBorderPattern
			// 
			resources.ApplyResources(this.labelBorderPattern, "labelBorderPattern");
			this.labelBorderPattern.Name = "labelBorderPattern";
			// 
			// labelSegmentColor
			// 
			resources.ApplyResources(this.labelSegmentColor, "labelSegmentColor");
			this.labelSegmentColor.Name = "labelSegmentColor";
			// 
			// uxSegmentPattern
			// 
			resources.ApplyResources(this.uxSegmentPattern, "uxSegmentPattern");
			this.uxSegmentPattern.Name = "uxSegmentPattern";
			this.uxSegmentPattern.Pattern = null;
			this.uxSegmentPattern.PatternForeColor = null;
			this.uxSegmentPattern.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxSegmentPattern_ValueChanged);
			// 
			// uxAutoSegmentBorder
			// 
			resources.ApplyResources(this.uxAutoSegmentBorder, "uxAutoSegmentBorder");
			this.uxAutoSegmentBorder.Name = "uxAutoSegmentBorder";
			this.uxAutoSegmentBorder.Properties.Caption = resources.GetString("uxAutoSegmentBorder.Properties.Caption");
			this.uxAutoSegmentBorder.CheckedChanged += new System.EventHandler(this.uxAutoSegmentBorder_CheckedChanged);
			// 
			// accordionControlElements
			// 
			this.accordionControlElements.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.itemSegment,
            this.itemSeries,
            this.itemBar});
			this.accordionControlElements.Expanded = true;
			this.accordionControlElements.HeaderVisible = false;
			this.accordionControlElements.Name = "accordionControlElements";
			// 
			// itemSegment
			// 
			this.itemSegment.ContentContainer = this.containerSegments;
			this.itemSegment.Expanded = true;
			this.itemSegment.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.itemSegment.Name = "itemSegment";
			this.itemSegment.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			resources.ApplyResources(this.itemSegment, "itemSegment");
			// 
			// itemSeries
			// 
			this.itemSeries.ContentContainer = this.containerSeries;
			this.itemSeries.Expanded = true;
			this.itemSeries.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.itemSeries.Name = "itemSeries";
			this.itemSeries.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			resources.ApplyResources(this.itemSeries, "itemSeries");
			// 
			// itemBar
			// 
			this.itemBar.ContentContainer = this.containerBar;
			this.itemBar.Expanded = true;
			this.itemBar.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.itemBar.Name = "itemBar";
			this.itemBar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			resources.ApplyResources(this.itemBar, "itemBar");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxAcc);
			this.Name = "_FormatSegment2";

			((System.ComponentModel.ISupportInitialize)(this.uxAcc)).EndInit();
			this.uxAcc.ResumeLayout(false);
			this.containerBar.ResumeLayout(false);
			this.containerBar.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoBarPattern.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoBarColor.Properties)).EndInit();
			this.containerSeries.ResumeLayout(false);
			this.containerSeries.PerformLayout();
			this.uxGroupSeriesFont.ResumeLayout(false);
			this.uxGroupSeriesFont.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesLatinFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesAsianFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontLatin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontAsian.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesFontColor.Properties)).EndInit();
			this.uxGroupMarker.ResumeLayout(false);
			this.uxGroupMarker.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesMarkerSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesMarkerStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesMarkerIsAuto.Properties)).EndInit();
			this.uxGroupLineStyle.ResumeLayout(false);
			this.uxGroupLineStyle.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesLineWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSeriesLineStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesLineStyle.Properties)).EndInit();
			this.uxSeriesColorLayout.ResumeLayout(false);
			this.uxSeriesColorLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesPattern.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSeriesColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoBorder.Properties)).EndInit();
			this.containerSegments.ResumeLayout(false);
			this.containerSegments.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSegmentColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoPatternSegment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoSegmentBorder.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region variables
		private DevExpress.XtraBars.Navigation.AccordionControl uxAcc;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer containerBar;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer containerSeries;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer containerSegments;
		private TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.CheckEdit uxAutoPatternSegment;
		private BorderComboBox uxSegmentBorder;
		private DevExpress.XtraEditors.CheckEdit uxAutoSegmentColor;
		private LabelControl labelSegmentBorder;
		private Wizard2004.TaskPane.ColorComboBox uxSegmentColor;
		private LabelControl labelBorderPattern;
		private LabelControl labelSegmentColor;
		private PatternComboBox uxSegmentPattern;
		private DevExpress.XtraEditors.CheckEdit uxAutoSegmentBorder;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElements;
		private DevExpress.XtraBars.Navigation.AccordionControlElement itemSegment;
		private DevExpress.XtraBars.Navigation.AccordionControlElement itemSeries;
		private DevExpress.XtraBars.Navigation.AccordionControlElement itemBar;
		private TableLayoutPanel uxSeriesColorLayout;
		private BorderComboBox uxSeriesBorder;
		private LabelControl labelSeriesBorder;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesPattern;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesColor;
		private Wizard2004.TaskPane.ColorComboBox uxSeriesColor;
		private LabelControl labelPattern;
		private LabelControl labelControl2;
		private PatternComboBox uxSeriesPattern;
		private DevExpress.XtraEditors.CheckEdit uxAutoBorder;
		private GroupBox uxGroupLineStyle;
		private GroupBox uxGroupMarker;
		private GroupBox uxGroupSeriesFont;
		private TableLayoutPanel tableLayoutPanel3;
		private LineWidthEdit uxSeriesLineWidth;
		private LineStyleComboBox uxSeriesLineStyle;
		private System.Windows.Forms.Label labelWeight;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesLineStyle;
		private System.Windows.Forms.Label labelStyle;
		private TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SpinEditEx uxSeriesMarkerSize;
		private MarkerStyleComboBox uxSeriesMarkerStyle;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.CheckEdit uxSeriesMarkerIsAuto;
		private TableLayoutPanel tableLayoutPanel5;
		private LabelControl labelColor;
		private LabelControl labelLatin;
		public DevExpress.XtraEditors.ComboBoxEditEx uxSeriesLatinFont;
		public DevExpress.XtraEditors.ComboBoxEditEx uxSeriesAsianFont;
		private LabelControl labelAsian;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesFontLatin;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesFontAsian;
		private Wizard2004.TaskPane.ColorComboBox uxSeriesFontColor;
		private DevExpress.XtraEditors.CheckButton uxSeriesFontBold;
		private DevExpress.XtraEditors.CheckButton uxSeriesFontItalic;
		private DevExpress.XtraEditors.CheckButton uxSeriesFontUnderline;
		private DevExpress.XtraEditors.CheckEdit uxAutoSeriesFontColor;
		private LabelControl labelControl3;
		private TableLayoutPanel tableLayoutPanel6;
		private DevExpress.XtraEditors.CheckEdit uxAutoBarPattern;
		private DevExpress.XtraEditors.CheckEdit uxAutoBarColor;
		private Wizard2004.TaskPane.ColorComboBox uxBarColor;
		private LabelControl labelControl4;
		private LabelControl labelBarColor;
		private PatternComboBox uxBarPattern;
		#endregion
	}
}
