// Stand-in for DevExpress.Spreadsheet conditional formatting: the rules a sheet keeps (cell-value comparisons and between/outside ranges) and the fill they give.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Spreadsheet
{
    public interface ConditionalFormatting : ISupportsFormatting
    {
        Range Range { get; }
    }

    public interface ExpressionConditionalFormatting : ConditionalFormatting
    {
        ConditionalFormattingExpressionCondition Condition { get; }
        string Value { get; }
    }

    public interface RangeConditionalFormatting : ConditionalFormatting
    {
        ConditionalFormattingRangeCondition Condition { get; }
        string LowBound { get; }
        string HighBound { get; }
    }

    public interface ConditionalFormattingCollection
    {
        int Count { get; }
        ConditionalFormatting this[int index] { get; }
        ExpressionConditionalFormatting AddExpressionConditionalFormatting(Range range, ConditionalFormattingExpressionCondition condition, string value);
        RangeConditionalFormatting AddRangeConditionalFormatting(Range range, ConditionalFormattingRangeCondition condition, string lowBound, string highBound);
    }

    /// <summary>A rule's own formatting: a fill only.</summary>
    sealed class RuleFormatting : Formatting, Fill
    {
        Color color;
        public Color BackgroundColor {
            get { return color; }
            set { color = value; PatternType = value.IsEmpty || value.A == 0 ? PatternType.None : PatternType.Solid; }
        }
        public PatternType PatternType { get; set; }
        public Fill Fill { get { return this; } }
        public Borders Borders { get { return null; } }
        public Alignment Alignment { get { return null; } }
        public SpreadsheetFont Font { get { return null; } }
    }

    abstract class Rule : ConditionalFormatting
    {
        readonly RuleFormatting formatting = new RuleFormatting();
        internal CellRange range;
        public Range Range { get { return range; } }
        public Formatting Formatting { get { return formatting; } }
        internal Color Color { get { return formatting.BackgroundColor; } }

        /// <summary>Whether a value meets the rule; bounds are formulas (e.g. "=5" or "=B1*2") evaluated on the rule's sheet.</summary>
        internal abstract bool Matches(SheetModel sheet, CellValue value);

        internal static double Bound(SheetModel sheet, string formula)
        {
            if (string.IsNullOrEmpty(formula)) return double.NaN;
            CellValue v = sheet.EvaluateText(formula);
            return v.IsNumeric ? v.NumericValue : double.NaN;
        }
    }

    sealed class ExpressionRule : Rule, ExpressionConditionalFormatting
    {
        public ConditionalFormattingExpressionCondition Condition { get; internal set; }
        public string Value { get; internal set; }

        internal override bool Matches(SheetModel sheet, CellValue value)
        {
            if (!value.IsNumeric) return false;
            double x = value.NumericValue, b = Bound(sheet, Value);
            switch (Condition) {
                case ConditionalFormattingExpressionCondition.EqualTo: return x == b;
                case ConditionalFormattingExpressionCondition.NotEqualTo: return x != b;
                case ConditionalFormattingExpressionCondition.GreaterThan: return x > b;
                case ConditionalFormattingExpressionCondition.GreaterThanOrEqual: return x >= b;
                case ConditionalFormattingExpressionCondition.LessThan: return x < b;
                default: return x <= b;
            }
        }
    }

    sealed class RangeRule : Rule, RangeConditionalFormatting
    {
        public ConditionalFormattingRangeCondition Condition { get; internal set; }
        public string LowBound { get; internal set; }
        public string HighBound { get; internal set; }

        internal override bool Matches(SheetModel sheet, CellValue value)
        {
            if (!value.IsNumeric) return false;
            double x = value.NumericValue, lo = Bound(sheet, LowBound), hi = Bound(sheet, HighBound);
            if (lo > hi) { double t = lo; lo = hi; hi = t; }
            bool inside = x >= lo && x <= hi;
            return Condition == ConditionalFormattingRangeCondition.Between ? inside : !inside;
        }
    }

    sealed class RuleCollection : List<ConditionalFormatting>, ConditionalFormattingCollection
    {
        readonly SheetModel sheet;
        internal RuleCollection(SheetModel sheet) { this.sheet = sheet; }

        public ExpressionConditionalFormatting AddExpressionConditionalFormatting(Range range, ConditionalFormattingExpressionCondition condition, string value)
        {
            var rule = new ExpressionRule { range = (CellRange)range, Condition = condition, Value = value };
            Add(rule);
            sheet.Book.OnChanged();
            return rule;
        }

        public RangeConditionalFormatting AddRangeConditionalFormatting(Range range, ConditionalFormattingRangeCondition condition, string lowBound, string highBound)
        {
            var rule = new RangeRule { range = (CellRange)range, Condition = condition, LowBound = lowBound, HighBound = highBound };
            Add(rule);
            sheet.Book.OnChanged();
            return rule;
        }

        /// <summary>The fill the first matching rule over (row, col) gives, or Color.Empty.</summary>
        internal Color ColorAt(int row, int col, CellValue value)
        {
            foreach (Rule rule in this)
                if (rule.range.Contains(row, col) && rule.Matches(sheet, value)) return rule.Color;
            return Color.Empty;
        }
    }
}
