/*
 * Horizontal text alignment, with None as zero and the default value.
 */
namespace Wizard2004
{
    public enum TextAlignment
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }
}
