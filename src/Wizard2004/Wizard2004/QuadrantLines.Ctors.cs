using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class QuadrantLines
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public QuadrantLines(QuadrantLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(QuadrantLines));
        }

        /// <summary>
        /// New quadrant lines: a horizontal and a vertical line, both hidden at zero until the user
        /// shows them, drawn in the default style (GetDefaultStyle, the settings' line style for
        /// these lines).
        /// </summary>
        public QuadrantLines()
        {
            horizontalLine = new WizLine(false);
            verticalLine = new WizLine(false);
            style = GetDefaultStyle();
        }

        /// <summary>
        /// Lines read back: the horizontal and vertical lines and their style.
        /// </summary>
        protected QuadrantLines(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            horizontalLine = (WizLine)info.GetValue("horizontalLine", typeof(WizLine));
            verticalLine = (WizLine)info.GetValue("verticalLine", typeof(WizLine));
            style = (WizLineStyle)info.GetValue("Style", typeof(WizLineStyle));
        }
    }
}
