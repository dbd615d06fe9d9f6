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
        /// A copy of the given one (its fields).
        /// </summary>
        public Bubble(Bubble other)
        {
            FieldCopy.CopyAll(this, other, typeof(Bubble));
        }

        /// <summary>
        /// A visible bubble read back: its style.
        /// </summary>
        protected Bubble(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            visible = true;
            style = (AreaStyle)info.GetValue("style", typeof(AreaStyle));
        }
    }
}
