namespace Wizard2004
{
    /// <summary>
    /// Values start at 1; zero is not a valid line style.
    /// </summary>
    public enum LineStyleEnum
    {
        // must be in sync with corresponging shape enums
        // in Priravio and Excel...
        SystemSolid = 1,
        Solid = 2,
        Dashed = 3,
        Dot = 4,
        DashDot = 5,
        DashDotDot = 6,
        None
    }
}
