namespace Wizard2004
{
    /// <summary>
    /// Where a point lies relative to a rectangle.
    /// </summary>
    public enum RelativePositionEnum
    {
        Bottom,
        Top,
        TopRight,
        Left,
        BottomLeft,
        BottomRight,
        TopLeft,
        Right,
        Contains
    }
}
