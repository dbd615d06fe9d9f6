using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BubbleSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public BubbleSeries(BubbleSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(BubbleSeries));
        }

        /// <summary>
        /// A bubble series of the given row: its bubble with borders of the given width, included in
        /// the normative band and in the sort.
        /// </summary>
        public BubbleSeries(string name, int rowIndex, float borderWidth)
            : base(name, rowIndex)
        {
            bubble = new Bubble(borderWidth);
            includeInNormativeBand = true;
            includeInSort = true;
        }
    }
}
