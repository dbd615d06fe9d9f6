/*
 * A modal Windows Forms dialog collects paste-special choices and exposes them as PasteType,
 * PasteOperation and two flags. InitializeComponent builds the controls and takes their text and
 * layout from the form's resources. It puts the type radio buttons and the operation radio buttons
 * in separate panels, so each panel is its own exclusive group. The properties read the controls'
 * state each time they are called, so callers should read them after ShowDialog returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SpreadsheetGear;

namespace Wizard2004
{
	/// -----------------------------------------------------------------------------
	/// 
	/// <summary>
	/// Paste special dialog.
	/// </summary>
	/// -----------------------------------------------------------------------------
	public class PasteSpecial : Form
	{
		/// <summary>
		/// OK and Cancel close the dialog through their DialogResult values, and Enter and Escape
		/// map to them through AcceptButton and CancelButton.
		/// </summary>
		public PasteSpecial()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		#region Public properties

		/// <summary>
		/// Paste type.
		/// </summary>
		public PasteType PasteType
		{
			// Radio buttons in one panel are mutually exclusive, so at most one branch matches;
			// RadioNothing starts checked, so a fresh dialog reports All.
			get
			{
				// The checks run in a fixed order, but because only one radio per panel can be
				// checked, the order does not change the result.
				if (RadioNothing.Checked)
					return PasteType.All;
				if (RadioFormatAndFormula.Checked)
					return PasteType.FormulasAndNumberFormats;
				if (RadioValidataion.Checked)
					return PasteType.Validation;
				if (RadioComment.Checked)
					return PasteType.Comments;
				if (RadioFormat.Checked)
					return PasteType.Formats;
				if (RadioFormula.Checked)
					return PasteType.Formulas;
				if (RadioFormatAndValue.Checked)
					return PasteType.ValuesAndNumberFormats;
				if (RadioWithoutBorders.Checked)
					return PasteType.AllExceptBorders;
				if (RadioValue.Checked)
					return PasteType.Values;
				// The user cannot clear a radio group by clicking, so the fallback below is
				// reached only if code unchecks every radio button in panelPasteType.
				if (RadioColWidth.Checked)
					return PasteType.ColumnWidths;

				// Return all otherwise.
				return PasteType.All;
			}
		}

		/// <summary>
		/// Paste operation.
		/// </summary>
		public PasteOperation PasteOperation
		{
			// Only the radio buttons in panelOperation take part here; RadioPasteOperationNothing
			// starts checked, so an untouched dialog reports None.
			get
			{
			    // These buttons sit in panelOperation rather than panelPasteType, so picking Add,
			    // for example, leaves the chosen paste type checked.
			    if (RadioPasteOperationNothing.Checked)
			        return PasteOperation.None;
                if (RadioAdd.Checked)
					return PasteOperation.Add;
                if (RadioSubract.Checked)
                    return PasteOperation.Subtract;
                if (RadioMultipication.Checked)
                    return PasteOperation.Multiply;
                if (RadioDivide.Checked)
                    return PasteOperation.Divide;

				// If not set, return the Nothing behavior.
				return PasteOperation.None;
			}
		}

		/// <summary>
		/// Skip blanks or not.
		/// </summary>
		public bool SkipBlanksCells
		{
			// Read after the dialog closes; the result does not depend on which button closed it,
			// so callers check DialogResult before applying any choice.
			get
			{
				return CheckSkipBlanck.Checked;
			}
		}

		/// <summary>
		/// Transpose cells or not.
		/// </summary>
		public bool TransposeCells
		{
			get
			{
				// Both check boxes sit in panel3 outside either radio group, so skip blanks and
				// transpose can be set together with any type and operation.
				return CheckTranspose.Checked;
			}
		}

		#endregion Public properties

		#region Disposable

		/// <summary>
		/// Disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, never from the
			// finalizer path.
			if (disposing)
			{
				// components is never assigned in InitializeComponent, so it stays null unless set
				// elsewhere.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs on both paths, so the Form base class still releases its window
			// handle and the child controls added in InitializeComponent.
			base.Dispose(disposing);
		}

		#endregion Disposable

		#region Private methods

		/// <summary>
		/// InitializeComponent.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteSpecial));
            this.RadioNothing = new System.Windows.Forms.RadioButton();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.panelPasteType = new System.Windows.Forms.Panel();
            this.RadioColWidth = new System.Windows.Forms.RadioButton();
            this.RadioFormat = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RadioValue = new System.Windows.Forms.RadioButton();
            this.lblNothing = new System.Windows.Forms.Label();
            this.RadioComment = new System.Windows.Forms.RadioButton();
            this.RadioWithoutBorders = new System.Windows.Forms.RadioButton();
            this.RadioValidataion = new System.Windows.Forms.RadioButton();
            this.RadioFormatAndValue = new System.Windows.Forms.RadioButton();
            this.RadioFormatAndFormula = new System.Windows.Forms.RadioButton();
            this.RadioFormula = new System.Windows.Forms.RadioButton();
            this.CheckSkipBlanck = new System.Windows.Forms.CheckBox();
            this.CheckTranspose = new System.Windows.Forms.CheckBox();
            this.Divider = new System.Windows.Forms.Panel();
            this.panelOperation = new System.Windows.Forms.Panel();
            this.RadioDivide = new System.Windows.Forms.RadioButton();
            this.Divider2 = new System.Windows.Forms.Panel();
            this.lblOperation = new System.Windows.Forms.Label();
            this.RadioMultipication = new System.Windows.Forms.RadioButton();
            this.RadioSubract = new System.Windows.Forms.RadioButton();
            this.RadioAdd = new System.Windows.Forms.RadioButton();
            this.RadioPasteOperationNothing = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelPasteType.SuspendLayout();
            this.panelOperation.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadioNothing
            // 
            resources.ApplyResources(this.RadioNothing, "RadioNothing");
            this.RadioNothing.Checked = true;
            this.RadioNothing.Name = "RadioNothing";
            this.RadioNothing.TabStop = true;
            this.RadioNothing.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Name = "BtnOK";
            // 
            // panelPasteType
            // 
            resources.ApplyResources(this.panelPasteType, "panelPasteType");
            this.panelPasteType.Controls.Add(this.RadioColWidth);
            this.panelPasteType.Controls.Add(this.RadioFormat);
            this.panelPasteType.Controls.Add(this.panel2);
            this.panelPasteType.Controls.Add(this.RadioValue);
            this.panelPasteType.Controls.Add(this.lblNothing);
            this.panelPasteType.Controls.Add(this.RadioComment);
            this.panelPasteType.Controls.Add(this.RadioWithoutBorders);
            this.panelPasteType.Controls.Add(this.RadioValidataion);
            this.panelPasteType.Controls.Add(this.RadioFormatAndValue);
            this.panelPasteType.Controls.Add(this.RadioFormatAndFormula);
            this.panelPasteType.Controls.Add(this.RadioFormula);
            this.panelPasteType.Controls.Add(this.RadioNothing);
            this.panelPasteType.Name = "panelPasteType";
            // 
            // RadioColWidth
            // 
            resources.ApplyResources(this.RadioColWidth, "RadioColWidth");
            this.RadioColWidth.Name = "RadioColWidth";
            this.RadioColWidth.UseVisualStyleBackColor = true;
            // 
            // RadioFormat
            // 
            resources.ApplyResources(this.RadioFormat, "RadioFormat");
            this.RadioFormat.Name = "RadioFormat";
            this.RadioFormat.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Name = "panel2";
            // 
            // RadioValue
            // 
            resources.ApplyResources(this.RadioValue, "RadioValue");
            this.RadioValue.Name = "RadioValue";
            this.RadioValue.UseVisualStyleBackColor = true;
            // 
            // lblNothing
            // 
            resources.ApplyResources(this.lblNothing, "lblNothing");
            this.lblNothing.Name = "lblNothing";
            // 
            // RadioComment
            // 
            resources.ApplyResources(this.RadioComment, "RadioComment");
            this.RadioComment.Name = "RadioComment";
            this.RadioComment.UseVisualStyleBackColor = true;
            // 
            // RadioWithoutBorders
            // 
            resources.ApplyResources(this.RadioWithoutBorders, "RadioWithoutBorders");
            this.RadioWithoutBorders.Name = "RadioWithoutBorders";
            this.RadioWithoutBorders.UseVisualStyleBackColor = true;
            // 
            // RadioValidataion
            // 
            resources.ApplyResources(this.RadioValidataion, "RadioValidataion");
            this.RadioValidataion.Name = "RadioValidation";
            this.RadioValidataion.UseVisualStyleBackColor = true;
            // 
            // RadioFormatAndValue
            // 
            resources.ApplyResources(this.RadioFormatAndValue, "RadioFormatAndValue");
            this.RadioFormatAndValue.Name = "RadioFormatAndValue";
            this.RadioFormatAndValue.UseVisualStyleBackColor = true;
            // 
            // RadioFormatAndFormula
            // 
            resources.ApplyResources(this.RadioFormatAndFormula, "RadioFormatAndFormula");
            this.RadioFormatAndFormula.Name = "RadioFormatAndFormula";
            this.RadioFormatAndFormula.UseVisualStyleBackColor = true;
            // 
            // RadioFormula
            // 
            resources.ApplyResources(this.RadioFormula, "RadioFormula");
            this.RadioFormula.Name = "RadioFormula";
            this.RadioFormula.UseVisualStyleBackColor = true;
            // 
            // CheckSkipBlanck
            // 
            resources.ApplyResources(this.CheckSkipBlanck, "CheckSkipBlanck");
            this.CheckSkipBlanck.Name = "CheckSkipBlanck";
            this.CheckSkipBlanck.UseVisualStyleBackColor = true;
            // 
            // CheckTranspose
            // 
            resources.ApplyResources(this.CheckTranspose, "CheckTranspose");
            this.CheckTranspose.Name = "CheckTranspose";
            this.CheckTranspose.UseVisualStyleBackColor = true;
            // 
            // Divider
            // 
            resources.ApplyResources(this.Divider, "Divider");
            this.Divider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Divider.Name = "Divider";
            // 
            // panelOperation
            // 
            resources.ApplyResources(this.panelOperation, "panelOperation");
            this.panelOperation.Controls.Add(this.RadioDivide);
            this.panelOperation.Controls.Add(this.Divider2);
            this.panelOperation.Controls.Add(this.lblOperation);
            this.panelOperation.Controls.Add(this.RadioMultipication);
            this.panelOperation.Controls.Add(this.RadioSubract);
            this.panelOperation.Controls.Add(this.RadioAdd);
            this.panelOperation.Controls.Add(this.RadioPasteOperationNothing);
            this.panelOperation.Name = "panelOperation";
            // 
            // RadioDivide
            // 
            resources.ApplyResources(this.RadioDivide, "RadioDivide");
            this.RadioDivide.Name = "RadioDivide";
            this.RadioDivide.UseVisualStyleBackColor = true;
            // 
            // Divider2
            // 
            resources.ApplyResources(this.Divider2, "Divider2");
            this.Divider2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Divider2.Name = "Divider2";
            // 
            // lblOperation
            // 
            resources.ApplyResources(this.lblOperation, "lblOperation");
            this.lblOperation.Name = "lblOperation";
            // 
            // RadioMultipication
            // 
            resources.ApplyResources(this.RadioMultipication, "RadioMultipication");
            this.RadioMultipication.Name = "RadioMultipication";
            this.RadioMultipication.UseVisualStyleBackColor = true;
            // 
            // RadioSubract
            // 
            resources.ApplyResources(this.RadioSubract, "RadioSubract");
            this.RadioSubract.Name = "RadioSubract";
            this.RadioSubract.UseVisualStyleBackColor = true;
            // 
            // RadioAdd
            // 
            resources.ApplyResources(this.RadioAdd, "RadioAdd");
            this.RadioAdd.Name = "RadioAdd";
            this.RadioAdd.UseVisualStyleBackColor = true;
            // 
            // RadioPasteOperationNothing
            // 
            resources.ApplyResources(this.RadioPasteOperationNothing, "RadioPasteOperationNothing");
            this.RadioPasteOperationNothing.Checked = true;
            this.RadioPasteOperationNothing.Name = "RadioPasteOperationNothing";
            this.RadioPasteOperationNothing.TabStop = true;
            this.RadioPasteOperationNothing.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.Divider);
            this.panel3.Controls.Add(this.CheckSkipBlanck);
            this.panel3.Controls.Add(this.CheckTranspose);
            this.panel3.Name = "panel3";
            // 
            // PasteSpecial
            // 
            this.AcceptButton = this.BtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelOperation);
            this.Controls.Add(this.panelPasteType);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasteSpecial";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelPasteType.ResumeLayout(false);
            this.panelPasteType.PerformLayout();
            this.panelOperation.ResumeLayout(false);
            this.panelOperation.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion Private methods

        /// <summary>
        /// Holds designer-created components that need disposal; read only in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Forms controls

        /// <summary>
        /// Every control field is assigned only in InitializeComponent. The constructor calls it
        /// before any property can read these fields.
        /// </summary>
        private RadioButton RadioFormatAndFormula;
        private RadioButton RadioFormat;
        private Button BtnCancel;
        private Button BtnOK;
        private Panel panelPasteType;

        private RadioButton RadioWithoutBorders;
        private RadioButton RadioFormatAndValue;
        /// <summary>
        /// panel2, Divider and Divider2 have a Fixed3D border and no children, and serve only as
        /// visual separators between groups.
        /// </summary>
        private Panel panel2;
        private RadioButton RadioColWidth;
        private System.Windows.Forms.Label lblNothing;
        private RadioButton RadioValidataion;
        private RadioButton RadioComment;      
        private RadioButton RadioValue;
        private RadioButton RadioNothing;
        private RadioButton RadioFormula;
        private CheckBox CheckSkipBlanck;
        private CheckBox CheckTranspose;
        private Panel Divider;
        private Panel panelOperation;
        private RadioButton RadioPasteOperationNothing;
        private Panel Divider2;
        private System.Windows.Forms.Label lblOperation;
        private RadioButton RadioDivide;
        private RadioButton RadioMultipication;
        private RadioButton RadioAdd;
        private RadioButton RadioSubract;
        private Panel panel3;

		#endregion Forms controls
	}
}
