using System;

namespace Wizard2004
{
	/// <summary>
	/// These are the BarSort order. The order of the Enum declaration is important as
	/// we are using its value for comparison.
	/// </summary>
	public enum SortTypeEnum
	{
		/// <summary>
		/// Members are compared by value, so keep the numbers: NoSort is lowest at 1 and Custom
		/// highest at 5.
		/// </summary>
		Custom = 5, 
		ReverseOrder = 4,
		BiggestOnRightTop = 3,
		BiggestOnLeftBottom = 2,
		NoSort = 1,
		Descending = 6,
		Reference,
		Ascending,
		SecondSeries,
		Right,
		Left,
		Top,
		FirstOnBottom,
		FirstOntop,
		Decreasing,
		Increasing,
		InitialValues,
		InversedValues,
		None,
		OnlyClusteringValue,
		CustomSettings,
		HighestOnBottom = BiggestOnLeftBottom,
		HighestOnTop = BiggestOnRightTop,
		CustomSort = Custom,
		Biggest_To_Smallest_Reversed = BiggestOnRightTop,
		Biggest_To_Smallest = BiggestOnLeftBottom
	}
}
