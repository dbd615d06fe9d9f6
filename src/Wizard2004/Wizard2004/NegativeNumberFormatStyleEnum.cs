/*
 * Lists the ways a negative number can be written: in parentheses, or with a dash before or after
 * it, with or without a space.
 */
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
        /// <summary>
        /// Default = 5 comes after DashAfterWithSpace (4) and is not an alias of any style.
        /// </summary>
        Default = 5,
        /// <summary>
        /// The names from here on alias the five styles or NoDash. For example, LeadingMinus and
        /// NegativeSign both equal DashBefore (1).
        /// </summary>
        LeadingMinus = DashBefore,
        TrailingMinus = DashAfter,
        NegativeSign = DashBefore,
        LeadingMinusSpace = DashBeforeWithSpace,
        TrailingMinusSpace = DashAfterWithSpace,
        LeadingMinusWithSpace = DashBeforeWithSpace,
        TrailingMinusWithSpace = DashAfterWithSpace,
        None = NoDash
    }
}
