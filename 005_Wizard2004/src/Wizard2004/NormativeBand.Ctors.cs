using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NormativeBand
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public NormativeBand(NormativeBand other)
        {
            FieldCopy.CopyAll(this, other, typeof(NormativeBand));
        }
    }
}
