/*
 * Flag bits from 0x00100000 upward, so several buttons combine into one value; None is zero.
 */
using System;

namespace Wizard2004
{
    [Flags]
    public enum MGMouseButtons
    {
        None = 0x00000000,
        Left = 0x00100000,
        Right = 0x00200000,
        Middle = 0x00400000,
        XButton1 = 0x00800000,
        XButton2 = 0x01000000
    }
}
