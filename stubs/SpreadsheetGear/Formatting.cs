// Stand-in for SpreadsheetGear's IFont, IInterior, IBorders and IStyle: cell formats kept in NPOI cell styles.
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SheetGrid;

namespace SpreadsheetGear
{
    /// <summary>The font of a range: reads the first cell's, changes every cell's.</summary>
    sealed class RangeFont : IFont
    {
        readonly Range range;
        readonly NPOI.SS.UserModel.IFont font;

        internal RangeFont(Range range, NPOI.SS.UserModel.IFont font)
        {
            this.range = range;
            this.font = font;
        }

        public string Name
        {
            get { return font.FontName; }
            set { Change("font.name:" + value, f => f.FontName = value); }
        }

        public double Size
        {
            get { return font.FontHeightInPoints; }
            set { Change("font.size:" + value, f => f.FontHeightInPoints = value); }
        }

        void Change(string key, System.Action<NPOI.SS.UserModel.IFont> change)
        {
            Workbook wb = range.Ws.Book;
            range.ChangeStyle(key, st => st.SetFont(wb.DeriveFont(st.GetFont(wb.Book), change)));
        }
    }

    /// <summary>The fill of a range (solid colour), or of a conditional format.</summary>
    sealed class RangeInterior : IInterior
    {
        readonly Range range;
        readonly ICellStyle style;
        readonly IConditionalFormattingRule rule;

        internal RangeInterior(Range range, ICellStyle style)
        {
            this.range = range;
            this.style = style;
        }

        internal RangeInterior(IConditionalFormattingRule rule)
        {
            this.rule = rule;
        }

        /// <summary>The fill colour; transparent when there is none.</summary>
        public Drawing.Color Color
        {
            get {
                System.Drawing.Color? c = rule != null
                    ? (rule.PatternFormatting == null ? null : GridControl.ToColor(rule.PatternFormatting.FillBackgroundColorColor))
                    : (style.FillPattern == FillPattern.NoFill ? null : GridControl.ToColor(style.FillForegroundColorColor));
                return c ?? System.Drawing.Color.Transparent;
            }
            set {
                System.Drawing.Color c = value;
                var xc = new XSSFColor(new[] { c.R, c.G, c.B });
                if (rule != null) {
                    IPatternFormatting p = rule.PatternFormatting ?? rule.CreatePatternFormatting();
                    p.FillBackgroundColorColor = xc;
                    p.FillPattern = FillPattern.SolidForeground;
                    return;
                }
                if (c.A == 0) {
                    range.ChangeStyle("fill:none", st => st.FillPattern = FillPattern.NoFill);
                    return;
                }
                range.ChangeStyle("fill:" + c.ToArgb(), st => {
                    ((XSSFCellStyle)st).FillForegroundXSSFColor = xc;
                    st.FillPattern = FillPattern.SolidForeground;
                });
            }
        }

        public bool ColorDefined
        {
            get { return rule != null ? rule.PatternFormatting != null : style.FillPattern != FillPattern.NoFill; }
        }
    }

    /// <summary>The borders of every cell of a range.</summary>
    sealed class RangeBorders : IBorders
    {
        readonly Range range;

        internal RangeBorders(Range range)
        {
            this.range = range;
        }

        /// <summary>Colours the four borders of each cell (drawn thin where there was none).</summary>
        public Drawing.Color Color
        {
            set {
                System.Drawing.Color c = value;
                var xc = new XSSFColor(new[] { c.R, c.G, c.B });
                range.ChangeStyle("borders.color:" + c.ToArgb(), st => {
                    var x = (XSSFCellStyle)st;
                    if (x.BorderTop == BorderStyle.None) x.BorderTop = BorderStyle.Thin;
                    if (x.BorderBottom == BorderStyle.None) x.BorderBottom = BorderStyle.Thin;
                    if (x.BorderLeft == BorderStyle.None) x.BorderLeft = BorderStyle.Thin;
                    if (x.BorderRight == BorderStyle.None) x.BorderRight = BorderStyle.Thin;
                    x.SetTopBorderColor(xc);
                    x.SetBottomBorderColor(xc);
                    x.SetLeftBorderColor(xc);
                    x.SetRightBorderColor(xc);
                });
            }
        }

        public BorderWeight Weight
        {
            set {
                BorderStyle b = value == BorderWeight.Hairline ? BorderStyle.Hair : value == BorderWeight.Medium ? BorderStyle.Medium : value == BorderWeight.Thick ? BorderStyle.Thick : BorderStyle.Thin;
                range.ChangeStyle("borders.weight:" + b, st => st.BorderTop = st.BorderBottom = st.BorderLeft = st.BorderRight = b);
            }
        }
    }

    /// <summary>A cell style of the workbook; its font is changed in place, for every cell that uses it.</summary>
    sealed class Style : IStyle
    {
        readonly Workbook wb;
        readonly ICellStyle style;

        internal Style(Workbook wb, ICellStyle style)
        {
            this.wb = wb;
            this.style = style;
        }

        public IFont Font { get { return new StyleFont(wb, style.GetFont(wb.Book)); } }

        sealed class StyleFont : IFont
        {
            readonly Workbook wb;
            readonly NPOI.SS.UserModel.IFont font;

            internal StyleFont(Workbook wb, NPOI.SS.UserModel.IFont font)
            {
                this.wb = wb;
                this.font = font;
            }

            public string Name
            {
                get { return font.FontName; }
                set { font.FontName = value; wb.StylesChanged(); }
            }

            public double Size
            {
                get { return font.FontHeightInPoints; }
                set { font.FontHeightInPoints = value; wb.StylesChanged(); }
            }
        }
    }
}
