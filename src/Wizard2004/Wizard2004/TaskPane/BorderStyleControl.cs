/*
 * A task-pane editor that binds one WizBorder to DevExpress editors for its color, dash style,
 * width, an automatic/custom switch and four side buttons. Assigning Border copies the border's
 * values into the editors while their change handlers are detached, so loading raises no
 * ValueChanged. After that, each handler writes one edit back into the shared border field,
 * updates IsCustom and raises OnValueChanged. Chart types that lock a side disable that button and
 * force the side hidden in the model.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
	/// <summary>
	/// A border style control
	/// </summary>
	public class BorderStyleControl : BaseValueChangedControl
	{
		/// <summary>
		/// The border being edited, shared by every handler; it stays null until Border is first
		/// assigned with a non-null value.
		/// </summary>
		private WizBorder border;		
		
		/// <summary>
		/// Read only inside the Border setter, so a change here takes effect at the next assignment
		/// of Border.
		/// </summary>
		private bool borderWidthVisible;

		public System.Windows.Forms.ImageList imLineStyles;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl uxGroup;
		private DevExpress.XtraEditors.CheckButton uxBottom;
		private DevExpress.XtraEditors.CheckButton uxTop;
		private DevExpress.XtraEditors.CheckButton uxRight;
		private DevExpress.XtraEditors.CheckButton uxLeft;
		private ColorComboBox uxColor;
		private DevExpress.XtraEditors.CheckEdit uxAuto;
		private DevExpress.XtraEditors.ImageComboBoxEditEx uxStyle;
		private DevExpress.XtraEditors.LabelControl labelStyle;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton uxNone;
		private DevExpress.XtraEditors.SimpleButton uxAll;
		private DevExpress.XtraEditors.LabelControl labelWidth;
		private DevExpress.XtraEditors.LineWidthEdit ucBorderWidthSpinEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// None and All are wired once here. The side, color and Auto handlers are attached only by
		/// the Border setter, and style and width also by InitializeComponent.
		/// </summary>
		public BorderStyleControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.uxNone.Click += new EventHandler(uxNone_Click);
			this.uxAll.Click += new EventHandler(uxAll_Click);
		}

		#region Controls and Properties
		public bool BorderWidthVisible
		{
			get { return borderWidthVisible; }
			set { borderWidthVisible = value; }
		}

		[System.ComponentModel.DefaultValue("Border")]
		[System.ComponentModel.Browsable(true)]
		public string Caption
		{
			get { return uxGroup.Text; }
			set { uxGroup.Text = value; }
		}
		
		/// <summary>
		/// The Border object used to get and set the values
		/// </summary>
		public WizBorder Border
		{
			// A null value is ignored, which keeps the previous border and editor values.
			set
			{
				if (value != null)
				{
					// Removing before adding means that repeated assignments, and the style and
					// width subscriptions made by InitializeComponent, leave each handler attached
					// only once.
					this.uxBottom.CheckedChanged -= new EventHandler(this.uxBottom_CheckedChanged);
					this.uxTop.CheckedChanged -= new EventHandler(this.uxTop_CheckedChanged);
					this.uxRight.CheckedChanged -= new EventHandler(this.uxRight_CheckedChanged);
					this.uxLeft.CheckedChanged -= new EventHandler(this.uxLeft_CheckedChanged);

					this.uxColor.ValueChanged -= new EventHandler<EventArgs>(this.uxColor_ValueChanged);
					this.uxAuto.EditValueChanged -= new EventHandler(this.uxAuto_EditValueChanged);
					this.uxStyle.SelectedIndexChanged -= new EventHandler(this.uxStyle_SelectedIndexChanged);
					this.ucBorderWidthSpinEdit.EditValueChanged -= new EventHandler(this.ucBorderWidth_EditValueChanged);

					this.labelWidth.Visible = this.ucBorderWidthSpinEdit.Visible = this.borderWidthVisible;

					border = value;
					
					// The combo's item order must follow the DashStyle values; for example, Dash
					// (1) selects the second item.
					this.uxStyle.SelectedIndex = (int)border.Style;
					this.uxColor.Color = border.Color;
					this.uxAuto.Checked = !border.IsCustom;
					// The value is shown at two decimals, so 1.237 appears as 1.24, inside the
					// editor's 0.25 to 50 range.
					if (this.borderWidthVisible) this.ucBorderWidthSpinEdit.Value = Math.Round((decimal)border.Width, 2);
					
					// Left is locked for 3D bar, 3D line and 3D pie charts. Bottom is locked only
					// for 3D pie. Top and right are locked only when AllowPartialBorder is false.
					// A locked side is switched off in the model, not just in the UI.
					this.uxLeft.Enabled = border.AllowPartialBorder && border.BorderType != WizBorderType.BarChart3D && border.BorderType != WizBorderType.LineChart3D && border.BorderType != WizBorderType.Pie3DChart;
					if (this.uxLeft.Enabled)
					{
						this.uxLeft.Checked = border.Left.Visible;
					}
					else
					{
						border.Left.Visible = false;
					}

					this.uxRight.Enabled = border.AllowPartialBorder;
					if (this.uxRight.Enabled)
					{
						this.uxRight.Checked = border.Right.Visible;
					}
					else
					{
						border.Right.Visible = false;
					}

					this.uxTop.Enabled = border.AllowPartialBorder;
					if (this.uxTop.Enabled)
					{
						this.uxTop.Checked = border.Top.Visible;
					}
					else
					{
						border.Top.Visible = false;
					}

					this.uxBottom.Enabled = border.AllowPartialBorder && border.BorderType != WizBorderType.Pie3DChart;
					if (this.uxBottom.Enabled)
					{
						this.uxBottom.Checked = border.Bottom.Visible;
					}
					else
					{
						border.Bottom.Visible = false;
					}

					this.uxBottom.CheckedChanged += new EventHandler(this.uxBottom_CheckedChanged);
					this.uxTop.CheckedChanged += new EventHandler(this.uxTop_CheckedChanged);
					this.uxRight.CheckedChanged += new EventHandler(this.uxRight_CheckedChanged);
					this.uxLeft.CheckedChanged += new EventHandler(this.uxLeft_CheckedChanged);

					this.uxColor.ValueChanged += new EventHandler<EventArgs>(this.uxColor_ValueChanged);
					this.uxAuto.EditValueChanged += new EventHandler(this.uxAuto_EditValueChanged);
					this.uxStyle.SelectedIndexChanged += new EventHandler(this.uxStyle_SelectedIndexChanged);
					this.ucBorderWidthSpinEdit.EditValueChanged += new EventHandler(this.ucBorderWidth_EditValueChanged);
				}
			}
		}
		#endregion

		/// <summary>
		/// If Auto then restore default border otherwise mark as custom
		/// and fire the property changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxAuto_EditValueChanged(object sender, EventArgs e)
		{

			// Checking Auto resets the border and then reloads it, so the editors show the
			// defaults. IsCustom is set before the reload, so uxAuto is reloaded as checked, and
			// its own handler is detached during the reload, so it does not run again. Unchecking
			// only marks the border custom.
			if (this.border != null)
			{
				if (uxAuto.Checked)
				{
					this.border.Reset();
				}

				border.IsCustom = !uxAuto.Checked;
				if (uxAuto.Checked) this.Border = this.border;
				
				OnValueChanged();
			}
		}

		/// <summary>
		/// Set the border colour and mark 
		/// as custom and fire the property changed event. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxColor_ValueChanged(object sender, EventArgs e)
		{
			// There is no null guard here. This handler relies on the setter having stored a
			// border before attaching it.
			border.Color = uxColor.Color;
			border.IsCustom = true;
			
			OnValueChanged();
		}

		/// <summary>
		/// Set the border style and mark 
		/// as custom and fire the property changed event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This is the reverse of the load mapping: a selected index of 2 becomes DashStyle
			// value 2.
			border.Style = (DashStyle) uxStyle.SelectedIndex;
			border.IsCustom = true;
			OnValueChanged();
		}

		/// <summary>
		/// Set the border to show left side and fire property changed event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxLeft_CheckedChanged(object sender, EventArgs e)
		{
			// The Enabled guard stops a locked side from being written back into the model.
			if (this.uxLeft.Enabled)
			{
				border.IsCustom = true;
				border.Left.Visible = this.uxLeft.Checked;
				OnValueChanged();
			}
		}

		/// <summary>
		/// Set the border to show top side and fire property changed event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxTop_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uxTop.Enabled)
			{
				border.IsCustom = true;
				border.Top.Visible = this.uxTop.Checked;
				OnValueChanged();
			}
		}

		/// <summary>
		/// Set the border to show right side and fire property changed event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxRight_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uxRight.Enabled)
			{
				border.IsCustom = true;
				border.Right.Visible = this.uxRight.Checked;
				OnValueChanged();
			}
		}

		/// <summary>
		/// Set the border to show bottom side and fire property changed event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxBottom_CheckedChanged(object sender, EventArgs e)
		{
			if (this.uxBottom.Enabled)
			{
				border.IsCustom = true;
				border.Bottom.Visible = this.uxBottom.Checked;
				OnValueChanged();
			}
		}

		/// <summary>
		/// Turn off all borders and fire property changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxNone_Click(object sender, EventArgs e)
		{
			// Hides every side. CheckAll reloads the editors and then this method raises a single
			// ValueChanged.
			border.IsCustom = true;
			CheckAll(false);
			OnValueChanged();
		}

		/// <summary>
		/// Turn on all borders and fire property changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxAll_Click(object sender, EventArgs e)
		{
			border.IsCustom = true;
			CheckAll(true);
			OnValueChanged();
		}

		/// <summary>
		/// A helper method that sets all borders to a give boolean value
		/// </summary>
		/// <param name="isChecked"></param>
		private void CheckAll(bool isChecked)
		{
			// The model is written directly instead of toggling the buttons, so the per-side
			// handlers do not run once for each side.
			border.Bottom.Visible = isChecked;
			border.Top.Visible = isChecked;
			border.Left.Visible = isChecked;
			border.Right.Visible = isChecked;
			// Reloading switches the locked sides off again and sets the side buttons with their
			// handlers detached, so the caller raises the only ValueChanged.
			this.Border = this.border;
		}

		/// <summary>
		/// Clamps typed input to the spin edit's bounds. For example, 60 becomes 50 and 0.1 becomes
		/// 0.25.
		/// </summary>
		private void ucLineWidthSpinEdit_Properties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ucBorderWidthSpinEdit.Value < ucBorderWidthSpinEdit.Properties.MinValue)
				ucBorderWidthSpinEdit.Value = ucBorderWidthSpinEdit.Properties.MinValue;
			else if (ucBorderWidthSpinEdit.Value > ucBorderWidthSpinEdit.Properties.MaxValue)
				ucBorderWidthSpinEdit.Value = ucBorderWidthSpinEdit.Properties.MaxValue;
		}

		private void ucBorderWidth_EditValueChanged(object sender, EventArgs e)
		{
			// The decimal from the editor is stored as a float. No rounding is applied here,
			// unlike the two-decimal display when a border is loaded.
			border.Width = (float)(float)ucBorderWidthSpinEdit.Value;
			border.IsCustom = true;
			OnValueChanged();
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the line-style image list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the layout: a group box that holds a table with the color, style, width and Auto
		/// editors and a panel with the side, None and All buttons. The five line images feed the
		/// style combo. The width spin edit steps by 0.25, between 0.25 and 50.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BorderStyleControl));
            this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
            this.uxGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxColor = new Wizard2004.TaskPane.ColorComboBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelStyle = new DevExpress.XtraEditors.LabelControl();
            this.uxStyle = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.ucBorderWidthSpinEdit = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxNone = new DevExpress.XtraEditors.SimpleButton();
            this.uxAll = new DevExpress.XtraEditors.SimpleButton();
            this.uxLeft = new DevExpress.XtraEditors.CheckButton();
            this.uxRight = new DevExpress.XtraEditors.CheckButton();
            this.uxBottom = new DevExpress.XtraEditors.CheckButton();
            this.uxTop = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup)).BeginInit();
            this.uxGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBorderWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            this.panel1.SuspendLayout();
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
            // uxGroup
            // 
            resources.ApplyResources(this.uxGroup, "uxGroup");
            this.uxGroup.Controls.Add(this.tableLayoutPanel1);
            this.uxGroup.Name = "uxGroup";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxColor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStyle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxStyle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucBorderWidthSpinEdit, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelWidth, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxAuto, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxColor
            // 
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.NullText = "Auto";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // uxStyle
            // 
            resources.ApplyResources(this.uxStyle, "uxStyle");
            this.uxStyle.Name = "uxStyle";
            this.uxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStyle.Properties.Buttons"))))});
            this.uxStyle.Properties.DropDownRows = 5;
            this.uxStyle.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxStyle.Properties.GlyphAlignment")));
            this.uxStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items"), resources.GetObject("uxStyle.Properties.Items1"), ((int)(resources.GetObject("uxStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items3"), resources.GetObject("uxStyle.Properties.Items4"), ((int)(resources.GetObject("uxStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items6"), resources.GetObject("uxStyle.Properties.Items7"), ((int)(resources.GetObject("uxStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items9"), resources.GetObject("uxStyle.Properties.Items10"), ((int)(resources.GetObject("uxStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxStyle.Properties.Items12"), resources.GetObject("uxStyle.Properties.Items13"), ((int)(resources.GetObject("uxStyle.Properties.Items14"))))});
            this.uxStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxStyle.Properties.SmallImages = this.imLineStyles;
            this.uxStyle.SelectedIndexChanged += new System.EventHandler(this.uxStyle_SelectedIndexChanged);
            // 
            // ucBorderWidthSpinEdit
            // 
            resources.ApplyResources(this.ucBorderWidthSpinEdit, "ucBorderWidthSpinEdit");
            this.ucBorderWidthSpinEdit.Name = "ucBorderWidthSpinEdit";
            this.ucBorderWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ucBorderWidthSpinEdit.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.ucBorderWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ucBorderWidthSpinEdit.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.ucBorderWidthSpinEdit.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.ucLineWidthSpinEdit_Properties_Validating);
            this.ucBorderWidthSpinEdit.EditValueChanged += new System.EventHandler(this.ucBorderWidth_EditValueChanged);
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // uxAuto
            // 
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.uxNone);
            this.panel1.Controls.Add(this.uxAll);
            this.panel1.Controls.Add(this.uxLeft);
            this.panel1.Controls.Add(this.uxRight);
            this.panel1.Controls.Add(this.uxBottom);
            this.panel1.Controls.Add(this.uxTop);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxNone
            // 
            this.uxNone.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.uxNone.Image = ((System.Drawing.Image)(resources.GetObject("uxNone.Image")));
            resources.ApplyResources(this.uxNone, "uxNone");
            this.uxNone.Name = "uxNone";
            // 
            // uxAll
            // 
            this.uxAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.uxAll.Image = ((System.Drawing.Image)(resources.GetObject("uxAll.Image")));
            resources.ApplyResources(this.uxAll, "uxAll");
            this.uxAll.Name = "uxAll";
            // 
            // uxLeft
            // 
            this.uxLeft.Image = ((System.Drawing.Image)(resources.GetObject("uxLeft.Image")));
            resources.ApplyResources(this.uxLeft, "uxLeft");
            this.uxLeft.Name = "uxLeft";
            // 
            // uxRight
            // 
            this.uxRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.uxRight.Image = ((System.Drawing.Image)(resources.GetObject("uxRight.Image")));
            resources.ApplyResources(this.uxRight, "uxRight");
            this.uxRight.Name = "uxRight";
            // 
            // uxBottom
            // 
            this.uxBottom.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.uxBottom.Image = ((System.Drawing.Image)(resources.GetObject("uxBottom.Image")));
            resources.ApplyResources(this.uxBottom, "uxBottom");
            this.uxBottom.Name = "uxBottom";
            // 
            // uxTop
            // 
            this.uxTop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.uxTop.Image = ((System.Drawing.Image)(resources.GetObject("uxTop.Image")));
            resources.ApplyResources(this.uxTop, "uxTop");
            this.uxTop.Name = "uxTop";
            // 
            // BorderStyleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxGroup);
            this.Name = "BorderStyleControl";
            ((System.ComponentModel.ISupportInitialize)(this.uxGroup)).EndInit();
            this.uxGroup.ResumeLayout(false);
            this.uxGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucBorderWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
