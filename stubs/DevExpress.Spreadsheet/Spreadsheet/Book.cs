// Stand-in engine behind the DevExpress.Spreadsheet facade: an NPOI workbook, its formula evaluator (with the registered custom functions) and shared cell styles.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Spreadsheet.Functions;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Formula.UDF;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.Spreadsheet
{
    sealed class Book
    {
        internal XSSFWorkbook Wb;
        internal IFormulaEvaluator Evaluator;
        internal XSSFEvaluationWorkbook EvalWb;
        internal readonly Dictionary<string, ICustomFunction> Functions = new Dictionary<string, ICustomFunction>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<SheetModel> Sheets = new List<SheetModel>();
        internal SheetModel Active;
        internal readonly Workbook Facade;
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();
        bool dirty;
        int sheetNumber;

        /// <summary>Raised after any change of content, format or layout (the control repaints).</summary>
        internal event EventHandler Changed;
        /// <summary>Raised when the active sheet or a sheet's selection changes.</summary>
        internal event EventHandler SelectionChanged;
        /// <summary>Raised by Worksheet.ScrollTo.</summary>
        internal event EventHandler<RangeEventArgs> ScrollRequested;

        internal Book(Workbook facade)
        {
            Facade = facade;
            Reset();
        }

        internal void Reset()
        {
            Wb = new XSSFWorkbook();
            var finder = new Finder(this);
            Wb.AddToolPack(finder);
            Evaluator = XSSFFormulaEvaluator.Create(Wb, null, finder);
            EvalWb = XSSFEvaluationWorkbook.Create(Wb);
            Sheets.Clear();
            styles.Clear();
            fonts.Clear();
            sheetNumber = 0;
            Active = AddSheet();
            dirty = true;
        }

        internal SheetModel AddSheet()
        {
            string name;
            do name = "Sheet" + (++sheetNumber); while (Wb.GetSheet(name) != null);
            var model = new SheetModel(this, Wb.CreateSheet(name));
            Sheets.Add(model);
            return model;
        }

        internal void RemoveSheet(int index)
        {
            SheetModel model = Sheets[index];
            Wb.RemoveSheetAt(Wb.GetSheetIndex(model.Sheet));
            Sheets.RemoveAt(index);
            if (Active == model) {
                Active = Sheets.Count > 0 ? Sheets[Math.Min(index, Sheets.Count - 1)] : AddSheet();
                OnSelectionChanged();
            }
            OnChanged();
        }

        internal void OnChanged()
        {
            dirty = true;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        internal void OnScrollRequested(Range range) { ScrollRequested?.Invoke(this, new RangeEventArgs(range)); }

        /// <summary>Brings every formula's cached result up to date (automatic calculation); force recalculates even when nothing changed.</summary>
        internal void Recalculate(bool force)
        {
            if (!dirty && !force) return;
            dirty = false;
            Evaluator.ClearAllCachedResultValues();
            foreach (SheetModel model in Sheets)
                foreach (IRow row in model.Sheet)
                    foreach (ICell cell in row.Cells)
                        if (cell.CellType == CellType.Formula) {
                            try {
                                Evaluator.EvaluateFormulaCell(cell);
                            } catch (Exception) {
                                cell.SetCellErrorValue(FormulaError.NAME.Code);
                            }
                        }
        }

        /// <summary>The value a cell shows (formula cells: their result).</summary>
        internal CellValue Read(ICell cell)
        {
            if (cell == null) return CellValue.Empty;
            Recalculate(false);
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type) {
                case CellType.Numeric:
                    ICellStyle style = cell.CellStyle;
                    bool date = style != null && DateUtil.IsADateFormat(style.DataFormat, style.GetDataFormatString());
                    return CellValue.Number(cell.NumericCellValue, date);
                case CellType.String: return CellValue.Text(cell.StringCellValue);
                case CellType.Boolean: return CellValue.Boolean(cell.BooleanCellValue);
                case CellType.Error: return CellValue.Error(FormulaError.ForInt(cell.ErrorCellValue).String);
                default: return CellValue.Empty;
            }
        }

        /// <summary>The style of baseStyle changed by change, made once per (style, key) and shared.</summary>
        internal ICellStyle Restyle(ICellStyle baseStyle, string key, Action<ICellStyle> change)
        {
            string k = baseStyle.Index + "|" + key;
            ICellStyle style;
            if (!styles.TryGetValue(k, out style)) {
                style = Wb.CreateCellStyle();
                style.CloneStyleFrom(baseStyle);
                change(style);
                styles[k] = style;
            }
            return style;
        }

        internal IFont Font(IFont like, string name, double size)
        {
            string k = name + "|" + size + "|" + like.IsBold + "|" + like.IsItalic + "|" + like.Underline + "|" + like.Color;
            IFont font;
            if (!fonts.TryGetValue(k, out font)) {
                font = Wb.CreateFont();
                font.FontName = name;
                font.FontHeightInPoints = size;
                font.IsBold = like.IsBold;
                font.IsItalic = like.IsItalic;
                font.Underline = like.Underline;
                font.Color = like.Color;
                fonts[k] = font;
            }
            return font;
        }

        internal static XSSFColor ToXssf(Color c) { return new XSSFColor(new byte[] { c.R, c.G, c.B }); }

        internal static Color FromXssf(IColor c)
        {
            byte[] rgb = (c as XSSFColor)?.RGB;
            return rgb == null || rgb.Length < 3 ? Color.Empty : Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        /// <summary>Looks up the registered custom functions for NPOI's formula parser and evaluator.</summary>
        sealed class Finder : UDFFinder
        {
            readonly Book book;
            internal Finder(Book book) { this.book = book; }

            public override FreeRefFunction FindFunction(string name)
            {
                ICustomFunction f;
                return book.Functions.TryGetValue(name, out f) ? new Call(book, f) : null;
            }
        }

        /// <summary>Turns NPOI arguments into ParameterValues, calls the custom function and turns its result back.</summary>
        sealed class Call : FreeRefFunction
        {
            readonly Book book;
            readonly ICustomFunction function;
            internal Call(Book book, ICustomFunction function) { this.book = book; this.function = function; }

            public ValueEval Evaluate(ValueEval[] args, OperationEvaluationContext ec)
            {
                ParameterInfo[] info = function.Parameters ?? new ParameterInfo[0];
                var list = new List<ParameterValue>(args.Length);
                for (int i = 0; i < args.Length; i++) {
                    ParameterType type = info.Length == 0 ? ParameterType.Value : info[Math.Min(i, info.Length - 1)].Type;
                    list.Add(type == ParameterType.Array ? ToArray(args[i], ec) : ToSingle(args[i], ec));
                }
                SheetModel sheet = ec.SheetIndex >= 0 && ec.SheetIndex < book.Sheets.Count ? book.Sheets[ec.SheetIndex] : book.Active;
                ParameterValue result = function.Evaluate(list, new EvaluationContext(sheet, ec.RowIndex, ec.ColumnIndex));
                return ToEval(result == null ? CellValue.Empty : result.Value);
            }

            static ParameterValue ToSingle(ValueEval arg, OperationEvaluationContext ec)
            {
                ValueEval v;
                try {
                    v = OperandResolver.GetSingleValue(arg, ec.RowIndex, ec.ColumnIndex);
                } catch (EvaluationException e) {
                    v = e.GetErrorEval();
                }
                CellValue cv = FromEval(v);
                if (cv.IsText) {
                    double d;
                    if (double.TryParse(cv.TextValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                        cv = CellValue.Number(d, false);
                }
                return new ParameterValue(cv, null);
            }

            static ParameterValue ToArray(ValueEval arg, OperationEvaluationContext ec)
            {
                var area = arg as TwoDEval;
                if (area == null) {
                    if (arg is RefEval re) arg = re.GetInnerValueEval(re.FirstSheetIndex);
                    return new ParameterValue(FromEval(arg), new CellValue[,] { { FromEval(arg) } });
                }
                var block = new CellValue[area.Height, area.Width];
                for (int r = 0; r < area.Height; r++)
                    for (int c = 0; c < area.Width; c++)
                        block[r, c] = FromEval(area.GetValue(r, c));
                return new ParameterValue(block[0, 0], block);
            }

            static CellValue FromEval(ValueEval v)
            {
                if (v is NumberEval n) return CellValue.Number(n.NumberValue, false);
                if (v is StringEval s) return CellValue.Text(s.StringValue);
                if (v is BoolEval b) return CellValue.Boolean(b.BooleanValue);
                if (v is ErrorEval e) return CellValue.Error(FormulaError.ForInt(e.ErrorCode).String);
                return CellValue.Empty;
            }

            static ValueEval ToEval(CellValue v)
            {
                if (v.IsNumeric) {
                    double d = v.NumericValue;
                    return double.IsNaN(d) || double.IsInfinity(d) ? ErrorEval.NUM_ERROR : (ValueEval)new NumberEval(d);
                }
                if (v.IsText) return new StringEval(v.TextValue);
                if (v.IsBoolean) return BoolEval.ValueOf(v.BooleanValue);
                if (v.IsError) return ErrorEval.ValueOf(FormulaError.ForString(v.ToString()).Code);
                return BlankEval.instance;
            }
        }
    }

    sealed class RangeEventArgs : EventArgs
    {
        internal RangeEventArgs(Range range) { Range = range; }
        internal Range Range { get; private set; }
    }
}
