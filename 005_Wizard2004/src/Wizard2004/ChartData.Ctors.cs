using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartData
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ChartData(ChartData other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartData));
        }

        public ChartData()
        {
        }
    }
}
