using System.Windows.Forms;
using DevExpress.XtraSpreadsheet.Model;
namespace Wizard2004
{
	/// <summary>
	/// Paste special dialog: what of the copied cells is pasted.
	/// </summary>
	public class PasteSpecial2 : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupPaste;
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.RadioButton rbFormulas;
		private System.Windows.Forms.RadioButton rbValues;
		private System.Windows.Forms.RadioButton rbFormats;
		public PasteSpecial2()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The buttons share one group box, so one is checked; All starts checked.
		/// </summary>
		public ModelPasteSpecialFlags PasteType
		{
			get
			{
				if (rbFormulas.Checked)
				{
					return ModelPasteSpecialFlags.Formulas;
				}
				if (rbValues.Checked)
				{
					return ModelPasteSpecialFlags.Values;
				}
				if (rbFormats.Checked)
				{
					return ModelPasteSpecialFlags.Formats;
				}
				return ModelPasteSpecialFlags.All;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteSpecial2));
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			groupPaste = new System.Windows.Forms.GroupBox();
			rbAll = new System.Windows.Forms.RadioButton();
			rbFormulas = new System.Windows.Forms.RadioButton();
			rbValues = new System.Windows.Forms.RadioButton();
			rbFormats = new System.Windows.Forms.RadioButton();
			groupPaste.SuspendLayout();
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
			// groupPaste
			// 
			resources.ApplyResources(groupPaste, "groupPaste");
			groupPaste.Controls.Add(rbFormats);
			groupPaste.Controls.Add(rbValues);
			groupPaste.Controls.Add(rbFormulas);
			groupPaste.Controls.Add(rbAll);
			groupPaste.Name = "groupPaste";
			groupPaste.TabStop = false;
			// 
			// rbAll
			// 
			resources.ApplyResources(rbAll, "rbAll");
			rbAll.Checked = true;
			rbAll.Name = "rbAll";
			rbAll.TabStop = true;
			rbAll.UseVisualStyleBackColor = true;
			// 
			// rbFormulas
			// 
			resources.ApplyResources(rbFormulas, "rbFormulas");
			rbFormulas.Name = "rbFormulas";
			rbFormulas.UseVisualStyleBackColor = true;
			// 
			// rbValues
			// 
			resources.ApplyResources(rbValues, "rbValues");
			rbValues.Name = "rbValues";
			rbValues.UseVisualStyleBackColor = true;
			// 
			// rbFormats
			// 
			resources.ApplyResources(rbFormats, "rbFormats");
			rbFormats.Name = "rbFormats";
			rbFormats.UseVisualStyleBackColor = true;
			// 
			// PasteSpecial2
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(groupPaste);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PasteSpecial";
			ShowIcon = false;
			ShowInTaskbar = false;
			groupPaste.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
