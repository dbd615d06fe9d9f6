/*
 * Shows a fixed-size dialog that asks how cells should be inserted: shift right, shift down,
 * entire row or entire column. The constructor builds the controls and can disable the two column
 * choices. OK and Cancel close the form with the matching DialogResult, and SelectedOption turns
 * the checked radio button into an InsertOption.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004
{
	public class InsertCells : Form
	{
		private System.ComponentModel.IContainer components;

		private Button cancelButton;

		private Button okButton;

		private System.Windows.Forms.Label promptLabel;

		private RadioButton shiftCellsRightRadioButton;

		private RadioButton shiftCellsDownRadioButton;

		private RadioButton entireRowRadioButton;

		private RadioButton entireColumnRadioButton;

		private Panel separatorPanel;

		public InsertCells(bool allowColumnOperations)
		{
			// This has to run first, because it creates the radio buttons that the next line
			// reads.
			InitializeComponent();
			// Disabling a button does not uncheck it. Since shift-down starts checked, the
			// selection still defaults to shift-down when column operations are off.
			this.shiftCellsRightRadioButton.Enabled = this.entireColumnRadioButton.Enabled = allowColumnOperations;
		}

		/// <summary>
		/// Reads the radio buttons in fixed order, so the first checked one wins.
		/// </summary>
		internal InsertOption SelectedOption
		{
			get
			{
				if (this.shiftCellsRightRadioButton.Checked)
				{
					return InsertOption.ShiftCellsRight;
				}
				if (this.shiftCellsDownRadioButton.Checked)
				{
					return InsertOption.ShiftCellsDown;
				}
				if (this.entireRowRadioButton.Checked)
				{
					return InsertOption.EntireRow;
				}
				if (this.entireColumnRadioButton.Checked)
				{
					return InsertOption.EntireColumn;
				}
				// Only reached if no radio button is checked; the designer checks shift-down by
				// default, so this needs the buttons unchecked from code.
				return InsertOption.None;
			}
		}

		/// <summary>
		/// Also disposes the designer container when it exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ApplyResources pulls each control's text, position and size from the form's resources.
		/// AcceptButton and CancelButton tie the Enter and Escape keys to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InsertCells));
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.promptLabel = new System.Windows.Forms.Label();
			this.shiftCellsRightRadioButton = new RadioButton();
			this.shiftCellsDownRadioButton = new RadioButton();
			this.entireRowRadioButton = new RadioButton();
			this.entireColumnRadioButton = new RadioButton();
			this.separatorPanel = new Panel();
			this.SuspendLayout();
			componentResourceManager.ApplyResources(this.cancelButton, "GB7ecFGUg9.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "GB7ecFGUg9.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			componentResourceManager.ApplyResources(this.okButton, "k73esg1eR0.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Name = "k73esg1eR0.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			componentResourceManager.ApplyResources(this.promptLabel, "gfhemdkcrF.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.promptLabel.Name = "gfhemdkcrF.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			componentResourceManager.ApplyResources(this.shiftCellsRightRadioButton, "EUHedeT8Zh.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.shiftCellsRightRadioButton.Name = "EUHedeT8Zh.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			this.shiftCellsRightRadioButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.shiftCellsDownRadioButton, "LNfel7ZKcs.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.shiftCellsDownRadioButton.Checked = true;
			this.shiftCellsDownRadioButton.Name = "LNfel7ZKcs.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			this.shiftCellsDownRadioButton.TabStop = true;
			this.shiftCellsDownRadioButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.entireRowRadioButton, "f1YefHCfZV.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.entireRowRadioButton.Name = "f1YefHCfZV.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			this.entireRowRadioButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.entireColumnRadioButton, "xu0e4rBWRs.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.entireColumnRadioButton.Name = "xu0e4rBWRs.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			this.entireColumnRadioButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.separatorPanel, "dajeoeMajL.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.separatorPanel.BorderStyle = BorderStyle.Fixed3D;
			this.separatorPanel.Name = "dajeoeMajL.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva";
			this.AcceptButton = this.okButton;
			componentResourceManager.ApplyResources(this, "$this.UntFqleOCoiSu3meNLZnqYGnGjyn1EmDbVCS.trpFTDMbipiwNP7RxTva");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.separatorPanel);
			this.Controls.Add(this.entireColumnRadioButton);
			this.Controls.Add(this.entireRowRadioButton);
			this.Controls.Add(this.shiftCellsDownRadioButton);
			this.Controls.Add(this.shiftCellsRightRadioButton);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertCells";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
