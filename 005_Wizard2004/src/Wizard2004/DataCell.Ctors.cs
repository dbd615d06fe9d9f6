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

        /// <summary>
        /// A cell at the given place holding the formula text and the value, with no reading order
        /// of its own (-5002, as the sheets give a cell without one).
        /// </summary>
        public DataCell(int rowIndex, int columnIndex, string formula, object value)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.formula = formula;
            this.val = value;
            this.formatConditions = new FormatConditions();
            this.readingOrder = -5002;
        }
    }
}
