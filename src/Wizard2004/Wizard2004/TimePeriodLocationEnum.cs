/*
 * Position within a time period of Left, Middle or Right, with Left as zero.
 */
namespace Wizard2004
{
    public enum TimePeriodLocationEnum
    {
        Left,
        Middle,
        Right
    }
}
