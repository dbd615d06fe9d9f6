/*
 * Lays out an int then a float as one packed 8-byte block, with no padding between them.
 */
using System.Drawing;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace NativeInterop {
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
    internal struct IntFloatPair {
        internal int IntValue;
        internal float FloatValue;
    }
}
