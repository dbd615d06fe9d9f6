#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Wizard2004.Controls
{
	/// <summary>
	/// UserControl for selecting resources to include in allocation.
	/// </summary>
	public class ResourcesCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Way to set/get which selection option is currently selected
		/// </summary>
		public ResourceColumnSelection Columns 
		{
			set 
			{
				// Values not listed leave both controls unchanged. Selecting the combo entry in
				// code raises no SelectionChangeCommitted, so listeners hear of a change only
				// through the radio button.
				switch(value)
				{
					case ResourceColumnSelection.NONE:
						this.rbtnAuto.Checked = true;
						break;
					case ResourceColumnSelection.BOTH:
						this.rbtnManual.Checked = true;
						this.cmbManualSelection.SelectedIndex = 0;
						break;
					case ResourceColumnSelection.FUNCTIONs_HOURLYRATE:
						this.rbtnManual.Checked = true;
						this.cmbManualSelection.SelectedIndex = 1;
						break;
					case ResourceColumnSelection.L4_HOURLYRATE:
						this.rbtnManual.Checked = true;
						this.cmbManualSelection.SelectedIndex = 2;
						break;
					case ResourceColumnSelection.FUNCTIONs_L4:
						this.rbtnManual.Checked = true;
						this.cmbManualSelection.SelectedIndex = 3;
						break;
					default:
						break;
				}
			}
			get
			{

				if (this.rbtnAuto.Checked)
					return ResourceColumnSelection.NONE;

				// The combo index order must match the order of the cases in the setter, or a
				// value will not round-trip.
				switch(this.cmbManualSelection.SelectedIndex)
				{
					case 0:
						return ResourceColumnSelection.BOTH;
					case 1:
						return ResourceColumnSelection.FUNCTIONs_HOURLYRATE;
					case 2:
						return ResourceColumnSelection.L4_HOURLYRATE;
					case 3:
						return ResourceColumnSelection.FUNCTIONs_L4;
				}
				// This covers SelectedIndex -1, when nothing is selected yet, so manual mode with
				// no entry reads as BOTH.
				return ResourceColumnSelection.BOTH;
			}
		}

		/// <summary>
		/// Selects the combo box entry that matches the visible columns
		/// </summary>
		/// <param name="column1">True if first column should be visible, False otherwise</param>
		/// <param name="column2">True if second column should be visible, False otherwise</param>
		public void SetVisibleColumns(bool column1, bool column2)
		{
			// Each flag adds its own weight, so the index is 0 to 3; for example, column1 and
			// column2 both true give 1 + 2 = 3.
			int resVal = 0;
			
			if (column1)
				resVal = 1;

			if (column2)
				resVal += 2;

			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so listeners
			// are not told of this change.
			this.cmbManualSelection.SelectedIndex = resVal;
		}		
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton rbtnAuto;
		private System.Windows.Forms.RadioButton rbtnManual;
		private System.Windows.Forms.ComboBox cmbManualSelection;

		public event System.EventHandler OnSelectionChanged;
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#endregion

		/// <summary>
		/// Event that is fired if the radio for the user to select the columns manualy is checked.
		/// With this event the check of the combo box is dependend.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbtnManual_CheckedChanged(object sender, System.EventArgs e)
		{
			// This handler runs on both check and uncheck, so switching between auto and manual
			// shows or hides the combo and raises OnSelectionChanged once.
			this.cmbManualSelection.Visible = rbtnManual.Checked;
			if (OnSelectionChanged != null) OnSelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// Event is fired if the selection of the combo box has changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbManualSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Only user picks raise SelectionChangeCommitted, so this does not fire on changes
			// made through Columns or SetVisibleColumns.
			if (OnSelectionChanged != null) OnSelectionChanged(this, new EventArgs());
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcesCtrl));
			this.cmbManualSelection = new System.Windows.Forms.ComboBox();
			this.rbtnManual = new System.Windows.Forms.RadioButton();
			this.rbtnAuto = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// cmbManualSelection
			// 
			resources.ApplyResources(this.cmbManualSelection, "cmbManualSelection");
			this.cmbManualSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbManualSelection.Items.AddRange(new object[] {
            resources.GetString("cmbManualSelection.Items"),
            resources.GetString("cmbManualSelection.Items1"),
            resources.GetString("cmbManualSelection.Items2"),
            resources.GetString("cmbManualSelection.Items3")});
			this.cmbManualSelection.Name = "cmbManualSelection";
			this.cmbManualSelection.SelectionChangeCommitted += new System.EventHandler(this.cmbManualSelection_SelectionChangeCommitted);
			// 
			// rbtnManual
			// 
			resources.ApplyResources(this.rbtnManual, "rbtnManual");
			this.rbtnManual.Name = "rbtnManual";
			this.rbtnManual.CheckedChanged += new System.EventHandler(this.rbtnManual_CheckedChanged);
			// 
			// rbtnAuto
			// 
			resources.ApplyResources(this.rbtnAuto, "rbtnAuto");
			this.rbtnAuto.Checked = true;
			this.rbtnAuto.Name = "rbtnAuto";
			this.rbtnAuto.TabStop = true;
			// 
			// ResourcesCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cmbManualSelection);
			this.Controls.Add(this.rbtnManual);
			this.Controls.Add(this.rbtnAuto);
			this.Name = "ResourcesCtrl";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
