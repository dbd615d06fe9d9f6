using System;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	/// This interfaced class is for implementation by items that can be subscribed by a NamedRange
	/// combo BOX on the Named Ranges Segment property grid page.
	/// </summary>
	public interface INamedRange
	{
		/// <summary>
		/// Cell coordinates of the item bound to the named range.
		/// </summary>
		Int32 RowIndex { get; set; }
		Int32 ColumnIndex { get; set; }
		/// <summary>
		/// Set when the item has its own data instead of the range's.
		/// </summary>
		Boolean HasCustomData { get; set; }
		string NamedRange { get; set; }
	}
}
