namespace Wizard2004
{
    /// <summary>
    /// Values start at 1; zero is not a valid orientation.
    /// </summary>
    public enum LineOrientationEnum
    {
        // Display Vertical when DataRows are selected and Horisontal for DataColumns
        // with the "<" at the left end
        Vertical = 1,	// line start at the bottom and extends upwards
        Horizontal = 2	// line starts at the left and extends to the right
    }
}
