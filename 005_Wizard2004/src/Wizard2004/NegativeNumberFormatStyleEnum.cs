namespace Wizard2004
{
    /// <summary>
    /// NoDash is -1, kept apart from the zero-based dash styles.
    /// </summary>
    public enum NegativeNumberFormatStyleEnum
    {
        Parentheses,
        DashBefore,
        DashBeforeWithSpace,
        DashAfter,
        DashAfterWithSpace,
        NoDash = -1,
        LeadingMinus,
        TrailingMinus,
        NegativeSign,
        LeadingMinusSpace,
        TrailingMinusSpace,
        Default,
        LeadingMinusWithSpace,
        TrailingMinusWithSpace,
        None
    }
}
