/*
 * Margin layout choices; after Narrow = 1 the rest number on implicitly from 2 to 7.
 */
namespace Wizard2004
{
    public enum MarginsLayoutEnum
    {
        Normal = 0,
        Narrow = 1,
        BarsBubbles,
        LayoutImage,
        Default,
        Reset,
        LayoutAxis,
        Standard
    }
}
