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
		HighestOnBottom,
		HighestOnTop,
		Descending,
		Reference,
		CustomSort,
		Ascending,
		SecondSeries,
		Biggest_To_Smallest_Reversed,
		Biggest_To_Smallest,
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
		CustomSettings
	}
}
