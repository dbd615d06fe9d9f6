/*
 * A task-pane control for viewing and editing a line adornment's width, dash style, color and
 * arrow size, each paired with a check box that stands for the default value. InitLineAppearance
 * loads the current values and the defaults from a WizardAdornmentLine while the initializing flag
 * is set, so the change handlers stay quiet. Ticking a default box makes FormatInput copy the
 * stored default into its editor. Both handlers end by calling the parameterless OnValueChanged.
 * Callers read the result through LineWidth, ArrowWidth, LineColor and LineStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Wizard2004;

namespace Wizard2004.TaskPane.AdornmentLines
{
	public class LineAppearance : BaseControl
	{
		/// <summary>
		/// Defaults captured by InitLineAppearance and copied back by FormatInput when a default
		/// box is ticked; the width stays in the line's own units and is converted to points each
		/// time it is used.
		/// </summary>
		private float		mDefaultWidth;
		private float		mDefaultArrowWidth;
		private WizColor	mDefaultColor;
		private DashStyle	mDefaultDashStyle;
	
		public System.Windows.Forms.ImageList imLineStyles;
		#region Windows Controls


		private DevExpress.XtraEditors.GroupControl groupControl1;


		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.CheckEdit checkDefaultColor;
		private DevExpress.XtraEditors.CheckEdit rbToday;
		private DevExpress.XtraEditors.CheckEdit checkDefaultStyle;
		private DevExpress.XtraEditors.CheckEdit chkDefaultArrow;
		private ColorComboBox cbColors;

		private DevExpress.XtraEditors.SpinEdit sWeight;
		private DevExpress.XtraEditors.SpinEdit sArrow;
		private LineStyleComboBox cbStyle;
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;

		public LineAppearance()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Gets the line width in Himetrics, converted from the points shown in the
		/// line weight spinner.
		/// </summary>
		[Browsable(false)]
		public float LineWidth
		{
			get
			{
			
				// The spinner holds points, so a 2.0 Pt entry is returned as 2.0 times
				// HimetricsPerPoint.
				return (float)this.sWeight.Value * WizDrawingUtilities.HimetricsPerPoint;
			
			}
		}

		/// <summary>
		/// Gets the arrow size in points, as shown in the arrow spinner.
		/// </summary>
		[Browsable(false)]
		public float ArrowWidth
		{
			get
			{
				return (float)this.sArrow.Value;
			}
		}
		[Browsable(false)]
		public WizColor LineColor
		{
			get
			{
				return cbColors.Color;
			}
		}

		/// <summary>
		/// Used to determine how the line should be drawn.
		/// </summary>
		[Browsable(false)]
		public DashStyle LineStyle
		{
			get
			{
				// The cast only works while the combo's five items stay in DashStyle order: Solid,
				// Dash, Dot, DashDot, DashDotDot.
				return (DashStyle)this.cbStyle.SelectedIndex;
			}
		}
		[DefaultValue("Appearance")]
		[Browsable(true)]
			public string Caption
		{
			get
			{

				return this.groupControl1.Text;
			}
			set
			{
				this.groupControl1.Text = value;

			}
		}

		/// <summary>
		/// Initializes the appearance control with the current line settings.
		/// </summary>
		public void InitLineAppearance( WizardAdornmentLine line )
		{
			// Setting the flag keeps the programmatic assignments below from running the
			// CheckedChanged handling in FormatInput.
			initializing = true;

			this.mDefaultWidth = line.DefaultLineWidth();
			this.mDefaultDashStyle = line.DefaultLineDashStyle();
			this.mDefaultColor = WizColor.FieldColor;

			// Rounding to one decimal matches the spinner's n1 format.
			this.sWeight.Value = (decimal)Math.Round( Wizard2004.LineStyle.GetWidthInPoints( line.LineWidth ), 1 );


			// Both sides are rounded, so widths of 1.04 and 1.01 points both become 1.0 and the
			// default box is ticked.
			this.rbToday.Checked = Math.Round(Wizard2004.LineStyle.GetWidthInPoints( line.LineWidth ), 1 ) == Math.Round(Wizard2004.LineStyle.GetWidthInPoints(this.mDefaultWidth), 1 );
		

			this.cbStyle.SelectedIndex = (int)line.LineDashStyle;


			checkDefaultStyle.Checked = line.LineDashStyle == mDefaultDashStyle;


			this.cbColors.Color = line.Color;
			this.checkDefaultColor.Checked = line.Color.Equals( mDefaultColor );

			// These line types hide the arrow row, so sArrow keeps its old value and
			// mDefaultArrowWidth is not refreshed.
			if ( line is AverageLine || line is VerticalLine )
			{
				this.sArrow.Visible = false;
				this.labelControl4.Visible = false;
				this.chkDefaultArrow.Visible = false;
			}
			else
			{
				this.sArrow.Value = (decimal)line.ArrowSize;

				this.mDefaultArrowWidth = line.DefaultArrowSize();
				// This is an exact float comparison, with no rounding.
				chkDefaultArrow.Checked = line.ArrowSize == mDefaultArrowWidth;
			}

			initializing = false;
		}

		/// <summary>
		/// Clamps the weight into the 1 to 100 range set in InitializeComponent.
		/// </summary>
		private void sWeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.sWeight.Value < this.sWeight.Properties.MinValue )
				this.sWeight.Value = this.sWeight.Properties.MinValue;

			else if ( this.sWeight.Value > this.sWeight.Properties.MaxValue )
				this.sWeight.Value = this.sWeight.Properties.MaxValue;
		}

		/// <summary>
		/// Same clamping for the arrow spinner, also 1 to 100.
		/// </summary>
		private void sArrow_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.sArrow.Value > this.sArrow.Properties.MaxValue )
				this.sArrow.Value = this.sArrow.Properties.MaxValue;
			else if ( this.sArrow.Value < ( (DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)(this.sArrow.Properties) ).MinValue )
				this.sArrow.Value = ( (DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)(this.sArrow.Properties) ).MinValue;
		}

		/// <summary>
		/// Acts only when a box becomes checked; unchecking a box leaves the editor's current value
		/// in place. The flag stops the editor change made here from re-entering this handler.
		/// </summary>
		private void FormatInput(object sender, EventArgs e)
		{
			if ( this.initializing )
				return;

			this.initializing = true;

			// Dispatch is by control name, so renaming a check box silently stops its case from
			// matching.
			switch ( ( (Control)sender ).Name )
			{
				case "checkDefaultColor":

					if ( this.checkDefaultColor.Checked )
						this.cbColors.Color = this.mDefaultColor;
					break;
				case "checkDefaultStyle":

					if ( this.checkDefaultStyle.Checked )
						this.cbStyle.SelectedIndex = (int)this.mDefaultDashStyle;

					break;
				case "rbToday":

					if ( this.rbToday.Checked )
						this.sWeight.Value = Math.Round( Wizard2004.LineStyle.GetWidthInPoints( this.mDefaultWidth ), 1 );

					break;
				case "chkDefaultArrow":

					if ( this.chkDefaultArrow.Checked )
						this.sArrow.Value = (decimal)this.mDefaultArrowWidth;
					break;
			}

			this.initializing = false;
			this.OnValueChanged();
		}

		/// <summary>
		/// Clears the default box whose name matches the sender and then raises the parameterless
		/// change notification; it does nothing while the initializing flag is set.
		/// </summary>
		private void OnValueChanged(object sender, EventArgs e)
		{
			if ( this.initializing )
				return;

			this.initializing = true;

			switch ( ( (Control)sender ).Name )
			{
				case "checkDefaultColor":

					this.checkDefaultColor.Checked = false;
					break;
				case "rbToday":

					this.rbToday.Checked = false;
					break;
				case "checkDefaultStyle":

					this.checkDefaultStyle.Checked = false;
					break;
				case "chkDefaultArrow":

					this.chkDefaultArrow.Checked = false;
					break;
			}

			this.initializing = false;
			this.OnValueChanged();
		}

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Owns imLineStyles, which is created with this container and disposed through it in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineAppearance));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.checkDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
			this.chkDefaultArrow = new DevExpress.XtraEditors.CheckEdit();
			this.cbColors = new ColorComboBox();
			this.sArrow = new DevExpress.XtraEditors.SpinEdit();
			this.checkDefaultColor = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.sWeight = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.cbStyle = new LineStyleComboBox();
			this.imLineStyles = new System.Windows.Forms.ImageList(this.components);
			this.rbToday = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkDefaultStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultArrow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sArrow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefaultColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sWeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbToday.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel4);
			this.groupControl1.Name = "groupControl1";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.checkDefaultStyle, 2, 1);
			this.tableLayoutPanel4.Controls.Add(this.chkDefaultArrow, 2, 3);
			this.tableLayoutPanel4.Controls.Add(this.cbColors, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.sArrow, 1, 3);
			this.tableLayoutPanel4.Controls.Add(this.checkDefaultColor, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.labelControl3, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.sWeight, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.labelControl2, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.labelControl4, 0, 3);
			this.tableLayoutPanel4.Controls.Add(this.cbStyle, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.rbToday, 2, 2);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// checkDefaultStyle
			// 
			resources.ApplyResources(this.checkDefaultStyle, "checkDefaultStyle");
			this.checkDefaultStyle.Name = "checkDefaultStyle";
			((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkDefaultStyle.Properties)).Caption = resources.GetString("checkDefaultStyle.Properties.Caption");
			this.checkDefaultStyle.CheckedChanged += new System.EventHandler(this.FormatInput);
			// 
			// chkDefaultArrow
			// 
			resources.ApplyResources(this.chkDefaultArrow, "chkDefaultArrow");
			this.chkDefaultArrow.Name = "chkDefaultArrow";
			((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.chkDefaultArrow.Properties)).Caption = resources.GetString("chkDefaultArrow.Properties.Caption");
			this.chkDefaultArrow.CheckedChanged += new System.EventHandler(this.FormatInput);
			// 
			// cbColors
			// 
			this.cbColors.Color = null;
			resources.ApplyResources(this.cbColors, "cbColors");
			this.cbColors.Name = "cbColors";
			// 
			// sArrow
			// 
			resources.ApplyResources(this.sArrow, "sArrow");
			this.sArrow.Name = "sArrow";
			this.sArrow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sArrow.Properties.DisplayFormat.FormatString = "{0:n1} Pt";
			this.sArrow.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.sArrow.Properties.EditFormat.FormatString = "{0:n1}";
			this.sArrow.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.sArrow.Properties.MaxLength = 3;
			this.sArrow.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.sArrow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.sArrow.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.sArrow_Validating);
			// 
			// checkDefaultColor
			// 
			resources.ApplyResources(this.checkDefaultColor, "checkDefaultColor");
			this.checkDefaultColor.Name = "checkDefaultColor";
			((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkDefaultColor.Properties)).Caption = resources.GetString("checkDefaultColor.Properties.Caption");
			this.checkDefaultColor.CheckedChanged += new System.EventHandler(this.FormatInput);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// sWeight
			// 
			resources.ApplyResources(this.sWeight, "sWeight");
			this.sWeight.Name = "sWeight";
			this.sWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sWeight.Properties.DisplayFormat.FormatString = "{0:n1} Pt";
			this.sWeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.sWeight.Properties.EditFormat.FormatString = "{0:n1}";
			this.sWeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.sWeight.Properties.MaxLength = 3;
			this.sWeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.sWeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.sWeight.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.sWeight_Validating);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// cbStyle
			// 
			resources.ApplyResources(this.cbStyle, "cbStyle");
			this.cbStyle.Name = "cbStyle";
			this.cbStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbStyle.Properties.Buttons"))))});
			this.cbStyle.Properties.DropDownRows = 5;
			this.cbStyle.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbStyle.Properties.GlyphAlignment")));
			this.cbStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbStyle.Properties.Items"), resources.GetObject("cbStyle.Properties.Items1"), ((int)(resources.GetObject("cbStyle.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbStyle.Properties.Items3"), resources.GetObject("cbStyle.Properties.Items4"), ((int)(resources.GetObject("cbStyle.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbStyle.Properties.Items6"), resources.GetObject("cbStyle.Properties.Items7"), ((int)(resources.GetObject("cbStyle.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbStyle.Properties.Items9"), resources.GetObject("cbStyle.Properties.Items10"), ((int)(resources.GetObject("cbStyle.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbStyle.Properties.Items12"), resources.GetObject("cbStyle.Properties.Items13"), ((int)(resources.GetObject("cbStyle.Properties.Items14"))))});
			this.cbStyle.Properties.SmallImages = this.imLineStyles;
			// 
			// imLineStyles
			// 
			this.imLineStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLineStyles.ImageStream")));
			this.imLineStyles.TransparentColor = System.Drawing.Color.Transparent;
			this.imLineStyles.Images.SetKeyName(0, "");
			this.imLineStyles.Images.SetKeyName(1, "");
			this.imLineStyles.Images.SetKeyName(2, "");
			this.imLineStyles.Images.SetKeyName(3, "");
			this.imLineStyles.Images.SetKeyName(4, "");
			// 
			// rbToday
			// 
			resources.ApplyResources(this.rbToday, "rbToday");
			this.rbToday.Name = "rbToday";
			((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.rbToday.Properties)).Caption = resources.GetString("rbToday.Properties.Caption");
			this.rbToday.CheckedChanged += new System.EventHandler(this.FormatInput);
			// 
			// LineAppearance
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Name = "LineAppearance";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkDefaultStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultArrow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sArrow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefaultColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sWeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbToday.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion




	}
}
