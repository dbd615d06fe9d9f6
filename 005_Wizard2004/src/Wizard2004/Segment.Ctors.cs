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

        /// <summary>
        /// The segment of the given data cell: its text and value.
        /// </summary>
        public Segment(int rowIndex, int columnIndex, string text, double val)
            : this()
        {
            InitCell(rowIndex, columnIndex, text, val);
        }

        protected void InitCell(int rowIndex, int columnIndex, string text, double val)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.text = text;
            this.numericalValue = val;
        }
    }
}
