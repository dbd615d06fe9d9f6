using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataCell
    {
        /// <summary>
        /// A copy of the given one (its fields).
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

        /// <summary>
        /// A cell read back: its value, formula, place, prefix, format, reading order, back colour
        /// and format conditions.
        /// </summary>
        protected DataCell(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            val = info.GetValue("Value", typeof(object));
            formula = info.GetString("Formula");
            columnIndex = info.GetInt32("ColumnIndex");
            rowIndex = info.GetInt32("RowIndex");
            prefixChar = info.GetString("PrefixChar");
            cellFormat = info.GetValue("CellFormat", typeof(object));
            readingOrder = info.GetInt32("ReadingOrder");
            BackColor = (WizColor)info.GetValue("BackColor", typeof(WizColor));
            formatConditions = (FormatConditions)info.GetValue("CellFormatConditions", typeof(FormatConditions));
        }
    }
}
