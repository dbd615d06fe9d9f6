/*
 * Font style choices with None at zero; BoldItalic is its own value 4, not a flag combination.
 */
namespace Wizard2004
{
    public enum LabelStyle
    {
        None = 0,
        Regular = 1,
        Bold = 2,
        Italic = 3,
        BoldItalic = 4
    }
}
