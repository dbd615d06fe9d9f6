/*
 * Extends IStyle with an area style and setters for color, pattern and border, each with a flag
 * that marks the value as custom.
 */
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ICustomStyle : IStyle
	{
		void UpdateStyleSettings(WizColor color, PatternStyle pattern);
		AreaStyle Style { get; set; }
		void SetColor(WizColor color, bool isCustom);
		void SetPattern(PatternStyle pattern, bool isCustom);
		void SetBorder(DashStyle borderStyle, bool isCustom);
	}

}
