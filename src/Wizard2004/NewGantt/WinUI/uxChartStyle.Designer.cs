namespace NewGantt.WinUI
{
    partial class uxChartStyle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uxChartStyle));
            this.uxTable = new System.Windows.Forms.TableLayoutPanel();
            this.uxTask = new NewGantt.WinUI.ColorComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uxBorderWidthAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxHeaderAuto = new DevExpress.XtraEditors.CheckEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.uxHeader = new NewGantt.WinUI.ColorComboBox();
            this.uxTaskShadingAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTaskSeparatorsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTaskShading = new NewGantt.WinUI.ColorComboBox();
            this.uxTaskSeparators = new NewGantt.WinUI.ColorComboBox();
            this.uxTimeShading = new NewGantt.WinUI.ColorComboBox();
            this.uxTimeSeparators = new NewGantt.WinUI.ColorComboBox();
            this.uxTimeShadingAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTimeSeparatorsAuto = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxBorderAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxBorder = new NewGantt.WinUI.ColorComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.uxTaskUnderline = new NewGantt.WinUI.ColorComboBox();
            this.uxTaskUnderlineAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTaskAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidthAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskShadingAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskSeparatorsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimeShadingAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimeSeparatorsAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskUnderlineAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskAuto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTable
            // 
            resources.ApplyResources(this.uxTable, "uxTable");
            this.uxTable.Controls.Add(this.uxTask, 1, 5);
            this.uxTable.Controls.Add(this.label7, 0, 5);
            this.uxTable.Controls.Add(this.uxBorderWidthAuto, 2, 3);
            this.uxTable.Controls.Add(this.uxBorderWidth, 1, 3);
            this.uxTable.Controls.Add(this.label8, 0, 8);
            this.uxTable.Controls.Add(this.label2, 0, 3);
            this.uxTable.Controls.Add(this.uxHeaderAuto, 2, 1);
            this.uxTable.Controls.Add(this.label23, 0, 1);
            this.uxTable.Controls.Add(this.label3, 0, 7);
            this.uxTable.Controls.Add(this.label4, 0, 6);
            this.uxTable.Controls.Add(this.uxHeader, 1, 1);
            this.uxTable.Controls.Add(this.uxTaskShadingAuto, 2, 6);
            this.uxTable.Controls.Add(this.uxTaskSeparatorsAuto, 2, 7);
            this.uxTable.Controls.Add(this.uxTaskShading, 1, 6);
            this.uxTable.Controls.Add(this.uxTaskSeparators, 1, 7);
            this.uxTable.Controls.Add(this.uxTimeShading, 1, 10);
            this.uxTable.Controls.Add(this.uxTimeSeparators, 1, 11);
            this.uxTable.Controls.Add(this.uxTimeShadingAuto, 2, 10);
            this.uxTable.Controls.Add(this.uxTimeSeparatorsAuto, 2, 11);
            this.uxTable.Controls.Add(this.label5, 0, 10);
            this.uxTable.Controls.Add(this.label6, 0, 11);
            this.uxTable.Controls.Add(this.uxBorderAuto, 2, 2);
            this.uxTable.Controls.Add(this.uxBorder, 1, 2);
            this.uxTable.Controls.Add(this.label1, 0, 2);
            this.uxTable.Controls.Add(this.groupControl1, 0, 0);
            this.uxTable.Controls.Add(this.groupControl2, 0, 4);
            this.uxTable.Controls.Add(this.groupControl3, 0, 9);
            this.uxTable.Controls.Add(this.uxTaskUnderline, 1, 8);
            this.uxTable.Controls.Add(this.uxTaskUnderlineAuto, 2, 8);
            this.uxTable.Controls.Add(this.uxTaskAuto, 2, 5);
            this.uxTable.Name = "uxTable";
            // 
            // uxTask
            // 
            resources.ApplyResources(this.uxTask, "uxTask");
            this.uxTask.Name = "uxTask";
            this.uxTask.ShowAutoOption = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // uxBorderWidthAuto
            // 
            resources.ApplyResources(this.uxBorderWidthAuto, "uxBorderWidthAuto");
            this.uxBorderWidthAuto.Name = "uxBorderWidthAuto";
            this.uxBorderWidthAuto.Properties.AutoWidth = true;
            this.uxBorderWidthAuto.Properties.Caption = resources.GetString("uxBorderWidthAuto.Properties.Caption");
            this.uxBorderWidthAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxBorderWidthAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxBorderWidth
            // 
            resources.ApplyResources(this.uxBorderWidth, "uxBorderWidth");
            this.uxBorderWidth.Name = "uxBorderWidth";
            this.uxBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBorderWidth.Properties.Buttons"))))});
            this.uxBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBorderWidth.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxBorderWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxHeaderAuto
            // 
            resources.ApplyResources(this.uxHeaderAuto, "uxHeaderAuto");
            this.uxHeaderAuto.Name = "uxHeaderAuto";
            this.uxHeaderAuto.Properties.AutoWidth = true;
            this.uxHeaderAuto.Properties.Caption = resources.GetString("uxHeaderAuto.Properties.Caption");
            this.uxHeaderAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxHeaderAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // uxHeader
            // 
            resources.ApplyResources(this.uxHeader, "uxHeader");
            this.uxHeader.Name = "uxHeader";
            this.uxHeader.ShowAutoOption = true;
            // 
            // uxTaskShadingAuto
            // 
            resources.ApplyResources(this.uxTaskShadingAuto, "uxTaskShadingAuto");
            this.uxTaskShadingAuto.Name = "uxTaskShadingAuto";
            this.uxTaskShadingAuto.Properties.AutoWidth = true;
            this.uxTaskShadingAuto.Properties.Caption = resources.GetString("uxTaskShadingAuto.Properties.Caption");
            this.uxTaskShadingAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTaskShadingAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTaskSeparatorsAuto
            // 
            resources.ApplyResources(this.uxTaskSeparatorsAuto, "uxTaskSeparatorsAuto");
            this.uxTaskSeparatorsAuto.Name = "uxTaskSeparatorsAuto";
            this.uxTaskSeparatorsAuto.Properties.AutoWidth = true;
            this.uxTaskSeparatorsAuto.Properties.Caption = resources.GetString("uxTaskSeparatorsAuto.Properties.Caption");
            this.uxTaskSeparatorsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTaskSeparatorsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTaskShading
            // 
            resources.ApplyResources(this.uxTaskShading, "uxTaskShading");
            this.uxTaskShading.Name = "uxTaskShading";
            this.uxTaskShading.ShowAutoOption = true;
            // 
            // uxTaskSeparators
            // 
            resources.ApplyResources(this.uxTaskSeparators, "uxTaskSeparators");
            this.uxTaskSeparators.Name = "uxTaskSeparators";
            this.uxTaskSeparators.ShowAutoOption = true;
            // 
            // uxTimeShading
            // 
            resources.ApplyResources(this.uxTimeShading, "uxTimeShading");
            this.uxTimeShading.Name = "uxTimeShading";
            this.uxTimeShading.ShowAutoOption = true;
            // 
            // uxTimeSeparators
            // 
            resources.ApplyResources(this.uxTimeSeparators, "uxTimeSeparators");
            this.uxTimeSeparators.Name = "uxTimeSeparators";
            this.uxTimeSeparators.ShowAutoOption = true;
            // 
            // uxTimeShadingAuto
            // 
            resources.ApplyResources(this.uxTimeShadingAuto, "uxTimeShadingAuto");
            this.uxTimeShadingAuto.Name = "uxTimeShadingAuto";
            this.uxTimeShadingAuto.Properties.AutoWidth = true;
            this.uxTimeShadingAuto.Properties.Caption = resources.GetString("uxTimeShadingAuto.Properties.Caption");
            this.uxTimeShadingAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTimeShadingAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTimeSeparatorsAuto
            // 
            resources.ApplyResources(this.uxTimeSeparatorsAuto, "uxTimeSeparatorsAuto");
            this.uxTimeSeparatorsAuto.Name = "uxTimeSeparatorsAuto";
            this.uxTimeSeparatorsAuto.Properties.AutoWidth = true;
            this.uxTimeSeparatorsAuto.Properties.Caption = resources.GetString("uxTimeSeparatorsAuto.Properties.Caption");
            this.uxTimeSeparatorsAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTimeSeparatorsAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // uxBorderAuto
            // 
            resources.ApplyResources(this.uxBorderAuto, "uxBorderAuto");
            this.uxBorderAuto.Name = "uxBorderAuto";
            this.uxBorderAuto.Properties.AutoWidth = true;
            this.uxBorderAuto.Properties.Caption = resources.GetString("uxBorderAuto.Properties.Caption");
            this.uxBorderAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxBorderAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxBorder
            // 
            resources.ApplyResources(this.uxBorder, "uxBorder");
            this.uxBorder.Name = "uxBorder";
            this.uxBorder.ShowAutoOption = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupControl1
            // 
            this.uxTable.SetColumnSpan(this.groupControl1, 3);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            this.uxTable.SetColumnSpan(this.groupControl2, 3);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // groupControl3
            // 
            this.uxTable.SetColumnSpan(this.groupControl3, 3);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // uxTaskUnderline
            // 
            resources.ApplyResources(this.uxTaskUnderline, "uxTaskUnderline");
            this.uxTaskUnderline.Name = "uxTaskUnderline";
            this.uxTaskUnderline.ShowAutoOption = true;
            // 
            // uxTaskUnderlineAuto
            // 
            resources.ApplyResources(this.uxTaskUnderlineAuto, "uxTaskUnderlineAuto");
            this.uxTaskUnderlineAuto.Name = "uxTaskUnderlineAuto";
            this.uxTaskUnderlineAuto.Properties.AutoWidth = true;
            this.uxTaskUnderlineAuto.Properties.Caption = resources.GetString("uxTaskUnderlineAuto.Properties.Caption");
            this.uxTaskUnderlineAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTaskUnderlineAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTaskAuto
            // 
            resources.ApplyResources(this.uxTaskAuto, "uxTaskAuto");
            this.uxTaskAuto.Name = "uxTaskAuto";
            this.uxTaskAuto.Properties.AutoWidth = true;
            this.uxTaskAuto.Properties.Caption = resources.GetString("uxTaskAuto.Properties.Caption");
            this.uxTaskAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTaskAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxChartStyle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTable);
            this.Name = "uxChartStyle";
            this.uxTable.ResumeLayout(false);
            this.uxTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidthAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskShadingAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskSeparatorsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimeShadingAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimeSeparatorsAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorderAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskUnderlineAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTaskAuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel uxTable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.CheckEdit uxTaskShadingAuto;
        private DevExpress.XtraEditors.CheckEdit uxTaskSeparatorsAuto;
        private ColorComboBox uxTaskShading;
        private ColorComboBox uxTaskSeparators;
        private ColorComboBox uxTimeShading;
        private DevExpress.XtraEditors.CheckEdit uxTimeShadingAuto;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit uxBorderAuto;
        private ColorComboBox uxBorder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private ColorComboBox uxTaskUnderline;
        private DevExpress.XtraEditors.CheckEdit uxTaskUnderlineAuto;
        private DevExpress.XtraEditors.LineWidthEdit uxBorderWidth;
        private DevExpress.XtraEditors.CheckEdit uxBorderWidthAuto;
        private ColorComboBox uxTask;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.CheckEdit uxTaskAuto;
        private ColorComboBox uxTimeSeparators;
        private DevExpress.XtraEditors.CheckEdit uxTimeSeparatorsAuto;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.CheckEdit uxHeaderAuto;
        private System.Windows.Forms.Label label23;
        private ColorComboBox uxHeader;
    }
}
