using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AxisBreaksCollection
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AxisBreaksCollection(AxisBreaksCollection other)
        {
            FieldCopy.CopyAll(this, other, typeof(AxisBreaksCollection));
        }
    }
}
