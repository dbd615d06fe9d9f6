using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AreaSeries(AreaSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaSeries));
        }

        public AreaSeries(string name, int rowIndex, LinearAxis axis)
            : base(name, rowIndex)
        {
            this.axis = axis;
        }
    }
}
