using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataPointSeries
    {
        protected DataPointSeries()
        {
        }

        /// <summary>
        /// A point series of the given row with its default label.
        /// </summary>
        protected DataPointSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            label = DefaultLabel();
        }
    }
}
