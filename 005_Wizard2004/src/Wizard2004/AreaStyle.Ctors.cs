using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaStyle
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AreaStyle(AreaStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaStyle));
        }

        public AreaStyle()
        {
        }

        /// <summary>
        /// A style with the default segment border, its lines borderWidth wide.
        /// </summary>
        public AreaStyle(float borderWidth)
        {
            border = new WizBorder(WizBorderType.SegmentBorder, borderWidth);
            autoBorder = new WizBorder(WizBorderType.SegmentBorder, borderWidth);
        }
    }
}
