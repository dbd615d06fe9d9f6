using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartLayout
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ChartLayout(ChartLayout other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartLayout));
        }

        public ChartLayout()
        {
        }
    }
}
