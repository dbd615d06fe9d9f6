/*
 * Marker shapes with explicit codes 0 to 15, and Diamond through nomarkers continue implicitly as
 * 16 to 21. None, NoMarker and nomarkers are three distinct values, so a check for no marker has
 * to test each of them.
 */
namespace Wizard2004
{
    public enum MarkerStyleEnum
    {
        None = 0,
        SmallSolidSquare = 1,
        SmallSolidCircle = 2,
        SmallOpenCircle = 3,
        CrossX = 4,
        SolidSquare = 5,
        SolidDiamond = 6,
        Star = 7,
        OpenSquare = 8,
        OpenDiamond = 9,
        Cross = 10,
        X = 11,
        Triangle = 12,
        DownTriangle = 13,
        LeftTriangle = 14,
        RightTriangle = 15,
        Diamond,
        TriangleUp,
        TriangleDown,
        Rectangle,
        NoMarker,
        nomarkers
    }
}
