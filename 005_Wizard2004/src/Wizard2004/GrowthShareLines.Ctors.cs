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

        /// <summary>
        /// Lines read back: the quadrant lines and the competitive line.
        /// </summary>
        protected GrowthShareLines(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            competitiveLine = (WizLine)info.GetValue(StringTable.Get(222512), typeof(WizLine));
        }
    }
}
