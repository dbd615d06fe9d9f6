/*
 * Default is 1 and GrayScale is 2; no member has the value 0, which is the default.
 */
namespace SYROREL
{
    public enum ColorGroupEnum { Default = 1, GrayScale = 2 }
}
