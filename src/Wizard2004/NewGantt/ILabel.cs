/*
 * Extends IAppearance with label text and an IWizLabel, plus calls that change alignment and
 * orientation; VerticalAlignmentAvailable reports whether vertical alignment applies.
 */
using Wizard2004;

namespace NewGantt
{
	public interface ILabel:IAppearance
	{
		IWizLabel WLabel { get; }
		string Text { get;set;}
		bool TextIsDefault { get; }

		void ResetLabelAlignment();
		void UpdateLabelContentAlignment(Alignment alignment);
		void SetLabelOrientation(TextOrientation textOrientation);
		bool VerticalAlignmentAvailable { get; }
	}
}
