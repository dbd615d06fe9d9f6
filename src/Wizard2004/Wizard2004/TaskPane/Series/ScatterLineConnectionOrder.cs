/*
 * Lets the user choose how a scatter chart's line connects its data sets, using a two-item radio
 * group. SetControls loads the chart's DataSetConnectionType into the group, SaveChanges writes
 * the selection back, and each edit reaches the base class's OnEditValueChanged.
 */
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Series
{
	public class ScatterLineConnectionOrder : BaseValueChangedControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupBoxConnectionOrder;
		private DevExpress.XtraEditors.RadioGroup radioConnectionSort;

		private IScatterChart chart
		{
			// The as cast yields null when fb is not a scatter chart, so SetControls and
			// SaveChanges then return false and change nothing.
			get { return fb as IScatterChart; }
		}

		public ScatterLineConnectionOrder()
		{
			InitializeComponent();
			// Subscribed after InitializeComponent, because the radio group does not exist before
			// that call.
			radioConnectionSort.EditValueChanged += OnEditValueChanged;
		}

		protected override bool SetControls()
		{
			if (chart == null)
				return false;

			radioConnectionSort.EditValue = ((IDataSets)chart).DataSetConnectionType;

			return true;
		}
		protected override bool SaveChanges()
		{
			if (chart == null)
				return false;

			((IDataSets)chart).DataSetConnectionType = (DataSetLineEnum)radioConnectionSort.EditValue;

			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScatterLineConnectionOrder));
			this.groupBoxConnectionOrder = new DevExpress.XtraEditors.GroupControl();
			this.radioConnectionSort = new DevExpress.XtraEditors.RadioGroup();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxConnectionOrder)).BeginInit();
			this.groupBoxConnectionOrder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioConnectionSort.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxConnectionOrder
			// 
			resources.ApplyResources(this.groupBoxConnectionOrder, "groupBoxConnectionOrder");
			this.groupBoxConnectionOrder.Controls.Add(this.radioConnectionSort);
			this.groupBoxConnectionOrder.Name = "groupBoxConnectionOrder";
			// 
			// radioConnectionSort
			// 
			resources.ApplyResources(this.radioConnectionSort, "radioConnectionSort");
			this.radioConnectionSort.Name = "radioConnectionSort";
			this.radioConnectionSort.Properties.AccessibleDescription = resources.GetString("radioConnectionSort.Properties.AccessibleDescription");
			this.radioConnectionSort.Properties.AccessibleName = resources.GetString("radioConnectionSort.Properties.AccessibleName");
			this.radioConnectionSort.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioConnectionSort.Properties.Appearance.BackColor")));
			this.radioConnectionSort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioConnectionSort.Properties.Appearance.GradientMode")));
			this.radioConnectionSort.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioConnectionSort.Properties.Appearance.Image")));
			this.radioConnectionSort.Properties.Appearance.Options.UseBackColor = true;
			this.radioConnectionSort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioConnectionSort.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioConnectionSort.Properties.Items"), resources.GetString("radioConnectionSort.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioConnectionSort.Properties.Items2"), resources.GetString("radioConnectionSort.Properties.Items3"))});
			// 
			// ScatterLineConnectionOrder
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBoxConnectionOrder);
			this.MinimumSize = new System.Drawing.Size(193, 64);
			this.Name = "ScatterLineConnectionOrder";
			((System.ComponentModel.ISupportInitialize)(this.groupBoxConnectionOrder)).EndInit();
			this.groupBoxConnectionOrder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioConnectionSort.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
