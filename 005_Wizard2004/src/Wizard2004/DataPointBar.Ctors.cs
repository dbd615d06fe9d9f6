using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataPointBar
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public DataPointBar(DataPointBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataPointBar));
        }

        public DataPointBar()
        {
        }

        public DataPointBar(string name, int columnIndex, bool horizontal)
            : base(name, columnIndex)
        {
            this.horizontal = horizontal;
        }
    }
}
