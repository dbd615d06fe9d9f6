using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class StackedBarSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public StackedBarSeries(StackedBarSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(StackedBarSeries));
        }

        public StackedBarSeries()
        {
        }

        public StackedBarSeries(string name, int rowIndex, LinearAxis axis)
            : base(name, rowIndex)
        {
            Axis = axis;
        }
    }
}
