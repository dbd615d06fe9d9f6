using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartLines
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ChartLines(ChartLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartLines));
        }
    }
}
