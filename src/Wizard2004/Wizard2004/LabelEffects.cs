/*
 * Text effects as hex values; UnderlineStrikeout is its own value 4, not Underline | Strikeout,
 * which is 3.
 */
namespace Wizard2004
{
    public enum LabelEffects
    {
        None = 0x00,
        Underline = 0x01,
        Strikeout = 0x02,
        UnderlineStrikeout = 0x04
      
    }
}
