using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BubbleSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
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

        /// <summary>
        /// A series read back: its bubble, whether it is an outlier and whether it is included in
        /// the normative band.
        /// </summary>
        protected BubbleSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            bubble = (Bubble)info.GetValue(Strings.Bubble, typeof(Bubble));
            outlier = info.GetBoolean(Strings.Outlier);
            includeInNormativeBand = info.GetBoolean(Strings.IncludeInNormativeBand);
        }
    }
}
