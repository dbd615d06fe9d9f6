// Stand-in for DevExpress.Spreadsheet.CellValue: a cell's value (empty, number, text, boolean, error, date) or a block of values.
using System;
using System.Globalization;

namespace DevExpress.Spreadsheet
{
    public class CellValue
    {
        internal enum Kind { Empty, Number, Text, Boolean, Error, Array }

        internal readonly Kind kind;
        readonly double number;
        readonly string text;
        readonly bool boolean;
        internal readonly object[,] array;
        readonly bool isDate;

        public static readonly CellValue Empty = new CellValue(Kind.Empty, 0, null, false, null, false);

        CellValue(Kind kind, double number, string text, bool boolean, object[,] array, bool isDate)
        {
            this.kind = kind;
            this.number = number;
            this.text = text;
            this.boolean = boolean;
            this.array = array;
            this.isDate = isDate;
        }

        internal static CellValue Number(double value, bool isDate) { return new CellValue(Kind.Number, value, null, false, null, isDate); }
        internal static CellValue Text(string value) { return value == null ? Empty : new CellValue(Kind.Text, 0, value, false, null, false); }
        internal static CellValue Boolean(bool value) { return new CellValue(Kind.Boolean, 0, null, value, null, false); }
        internal static CellValue Error(string code) { return new CellValue(Kind.Error, 0, code, false, null, false); }

        /// <summary>A value from a .NET object: null, numbers, strings, booleans, DateTime, CellValue, or a 2-D array of them.</summary>
        public static CellValue FromObject(object value)
        {
            if (value == null || value is DBNull) return Empty;
            if (value is CellValue cv) return cv;
            if (value is object[,] block) return new CellValue(Kind.Array, 0, null, false, block, false);
            if (value is string s) return Text(s);
            if (value is bool b) return Boolean(b);
            if (value is DateTime d) return Number(d.ToOADate(), true);
            if (value is char c) return Text(c.ToString());
            if (value is IConvertible) return Number(Convert.ToDouble(value, CultureInfo.InvariantCulture), false);
            return Text(value.ToString());
        }

        public bool IsEmpty { get { return kind == Kind.Empty; } }
        public bool IsNumeric { get { return kind == Kind.Number; } }
        public bool IsText { get { return kind == Kind.Text; } }
        public bool IsBoolean { get { return kind == Kind.Boolean; } }
        public bool IsError { get { return kind == Kind.Error; } }
        /// <summary>A number shown in a date or time format.</summary>
        public bool IsDateTime { get { return kind == Kind.Number && isDate; } }
        public double NumericValue { get { return kind == Kind.Number ? number : 0; } }
        public string TextValue { get { return kind == Kind.Text ? text : null; } }
        public bool BooleanValue { get { return boolean; } }

        public override string ToString()
        {
            switch (kind) {
                case Kind.Number: return number.ToString(CultureInfo.CurrentCulture);
                case Kind.Text: return text;
                case Kind.Boolean: return boolean ? "TRUE" : "FALSE";
                case Kind.Error: return text;
                default: return "";
            }
        }

        public override bool Equals(object obj)
        {
            CellValue o = obj as CellValue;
            if (o == null || o.kind != kind) return false;
            switch (kind) {
                case Kind.Number: return o.number == number;
                case Kind.Text: case Kind.Error: return o.text == text;
                case Kind.Boolean: return o.boolean == boolean;
                case Kind.Array: return ReferenceEquals(o.array, array);
                default: return true;
            }
        }

        public override int GetHashCode() { return kind.GetHashCode() ^ number.GetHashCode() ^ (text ?? "").GetHashCode(); }

        public static implicit operator CellValue(string value) { return Text(value); }
        public static implicit operator CellValue(double value) { return Number(value, false); }
        public static implicit operator CellValue(int value) { return Number(value, false); }
        public static implicit operator CellValue(bool value) { return Boolean(value); }
        public static implicit operator CellValue(DateTime value) { return Number(value.ToOADate(), true); }
    }
}
