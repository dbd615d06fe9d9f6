using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ScatterSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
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
    }
}
