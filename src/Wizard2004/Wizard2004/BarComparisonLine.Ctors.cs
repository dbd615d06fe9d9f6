using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarComparisonLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public BarComparisonLine(BarComparisonLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(BarComparisonLine));
        }

        public BarComparisonLine()
        {
        }
    }
}
