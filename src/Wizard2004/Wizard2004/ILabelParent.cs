/*
 * Lets a label's owner set its selected state and text color, report visibility, reset a label's
 * format, and return the default font attributes.
 */
using Wizard2004.Properties;

namespace Wizard2004
{
    public interface ILabelParent
	{
		void SetLabelSelected(bool selected);
		void SetLabelTextColor();
		bool IsVisible();
		void ResetLabelFormat(IWizLabel label);
		void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut);
	}
}
