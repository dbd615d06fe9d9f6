/*
 * Edits the style controller's bullet settings for the second and third outline levels. Each level
 * has a symbol picker and an auto check box, and two spin edits set the bullet indent and the
 * bullet text indent, each with its own auto check box. SetChartPolicy copies the controller's
 * current values into the editors while the initializing flag is set. After that, each user edit
 * writes straight into styleController.Bullets[1] or [2] and then calls OnValueChanged. Checking
 * an auto box restores the defaults, and editing the matching value by hand unchecks it without
 * raising a second notification.
 */
namespace NewGantt.WinUI 
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.IO.Compression;
    using System.Resources;
    using System.Drawing.Drawing2D;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraScheduler;
    using Wizard2004;
    using Wizard2004.TaskPane;
    using NewGantt;

    public class ucBullets : BaseGanttValueChangedControl
    {
        /// <summary>
        /// InitializeComponent does not assign it here, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Init control (user change command by event handler and collect it in controller)

        /// <summary> 
        /// Initialization constructor
        /// </summary>
        public ucBullets()
        {
            // Handlers are attached only after InitializeComponent, so the designer's property
            // assignments do not run them.
            InitializeComponent();
            this.uxLevel2Auto.CheckedChanged += uxLevel2Auto_CheckedChanged;
            this.uxLevel3Auto.CheckedChanged += uxLevel3Auto_CheckedChanged;

            this.Level2SymbolComboBox.ValueChanged += Level2SymbolComboBox_ValueChanged;
            this.Level3SymbolComboBox.ValueChanged += Level3SymbolComboBox_ValueChanged;

            this.uxBulletsLevelIndentation.ValueChanged += uxBulletsLevelIndentation_EditValueChanged;
            this.uxIndentationBulletsText.EditValueChanged += new EventHandler(uxIndentationBulletsText_EditValueChanged);

            this.uxIndentationAuto.CheckedChanged += new EventHandler(uxIndentationAuto_CheckedChanged);
            this.uxTextIndentationAuto.CheckedChanged += new EventHandler(uxTextIndentationAuto_CheckedChanged);

 
        }
        /// <summary>
        /// Set policy
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            // The as cast leaves chartPolicy null when cp is another policy type; the rest of this
            // method reads only styleController, so the editors are still filled.
            this.chartPolicy = cp as AbsoluteGantChartPolicy_New;

            // Setting the editors below raises their change events; with this flag set, the auto
            // and indentation handlers return at once instead of writing the same values back and
            // raising OnValueChanged.
            this.initializing = true;

            // Index 1 holds the second outline level and index 2 the third, matching the Level2
            // and Level3 pickers; this control does not edit index 0.
            BulletEx bl1 = this.styleController.Bullets[1];
            BulletEx bl2 = this.styleController.Bullets[2];

            this.Level2SymbolComboBox.SetControl(bl1.Bullet.FontFamily, bl1.Bullet.Text);
            this.Level3SymbolComboBox.SetControl(bl2.Bullet.FontFamily, bl2.Bullet.Text);

            this.uxBulletsLevelIndentation.EditValue = this.styleController.BulletIndent;
            this.uxIndentationBulletsText.EditValue = this.styleController.BulletTextIndent;


            // Auto is shown as checked only when the stored float equals the default exactly; for
            // example, a stored 3.25 against a default of 3 shows the box unchecked.
            this.uxIndentationAuto.Checked = this.styleController.BulletIndent == this.styleController.DefaultBullettIndent;
            this.uxTextIndentationAuto.Checked = this.styleController.BulletTextIndent == this.styleController.DefaultBullettTextIndent;
            
            // A bullet not marked custom is shown with its level's auto box checked.
            this.uxLevel2Auto.Checked = !bl1.IsCustom;
            this.uxLevel3Auto.Checked = !bl2.IsCustom;
            this.initializing = false;

            return true;
        }


        /// <summary>
        /// level2 symbol changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Level2SymbolComboBox_ValueChanged(object sender, EventArgs e)
        {
            BulletEx bl = this.styleController.Bullets[1];
           

            // Copies the picker's font and symbol into the live bullet object and marks it custom,
            // so the default comes back only when the auto box is checked again.
            bl.FontFamily = this.Level2SymbolComboBox.FontFamily;
            bl.Text = this.Level2SymbolComboBox.Symbol;
            bl.IsCustom = true;

            // Guarded so that unchecking the auto box does not run uxLevel2Auto_CheckedChanged,
            // which would set IsCustom again and raise a second OnValueChanged.
            this.initializing = true;
            this.uxLevel2Auto.Checked = false;
            this.initializing = false;
            this.OnValueChanged();
        }

        /// <summary>
        /// level3 symbol changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Level3SymbolComboBox_ValueChanged(object sender, EventArgs e)
        {
            // Same steps as the level 2 handler, applied to Bullets[2] and the level 3 controls.
            BulletEx bl = this.styleController.Bullets[2];

            bl.FontFamily = this.Level3SymbolComboBox.FontFamily;
            bl.Text = this.Level3SymbolComboBox.Symbol;
            bl.IsCustom = true;

            this.initializing = true;
            this.uxLevel3Auto.Checked = false;
            this.initializing = false;
            this.OnValueChanged();
        }

        /// <summary>
        /// set custom or default bullets for 2 level outline
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uxLevel2Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            // Checking replaces the whole bullet with a clone of the default, so later edits to it
            // leave DefaultBullets untouched; unchecking keeps the current symbol and only marks
            // it custom.
            if (this.uxLevel2Auto.Checked)
                this.styleController.Bullets[1] = this.styleController.DefaultBullets[1].Clone();
            else
                this.styleController.Bullets[1].IsCustom = true;

            this.OnValueChanged();

            // The picker is refreshed after the notification, and only when defaults were
            // restored, so that it shows the symbol of the cloned default bullet.
            if (uxLevel2Auto.Checked)
            {
                BulletEx bl = this.styleController.Bullets[1];
                this.Level2SymbolComboBox.SetControl(bl.Bullet.FontFamily, bl.Bullet.Text);
            }
        }

        /// <summary>
        /// set custom or default bullets for 3 level outline
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uxLevel3Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            // Mirrors uxLevel2Auto_CheckedChanged for the third level, using index 2.
            if (this.uxLevel3Auto.Checked)
                this.styleController.Bullets[2] = this.styleController.DefaultBullets[2].Clone();
            else 
                this.styleController.Bullets[2].IsCustom = true;

            this.OnValueChanged();

            if (uxLevel3Auto.Checked)
            {
                BulletEx bl = this.styleController.Bullets[2];
                this.Level3SymbolComboBox.SetControl(bl.Bullet.FontFamily, bl.Bullet.Text);
            }
        }


        /// <summary>
        /// set bullet's indentation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uxBulletsLevelIndentation_EditValueChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            this.styleController.BulletIndent = (float)Convert.ToDouble(this.uxBulletsLevelIndentation.EditValue);
            this.styleController.Bullets[1].Identation = Conv.PointToHimetrics(this.styleController.BulletIndent);
            // The third level is indented twice as far as the second: with BulletIndent 4,
            // Bullets[1] gets PointToHimetrics(4) and Bullets[2] gets twice that value.
            this.styleController.Bullets[2].Identation = 2.0f * Conv.PointToHimetrics(this.styleController.BulletIndent);
            // A manual edit drops the auto state, and the flag keeps
            // uxIndentationAuto_CheckedChanged from running while the box is cleared.
            this.initializing = true;
            this.uxIndentationAuto.Checked = false;
            this.initializing = false;
            this.OnValueChanged();
        }

        /// <summary>
        /// indentation changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uxIndentationBulletsText_EditValueChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            // Unlike the bullet indent, the text indent is applied unchanged to both levels.
            this.styleController.BulletTextIndent = (float)Convert.ToDouble(this.uxIndentationBulletsText.EditValue);
            this.styleController.Bullets[1].TextIndentation = Conv.PointToHimetrics(this.styleController.BulletTextIndent);
            this.styleController.Bullets[2].TextIndentation = Conv.PointToHimetrics(this.styleController.BulletTextIndent);
            this.initializing = true;
            this.uxTextIndentationAuto.Checked = false;
            this.initializing = false;
            this.OnValueChanged();
        }

        /// <summary>
        /// restore auto status for bullets text indents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxTextIndentationAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            // Only checking the box does anything; unchecking it leaves the current text indent as
            // it is.
            if (this.uxTextIndentationAuto.Checked)
            {
                // Held across the EditValue assignment below so that
                // uxIndentationBulletsText_EditValueChanged does not run and clear this auto box
                // again.
                this.initializing = true;
                this.styleController.BulletTextIndent = this.styleController.DefaultBullettTextIndent;
                this.styleController.Bullets[1].TextIndentation = Conv.PointToHimetrics(this.styleController.BulletTextIndent);
                this.styleController.Bullets[2].TextIndentation = Conv.PointToHimetrics(this.styleController.BulletTextIndent);

                this.uxIndentationBulletsText.EditValue = this.styleController.BulletTextIndent;
                this.initializing = false;
                this.OnValueChanged();
            }
        }

        /// <summary>
        /// restore auto status for bullets indents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxIndentationAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            // Restores the default bullet indent with the same one-step and two-step rule as the
            // manual handler, then shows it in the spin edit.
            if (this.uxIndentationAuto.Checked)
            {
                this.initializing = true;
                this.styleController.BulletIndent = this.styleController.DefaultBullettIndent;
                this.styleController.Bullets[1].Identation = Conv.PointToHimetrics(this.styleController.BulletIndent);
                this.styleController.Bullets[2].Identation = 2.0f * Conv.PointToHimetrics(this.styleController.BulletIndent);

                // Set while initializing is true, so the spin edit's handler returns early and the
                // auto box stays checked.
                this.uxBulletsLevelIndentation.EditValue = this.styleController.BulletIndent;
                this.initializing = false;
                this.OnValueChanged();
            }
        }
        #endregion init control

        /// <summary>
        /// dispose 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes components; base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        #region Declare components


        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl label23;
        private DevExpress.XtraEditors.LabelControl label1;
        private FontSymbolComboBox Level2SymbolComboBox;
        private FontSymbolComboBox Level3SymbolComboBox;
        private DevExpress.XtraEditors.CheckEdit uxLevel2Auto;
        private DevExpress.XtraEditors.CheckEdit uxLevel3Auto;
        private DevExpress.XtraEditors.LabelControl uxLabelBulletIndentation;
        private DevExpress.XtraEditors.LabelControl uxLabelBulletTextIndentation;
        private DevExpress.XtraEditors.SpinEditEx uxBulletsLevelIndentation;
        private DevExpress.XtraEditors.SpinEditEx uxIndentationBulletsText;
        private DevExpress.XtraEditors.CheckEdit uxIndentationAuto;
        private DevExpress.XtraEditors.CheckEdit uxTextIndentationAuto;

        #endregion
        /// <summary>
        /// Required method for Designer support - don't modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBullets));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxLabelBulletTextIndentation = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelBulletIndentation = new DevExpress.XtraEditors.LabelControl();
            this.label23 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Level2SymbolComboBox = new FontSymbolComboBox();
            this.Level3SymbolComboBox = new FontSymbolComboBox();
            this.uxLevel2Auto = new DevExpress.XtraEditors.CheckEdit();
            this.uxLevel3Auto = new DevExpress.XtraEditors.CheckEdit();
            this.uxBulletsLevelIndentation = new DevExpress.XtraEditors.SpinEditEx();
            this.uxIndentationBulletsText = new DevExpress.XtraEditors.SpinEditEx();
            this.uxIndentationAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxTextIndentationAuto = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Auto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Auto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBulletsLevelIndentation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationBulletsText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTextIndentationAuto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxLabelBulletTextIndentation, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxLabelBulletIndentation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Level2SymbolComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Level3SymbolComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxLevel2Auto, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxLevel3Auto, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxBulletsLevelIndentation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxIndentationBulletsText, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxIndentationAuto, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxTextIndentationAuto, 2, 3);

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxLabelBulletTextIndentation
            // 
            resources.ApplyResources(this.uxLabelBulletTextIndentation, "uxLabelBulletTextIndentation");
            this.uxLabelBulletTextIndentation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLabelBulletTextIndentation.Appearance.ForeColor")));
            this.uxLabelBulletTextIndentation.Appearance.Options.UseFont = true;
            this.uxLabelBulletTextIndentation.Appearance.Options.UseForeColor = true;
            this.uxLabelBulletTextIndentation.Name = "uxLabelBulletTextIndentation";
            // 
            // uxLabelBulletIndentation
            // 
            resources.ApplyResources(this.uxLabelBulletIndentation, "uxLabelBulletIndentation");
            this.uxLabelBulletIndentation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLabelBulletIndentation.Appearance.ForeColor")));
            this.uxLabelBulletIndentation.Appearance.Options.UseFont = true;
            this.uxLabelBulletIndentation.Appearance.Options.UseForeColor = true;
            this.uxLabelBulletIndentation.Name = "uxLabelBulletIndentation";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label23.Appearance.ForeColor")));
            this.label23.Appearance.Options.UseForeColor = true;
            this.label23.Name = "label23";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label1.Appearance.ForeColor")));
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.Name = "label1";
            // 
            // Level2SymbolComboBox
            // 
            resources.ApplyResources(this.Level2SymbolComboBox, "Level2SymbolComboBox");
            this.Level2SymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Level2SymbolComboBox.Name = "Level2SymbolComboBox";
            // 
            // Level3SymbolComboBox
            // 
            resources.ApplyResources(this.Level3SymbolComboBox, "Level3SymbolComboBox");
            this.Level3SymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Level3SymbolComboBox.Name = "Level3SymbolComboBox";
            // 
            // uxLevel2Auto
            // 
            resources.ApplyResources(this.uxLevel2Auto, "uxLevel2Auto");
            this.uxLevel2Auto.Name = "uxLevel2Auto";
            this.uxLevel2Auto.Properties.Caption = resources.GetString("uxLevel2Auto.Properties.Caption");
            this.uxLevel2Auto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLevel2Auto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxLevel3Auto
            // 
            resources.ApplyResources(this.uxLevel3Auto, "uxLevel3Auto");
            this.uxLevel3Auto.Name = "uxLevel3Auto";
            this.uxLevel3Auto.Properties.Caption = resources.GetString("uxLevel3Auto.Properties.Caption");
            this.uxLevel3Auto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLevel3Auto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxBulletsLevelIndentation
            // 
            resources.ApplyResources(this.uxBulletsLevelIndentation, "uxBulletsLevelIndentation");
            this.uxBulletsLevelIndentation.Name = "uxBulletsLevelIndentation";
            this.uxBulletsLevelIndentation.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxBulletsLevelIndentation.Properties.Appearance.ForeColor")));
            this.uxBulletsLevelIndentation.Properties.Appearance.Options.UseFont = true;
            this.uxBulletsLevelIndentation.Properties.Appearance.Options.UseForeColor = true;
            this.uxBulletsLevelIndentation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBulletsLevelIndentation.Properties.Buttons")))) });
            this.uxBulletsLevelIndentation.Properties.Increment = new decimal(new int[] {25, 0, 0, 131072});
            this.uxBulletsLevelIndentation.Properties.MaxValue = new decimal(new int[] {20, 0, 0, 0});
            this.uxBulletsLevelIndentation.Properties.MinValue = new decimal(new int[] {1, 0, 0, 0});
            // 
            // uxIndentationBulletsText
            // 
            resources.ApplyResources(this.uxIndentationBulletsText, "uxIndentationBulletsText");
            this.uxIndentationBulletsText.Name = "uxIndentationBulletsText";
            this.uxIndentationBulletsText.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxIndentationBulletsText.Properties.Appearance.ForeColor")));
            this.uxIndentationBulletsText.Properties.Appearance.Options.UseFont = true;
            this.uxIndentationBulletsText.Properties.Appearance.Options.UseForeColor = true;
            this.uxIndentationBulletsText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxIndentationBulletsText.Properties.Buttons")))) });
            this.uxIndentationBulletsText.Properties.Increment = new decimal(new int[] {25, 0, 0, 131072});
            this.uxIndentationBulletsText.Properties.MaxValue = new decimal(new int[] {20, 0, 0, 0});
            this.uxIndentationBulletsText.Properties.MinValue = new decimal(new int[] {1, 0, 0, 0});
            // 
            // uxIndentationAuto
            // 
            resources.ApplyResources(this.uxIndentationAuto, "uxIndentationAuto");
            this.uxIndentationAuto.Name = "uxIndentationAuto";
            this.uxIndentationAuto.Properties.Caption = resources.GetString("uxIndentationAuto.Properties.Caption");
            this.uxIndentationAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxIndentationAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTextIndentationAuto
            // 
            resources.ApplyResources(this.uxTextIndentationAuto, "uxTextIndentationAuto");
            this.uxTextIndentationAuto.Name = "uxTextIndentationAuto";
            this.uxTextIndentationAuto.Properties.Caption = resources.GetString("uxTextIndentationAuto.Properties.Caption");
            this.uxTextIndentationAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTextIndentationAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // ucBullets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucBullets";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Auto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Auto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBulletsLevelIndentation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationBulletsText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTextIndentationAuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
