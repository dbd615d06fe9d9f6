using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataCell
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public DataCell(DataCell other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataCell));
        }
    }
}
