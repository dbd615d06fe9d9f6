/*
 * Paragraph direction choices; Context is zero and thus the default, and NotSet comes last at 3.
 */
namespace Wizard2004
{
    public enum ParagraphDirectionEnum
    {
        Context,
        LeftToRight,
        RightToLeft,
        NotSet
    }
}
