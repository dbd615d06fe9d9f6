namespace Wizard2004
{
	using System;

	public enum AdornmentLineStatus
	{
		Automatic,
		Modified
	}
	/// <summary>
	/// The trailing numbers must match declaration order; reordering members makes them wrong.
	/// </summary>
	public enum AdornmentLineChartTypes
	{
		VerticalStacked,		//  0
	    VerticalCluster,		//  1
		HorizontalStacked,		//  2
		HorizontalCluster,		//  3
        VerticalCascade,		//  4
        HorizontalCascade,		//  5
        NotSupported,			//  6
        Vertical,				//  7
        Horizontal,				//  8
        VerticalLine			//  9
	}
	public enum AdornmentLineStyles {AverageLine, GrowthLine, CategoryLine, SegmentLine};

	public enum AdornmentLineActions
	{
		MoveUpDown,
		MoveLeftRight,
		ChangeStartBar,
		ChangeEndBar,
		InvalidAction,
		None
	}

	/// <summary>
	/// Explicit values, so adding a member does not renumber stored operators.
	/// </summary>
	[Serializable]
	public enum FormatConditionOperator
	{
        None = 0,
        Between = 1,
        NotBetween = 2,
        Equal = 3,
        NotEqual = 4,
        Greater = 5,
        Less = 6,
        GreaterEqual = 7,
        LessEqual = 8,
        ManualColor = 9,
	}
}
