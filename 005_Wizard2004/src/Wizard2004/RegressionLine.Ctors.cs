using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class RegressionLine
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public RegressionLine(RegressionLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(RegressionLine));
        }

        public RegressionLine()
        {
        }
    }
}
