// Stand-in for DevExpress.Spreadsheet.Functions: the custom worksheet function contract; registered functions are evaluated by NPOI's formula engine.
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.Spreadsheet.Functions
{
    public enum ParameterType { Value, Reference, Array, Any }

    public enum ParameterAttributes { Required, Optional, OptionalUnlimited }

    public class ParameterInfo
    {
        public ParameterInfo(ParameterType type, ParameterAttributes attributes) { Type = type; Attributes = attributes; }
        public ParameterType Type { get; private set; }
        public ParameterAttributes Attributes { get; private set; }
    }

    /// <summary>An argument or result: a single value, or (Array parameters) a block of values.</summary>
    public class ParameterValue
    {
        readonly CellValue value;
        readonly CellValue[,] array;

        internal ParameterValue(CellValue value, CellValue[,] array) { this.value = value ?? CellValue.Empty; this.array = array; }

        public static readonly ParameterValue ErrorReference = new ParameterValue(CellValue.Error("#REF!"), null);
        public static readonly ParameterValue ErrorDivisionByZero = new ParameterValue(CellValue.Error("#DIV/0!"), null);

        public double NumericValue { get { return value.NumericValue; } }
        internal CellValue Value { get { return value; } }
        /// <summary>The block of an Array argument, [row, column]; a single value gives a 1x1 block.</summary>
        public CellValue[,] ArrayValue { get { return array ?? new CellValue[,] { { value } }; } }

        public static implicit operator ParameterValue(double number) { return new ParameterValue(CellValue.Number(number, false), null); }
    }

    /// <summary>Where a function is being evaluated.</summary>
    public class EvaluationContext
    {
        internal EvaluationContext(Worksheet sheet, int row, int column) { Sheet = sheet; Row = row; Column = column; }
        public Worksheet Sheet { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public interface IFunction
    {
        string Name { get; }
        ParameterInfo[] Parameters { get; }
        ParameterType ReturnType { get; }
        bool Volatile { get; }
        string GetName(CultureInfo culture);
        ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context);
    }

    public interface ICustomFunction : IFunction
    {
    }
}
