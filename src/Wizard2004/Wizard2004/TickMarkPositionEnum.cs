namespace Wizard2004
{
    /// <summary>
    /// Cross draws the tick marks both inside and outside.
    /// </summary>
    public enum TickMarkPositionEnum
    {
        None = 0,   // hides the tick marks 
        Inside = 1,
        Outside = 2,  // extend from the axis to the left
        Cross = 3, // (outside + inside)
    }
}
