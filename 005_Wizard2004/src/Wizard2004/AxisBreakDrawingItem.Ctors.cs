using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AxisBreakDrawingItem
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AxisBreakDrawingItem(AxisBreakDrawingItem other)
        {
            FieldCopy.CopyAll(this, other, typeof(AxisBreakDrawingItem));
        }
    }
}
