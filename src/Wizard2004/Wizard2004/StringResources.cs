using System.Globalization;

namespace Wizard2004
{
	/// <summary>
	/// The code's hidden texts are not here: each is given as a placeholder, "h" and its number. Also the names
	/// of the line title menu items.
	/// </summary>
	public static class StringResources
	{
		public const string Segment_Comparison_Lines = "SegmentComparisonLinePopupMenu_ScTitleText";
		public const string Vertical_Lines = "VerticalLinePopupMenu_VlTitleText";

		public static string Get(int id)
		{
			return "h" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
