/*
 * Lets the user choose which part of copied cells to paste, an arithmetic operation to apply
 * against the target cells, and whether to skip blanks or transpose. The caller reads these
 * choices after the dialog closes through four read-only properties. Each property reads the
 * current state of the controls rather than storing a value. Radio buttons sharing a panel form
 * one group, so each group has at most one checked button.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using yHTWWbPRg2BvKYJNdxx;
namespace Wizard2004
{
	public class PasteSpecial : Form
	{
		private IContainer components = null;
		private RadioButton radioAll;
		private Button buttonCancel;
		private Button buttonOk;
		private Panel panelPaste;
		private RadioButton radioValidation;
		private RadioButton radioComments;
		private RadioButton radioColumnWidths;
		private RadioButton radioFormats;
		private RadioButton radioFormulasAndNumberFormats;
		private RadioButton radioFormulas;
		private RadioButton radioValuesAndNumberFormats;
		private RadioButton radioValues;
		private RadioButton radioAllExceptBorders;
		private CheckBox checkSkipBlanks;
		private CheckBox checkTranspose;
		private Panel panelPasteSeparator;
		private Label labelPaste;
		private Panel panelOptionsSeparator;
		private Panel panelOperation;
		private RadioButton radioDivide;
		private Panel panelOperationSeparator;
		private Label labelOperation;
		private RadioButton radioMultiply;
		private RadioButton radioSubtract;
		private RadioButton radioAdd;
		private RadioButton radioNone;
		private Panel panelOptions;

		/// <summary>
		/// Checks the paste radio buttons in a fixed order and maps the first checked one to its
		/// PasteType. If none is checked, it falls back to All, which is also the starting choice.
		/// </summary>
		public SpreadsheetGear.PasteType PasteType
		{
			get
			{
				if (this.radioAll.Checked)
				{
					return SpreadsheetGear.PasteType.All;
				}
				if (this.radioValues.Checked)
				{
					return SpreadsheetGear.PasteType.Values;
				}
				if (this.radioFormulas.Checked)
				{
					return SpreadsheetGear.PasteType.Formulas;
				}
				if (this.radioFormats.Checked)
				{
					return SpreadsheetGear.PasteType.Formats;
				}
				if (this.radioComments.Checked)
				{
					return SpreadsheetGear.PasteType.Comments;
				}
				if (this.radioAllExceptBorders.Checked)
				{
					return SpreadsheetGear.PasteType.AllExceptBorders;
				}
				if (this.radioValuesAndNumberFormats.Checked)
				{
					return SpreadsheetGear.PasteType.ValuesAndNumberFormats;
				}
				if (this.radioFormulasAndNumberFormats.Checked)
				{
					return SpreadsheetGear.PasteType.FormulasAndNumberFormats;
				}
				if (this.radioColumnWidths.Checked)
				{
					return SpreadsheetGear.PasteType.ColumnWidths;
				}
				if (this.radioValidation.Checked)
				{
					return SpreadsheetGear.PasteType.Validation;
				}
				return SpreadsheetGear.PasteType.All;
			}
		}

		/// <summary>
		/// Works the same way for the operation group: the first checked button wins, and if none
		/// is checked the result is None.
		/// </summary>
		public SpreadsheetGear.PasteOperation PasteOperation
		{
			get
			{
				if (this.radioNone.Checked)
				{
					return SpreadsheetGear.PasteOperation.None;
				}
				if (this.radioAdd.Checked)
				{
					return SpreadsheetGear.PasteOperation.Add;
				}
				if (this.radioSubtract.Checked)
				{
					return SpreadsheetGear.PasteOperation.Subtract;
				}
				if (this.radioMultiply.Checked)
				{
					return SpreadsheetGear.PasteOperation.Multiply;
				}
				if (this.radioDivide.Checked)
				{
					return SpreadsheetGear.PasteOperation.Divide;
				}
				return SpreadsheetGear.PasteOperation.None;
			}
		}

		public bool SkipBlanksCells
		{
			get
			{
				return this.checkSkipBlanks.Checked;
			}
		}

		public bool TransposeCells
		{
			get
			{
				return this.checkTranspose.Checked;
			}
		}

		/// <summary>
		/// Frees the designer container only on an explicit dispose, not during finalization.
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
		/// Suspends layout on the form and its three panels while it applies resources and nests
		/// the controls, then resumes layout so positions are computed once. radioAll and radioNone
		/// start checked. Enter triggers Ok and Escape triggers Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PasteSpecial));
			this.radioAll = new RadioButton();
			this.buttonCancel = new Button();
			this.buttonOk = new Button();
			this.panelPaste = new Panel();
			this.radioValidation = new RadioButton();
			this.radioComments = new RadioButton();
			this.panelPasteSeparator = new Panel();
			this.radioColumnWidths = new RadioButton();
			this.labelPaste = new Label();
			this.radioFormats = new RadioButton();
			this.radioFormulasAndNumberFormats = new RadioButton();
			this.radioFormulas = new RadioButton();
			this.radioValuesAndNumberFormats = new RadioButton();
			this.radioValues = new RadioButton();
			this.radioAllExceptBorders = new RadioButton();
			this.checkSkipBlanks = new CheckBox();
			this.checkTranspose = new CheckBox();
			this.panelOptionsSeparator = new Panel();
			this.panelOperation = new Panel();
			this.radioDivide = new RadioButton();
			this.panelOperationSeparator = new Panel();
			this.labelOperation = new Label();
			this.radioMultiply = new RadioButton();
			this.radioSubtract = new RadioButton();
			this.radioAdd = new RadioButton();
			this.radioNone = new RadioButton();
			this.panelOptions = new Panel();
			this.panelPaste.SuspendLayout();
			this.panelOperation.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			componentResourceManager.ApplyResources(this.radioAll, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226254));
			this.radioAll.Checked = true;
			this.radioAll.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226282);
			this.radioAll.TabStop = true;
			this.radioAll.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.buttonCancel, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226310));
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226338);
			componentResourceManager.ApplyResources(this.buttonOk, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226366));
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226386);
			componentResourceManager.ApplyResources(this.panelPaste, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226406));
			this.panelPaste.Controls.Add(this.radioValidation);
			this.panelPaste.Controls.Add(this.radioComments);
			this.panelPaste.Controls.Add(this.panelPasteSeparator);
			this.panelPaste.Controls.Add(this.radioColumnWidths);
			this.panelPaste.Controls.Add(this.labelPaste);
			this.panelPaste.Controls.Add(this.radioFormats);
			this.panelPaste.Controls.Add(this.radioFormulasAndNumberFormats);
			this.panelPaste.Controls.Add(this.radioFormulas);
			this.panelPaste.Controls.Add(this.radioValuesAndNumberFormats);
			this.panelPaste.Controls.Add(this.radioValues);
			this.panelPaste.Controls.Add(this.radioAllExceptBorders);
			this.panelPaste.Controls.Add(this.radioAll);
			this.panelPaste.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226422);
			componentResourceManager.ApplyResources(this.radioValidation, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226438));
			this.radioValidation.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226466);
			this.radioValidation.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioComments, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226494));
			this.radioComments.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226522);
			this.radioComments.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.panelPasteSeparator, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226550));
			this.panelPasteSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.panelPasteSeparator.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226566);
			componentResourceManager.ApplyResources(this.radioColumnWidths, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226582));
			this.radioColumnWidths.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226610);
			this.radioColumnWidths.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.labelPaste, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226638));
			this.labelPaste.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226654);
			componentResourceManager.ApplyResources(this.radioFormats, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226670));
			this.radioFormats.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226698);
			this.radioFormats.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioFormulasAndNumberFormats, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226726));
			this.radioFormulasAndNumberFormats.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226754);
			this.radioFormulasAndNumberFormats.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioFormulas, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226782));
			this.radioFormulas.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226810);
			this.radioFormulas.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioValuesAndNumberFormats, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226838));
			this.radioValuesAndNumberFormats.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226866);
			this.radioValuesAndNumberFormats.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioValues, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226894));
			this.radioValues.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226922);
			this.radioValues.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioAllExceptBorders, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226950));
			this.radioAllExceptBorders.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(226978);
			this.radioAllExceptBorders.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.checkSkipBlanks, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227006));
			this.checkSkipBlanks.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227028);
			this.checkSkipBlanks.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.checkTranspose, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227050));
			this.checkTranspose.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227072);
			this.checkTranspose.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.panelOptionsSeparator, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227094));
			this.panelOptionsSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.panelOptionsSeparator.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227110);
			componentResourceManager.ApplyResources(this.panelOperation, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227126));
			this.panelOperation.Controls.Add(this.radioDivide);
			this.panelOperation.Controls.Add(this.panelOperationSeparator);
			this.panelOperation.Controls.Add(this.labelOperation);
			this.panelOperation.Controls.Add(this.radioMultiply);
			this.panelOperation.Controls.Add(this.radioSubtract);
			this.panelOperation.Controls.Add(this.radioAdd);
			this.panelOperation.Controls.Add(this.radioNone);
			this.panelOperation.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227142);
			componentResourceManager.ApplyResources(this.radioDivide, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227158));
			this.radioDivide.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227190);
			this.radioDivide.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.panelOperationSeparator, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227222));
			this.panelOperationSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.panelOperationSeparator.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227238);
			componentResourceManager.ApplyResources(this.labelOperation, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227254));
			this.labelOperation.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227270);
			componentResourceManager.ApplyResources(this.radioMultiply, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227286));
			this.radioMultiply.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227318);
			this.radioMultiply.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioSubtract, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227350));
			this.radioSubtract.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227382);
			this.radioSubtract.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioAdd, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227414));
			this.radioAdd.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227446);
			this.radioAdd.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioNone, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227478));
			this.radioNone.Checked = true;
			this.radioNone.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227510);
			this.radioNone.TabStop = true;
			this.radioNone.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.panelOptions, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227542));
			this.panelOptions.Controls.Add(this.panelOptionsSeparator);
			this.panelOptions.Controls.Add(this.checkSkipBlanks);
			this.panelOptions.Controls.Add(this.checkTranspose);
			this.panelOptions.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227558);
			this.AcceptButton = this.buttonOk;
			componentResourceManager.ApplyResources(this, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227574));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.panelOperation);
			this.Controls.Add(this.panelPaste);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(227588);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.panelPaste.ResumeLayout(false);
			this.panelPaste.PerformLayout();
			this.panelOperation.ResumeLayout(false);
			this.panelOperation.PerformLayout();
			this.panelOptions.ResumeLayout(false);
			this.panelOptions.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
