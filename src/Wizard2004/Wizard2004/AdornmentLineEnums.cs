/*
 * Declares adornment-line states, supported chart types, line styles and drag actions, plus
 * comparison operators for conditional formats. Every enum except FormatConditionOperator relies
 * on implicit sequential values, so a member inserted mid-list renumbers all later ones.
 */
namespace Wizard2004
{
	using System;

	public enum AdornmentLineStatus
	{
		Automatic,
		Modified,
		None,
		UserChanged,
		Created,
		Default,
		OK,
		Auto,
		UserEntered,
		Manual,
		Pasted,
		NotSet,
		UserSet,
		Normal,
		Wizard,
		Custom
	}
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

	/// <summary>
	/// InvalidAction is 4 and None is 5, so default(AdornmentLineActions) is MoveUpDown, not None.
	/// </summary>
	public enum AdornmentLineActions
	{
		MoveUpDown,
		MoveLeftRight,
		ChangeStartBar,
		ChangeEndBar,
		InvalidAction,
		None,
		ChangeStartSegment,
		ChangeEndSegment
	}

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
        /// <summary>
        /// These follow ManualColor implicitly: IsEmpty 10, Undefined 11, Expression 12, NOT_BLANKS
        /// 13, No_Condition 14, NoOp 15.
        /// </summary>
        IsEmpty,
        Undefined,
        Expression,
        NOT_BLANKS,
        No_Condition,
        NoOp,
        /// <summary>
        /// Each name from here on aliases a value from 0 to 8, so ToString may return any spelling;
        /// compare values rather than names, and a switch cannot list two aliases of one value.
        /// </summary>
        GreaterThan = Greater,
        LessThan = Less,
        GreaterThanOrEqual = GreaterEqual,
        LessThanOrEqual = LessEqual,
        NONE = None,
        GreaterOrEqual = GreaterEqual,
        LessOrEqual = LessEqual,
        EQUAL = Equal,
        GREATER = Greater,
        GREATER_EQUAL = GreaterEqual,
        LESS = Less,
        LESS_EQUAL = LessEqual,
        NOT_EQUAL = NotEqual,
        BETWEEN = Between,
        NOT_BETWEEN = NotBetween,
        GreaterOrEqualThan = GreaterEqual,
        LessOrEqualThan = LessEqual,
        EqualTo = Equal
	}
}
