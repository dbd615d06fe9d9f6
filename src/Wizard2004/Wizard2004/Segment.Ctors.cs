using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class Segment
    {
        /// <summary>
        /// A copy of the given one (its fields).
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

        /// <summary>
        /// A segment read back: its value, text, column and row.
        /// </summary>
        protected Segment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            this.numericalValue = info.GetDouble(@"68Omt6lo7PDLGsPrXr9");
            this.text = info.GetString(@"27bmt8lo7PDLGsPrXr9");
            this.columnIndex = info.GetInt32(@"X58nt8lo7PDLGsPrXr9");
            this.rowIndex = info.GetInt32(@"IxMntclo7PDLGsPrXr9");
        }

        protected void InitCell(int rowIndex, int columnIndex, string text, double val)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.text = text;
            // Through the property: a data point segment's stacked value starts as its value.
            this.Value = val;
        }

        /// <summary>
        /// Takes the data cell of another kind of segment: place, text, value, series, bar and named
        /// range; the look is this kind's default.
        /// </summary>
        protected void InitCell(ISegment other)
        {
            InitCell(other.RowIndex, other.ColumnIndex, other.Text, other.Value);
            this.series = other.Series;
            this.bar = other.Bar;
            this.namedRange = other.NamedRange;
        }
    }
}
