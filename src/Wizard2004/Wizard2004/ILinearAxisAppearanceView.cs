/*
 * Declares an axis appearance view with readable Hide and Show flags, plus three write-only
 * Visible setters for the gridline, outer-label and zero-line options.
 */
using System.Windows.Forms;

namespace Wizard2004
{
	public interface ILinearAxisAppearanceView : IPresentationViewBase
	{
		bool HideAxis { get;  set;}
		bool HideTickmarks { get; set; }
		bool HideLine { get; set; }
		bool HideTitle { get; set; }
		bool HideDashedZeroLine { get; set; }
		bool HideLabels { get; set; }
		bool ShowGridlines { get; set; }
		bool FormatOuterTicLabelsOnly { get; set; }

		bool ShowGridlinesVisible { set;}
		bool OuterTicLabelsOnlyVisible { set;}
		bool HideDashedZeroLineVisible { set;}
	}
}
