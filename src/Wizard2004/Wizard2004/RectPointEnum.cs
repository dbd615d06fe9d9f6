/*
 * Named points of a rectangle; MiddleCenter and Center are separate values, 5 and 9.
 */
namespace Wizard2004
{
    public enum RectPointEnum
    {
        TopLeft,
        TopRight,
        TopCenter,
        CenterLeft,
        CenterRight,
        MiddleCenter,
        BottomLeft,
        BottomRight,
        BottomCenter,
        Center
    }
}
