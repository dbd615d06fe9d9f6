using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataLineStyle
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public DataLineStyle(DataLineStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataLineStyle));
        }

        public DataLineStyle()
        {
        }
    }
}
