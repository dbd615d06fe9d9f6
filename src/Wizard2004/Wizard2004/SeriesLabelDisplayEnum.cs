using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used as perameter for Charts ( BarChart, XYChart) which defines how 
	/// to display series label on the chart.
	/// </summary>
	public enum SeriesLabelDisplayEnum
	{
		/// <summary>
		/// Values are sequential, not bits; ShowAll is zero and is the default.
		/// </summary>
		ShowAll = 0x0000,		//Default

		HideAll = 0x0001,

		ShowFirstBarOnly = 0x0002,

		ShowLastBarOnly = 0x0003,

		ShowAllOutside = 0x0004,
		Hide_All = HideAll,
		Show_All = ShowAll,
		First_Bar_Only = ShowFirstBarOnly,
		Last_Bar_Only = ShowLastBarOnly,
		All_Outside = ShowAllOutside
	}
}
