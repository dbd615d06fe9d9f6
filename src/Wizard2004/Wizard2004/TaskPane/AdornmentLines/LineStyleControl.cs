/*
 * Edits a WizLineStyle's colour, dash style and width. Each value has an editor and an "auto"
 * check box that marks it as default. InitLineAppearance copies a style in and loads the editors
 * while the initializing flag is set, so no handler reacts. Later edits write into the private
 * copy and call OnValueChanged. The LineStyle getter hands callers a fresh copy of the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace Wizard2004.TaskPane.AdornmentLines
{
    public class LineStyleControl : BaseControl
    {
        /// <summary>
        /// Private working copy. It is set by InitLineAppearance and changed only by the handlers
        /// below, so callers never share it.
        /// </summary>
        private WizLineStyle lineStyle;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBoxLineStyle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelColor;
        private DevExpress.XtraEditors.CheckEdit autoStyleCheckBox;
        private ColorComboBox ucLineColorComboBox;
        private DevExpress.XtraEditors.CheckEdit autoColorCheckBox;
        private DevExpress.XtraEditors.LabelControl labelStyle;
        private DevExpress.XtraEditors.LineWidthEdit ucLineWidthSpinEdit;
        private DevExpress.XtraEditors.LabelControl labelLineWidth;
        private DevExpress.XtraEditors.ImageComboBoxEditEx ucLineStyleComboBox;
        private DevExpress.XtraEditors.CheckEdit autoWidthCheckBox;
        public System.Windows.Forms.ImageList imLineStyles;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DefaultValue("Appearance"), Browsable(true)]
        public string Caption
        {
            get { return this.groupBoxLineStyle.Text; }
            set { this.groupBoxLineStyle.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public WizLineStyle LineStyle
        {
            // Returns a new copy on each read, so changes a caller makes cannot reach the
            // control's state.
            get { return new WizLineStyle(this.lineStyle); }
        }

        public LineStyleControl()
        {
            InitializeComponent();
        }

        public void InitLineAppearance(WizLineStyle lsLineStyle)
        {
            // The flag stops the editor and check-box handlers from firing while the values are
            // being loaded.
            this.initializing = true;
            this.lineStyle = new WizLineStyle(lsLineStyle);
            // Rounds the width to two places for the spin edit, so 1.333 shows as 1.33.
            this.ucLineWidthSpinEdit.Value = Math.Round((decimal)this.lineStyle.Width.Value, 2);
            this.autoWidthCheckBox.Checked = this.lineStyle.Width.IsDefault;
            // The combo's item index is used directly as the DashStyle value. Its five items,
            // indexes 0 to 4, map to Solid through DashDotDot.
            this.ucLineStyleComboBox.SelectedIndex = (int)this.lineStyle.Style.Value;
            this.autoStyleCheckBox.Checked = this.lineStyle.Style.IsDefault;
            this.ucLineColorComboBox.Color = this.lineStyle.Color.Value;
            this.autoColorCheckBox.Checked = this.lineStyle.Color.IsDefault;
            this.initializing = false;
        }

        private void ucLineWidthSpinEdit_Properties_Validating(object sender, CancelEventArgs e)
        {
            // Clamps a typed width into the spin edit's range of 0.25 to 50, so 0.1 becomes 0.25
            // and 60 becomes 50.
            if (this.ucLineWidthSpinEdit.Value < this.ucLineWidthSpinEdit.Properties.MinValue)
            {
                this.ucLineWidthSpinEdit.Value = this.ucLineWidthSpinEdit.Properties.MinValue;
            }
            else if (this.ucLineWidthSpinEdit.Value > this.ucLineWidthSpinEdit.Properties.MaxValue)
            {
                this.ucLineWidthSpinEdit.Value = this.ucLineWidthSpinEdit.Properties.MaxValue;
            }
        }

        private void checkDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing) return;
            // The flag is set before the editor is reset to its default. The editor's own change
            // handler then returns early instead of unchecking the box again.
            this.initializing = true;
            // All three auto check boxes share this handler and are told apart by control Name.
            // Renaming a box in the designer breaks the matching case.
            switch (((Control)sender).Name)
            {
                case "autoColorCheckBox":
                    if (this.autoColorCheckBox.Checked)
					{
						ucLineColorComboBox.Color = this.lineStyle.Color.DefaultValue;
                        this.lineStyle.Color.IsDefault = true;
					}
                    break;
                case "autoStyleCheckBox":
                    if (this.autoStyleCheckBox.Checked)
					{
						this.ucLineStyleComboBox.SelectedIndex = (int)lineStyle.Style.DefaultValue;
						this.lineStyle.Style.IsDefault = true;
					}
                    break;
                case "autoWidthCheckBox":
                    if (this.autoWidthCheckBox.Checked)
					{
						this.ucLineWidthSpinEdit.Value = Math.Round((decimal)lineStyle.Width.DefaultValue, 2);
						this.lineStyle.Width.IsDefault = true;
					}
                    break;
            }
            this.initializing = false;
            // Raised for both checking and unchecking. Unchecking leaves lineStyle as it was.
            this.OnValueChanged();
        }

        private void ucLineColorComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;
            // The flag keeps the Checked = false below from reaching checkDefault_CheckedChanged.
            // Picking a value clears auto and stores the value without resetting the editor.
            this.initializing = true;
            this.autoColorCheckBox.Checked = false;
            this.lineStyle.Color.Value = ucLineColorComboBox.Color;
            this.initializing = false;
            this.OnValueChanged();
        }

        private void ucLineStyleComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;
            this.initializing = true;
            this.autoStyleCheckBox.Checked = false;
            // The selected index is cast straight to DashStyle, so item order must follow that
            // enum's order.
            this.lineStyle.Style.Value = (DashStyle)this.ucLineStyleComboBox.SelectedIndex;
            this.initializing = false;
            this.OnValueChanged();
        }

        private void ucLineWidthComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;
            this.initializing = true;
            this.autoWidthCheckBox.Checked = false;
			// The decimal from the spin edit is stored as float, with no rounding here.
			this.lineStyle.Width.Value = (float)this.ucLineWidthSpinEdit.Value;
            this.initializing = false;
            this.OnValueChanged();
        }

        /// <summary>
        /// Lays out a three-by-three grid. Column 0 holds the labels, column 1 the editors and
        /// column 2 the auto boxes; the rows are colour, style and width. The width spin edit steps
        /// by 0.25 between 0.25 and 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineStyleControl));
            this.groupBoxLineStyle = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelColor = new DevExpress.XtraEditors.LabelControl();
            this.autoStyleCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.ucLineColorComboBox = new ColorComboBox();
            this.autoColorCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.labelStyle = new DevExpress.XtraEditors.LabelControl();
            this.ucLineWidthSpinEdit = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelLineWidth = new DevExpress.XtraEditors.LabelControl();
            this.ucLineStyleComboBox = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.autoWidthCheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLineStyle)).BeginInit();
            this.groupBoxLineStyle.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoStyleCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoColorCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoWidthCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLineStyle
            // 
            resources.ApplyResources(this.groupBoxLineStyle, "groupBoxLineStyle");
            this.groupBoxLineStyle.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxLineStyle.Name = "groupBoxLineStyle";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelColor, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.autoStyleCheckBox, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.ucLineColorComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.autoColorCheckBox, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelStyle, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ucLineWidthSpinEdit, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelLineWidth, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ucLineStyleComboBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.autoWidthCheckBox, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // autoStyleCheckBox
            // 
            resources.ApplyResources(this.autoStyleCheckBox, "autoStyleCheckBox");
            this.autoStyleCheckBox.Name = "autoStyleCheckBox";
            this.autoStyleCheckBox.Properties.AccessibleDescription = resources.GetString("autoStyleCheckBox.Properties.AccessibleDescription");
            this.autoStyleCheckBox.Properties.AccessibleName = resources.GetString("autoStyleCheckBox.Properties.AccessibleName");
            this.autoStyleCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("autoStyleCheckBox.Properties.AutoHeight")));
            this.autoStyleCheckBox.Properties.Caption = resources.GetString("autoStyleCheckBox.Properties.Caption");
            this.autoStyleCheckBox.Properties.DisplayValueChecked = resources.GetString("autoStyleCheckBox.Properties.DisplayValueChecked");
            this.autoStyleCheckBox.Properties.DisplayValueGrayed = resources.GetString("autoStyleCheckBox.Properties.DisplayValueGrayed");
            this.autoStyleCheckBox.Properties.DisplayValueUnchecked = resources.GetString("autoStyleCheckBox.Properties.DisplayValueUnchecked");
            this.autoStyleCheckBox.CheckedChanged += new System.EventHandler(this.checkDefault_CheckedChanged);
            // 
            // ucLineColorComboBox
            // 
            resources.ApplyResources(this.ucLineColorComboBox, "ucLineColorComboBox");
            this.ucLineColorComboBox.Name = "ucLineColorComboBox";
            this.ucLineColorComboBox.NullText = "Auto";
            this.ucLineColorComboBox.ValueChanged += new System.EventHandler<System.EventArgs>(this.ucLineColorComboBox_ValueChanged);
            // 
            // autoColorCheckBox
            // 
            resources.ApplyResources(this.autoColorCheckBox, "autoColorCheckBox");
            this.autoColorCheckBox.Name = "autoColorCheckBox";
            this.autoColorCheckBox.Properties.AccessibleDescription = resources.GetString("autoColorCheckBox.Properties.AccessibleDescription");
            this.autoColorCheckBox.Properties.AccessibleName = resources.GetString("autoColorCheckBox.Properties.AccessibleName");
            this.autoColorCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("autoColorCheckBox.Properties.AutoHeight")));
            this.autoColorCheckBox.Properties.Caption = resources.GetString("autoColorCheckBox.Properties.Caption");
            this.autoColorCheckBox.Properties.DisplayValueChecked = resources.GetString("autoColorCheckBox.Properties.DisplayValueChecked");
            this.autoColorCheckBox.Properties.DisplayValueGrayed = resources.GetString("autoColorCheckBox.Properties.DisplayValueGrayed");
            this.autoColorCheckBox.Properties.DisplayValueUnchecked = resources.GetString("autoColorCheckBox.Properties.DisplayValueUnchecked");
            this.autoColorCheckBox.CheckedChanged += new System.EventHandler(this.checkDefault_CheckedChanged);
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // ucLineWidthSpinEdit
            // 
            resources.ApplyResources(this.ucLineWidthSpinEdit, "ucLineWidthSpinEdit");
            this.ucLineWidthSpinEdit.Name = "ucLineWidthSpinEdit";
            this.ucLineWidthSpinEdit.Properties.AccessibleDescription = resources.GetString("ucLineWidthSpinEdit.Properties.AccessibleDescription");
            this.ucLineWidthSpinEdit.Properties.AccessibleName = resources.GetString("ucLineWidthSpinEdit.Properties.AccessibleName");
            this.ucLineWidthSpinEdit.Properties.AutoHeight = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.AutoHeight")));
            this.ucLineWidthSpinEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.ucLineWidthSpinEdit.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.ucLineWidthSpinEdit.Properties.Mask.AutoComplete = ((AutoCompleteType)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.AutoComplete")));
            this.ucLineWidthSpinEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.BeepOnError")));
            this.ucLineWidthSpinEdit.Properties.Mask.EditMask = resources.GetString("ucLineWidthSpinEdit.Properties.Mask.EditMask");
            this.ucLineWidthSpinEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.IgnoreMaskBlank")));
            this.ucLineWidthSpinEdit.Properties.Mask.MaskType = ((MaskType)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.MaskType")));
            this.ucLineWidthSpinEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.PlaceHolder")));
            this.ucLineWidthSpinEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.SaveLiteral")));
            this.ucLineWidthSpinEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.ShowPlaceHolders")));
            this.ucLineWidthSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.ucLineWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ucLineWidthSpinEdit.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.ucLineWidthSpinEdit.Properties.NullValuePrompt = resources.GetString("ucLineWidthSpinEdit.Properties.NullValuePrompt");
            this.ucLineWidthSpinEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ucLineWidthSpinEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.ucLineWidthSpinEdit.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.ucLineWidthSpinEdit_Properties_Validating);
            this.ucLineWidthSpinEdit.EditValueChanged += new System.EventHandler(this.ucLineWidthComboBox_ValueChanged);
            // 
            // labelLineWidth
            // 
            resources.ApplyResources(this.labelLineWidth, "labelLineWidth");
            this.labelLineWidth.Name = "labelLineWidth";
            // 
            // ucLineStyleComboBox
            // 
            resources.ApplyResources(this.ucLineStyleComboBox, "ucLineStyleComboBox");
            this.ucLineStyleComboBox.Name = "ucLineStyleComboBox";
            this.ucLineStyleComboBox.Properties.AccessibleDescription = resources.GetString("ucLineStyleComboBox.Properties.AccessibleDescription");
            this.ucLineStyleComboBox.Properties.AccessibleName = resources.GetString("ucLineStyleComboBox.Properties.AccessibleName");
            this.ucLineStyleComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("ucLineStyleComboBox.Properties.AutoHeight")));
            this.ucLineStyleComboBox.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("ucLineStyleComboBox.Properties.Buttons"))))});
            this.ucLineStyleComboBox.Properties.DropDownRows = 5;
            this.ucLineStyleComboBox.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("ucLineStyleComboBox.Properties.GlyphAlignment")));
            this.ucLineStyleComboBox.Properties.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem(resources.GetString("ucLineStyleComboBox.Properties.Items"), resources.GetObject("ucLineStyleComboBox.Properties.Items1"), ((int)(resources.GetObject("ucLineStyleComboBox.Properties.Items2")))),
            new ImageComboBoxItem(resources.GetString("ucLineStyleComboBox.Properties.Items3"), resources.GetObject("ucLineStyleComboBox.Properties.Items4"), ((int)(resources.GetObject("ucLineStyleComboBox.Properties.Items5")))),
            new ImageComboBoxItem(resources.GetString("ucLineStyleComboBox.Properties.Items6"), resources.GetObject("ucLineStyleComboBox.Properties.Items7"), ((int)(resources.GetObject("ucLineStyleComboBox.Properties.Items8")))),
            new ImageComboBoxItem(resources.GetString("ucLineStyleComboBox.Properties.Items9"), resources.GetObject("ucLineStyleComboBox.Properties.Items10"), ((int)(resources.GetObject("ucLineStyleComboBox.Properties.Items11")))),
            new ImageComboBoxItem(resources.GetString("ucLineStyleComboBox.Properties.Items12"), resources.GetObject("ucLineStyleComboBox.Properties.Items13"), ((int)(resources.GetObject("ucLineStyleComboBox.Properties.Items14"))))});
            this.ucLineStyleComboBox.Properties.NullValuePrompt = resources.GetString("ucLineStyleComboBox.Properties.NullValuePrompt");
            this.ucLineStyleComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ucLineStyleComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.ucLineStyleComboBox.Properties.SmallImages = this.imLineStyles;
            this.ucLineStyleComboBox.EditValueChanged += new System.EventHandler(this.ucLineStyleComboBox_ValueChanged);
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
            // autoWidthCheckBox
            // 
            resources.ApplyResources(this.autoWidthCheckBox, "autoWidthCheckBox");
            this.autoWidthCheckBox.Name = "autoWidthCheckBox";
            this.autoWidthCheckBox.Properties.AccessibleDescription = resources.GetString("autoWidthCheckBox.Properties.AccessibleDescription");
            this.autoWidthCheckBox.Properties.AccessibleName = resources.GetString("autoWidthCheckBox.Properties.AccessibleName");
            this.autoWidthCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("autoWidthCheckBox.Properties.AutoHeight")));
            this.autoWidthCheckBox.Properties.Caption = resources.GetString("autoWidthCheckBox.Properties.Caption");
            this.autoWidthCheckBox.Properties.DisplayValueChecked = resources.GetString("autoWidthCheckBox.Properties.DisplayValueChecked");
            this.autoWidthCheckBox.Properties.DisplayValueGrayed = resources.GetString("autoWidthCheckBox.Properties.DisplayValueGrayed");
            this.autoWidthCheckBox.Properties.DisplayValueUnchecked = resources.GetString("autoWidthCheckBox.Properties.DisplayValueUnchecked");
            this.autoWidthCheckBox.CheckedChanged += new System.EventHandler(this.checkDefault_CheckedChanged);
            // 
            // LineStyleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLineStyle);
            this.Name = "LineStyleControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLineStyle)).EndInit();
            this.groupBoxLineStyle.ResumeLayout(false);
            this.groupBoxLineStyle.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoStyleCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoColorCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLineStyleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoWidthCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
