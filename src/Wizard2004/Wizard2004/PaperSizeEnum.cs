/*
 * Two paper size choices, with Letter as the zero default and A4 as one.
 */
using System.Drawing.Printing;

namespace Wizard2004
{
    public enum PaperSizeEnum
    {
        Letter = 0,
        A4 = 1,
    }
}
