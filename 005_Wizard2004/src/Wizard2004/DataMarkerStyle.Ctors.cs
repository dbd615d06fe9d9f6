using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataMarkerStyle
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public DataMarkerStyle(DataMarkerStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataMarkerStyle));
        }

        public DataMarkerStyle()
        {
        }
    }
}
