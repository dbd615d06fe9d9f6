/*
 * A user control for choosing a line's dash style and weight, with an Auto check box. Initialize
 * and the two Refresh methods set the editors while the initializing flag is raised, so they raise
 * no events. A user edit in the style combo or the width editor stores the new value, clears Auto,
 * raises LineChange once and then raises the event for that editor. Callers read the result
 * through DashStyle, Weight and IsCustom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;


namespace Wizard2004
{
	/// <summary>
	/// Chooses a dash style and weight, with an Auto check box. Auto checked means not custom, and
	/// any user edit of style or weight clears Auto.
	/// </summary>
	public class LineStyleOptions : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelStyle;
		private System.Windows.Forms.Label labelWeight;
		/// <summary>
		/// Holds the sorted items from the WizardLines given to Initialize, and the combo box is
		/// filled from it.
		/// </summary>
		private LineStyle[] lineStyleList;
		/// <summary>
		/// While set, the change handlers return early, so code-driven updates raise no events.
		/// </summary>
		private bool initializing;
		private LineStyleComboBox lineStyleComboBox;
		private DevExpress.XtraEditors.LineWidthEdit spinEditLineWidth;
		/// <summary>
		/// dashStyle and lineWeight keep the last committed values, and the DashStyle and Weight
		/// properties return these rather than what the editors show.
		/// </summary>
		private System.Drawing.Drawing2D.DashStyle dashStyle;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.CheckEdit checkBoxAuto;
		/// <summary>
		/// Used as the weight until a refresh or a user edit replaces it, so the first Initialize
		/// writes this value into the width editor.
		/// </summary>
		private float lineWeight = 105.84f;
		private System.ComponentModel.Container components = null;

		public LineStyleOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// LineChange is raised for every user change to the style, the weight or Auto, before any
		/// of the more specific events below.
		/// </summary>
		public event LineChanged LineChange;
		public delegate void LineChanged(object sender, EventArgs e);

		protected virtual void OnLineChanged()
		{
			if (LineChange != null)
			{
				LineChange(this, new System.EventArgs());
			}
		}

		public event EventHandler LineStyleChange;
		protected void OnLineStyleChanged()
		{
			if (LineStyleChange != null)
				LineStyleChange(this, new System.EventArgs());
		}

		public event EventHandler LineWidthChange;
		protected void OnLineWidthChanged()
		{
			if (LineWidthChange != null)
				LineWidthChange(this, new System.EventArgs());
		}

		public event EventHandler LineAutoCheck;
		protected void OnLineAutoChecked()
		{
			if (LineAutoCheck != null)
				LineAutoCheck(this, new System.EventArgs());
		}

		public void Initialize(WizardLines lineStyles)
		{
			initializing = true;
			// Checking Auto here raises nothing because initializing is set.
			checkBoxAuto.Checked = true;
			//give the control the collection of global lines for this module
			this.lineStyleList = lineStyles.SortedItemList;
			this.lineStyleComboBox.Initialize(this.lineStyleList, WizColor.FieldColor.Color, 3.0f);
			// Writes the current lineWeight into the width editor while the flag is still set.
			this.SetLineWeightValue(true);
			initializing = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineStyleOptions));
            this.labelStyle = new System.Windows.Forms.Label();
            this.labelWeight = new System.Windows.Forms.Label();
            this.spinEditLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lineStyleComboBox = new Wizard2004.LineStyleComboBox();
            this.checkBoxAuto = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineWidth.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Name = "labelStyle";
            // 
            // labelWeight
            // 
            resources.ApplyResources(this.labelWeight, "labelWeight");
            this.labelWeight.Name = "labelWeight";
            // 
            // spinEditLineWidth
            // 
            resources.ApplyResources(this.spinEditLineWidth, "spinEditLineWidth");
            this.spinEditLineWidth.Name = "spinEditLineWidth";
            this.spinEditLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLineWidth.ValueChanged += new System.EventHandler(this.spinEditLineWidth_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelStyle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.spinEditLineWidth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lineStyleComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelWeight, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAuto, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lineStyleComboBox
            // 
            resources.ApplyResources(this.lineStyleComboBox, "lineStyleComboBox");
            this.lineStyleComboBox.Name = "lineStyleComboBox";
            this.lineStyleComboBox.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lineStyleComboBox.Properties.Appearance.BackColor")));
            this.lineStyleComboBox.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lineStyleComboBox.Properties.Appearance.ForeColor")));
            this.lineStyleComboBox.Properties.Appearance.Options.UseBackColor = true;
            this.lineStyleComboBox.Properties.Appearance.Options.UseForeColor = true;
            this.lineStyleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lineStyleComboBox.Properties.Buttons"))))});
            this.lineStyleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lineStyleComboBox.EditValueChanged += new System.EventHandler(this.lineStyleComboBox_SelectionChangeCommitted);
            // 
            // checkBoxAuto
            // 
            resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Properties.AutoWidth = true;
            this.checkBoxAuto.Properties.Caption = resources.GetString("checkBoxAuto.Properties.Caption");
            this.checkBoxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.checkBoxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // LineStyleOptions
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LineStyleOptions";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineWidth.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Loads the values of a single selection. For example, custom false leaves Auto checked,
		/// and IsCustom then returns false.
		/// </summary>
		public void RefreshSettings(DashStyle style, float width, bool custom)
		{
			this.initializing = true;
			this.dashStyle = style;
			this.lineWeight = width;
			this.checkBoxAuto.Checked = !custom;
			// Setting the combo fires EditValueChanged, which the flag turns into a no-op.
			this.lineStyleComboBox.SelectedItem = this.dashStyle;
			this.SetLineWeightValue(false);

			initializing = false;
		}


		/// <summary>
		/// A null argument means the selected items differ. The matching editor is cleared, and the
		/// stored dashStyle or lineWeight keeps its earlier value.
		/// </summary>
		public void RefreshSettingsMultiselect(DashStyle? style, float? width, bool? custom)
		{
			this.initializing = true;

			if (style == null)
			{
				this.lineStyleComboBox.SelectedItem = null;
			}
			else
			{
				this.dashStyle = (DashStyle)style;
				this.lineStyleComboBox.SelectedItem = (DashStyle)style;
			}
			if (width == null)
			{
				this.spinEditLineWidth.EditValue = null;
			}
			else
			{
				this.lineWeight = (float)width;
				this.SetLineWeightValue(false);
			}
			if (custom == null)
			{
				// A mixed custom state shows Auto unchecked, and IsCustom then reports true.
				this.checkBoxAuto.Checked = false;
			}
			else
			{
				// Auto is checked only when custom is false, which keeps IsCustom equal to the
				// value passed in.
				this.checkBoxAuto.Checked = ((bool)custom == false);
			}

			initializing = false;
		}

		private void SetLineWeightValue(bool reset)
		{
			this.spinEditLineWidth.Enabled = true;
			// The float weight becomes a decimal for the editor, so 2.5f becomes 2.5m.
			decimal measurementValue = Convert.ToDecimal(this.lineWeight);
			// Setting Value raises ValueChanged, so callers set initializing first.
			this.spinEditLineWidth.Value = measurementValue;
		}


		private void lineStyleComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (initializing)
				return;

			dashStyle = (DashStyle)lineStyleComboBox.SelectedItem;

			// Suppresses the width and Auto handlers so LineChange is raised only once for this
			// edit.
			initializing = true;
			// Refills the width editor from the stored weight, even if a multi-selection refresh
			// had cleared it.
			SetLineWeightValue(true);
			if ( checkBoxAuto.Checked)
				checkBoxAuto.Checked = false;

			OnLineChanged();

			// The specific event is raised after the flag is cleared, so handler changes to this
			// control count as user edits.
			initializing = false;
			OnLineStyleChanged();
		}

		private void spinEditLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if (initializing)
				return;

			initializing = true;

			// Converts the editor's decimal back to a float, and this value is what Weight
			// returns.
			lineWeight = (float)(float)spinEditLineWidth.Value;

			if (checkBoxAuto.Checked)
				checkBoxAuto.Checked = false;

			OnLineChanged();

			initializing = false;
			OnLineWidthChanged();
		}



		/// <summary>
		/// Only user toggles get past the guard, because every code path that sets Checked raises
		/// the flag first.
		/// </summary>
		private void checkBoxAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializing)
				return;

			OnLineChanged();
			// Unchecking Auto raises only LineChange.
			if (checkBoxAuto.Checked)
				OnLineAutoChecked();
		}

		/// <summary>
		/// A set-only property that passes the color to the combo box, and a null value is ignored.
		/// </summary>
		public WizColor DisplayColor
		{
			set
			{
				if (value != null)
				{
					this.lineStyleComboBox.SetLineColor(value.Color);
				}
			}
		}

		public bool IsCustom
		{
			get
			{
				return this.checkBoxAuto.Checked == false;
			}
		}

		/// <summary>
		/// May differ from the combo's display when a multi-selection refresh cleared it, because
		/// the stored value is kept.
		/// </summary>
		public DashStyle DashStyle
		{
			get
			{
				return dashStyle;
			}
		}

		public float Weight
		{
			get
			{
				return lineWeight;
			}
		}
	}
}
