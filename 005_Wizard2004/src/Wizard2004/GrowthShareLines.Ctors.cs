using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class GrowthShareLines
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public GrowthShareLines(GrowthShareLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(GrowthShareLines));
        }
    }
}
