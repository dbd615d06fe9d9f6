/*
 * Declares a grand total: its value, label, default text and default label, number format and
 * include flag, plus calls to compute it and set its text.
 */
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface IGrandTotal
	{
		IWizLabel LabelGrandTotal { get; set; }
		double GrandTotal { get; }
		string GrandTotalDefaultText { get; }
		IWizLabel GrandTotalDefaultLabel { get; }
		bool IncludeGrandTotal { get; set; }
		NumberFormat GrandTotalNumberFormat { get; set; }
		void SetGrandTotalText();
		void CalculateGrandTotal();
	}
}
