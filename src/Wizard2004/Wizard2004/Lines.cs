using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// This class saves the lines that will be drawn by legend box.
    /// </summary>
    [Serializable()]
    public struct Lines : ICloneable, ISerializable
    {
        /// <summary>
        /// Stays null in a default-constructed Lines; only the capacity constructor and Clone
        /// allocate it.
        /// </summary>
        private ArrayList lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Lines(int capacity)
        {
            lines = new ArrayList(capacity);
        }

        #region ISerializable
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Lines(SerializationInfo info, StreamingContext context)
        {
            // Only the "lines" entry is read back, so that key must match the one written in
            // GetObjectData.
            lines = (ArrayList)info.GetValue(@"lines", typeof(ArrayList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This entry is written but never read by the deserialization constructor; only
            // "lines" is restored.
            info.AddValue(@"dummy", 0);
            info.AddValue(@"lines", lines);
        }
        #endregion

        /// <summary>
        /// Used to check significant fields between objects.
        /// It's a complement to Equals method.
        /// </summary>
        /// <param name="obj">Tested object.</param>
        /// <returns>True if the verification is Ok.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            // The cast throws if obj is not a Lines; there is no null or type check first.
            Lines aux = (Lines)obj;
            using (new EqLogger(typeof(Lines)))
            {
                // Compares the two lists through EqLogger; the result is read from
                // EqLogger.LastResult once the logger scope has closed.
                EqLogger.Log("lines", lines, aux.lines);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Add a line segment to the legend box lines
        /// </summary>
        /// <param name="line"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Add(Line line)
        {
            lines.Add(line);
        }

        /// <summary>
        /// Get number of line segments enclosed by the legend box.
        /// </summary>
        internal int NumberLines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A default Lines has no list, so it reports zero segments instead of throwing.
                if (lines == null)
                    return 0;
                return lines.Count;
            }
        }

        /// <summary>
        /// Get line segment with given index. This index is just the order in
        /// which the line segments have been added to the box or how they were
        /// created in the initializer overrides.
        /// </summary>
        /// <param name="index">The index of the line segment queried.</param>
        internal Line this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Any failure, such as a negative or too large index or a null list, returns an
                // empty Line instead of throwing.
                try
                {
                    return (Line)lines[index];
                }
                catch
                {
                    return default(Line);
                }
            }
        }


        /// <summary>
        /// Get the maximum height for all the line segments drawn in the legend 
        /// box.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float GetMaxHeight()
        {
            // Starts at zero, so an empty list gives 0 and negative heights never win.
            float new_value = default(float);
            foreach (Line line in lines)
            {
                new_value = Math.Max(new_value, line.horizontal.Height);
            }
            return new_value;
        }

        /// <summary>
        /// Calculate total size of horizontal size horizontal line segments.
        /// </summary>
        internal SizeF HorizontalTotalSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                float horiz_max = default;
                float horiz_sum = default;
                // Widths take the largest value and heights are added up. For segments of 10x2 and
                // 6x3 this gives 10 wide and 5 high.
                foreach (Line line in lines)
                {
                    if (line.horizontal.Width > horiz_sum)
                    {
                        horiz_sum = line.horizontal.Width;
                    }
                    horiz_max += line.horizontal.Height;
                }
                return new SizeF(horiz_sum, horiz_max);
            }
        }

        /// <summary>
        /// Calculate total size of vertical line segments.
        /// </summary>
        internal SizeF VerticalTotalSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                float vert_max = default, vert_sum = default;
                // Widths are added up and heights take the largest value. For segments of 4x8 and
                // 5x6 this gives 9 wide and 8 high.
                foreach (Line line in lines)
                {
                    vert_sum += line.vertical.Width;
                    if (line.vertical.Height > vert_max)
                    {
                        vert_max = line.vertical.Height;
                    }
                }
                return new SizeF(vert_sum, vert_max);
            }
        }

        /// <summary>
        /// Clone object.
        /// </summary>
        /// <returns>A new cloned Lines instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // A null list in the source becomes an empty list of capacity 5. Otherwise the
            // ArrayList is shallow-copied, so the clone can add or remove segments without
            // touching the source.
            Lines aux = new Lines(5);
            if (lines == null)
                aux.lines = new ArrayList(5);
            else
                aux.lines = (ArrayList)lines.Clone();
            return aux;
        }
    }
}
