using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class GrowthShareLines
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public GrowthShareLines(GrowthShareLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(GrowthShareLines));
        }

        /// <summary>
        /// Lines read back: the quadrant lines and the competitive line.
        /// </summary>
        protected GrowthShareLines(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            competitiveLine = (WizLine)info.GetValue(StringTable.Get(222512), typeof(WizLine));
        }

        /// <summary>
        /// New growth-share lines: the growth (horizontal), share (vertical) and competitive lines
        /// are all shown, in the growth-share line style; the chart puts them at its default values.
        /// </summary>
        public GrowthShareLines()
        {
            horizontalLine = new WizLine(true);
            verticalLine = new WizLine(true);
            competitiveLine = new WizLine(true);
        }
    }
}
