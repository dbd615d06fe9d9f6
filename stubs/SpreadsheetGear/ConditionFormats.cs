// Stand-in for SpreadsheetGear's IFormatConditions/IFormatCondition: cell-value conditional formats kept as NPOI conditional formatting.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace SpreadsheetGear
{
    /// <summary>The conditions that apply to a range's first cell, in order; Add and Delete work on the whole range.</summary>
    sealed class ConditionFormats : IFormatConditions
    {
        readonly Range range;

        internal ConditionFormats(Range range)
        {
            this.range = range;
        }

        ISheetConditionalFormatting Sheet { get { return range.Ws.Sheet.SheetConditionalFormatting; } }

        List<IConditionalFormattingRule> Rules()
        {
            var rules = new List<IConditionalFormattingRule>();
            int r = range.Row, c = range.Column;
            for (int i = 0; i < Sheet.NumConditionalFormattings; i++) {
                IConditionalFormatting f = Sheet.GetConditionalFormattingAt(i);
                foreach (CellRangeAddress region in f.GetFormattingRanges())
                    if (region.IsInRange(r, c)) {
                        for (int k = 0; k < f.NumberOfRules; k++) rules.Add(f.GetRule(k));
                        break;
                    }
            }
            return rules;
        }

        public int Count { get { return Rules().Count; } }

        public IFormatCondition this[int index] { get { return new FormatCondition(Rules()[index]); } }

        /// <summary>Adds a condition (cell value compared with formula1, and formula2 for Between/NotBetween) to the range.</summary>
        public IFormatCondition Add(FormatConditionType type, FormatConditionOperator formatOperator, string formula1, string formula2)
        {
            string f1 = Strip(formula1), f2 = Strip(formula2);
            IConditionalFormattingRule rule = string.IsNullOrEmpty(f2)
                ? Sheet.CreateConditionalFormattingRule(ToComparison(formatOperator), f1)
                : Sheet.CreateConditionalFormattingRule(ToComparison(formatOperator), f1, f2);
            CellRangeAddress[] areas = range.AreaList;
            for (int i = 0; i < Sheet.NumConditionalFormattings; i++) {
                IConditionalFormatting f = Sheet.GetConditionalFormattingAt(i);
                if (SameRegions(f.GetFormattingRanges(), areas)) {
                    f.AddRule(rule);
                    range.Ws.Book.MarkChanged();
                    return new FormatCondition(f.GetRule(f.NumberOfRules - 1));
                }
            }
            int at = Sheet.AddConditionalFormatting(areas, rule);
            range.Ws.Book.MarkChanged();
            return new FormatCondition(Sheet.GetConditionalFormattingAt(at).GetRule(0));
        }

        static string Strip(string formula)
        {
            if (string.IsNullOrEmpty(formula)) return null;
            return formula.StartsWith("=") ? formula.Substring(1) : formula;
        }

        static bool SameRegions(CellRangeAddress[] a, CellRangeAddress[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i].FirstRow != b[i].FirstRow || a[i].LastRow != b[i].LastRow || a[i].FirstColumn != b[i].FirstColumn || a[i].LastColumn != b[i].LastColumn) return false;
            return true;
        }

        static ComparisonOperator ToComparison(FormatConditionOperator op)
        {
            switch (op) {
                case FormatConditionOperator.Between: return ComparisonOperator.Between;
                case FormatConditionOperator.NotBetween: return ComparisonOperator.NotBetween;
                case FormatConditionOperator.Equal: return ComparisonOperator.Equal;
                case FormatConditionOperator.NotEqual: return ComparisonOperator.NotEqual;
                case FormatConditionOperator.Greater: return ComparisonOperator.GreaterThan;
                case FormatConditionOperator.Less: return ComparisonOperator.LessThan;
                case FormatConditionOperator.GreaterEqual: return ComparisonOperator.GreaterThanOrEqual;
                case FormatConditionOperator.LessEqual: return ComparisonOperator.LessThanOrEqual;
            }
            return ComparisonOperator.NoComparison;
        }

        internal static FormatConditionOperator FromComparison(ComparisonOperator op)
        {
            switch (op) {
                case ComparisonOperator.Between: return FormatConditionOperator.Between;
                case ComparisonOperator.NotBetween: return FormatConditionOperator.NotBetween;
                case ComparisonOperator.Equal: return FormatConditionOperator.Equal;
                case ComparisonOperator.NotEqual: return FormatConditionOperator.NotEqual;
                case ComparisonOperator.GreaterThan: return FormatConditionOperator.Greater;
                case ComparisonOperator.LessThan: return FormatConditionOperator.Less;
                case ComparisonOperator.GreaterThanOrEqual: return FormatConditionOperator.GreaterEqual;
                case ComparisonOperator.LessThanOrEqual: return FormatConditionOperator.LessEqual;
            }
            return FormatConditionOperator.None;
        }

        /// <summary>Removes every condition from the range's cells (regions are cut around the range).</summary>
        public void Delete()
        {
            for (int i = Sheet.NumConditionalFormattings - 1; i >= 0; i--) {
                IConditionalFormatting f = Sheet.GetConditionalFormattingAt(i);
                var kept = new List<CellRangeAddress>();
                bool touched = false;
                foreach (CellRangeAddress region in f.GetFormattingRanges()) {
                    var parts = new List<CellRangeAddress> { region };
                    foreach (CellRangeAddress a in range.AreaList) {
                        var next = new List<CellRangeAddress>();
                        foreach (CellRangeAddress p in parts) next.AddRange(Subtract(p, a));
                        parts = next;
                    }
                    touched |= parts.Count != 1 || !ReferenceEquals(parts[0], region);
                    kept.AddRange(parts);
                }
                if (!touched) continue;
                if (kept.Count == 0) Sheet.RemoveConditionalFormatting(i);
                else ((NPOI.XSSF.UserModel.XSSFConditionalFormatting)f).SetFormattingRanges(kept.ToArray());
            }
            range.Ws.Book.MarkChanged();
        }

        /// <summary>The parts of 'a' outside 'b' (a itself when they do not meet).</summary>
        static IEnumerable<CellRangeAddress> Subtract(CellRangeAddress a, CellRangeAddress b)
        {
            if (!a.Intersects(b)) { yield return a; yield break; }
            int top = Math.Max(a.FirstRow, b.FirstRow), bottom = Math.Min(a.LastRow, b.LastRow);
            if (a.FirstRow < b.FirstRow) yield return new CellRangeAddress(a.FirstRow, b.FirstRow - 1, a.FirstColumn, a.LastColumn);
            if (a.LastRow > b.LastRow) yield return new CellRangeAddress(b.LastRow + 1, a.LastRow, a.FirstColumn, a.LastColumn);
            if (a.FirstColumn < b.FirstColumn) yield return new CellRangeAddress(top, bottom, a.FirstColumn, b.FirstColumn - 1);
            if (a.LastColumn > b.LastColumn) yield return new CellRangeAddress(top, bottom, b.LastColumn + 1, a.LastColumn);
        }

        sealed class FormatCondition : IFormatCondition
        {
            readonly IConditionalFormattingRule rule;

            internal FormatCondition(IConditionalFormattingRule rule)
            {
                this.rule = rule;
            }

            public FormatConditionOperator Operator { get { return rule.ConditionType == ConditionType.CellValueIs ? FromComparison(rule.ComparisonOperation) : FormatConditionOperator.None; } }

            /// <summary>"=" and the formula, "" when there is none.</summary>
            public string Formula1 { get { return string.IsNullOrEmpty(rule.Formula1) ? "" : "=" + rule.Formula1; } }
            public string Formula2 { get { return string.IsNullOrEmpty(rule.Formula2) ? "" : "=" + rule.Formula2; } }
            public IInterior Interior { get { return new RangeInterior(rule); } }
        }
    }
}
