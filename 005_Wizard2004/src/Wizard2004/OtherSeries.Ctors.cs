using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class OtherSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public OtherSeries(OtherSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(OtherSeries));
        }
    }
}
