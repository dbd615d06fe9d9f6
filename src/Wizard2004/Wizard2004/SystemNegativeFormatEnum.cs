/*
 * Negative number display codes 0 to 4: parentheses, then a dash before or after the number, with
 * or without a space.
 */
namespace Wizard2004
{
    public enum SystemNegativeFormatEnum
    {
        Parentheses = 0,
        DashNumber = 1,
        DashSpaceNumber = 2,
        NumberDash = 3,
        NumberSpaceDash = 4
    }
}
