using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class Segment
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public Segment(Segment other)
        {
            FieldCopy.CopyAll(this, other, typeof(Segment));
        }
    }
}
