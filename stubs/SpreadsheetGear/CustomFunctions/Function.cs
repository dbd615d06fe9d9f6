// Stand-in for SpreadsheetGear.CustomFunctions (Function, IArguments, IValue): user functions, evaluated by NPOI's formula engine.
using System;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;

namespace SpreadsheetGear.CustomFunctions
{
    /// <summary>
    /// A worksheet function. Its name is the class name without the "Function" ending, upper-cased (CagrFunction: CAGR).
    /// Added to a workbook set, it is called by every formula of the set's workbooks that uses the name.
    /// </summary>
    public abstract class Function
    {
        protected Function()
        {
            string name = GetType().Name;
            if (name.EndsWith("Function", StringComparison.Ordinal) && name.Length > "Function".Length)
                name = name.Substring(0, name.Length - "Function".Length);
            Name = name.ToUpperInvariant();
        }

        internal string Name { get; }

        public abstract void Evaluate(IArguments arguments, IValue result);

        /// <summary>The function as NPOI's formula engine calls it.</summary>
        internal FreeRefFunction Udf { get { return new Adapter(this); } }

        sealed class Adapter : FreeRefFunction
        {
            readonly Function function;

            internal Adapter(Function function)
            {
                this.function = function;
            }

            public ValueEval Evaluate(ValueEval[] args, OperationEvaluationContext ec)
            {
                var result = new Value(null);
                function.Evaluate(new Arguments(args, ec), result);
                return result.Eval ?? ErrorEval.VALUE_INVALID;
            }
        }
    }

    public interface IArguments
    {
        int Count { get; }
        double GetNumber(int index);
        void GetArrayDimensions(int index, out int rows, out int columns);
        IValue GetArrayValue(int index, int row, int column);
    }

    public interface IValue
    {
        bool IsNumber { get; }
        double Number { get; set; }
        ValueError Error { set; }
    }

    sealed class Arguments : IArguments
    {
        readonly ValueEval[] args;
        readonly OperationEvaluationContext ec;

        internal Arguments(ValueEval[] args, OperationEvaluationContext ec)
        {
            this.args = args;
            this.ec = ec;
        }

        public int Count { get { return args.Length; } }

        /// <summary>The argument as a number (a blank is 0); throws when it is text that is no number or an error.</summary>
        public double GetNumber(int index)
        {
            ValueEval v = OperandResolver.GetSingleValue(args[index], ec.RowIndex, ec.ColumnIndex);
            return OperandResolver.CoerceValueToDouble(v);
        }

        public void GetArrayDimensions(int index, out int rows, out int columns)
        {
            var area = args[index] as AreaEval;
            rows = area == null ? 1 : area.Height;
            columns = area == null ? 1 : area.Width;
        }

        public IValue GetArrayValue(int index, int row, int column)
        {
            ValueEval v = args[index];
            var area = v as AreaEval;
            if (area != null) v = area.GetRelativeValue(row, column);
            var re = v as RefEval;
            if (re != null) v = re.GetInnerValueEval(re.FirstSheetIndex);
            return new Value(v);
        }
    }

    sealed class Value : IValue
    {
        internal ValueEval Eval;

        internal Value(ValueEval eval)
        {
            Eval = eval;
        }

        public bool IsNumber { get { return Eval is NumberEval; } }

        public double Number
        {
            get {
                var n = Eval as NumberEval;
                if (n == null) throw new InvalidOperationException("The value is not a number.");
                return n.NumberValue;
            }
            set {
                Eval = double.IsNaN(value) || double.IsInfinity(value) ? (ValueEval)ErrorEval.DIV_ZERO : new NumberEval(value);
            }
        }

        public ValueError Error
        {
            set { Eval = ToErrorEval(value); }
        }

        internal static ErrorEval ToErrorEval(ValueError error)
        {
            switch (error) {
                case ValueError.Null: return ErrorEval.NULL_INTERSECTION;
                case ValueError.Div0: return ErrorEval.DIV_ZERO;
                case ValueError.Ref: return ErrorEval.REF_INVALID;
                case ValueError.Name: return ErrorEval.NAME_INVALID;
                case ValueError.Num: return ErrorEval.NUM_ERROR;
                case ValueError.NA: return ErrorEval.NA;
                default: return ErrorEval.VALUE_INVALID;
            }
        }
    }
}
