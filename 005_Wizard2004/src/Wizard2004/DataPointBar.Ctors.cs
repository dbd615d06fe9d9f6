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

        /// <summary>
        /// A bar of the given column with its default bar label and its data table entry.
        /// </summary>
        public DataPointBar(string name, int columnIndex, bool horizontal)
            : base(name, columnIndex)
        {
            this.horizontal = horizontal;
            label = DefaultBarLabel();
            dataTableEntry = new DataTableBar(this);
        }
    }
}
