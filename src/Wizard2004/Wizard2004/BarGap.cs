/*
 * Stores a gap as a start and an end position and reports its length. Start and end can be set in
 * either order, because Length uses the absolute difference.
 */
using System;

namespace Wizard2004
{
    /// <summary>
    /// Describes the start and end position of a gap.
    /// </summary>
    public class BarGap
    {
        public BarGap(float start, float end)
        {
            this.start = start;
            this.end = end;
        }

        private float start;
        private float end;

        /// <summary>
        /// Both positions stay at 0, so Length is 0 until they are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BarGap()
        {
        }

        public float EndPosition
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return end; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { end = value; }
        }

        public float StartPosition
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return start; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { start = value; }
        }

        public float Length
        {
            // Takes the absolute difference, so start 5 and end 2 give 3, the same as start 2 and
            // end 5.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Math.Abs(end - start); }
        }
    }
}
