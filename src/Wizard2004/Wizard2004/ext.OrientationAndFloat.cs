/*
 * Groups chart orientations into horizontal and vertical pairs, each counting the flipped variant
 * with the plain one, and converts arbitrary objects to float.
 */
using System;
namespace Wizard2004
{
    public static class ext
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsHorizontal(this ChartOrientation orientation)
        {
            return orientation == ChartOrientation.Horizontal || orientation == ChartOrientation.HorizontalFlipped;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsVertical(this ChartOrientation orientation)
        {
            return orientation == ChartOrientation.Vertical || orientation == ChartOrientation.VerticalFlipped;
        }

        /// <summary>
        /// Any failure from Convert.ChangeType, such as null or an unparsable string, yields NaN;
        /// test it with float.IsNaN, since NaN never equals itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float ToFloat(this object obj)
        {
            try
            {
                return (float)Convert.ChangeType(obj, typeof(float));
            }
            catch
            {
                return float.NaN;
            }
        }
    }
}
