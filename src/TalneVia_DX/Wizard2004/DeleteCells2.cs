/*
 * A fixed dialog asks how to delete cells and offers four mutually exclusive choices, with the
 * checked one reported through Option. A caller can build it with column operations turned off,
 * which greys out Shift left and Entire column. OK and Cancel set the dialog result.
 */
using System.Windows.Forms;
using DeleteOption2 = Wizard2004.DeleteOption;
namespace Wizard2004
{
	public class DeleteCells2 : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.RadioButton rbShiftCellsLeft;
		private System.Windows.Forms.RadioButton rbShiftCellsUp;
		private System.Windows.Forms.RadioButton rbEntireRow;
		private System.Windows.Forms.RadioButton rbEntireColumn;
		private System.Windows.Forms.Panel separatorPanel;
		public DeleteCells2()
		{
			// The parameterless form leaves all four choices enabled.
			InitializeComponent();
		}
		public DeleteCells2(bool enableColumnOperations)
		{
			InitializeComponent();
			// Shift left and entire column are switched off together when column operations are
			// not allowed. Shift up starts checked, so no disabled choice is selected by default.
			rbShiftCellsLeft.Enabled = rbEntireColumn.Enabled = enableColumnOperations;
		}
		/// <summary>
		/// All four buttons share the form as parent, so at most one is checked. None is returned
		/// only when none is checked.
		/// </summary>
		internal DeleteOption2 Option
		{
			get
			{
				// Shift up is checked by default, so a dialog the user has not changed returns
				// ShiftCellsUp.
				if (rbShiftCellsLeft.Checked)
				{
					return DeleteOption2.ShiftCellsLeft;
				}
				if (rbShiftCellsUp.Checked)
				{
					return DeleteOption2.ShiftCellsUp;
				}
				if (rbEntireRow.Checked)
				{
					return DeleteOption2.EntireRow;
				}
				if (rbEntireColumn.Checked)
				{
					return DeleteOption2.EntireColumn;
				}
				return DeleteOption2.None;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteCells2));
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			promptLabel = new System.Windows.Forms.Label();
			rbShiftCellsLeft = new System.Windows.Forms.RadioButton();
			rbShiftCellsUp = new System.Windows.Forms.RadioButton();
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
			// rbShiftCellsLeft
			// 
			resources.ApplyResources(rbShiftCellsLeft, "rbShiftCellsLeft");
			rbShiftCellsLeft.Name = "rbShiftCellsLeft";
			rbShiftCellsLeft.UseVisualStyleBackColor = true;
			// 
			// rbShiftCellsUp
			// 
			resources.ApplyResources(rbShiftCellsUp, "rbShiftCellsUp");
			rbShiftCellsUp.Checked = true;
			rbShiftCellsUp.Name = "rbShiftCellsUp";
			rbShiftCellsUp.TabStop = true;
			rbShiftCellsUp.UseVisualStyleBackColor = true;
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
			// DeleteCells2
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(separatorPanel);
			Controls.Add(rbEntireColumn);
			Controls.Add(rbEntireRow);
			Controls.Add(rbShiftCellsUp);
			Controls.Add(rbShiftCellsLeft);
			Controls.Add(promptLabel);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DeleteCells";
			ShowIcon = false;
			ShowInTaskbar = false;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
