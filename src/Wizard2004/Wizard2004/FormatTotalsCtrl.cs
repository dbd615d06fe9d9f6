/*
 * Edits two totals settings objects: one for bar totals and one for a grand total, each with an
 * include checkbox and a number format editor. One of the three Intitialize overloads must run
 * before a checkbox is toggled or a property is read, because the handlers and getters use the
 * stored interfaces. A single-object overload hides the other group and moves its own group to the
 * top left. Checkbox changes are written to the stored object at once. A number format is only
 * copied back when the BarTotals or GrandTotal getter is read.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

namespace Wizard2004
{
	/// <summary>
	/// Lets the user include bar totals and a grand total and choose their number formats.
	/// </summary>
	public class FormatTotalsCtrl : System.Windows.Forms.UserControl
	{
		private const int kHEIGHT = 0;
		/// <summary>
		/// Horizontal offset of the grand total group when both groups are shown, so it sits beside
		/// the bar totals group.
		/// </summary>
		private const int kWIDTH = 224;
		private System.Windows.Forms.GroupBox gbxBarTotals;
		private System.Windows.Forms.CheckBox ckbIncludeBars;
		private NumberFormatEditor numBarFormatEditor;
		private System.Windows.Forms.GroupBox gbxGrandTotal;
		private System.Windows.Forms.CheckBox ckbIncludeGrandTotal;
		private NumberFormatEditor grandTotalNumberFormatEditor;
		private IGrandTotal mGrandTotal;
		private IBarTotals mBarTotals;
		private SortedList mUnits;
		private SortedList mCurrencies;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormatTotalsCtrl()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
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
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatTotalsCtrl));
			gbxBarTotals = new System.Windows.Forms.GroupBox();
			ckbIncludeBars = new System.Windows.Forms.CheckBox();
			numBarFormatEditor = new NumberFormatEditor();
			gbxGrandTotal = new System.Windows.Forms.GroupBox();
			ckbIncludeGrandTotal = new System.Windows.Forms.CheckBox();
			grandTotalNumberFormatEditor = new NumberFormatEditor();
			this.gbxBarTotals.SuspendLayout();
			this.gbxGrandTotal.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxBarTotals
			// 
			resources.ApplyResources(this.gbxBarTotals, "gbxBarTotals");
			this.gbxBarTotals.Controls.Add(this.ckbIncludeBars);
			this.gbxBarTotals.Controls.Add(this.numBarFormatEditor);
			this.gbxBarTotals.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxBarTotals.Name = "gbxBarTotals";
			this.gbxBarTotals.TabStop = false;
			// 
			// ckbIncludeBars
			// 
			resources.ApplyResources(this.ckbIncludeBars, "ckbIncludeBars");
			this.ckbIncludeBars.Name = "ckbIncludeBars";
			this.ckbIncludeBars.CheckedChanged += new System.EventHandler(this.ckbIncludeBars_CheckedChanged);
			// 
			// numBarFormatEditor
			// 
			resources.ApplyResources(this.numBarFormatEditor, "numBarFormatEditor");
			this.numBarFormatEditor.Name = "numBarFormatEditor";
			// 
			// gbxGrandTotal
			// 
			resources.ApplyResources(this.gbxGrandTotal, "gbxGrandTotal");
			this.gbxGrandTotal.Controls.Add(this.ckbIncludeGrandTotal);
			this.gbxGrandTotal.Controls.Add(this.grandTotalNumberFormatEditor);
			this.gbxGrandTotal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxGrandTotal.Name = "gbxGrandTotal";
			this.gbxGrandTotal.TabStop = false;
			// 
			// ckbIncludeGrandTotal
			// 
			resources.ApplyResources(this.ckbIncludeGrandTotal, "ckbIncludeGrandTotal");
			this.ckbIncludeGrandTotal.Name = "ckbIncludeGrandTotal";
			this.ckbIncludeGrandTotal.CheckedChanged += new System.EventHandler(this.ckbIncludeGrandTotal_CheckedChanged);
			// 
			// grandTotalNumberFormatEditor
			// 
			resources.ApplyResources(this.grandTotalNumberFormatEditor, "grandTotalNumberFormatEditor");
			this.grandTotalNumberFormatEditor.Name = "grandTotalNumberFormatEditor";
			// 
			// FormatTotalsCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.gbxBarTotals);
			this.Controls.Add(this.gbxGrandTotal);
			this.Name = "FormatTotalsCtrl";
			this.gbxBarTotals.ResumeLayout(false);
			this.gbxBarTotals.PerformLayout();
			this.gbxGrandTotal.ResumeLayout(false);
			this.gbxGrandTotal.PerformLayout();
			this.ResumeLayout(false);
		}
		#region Custom code

		public void Intitialize(IBarTotals barTotals, ref SortedList units, ref SortedList currencies)
		{
			// Sets the group and checkbox captions from the wizard's string resources, replacing
			// the text applied from the designer resources.
			InitResources();

			mBarTotals = barTotals;
			mUnits = units;
			mCurrencies = currencies;
			// The lists are stored in fields first and those fields are passed by ref, so if the
			// editor replaces a list, only this control's fields see the new one, not the caller's
			// variables.
			numBarFormatEditor.InitializeFormatEditor(mBarTotals.BarTotalsNumberFormat, ref mUnits, ref mCurrencies, true);
			numBarFormatEditor.Enabled = mBarTotals.IncludeBarTotals;
			// Setting Checked can raise CheckedChanged, whose handler dereferences mBarTotals, so
			// the field has to be assigned before this line.
			ckbIncludeBars.Checked = mBarTotals.IncludeBarTotals;
			gbxBarTotals.Location = new Point(0,0);
			gbxGrandTotal.Visible = false;
		}

		public void Intitialize(IGrandTotal grandTotal, ref SortedList units, ref SortedList currencies)
		{
			InitResources();
			mGrandTotal = grandTotal;
			mUnits = units;
			mCurrencies = currencies;
			grandTotalNumberFormatEditor.InitializeFormatEditor(mGrandTotal.GrandTotalNumberFormat, ref mUnits, ref mCurrencies, true);
			grandTotalNumberFormatEditor.Enabled = mGrandTotal.IncludeGrandTotal;
			// This can raise the grand total handler, which needs mGrandTotal set above.
			ckbIncludeGrandTotal.Checked = mGrandTotal.IncludeGrandTotal;
			gbxGrandTotal.Location = new Point(0,0);
			gbxBarTotals.Visible = false;
		}

		public void Intitialize(IBarTotals barTotals, IGrandTotal grandTotal, ref SortedList units, ref SortedList currencies)
		{    
			InitResources();

			mBarTotals = barTotals;
			mUnits = units;
			mCurrencies = currencies;
			numBarFormatEditor.InitializeFormatEditor(mBarTotals.BarTotalsNumberFormat, ref mUnits, ref mCurrencies, true);
			numBarFormatEditor.Enabled = mBarTotals.IncludeBarTotals;
			ckbIncludeBars.Checked = mBarTotals.IncludeBarTotals;
			gbxBarTotals.Location = new Point(0,0);

			mGrandTotal = grandTotal;
			grandTotalNumberFormatEditor.InitializeFormatEditor(mGrandTotal.GrandTotalNumberFormat, ref mUnits, ref mCurrencies, true);
			grandTotalNumberFormatEditor.Enabled = mGrandTotal.IncludeGrandTotal;
			ckbIncludeGrandTotal.Checked = mGrandTotal.IncludeGrandTotal;
			// With both groups shown, the grand total group starts at x = 224, to the right of the
			// bar totals group at x = 0.
			gbxGrandTotal.Location = new Point(kWIDTH,0);
		}

        private void InitResources()
        {
            gbxBarTotals.Text = WizardResourceManager.String("BarTotals");
            gbxGrandTotal.Text = WizardResourceManager.String("GrandTotal");
            ckbIncludeBars.Text = WizardResourceManager.String("IncludeBarTotals");
            ckbIncludeGrandTotal.Text = WizardResourceManager.String("IncludeGrandTotal");
        }

		private void ckbIncludeGrandTotal_CheckedChanged(object sender, System.EventArgs e)
		{
			// The include flag is committed immediately, unlike the number format, which waits for
			// the GrandTotal getter.
			mGrandTotal.IncludeGrandTotal = ckbIncludeGrandTotal.Checked;
			grandTotalNumberFormatEditor.Enabled = mGrandTotal.IncludeGrandTotal;
		}

		private void ckbIncludeBars_CheckedChanged(object sender, System.EventArgs e)
		{
			mBarTotals.IncludeBarTotals = ckbIncludeBars.Checked;
			numBarFormatEditor.Enabled = mBarTotals.IncludeBarTotals;
		}

		public IGrandTotal GrandTotal
		{
			get
			{
				// Every read copies the editor's current format into the object, so reading this
				// property is what saves the user's format choice.
				mGrandTotal.GrandTotalNumberFormat = grandTotalNumberFormatEditor.NumberFormat;
				return mGrandTotal;
			}
		}

		public IBarTotals BarTotals
		{
			get
			{
				// As with GrandTotal, the bar format is taken from the editor on each read rather
				// than when it is edited.
				mBarTotals.BarTotalsNumberFormat = numBarFormatEditor.NumberFormat;
				return mBarTotals;
			}
		}
 
		#endregion
	}
}
