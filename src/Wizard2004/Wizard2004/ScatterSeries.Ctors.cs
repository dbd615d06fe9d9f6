using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ScatterSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ScatterSeries(ScatterSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(ScatterSeries));
        }

        /// <summary>
        /// A point series of the given row with its marker style.
        /// </summary>
        public ScatterSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            marker = new DataMarkerStyle();
        }

        /// <summary>
        /// A series read back: its data set.
        /// </summary>
        protected ScatterSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            dataSet = info.GetString(@"Rr0p4OZxXD53swJhr7X");
        }
    }
}
