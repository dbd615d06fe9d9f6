using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    partial class ucLinearAxisAppearance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLinearAxisAppearance));
            this.uxShowGridlines = new DevExpress.XtraEditors.CheckEdit();
            this.pnlFormatOuterTicLabelsOnly = new System.Windows.Forms.TableLayoutPanel();
            this.uxHideLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideZeroLine = new DevExpress.XtraEditors.CheckEdit();
            this.uxOuterTicLabelsOnly = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxHideAxis = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideTitle = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideTicks = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideLine = new DevExpress.XtraEditors.CheckEdit();
            this.err = new System.Windows.Forms.ErrorProvider();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.uxOuterTicLabelsOnlyLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridlines.Properties)).BeginInit();
            this.pnlFormatOuterTicLabelsOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideZeroLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOuterTicLabelsOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideTicks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // uxShowGridlines
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxShowGridlines, 2);
            resources.ApplyResources(this.uxShowGridlines, "uxShowGridlines");
            this.uxShowGridlines.Name = "uxShowGridlines";
            this.uxShowGridlines.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowGridlines.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowGridlines.Properties.AutoWidth = true;
            this.uxShowGridlines.Properties.Caption = resources.GetString("uxShowGridlines.Properties.Caption");
            this.uxShowGridlines.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowGridlines.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxShowGridlines.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // pnlFormatOuterTicLabelsOnly
            // 
            resources.ApplyResources(this.pnlFormatOuterTicLabelsOnly, "pnlFormatOuterTicLabelsOnly");
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxShowGridlines, 0, 7);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideLabels, 0, 5);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideZeroLine, 0, 4);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxOuterTicLabelsOnly, 1, 6);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideAxis, 0, 0);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideTitle, 0, 3);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideTicks, 0, 1);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxHideLine, 0, 2);
            this.pnlFormatOuterTicLabelsOnly.Controls.Add(this.uxOuterTicLabelsOnlyLabel, 0, 6);
            this.pnlFormatOuterTicLabelsOnly.Name = "pnlFormatOuterTicLabelsOnly";
            // 
            // uxHideLabels
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxHideLabels, 2);
            resources.ApplyResources(this.uxHideLabels, "uxHideLabels");
            this.uxHideLabels.Name = "uxHideLabels";
            this.uxHideLabels.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideLabels.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideLabels.Properties.AutoWidth = true;
            this.uxHideLabels.Properties.Caption = resources.GetString("uxHideLabels.Properties.Caption");
            this.uxHideLabels.Properties.GlyphVAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("uxHideLabels.Properties.GlyphVAlignment")));
            this.uxHideLabels.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideLabels.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideLabels.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxHideZeroLine
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxHideZeroLine, 2);
            resources.ApplyResources(this.uxHideZeroLine, "uxHideZeroLine");
            this.uxHideZeroLine.Name = "uxHideZeroLine";
            this.uxHideZeroLine.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideZeroLine.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideZeroLine.Properties.AutoWidth = true;
            this.uxHideZeroLine.Properties.Caption = resources.GetString("uxHideZeroLine.Properties.Caption");
            this.uxHideZeroLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideZeroLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideZeroLine.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxOuterTicLabelsOnly
            // 
            resources.ApplyResources(this.uxOuterTicLabelsOnly, "uxOuterTicLabelsOnly");
            this.uxOuterTicLabelsOnly.Name = "uxOuterTicLabelsOnly";
            this.uxOuterTicLabelsOnly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxOuterTicLabelsOnly.Properties.Buttons"))))});
            this.uxOuterTicLabelsOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxOuterTicLabelsOnly.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxHideAxis
            // 
            resources.ApplyResources(this.uxHideAxis, "uxHideAxis");
            this.uxHideAxis.Name = "uxHideAxis";
            this.uxHideAxis.Properties.AutoWidth = true;
            this.uxHideAxis.Properties.Caption = resources.GetString("uxHideAxis.Properties.Caption");
            this.uxHideAxis.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideAxis.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideAxis.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxHideTitle
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxHideTitle, 2);
            resources.ApplyResources(this.uxHideTitle, "uxHideTitle");
            this.uxHideTitle.Name = "uxHideTitle";
            this.uxHideTitle.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideTitle.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideTitle.Properties.AutoWidth = true;
            this.uxHideTitle.Properties.Caption = resources.GetString("uxHideTitle.Properties.Caption");
            this.uxHideTitle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideTitle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideTitle.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxHideTicks
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxHideTicks, 2);
            resources.ApplyResources(this.uxHideTicks, "uxHideTicks");
            this.uxHideTicks.Name = "uxHideTicks";
            this.uxHideTicks.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideTicks.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideTicks.Properties.AutoWidth = true;
            this.uxHideTicks.Properties.Caption = resources.GetString("uxHideTicks.Properties.Caption");
            this.uxHideTicks.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideTicks.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideTicks.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // uxHideLine
            // 
            this.pnlFormatOuterTicLabelsOnly.SetColumnSpan(this.uxHideLine, 2);
            resources.ApplyResources(this.uxHideLine, "uxHideLine");
            this.uxHideLine.Name = "uxHideLine";
            this.uxHideLine.Properties.Appearance.Options.UseTextOptions = true;
            this.uxHideLine.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxHideLine.Properties.AutoWidth = true;
            this.uxHideLine.Properties.Caption = resources.GetString("uxHideLine.Properties.Caption");
            this.uxHideLine.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxHideLine.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHideLine.EditValueChanged += new System.EventHandler(ux_Changed);
            // 
            // err
            // 
            this.err.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.err.ContainerControl = this;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement1, "accordionControlElement1");
            // 
            // uxOuterTicLabelsOnlyLabel
            // 
            resources.ApplyResources(this.uxOuterTicLabelsOnlyLabel, "uxOuterTicLabelsOnlyLabel");
            this.uxOuterTicLabelsOnlyLabel.Name = "uxOuterTicLabelsOnlyLabel";
            // 
            // ucLinearAxisAppearance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlFormatOuterTicLabelsOnly);
            this.Name = "ucLinearAxisAppearance";
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridlines.Properties)).EndInit();
            this.pnlFormatOuterTicLabelsOnly.ResumeLayout(false);
            this.pnlFormatOuterTicLabelsOnly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideZeroLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOuterTicLabelsOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideTicks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private DevExpress.XtraEditors.CheckEdit uxHideAxis;
        private DevExpress.XtraEditors.CheckEdit uxHideZeroLine;
        private DevExpress.XtraEditors.CheckEdit uxHideTicks;
        private DevExpress.XtraEditors.CheckEdit uxHideTitle;
        private DevExpress.XtraEditors.CheckEdit uxHideLabels;
        private DevExpress.XtraEditors.CheckEdit uxHideLine;
        private System.Windows.Forms.ErrorProvider err;
        private TableLayoutPanel pnlFormatOuterTicLabelsOnly;
        private DevExpress.XtraEditors.CheckEdit uxShowGridlines;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxOuterTicLabelsOnly;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraEditors.LabelControl uxOuterTicLabelsOnlyLabel;
    }
}
