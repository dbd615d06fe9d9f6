namespace Wizard2004
{
    /// <summary>
    /// TopTickLabel is 3, after the two line orientations.
    /// </summary>
    public enum OrientationEnum
    {
        Vertical = 1,	// extends upwards
        Horizontal = 2,	// extends to the right
        TopTickLabel = 3,
        HorizontalMixed
    }
}
