using System.Windows.Forms;
using InsertOption2 = Wizard2004.InsertOption;
namespace Wizard2004
{
	public class InsertCells2 : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.RadioButton rbShiftCellsRight;
		private System.Windows.Forms.RadioButton rbShiftCellsDown;
		private System.Windows.Forms.RadioButton rbEntireRow;
		private System.Windows.Forms.RadioButton rbEntireColumn;
		private System.Windows.Forms.Panel separatorPanel;
		public InsertCells2(bool enableColumnOperations)
		{
			InitializeComponent();
			// Shift right and entire column are switched off together when column operations are
			// not allowed. Shift down starts checked, so no disabled choice is selected by default.
			rbShiftCellsRight.Enabled = rbEntireColumn.Enabled = enableColumnOperations;
		}
		/// <summary>
		/// All four buttons share the form as parent, so at most one is checked. None is returned
		/// only when none is checked.
		/// </summary>
		internal InsertOption2 Option
		{
			get
			{
				if (rbShiftCellsRight.Checked)
				{
					return InsertOption2.ShiftCellsRight;
				}
				if (rbShiftCellsDown.Checked)
				{
					return InsertOption2.ShiftCellsDown;
				}
				if (rbEntireRow.Checked)
				{
					return InsertOption2.EntireRow;
				}
				if (rbEntireColumn.Checked)
				{
					return InsertOption2.EntireColumn;
				}
				return InsertOption2.None;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertCells2));
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			promptLabel = new System.Windows.Forms.Label();
			rbShiftCellsRight = new System.Windows.Forms.RadioButton();
			rbShiftCellsDown = new System.Windows.Forms.RadioButton();
			rbEntireRow = new System.Windows.Forms.RadioButton();
			rbEntireColumn = new System.Windows.Forms.RadioButton();
			separatorPanel = new System.Windows.Forms.Panel();
			SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Name = "buttonOK";
			// 
			// promptLabel
			// 
			resources.ApplyResources(promptLabel, "label1");
			promptLabel.Name = "label1";
			// 
			// rbShiftCellsRight
			// 
			resources.ApplyResources(rbShiftCellsRight, "rbShiftCellsRight");
			rbShiftCellsRight.Name = "rbShiftCellsRight";
			rbShiftCellsRight.UseVisualStyleBackColor = true;
			// 
			// rbShiftCellsDown
			// 
			resources.ApplyResources(rbShiftCellsDown, "rbShiftCellsDown");
			rbShiftCellsDown.Checked = true;
			rbShiftCellsDown.Name = "rbShiftCellsDown";
			rbShiftCellsDown.TabStop = true;
			rbShiftCellsDown.UseVisualStyleBackColor = true;
			// 
			// rbEntireRow
			// 
			resources.ApplyResources(rbEntireRow, "rbEntireRow");
			rbEntireRow.Name = "rbEntireRow";
			rbEntireRow.UseVisualStyleBackColor = true;
			// 
			// rbEntireColumn
			// 
			resources.ApplyResources(rbEntireColumn, "rbEntireColumn");
			rbEntireColumn.Name = "rbEntireColumn";
			rbEntireColumn.UseVisualStyleBackColor = true;
			// 
			// separatorPanel
			// 
			resources.ApplyResources(separatorPanel, "panel1");
			separatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			separatorPanel.Name = "panel1";
			// 
			// InsertCells2
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(separatorPanel);
			Controls.Add(rbEntireColumn);
			Controls.Add(rbEntireRow);
			Controls.Add(rbShiftCellsDown);
			Controls.Add(rbShiftCellsRight);
			Controls.Add(promptLabel);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "InsertCells";
			ShowIcon = false;
			ShowInTaskbar = false;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
