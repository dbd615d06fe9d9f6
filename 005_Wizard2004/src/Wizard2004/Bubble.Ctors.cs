using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class Bubble
    {
        /// <summary>
        /// A visible bubble whose style has borders of the given width.
        /// </summary>
        public Bubble(float borderWidth)
        {
            style = new AreaStyle(borderWidth);
            visible = true;
        }

        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public Bubble(Bubble other)
        {
            FieldCopy.CopyAll(this, other, typeof(Bubble));
        }
    }
}
