// Stand-in helper shared by the spreadsheet stand-ins: a WinForms grid that shows an NPOI sheet and lets a person select, type and copy.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace SheetGrid
{
    /// <summary>Selection of the grid: Range is the area the active cell is in (the last one), Areas every area.</summary>
    public class GridSelectionEventArgs : EventArgs
    {
        public CellRangeAddress Range { get; internal set; }
        public IList<CellRangeAddress> Areas { get; internal set; }
        public int ActiveRow { get; internal set; }
        public int ActiveColumn { get; internal set; }
    }

    /// <summary>An edit of one cell: Text is what the person typed (a formula starts with '='). Cancel stops an edit from starting.</summary>
    public class GridEditEventArgs : EventArgs
    {
        public int Row { get; internal set; }
        public int Column { get; internal set; }
        public string Text { get; internal set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A grid over an NPOI ISheet. Set Sheet (and Evaluator, if formula cells are to be evaluated while painting; without it
    /// formula cells show their cached result). The grid never writes to the sheet: CellEdited tells the owner what a
    /// person typed in a cell (the owner stores it and calls RefreshGrid). SelectionChanged follows the selection (mouse,
    /// keyboard, Select). Ctrl+C/X/V and Delete call the virtual CopySelection/CutSelection/PasteClipboard/ClearSelection,
    /// whose plain versions copy the formatted text and raise CellEdited per cell; owners may override them.
    /// CellBackColor may give a cell a background (e.g. a conditional format); EditTextProvider the text an edit starts with.
    /// </summary>
    public class GridControl : Control
    {
        const int RowHeaderWidth = 42, ColumnHeaderHeight = 20;
        ISheet sheet;
        IFormulaEvaluator evaluator;
        readonly List<CellRangeAddress> areas = new List<CellRangeAddress>();
        int activeRow, activeColumn, topRow, leftColumn, frozenRows, frozenColumns;
        bool showFormulas, dragging, editing, editByTyping, committing;
        int editRow, editColumn;
        readonly VScrollBar vbar = new VScrollBar();
        readonly HScrollBar hbar = new HScrollBar();
        readonly TextBox editor = new TextBox();
        readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        bool settingBars;

        public event EventHandler<GridSelectionEventArgs> SelectionChanged;
        public event EventHandler<GridEditEventArgs> CellEdited;
        public event EventHandler<GridEditEventArgs> EditStarting;
        public event EventHandler<GridEditEventArgs> EditCanceled;
        /// <summary>Raised when the first shown row or column changes.</summary>
        public event EventHandler Scrolled;

        public Func<int, int, Color?> CellBackColor { get; set; }
        public Func<int, int, string> EditTextProvider { get; set; }

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            TabStop = true;
            vbar.Dock = DockStyle.Right;
            hbar.Dock = DockStyle.Bottom;
            vbar.Scroll += (s, e) => { if (!settingBars) TopRow = vbar.Value; };
            hbar.Scroll += (s, e) => { if (!settingBars) LeftColumn = hbar.Value; };
            editor.Visible = false;
            editor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            editor.KeyDown += EditorKeyDown;
            editor.LostFocus += (s, e) => { if (editing && !committing && !Focused) EndEdit(); };
            Controls.Add(editor);
            Controls.Add(vbar);
            Controls.Add(hbar);
            areas.Add(new CellRangeAddress(0, 0, 0, 0));
        }

        public ISheet Sheet
        {
            get { return sheet; }
            set {
                if (editing) CancelEdit();
                sheet = value;
                topRow = frozenRows;
                leftColumn = frozenColumns;
                Invalidate();
            }
        }

        public IFormulaEvaluator Evaluator { get { return evaluator; } set { evaluator = value; Invalidate(); } }
        public bool ShowFormulas { get { return showFormulas; } set { showFormulas = value; Invalidate(); } }
        public int FrozenRows { get { return frozenRows; } set { frozenRows = Math.Max(0, value); if (topRow < frozenRows) topRow = frozenRows; Invalidate(); } }
        public int FrozenColumns { get { return frozenColumns; } set { frozenColumns = Math.Max(0, value); if (leftColumn < frozenColumns) leftColumn = frozenColumns; Invalidate(); } }

        /// <summary>First row shown below the frozen rows.</summary>
        public int TopRow
        {
            get { return topRow; }
            set {
                int v = Math.Max(frozenRows, Math.Min(value, MaxRow));
                if (v == topRow) return;
                topRow = v;
                if (editing) EndEdit();
                Invalidate();
                Scrolled?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>First column shown right of the frozen columns.</summary>
        public int LeftColumn
        {
            get { return leftColumn; }
            set {
                int v = Math.Max(frozenColumns, Math.Min(value, MaxColumn));
                if (v == leftColumn) return;
                leftColumn = v;
                if (editing) EndEdit();
                Invalidate();
                Scrolled?.Invoke(this, EventArgs.Empty);
            }
        }

        public int MaxRow { get { return sheet == null ? 1048575 : sheet.Workbook.SpreadsheetVersion.LastRowIndex; } }
        public int MaxColumn { get { return sheet == null ? 16383 : sheet.Workbook.SpreadsheetVersion.LastColumnIndex; } }
        public int ActiveRow { get { return activeRow; } }
        public int ActiveColumn { get { return activeColumn; } }
        public CellRangeAddress Selection { get { return areas[areas.Count - 1]; } }
        public IList<CellRangeAddress> Areas { get { return areas.AsReadOnly(); } }
        public bool IsEditing { get { return editing; } }

        public void RefreshGrid()
        {
            Invalidate();
        }

        public void Select(CellRangeAddress area)
        {
            Select(new[] { area }, area.FirstRow, area.FirstColumn);
        }

        /// <summary>Selects the areas (the active cell belongs to the last one) and scrolls the active cell into view.</summary>
        public void Select(IList<CellRangeAddress> newAreas, int row, int column)
        {
            if (newAreas == null || newAreas.Count == 0) return;
            if (editing) EndEdit();
            bool same = newAreas.Count == areas.Count && row == activeRow && column == activeColumn;
            for (int i = 0; same && i < newAreas.Count; i++) same = SameArea(newAreas[i], areas[i]);
            areas.Clear();
            foreach (CellRangeAddress a in newAreas) areas.Add(Normal(a));
            activeRow = row;
            activeColumn = column;
            ScrollTo(row, column);
            Invalidate();
            if (!same) OnSelectionChanged();
        }

        static bool SameArea(CellRangeAddress a, CellRangeAddress b)
        {
            return a.FirstRow == b.FirstRow && a.LastRow == b.LastRow && a.FirstColumn == b.FirstColumn && a.LastColumn == b.LastColumn;
        }

        static CellRangeAddress Normal(CellRangeAddress a)
        {
            return new CellRangeAddress(Math.Min(a.FirstRow, a.LastRow), Math.Max(a.FirstRow, a.LastRow), Math.Min(a.FirstColumn, a.LastColumn), Math.Max(a.FirstColumn, a.LastColumn));
        }

        protected virtual void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, new GridSelectionEventArgs { Range = Selection, Areas = Areas, ActiveRow = activeRow, ActiveColumn = activeColumn });
        }

        /// <summary>Scrolls so that the cell is shown.</summary>
        public void ScrollTo(int row, int column)
        {
            if (row >= frozenRows) {
                if (row < topRow) TopRow = row;
                else {
                    int visible = VisibleCount(true, topRow);
                    if (row >= topRow + visible) TopRow = row - Math.Max(visible - 1, 0);
                }
            }
            if (column >= frozenColumns) {
                if (column < leftColumn) LeftColumn = column;
                else {
                    int visible = VisibleCount(false, leftColumn);
                    if (column >= leftColumn + visible) LeftColumn = column - Math.Max(visible - 1, 0);
                }
            }
        }

        // ---- geometry ----

        public int ColumnWidthPixels(int column)
        {
            if (sheet == null) return 64;
            if (sheet.IsColumnHidden(column)) return 0;
            return Math.Max(0, (int)Math.Round(sheet.GetColumnWidth(column) / 256.0 * 7 + 5));
        }

        public int RowHeightPixels(int row)
        {
            if (sheet == null) return 20;
            IRow r = sheet.GetRow(row);
            if (r != null && r.ZeroHeight) return 0;
            float pt = r != null && r.Height >= 0 ? r.HeightInPoints : sheet.DefaultRowHeightInPoints;
            return (int)Math.Round(pt * 4 / 3);
        }

        Rectangle DataArea
        {
            get { return new Rectangle(RowHeaderWidth, ColumnHeaderHeight, Math.Max(0, ClientSize.Width - vbar.Width - RowHeaderWidth), Math.Max(0, ClientSize.Height - hbar.Height - ColumnHeaderHeight)); }
        }

        int VisibleCount(bool rows, int first)
        {
            Rectangle area = DataArea;
            int room = rows ? area.Height : area.Width;
            for (int i = 0; i < (rows ? frozenRows : frozenColumns); i++) room -= rows ? RowHeightPixels(i) : ColumnWidthPixels(i);
            int n = 0, max = rows ? MaxRow : MaxColumn;
            for (int i = first; i <= max && room > 0 && n < 2000; i++, n++) room -= rows ? RowHeightPixels(i) : ColumnWidthPixels(i);
            return Math.Max(1, room < 0 ? n - 1 : n);
        }

        struct Slot { public int Index, Pos, Size; }

        List<Slot> Slots(bool rows)
        {
            var list = new List<Slot>();
            Rectangle area = DataArea;
            int pos = rows ? area.Top : area.Left, end = rows ? area.Bottom : area.Right, max = rows ? MaxRow : MaxColumn;
            int frozen = rows ? frozenRows : frozenColumns;
            for (int i = 0; i < frozen && pos < end; i++) {
                int size = rows ? RowHeightPixels(i) : ColumnWidthPixels(i);
                list.Add(new Slot { Index = i, Pos = pos, Size = size });
                pos += size;
            }
            for (int i = rows ? topRow : leftColumn; i <= max && pos < end; i++) {
                int size = rows ? RowHeightPixels(i) : ColumnWidthPixels(i);
                list.Add(new Slot { Index = i, Pos = pos, Size = size });
                pos += size;
            }
            return list;
        }

        /// <summary>The rectangle of a shown cell, or an empty one.</summary>
        public Rectangle CellBounds(int row, int column)
        {
            Slot? r = null, c = null;
            foreach (Slot s in Slots(true)) if (s.Index == row) r = s;
            foreach (Slot s in Slots(false)) if (s.Index == column) c = s;
            if (r == null || c == null) return Rectangle.Empty;
            return new Rectangle(c.Value.Pos, r.Value.Pos, c.Value.Size, r.Value.Size);
        }

        static int Hit(List<Slot> slots, int pos)
        {
            foreach (Slot s in slots) if (pos >= s.Pos && pos < s.Pos + s.Size) return s.Index;
            if (slots.Count > 0 && pos >= slots[slots.Count - 1].Pos) return slots[slots.Count - 1].Index;
            return -1;
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            UpdateScrollBars();
            if (sheet == null) return;
            List<Slot> rows = Slots(true), cols = Slots(false);
            Rectangle area = DataArea;
            g.SetClip(area);
            using (var grid = new Pen(Color.FromArgb(218, 220, 221))) {
                foreach (Slot r in rows) {
                    IRow row = sheet.GetRow(r.Index);
                    foreach (Slot c in cols) {
                        var rect = new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
                        ICell cell = row?.GetCell(c.Index);
                        Color? back = CellBackColor?.Invoke(r.Index, c.Index);
                        if (back == null && cell != null) back = FillColor(cell.CellStyle);
                        if (back != null) using (var b = new SolidBrush(back.Value)) g.FillRectangle(b, rect);
                        g.DrawLine(grid, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                        g.DrawLine(grid, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                    }
                }
            }
            foreach (Slot r in rows) {
                IRow row = sheet.GetRow(r.Index);
                if (row == null) continue;
                for (int k = 0; k < cols.Count; k++) {
                    ICell cell = row.GetCell(cols[k].Index);
                    if (cell == null) continue;
                    var rect = new Rectangle(cols[k].Pos, r.Pos, cols[k].Size, r.Size);
                    DrawBorders(g, cell.CellStyle, rect);
                    if (editing && r.Index == editRow && cols[k].Index == editColumn) continue;
                    string text = CellDisplayText(cell);
                    if (text.Length == 0) continue;
                    // Left-aligned text runs on over empty neighbours, as in Excel.
                    Rectangle clip = rect;
                    for (int n = k + 1; n < cols.Count && IsBlank(row.GetCell(cols[n].Index)) && HAlign(cell) == StringAlignment.Near && !cell.CellStyle.WrapText; n++)
                        clip.Width += cols[n].Size;
                    DrawText(g, cell, text, rect, clip);
                }
            }
            DrawSelection(g, rows, cols);
            g.ResetClip();
            DrawHeaders(g, rows, cols);
            if (frozenRows > 0 || frozenColumns > 0) {
                using (var p = new Pen(Color.DimGray)) {
                    foreach (Slot r in rows) if (r.Index == frozenRows - 1) g.DrawLine(p, 0, r.Pos + r.Size - 1, area.Right, r.Pos + r.Size - 1);
                    foreach (Slot c in cols) if (c.Index == frozenColumns - 1) g.DrawLine(p, c.Pos + c.Size - 1, 0, c.Pos + c.Size - 1, area.Bottom);
                }
            }
        }

        static bool IsBlank(ICell cell)
        {
            return cell == null || cell.CellType == CellType.Blank || (cell.CellType == CellType.String && string.IsNullOrEmpty(cell.StringCellValue));
        }

        string CellDisplayText(ICell cell)
        {
            if (cell.CellType == CellType.Formula) {
                if (showFormulas) return "=" + cell.CellFormula;
                if (evaluator != null) {
                    try { evaluator.EvaluateFormulaCell(cell); } catch (Exception) { }
                }
            }
            return CellText.Format(cell);
        }

        StringAlignment HAlign(ICell cell)
        {
            switch (cell.CellStyle.Alignment) {
                case HorizontalAlignment.Left: return StringAlignment.Near;
                case HorizontalAlignment.Right: return StringAlignment.Far;
                case HorizontalAlignment.Center:
                case HorizontalAlignment.CenterSelection: return StringAlignment.Center;
            }
            CellType t = cell.CellType == CellType.Formula ? (showFormulas ? CellType.String : cell.CachedFormulaResultType) : cell.CellType;
            if (t == CellType.Numeric) return StringAlignment.Far;
            if (t == CellType.Boolean || t == CellType.Error) return StringAlignment.Center;
            return StringAlignment.Near;
        }

        void DrawText(Graphics g, ICell cell, string text, Rectangle rect, Rectangle clip)
        {
            ICellStyle style = cell.CellStyle;
            IFont f = style.GetFont(sheet.Workbook);
            Font font = GetFont(f);
            using (var sf = new StringFormat()) {
                sf.Alignment = HAlign(cell);
                sf.LineAlignment = style.VerticalAlignment == VerticalAlignment.Top ? StringAlignment.Near : style.VerticalAlignment == VerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
                if (!style.WrapText) sf.FormatFlags |= StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.None;
                CellType t = cell.CellType == CellType.Formula && !showFormulas ? cell.CachedFormulaResultType : cell.CellType;
                if (t == CellType.Numeric && !style.WrapText && g.MeasureString(text, font).Width > rect.Width - 2)
                    text = new string('#', Math.Max(1, (int)((rect.Width - 4) / Math.Max(1f, g.MeasureString("#", font).Width - 2))));
                Rectangle layout = sf.Alignment == StringAlignment.Near ? clip : rect;
                layout.Inflate(-2, 0);
                Region old = g.Clip;
                g.IntersectClip(clip);
                using (var b = new SolidBrush(FontColor(f) ?? Color.Black))
                    g.DrawString(text, font, b, layout, sf);
                g.Clip = old;
            }
        }

        Font GetFont(IFont f)
        {
            string name = f?.FontName ?? "Calibri";
            float size = f == null ? 11f : (float)f.FontHeightInPoints;
            FontStyle st = FontStyle.Regular;
            if (f != null && f.IsBold) st |= FontStyle.Bold;
            if (f != null && f.IsItalic) st |= FontStyle.Italic;
            if (f != null && f.Underline != FontUnderlineType.None) st |= FontStyle.Underline;
            if (f != null && f.IsStrikeout) st |= FontStyle.Strikeout;
            string key = name + "|" + size + "|" + (int)st;
            Font font;
            if (!fonts.TryGetValue(key, out font)) {
                try { font = new Font(name, size > 0 ? size : 11f, st); } catch (ArgumentException) { font = new Font(System.Drawing.FontFamily.GenericSansSerif, 10f, st); }
                fonts[key] = font;
            }
            return font;
        }

        /// <summary>A colour of the workbook model as a System.Drawing colour (null: none).</summary>
        public static Color? ToColor(IColor color)
        {
            var ext = color as ExtendedColor;
            if (ext != null) {
                if (ext.IsAuto) return null;
                byte[] rgb = ext.RGBWithTint ?? ext.RGB;
                if (rgb != null && rgb.Length >= 3) return Color.FromArgb(rgb[rgb.Length - 3], rgb[rgb.Length - 2], rgb[rgb.Length - 1]);
                if (ext.IsIndexed) return IndexedColor(ext.Indexed);
                return null;
            }
            var hssf = color as NPOI.HSSF.Util.HSSFColor;
            if (hssf != null) {
                byte[] t = hssf.RGB;
                return Color.FromArgb(t[0], t[1], t[2]);
            }
            return null;
        }

        static Color? IndexedColor(short index)
        {
            NPOI.HSSF.Util.HSSFColor c;
            if (index == IndexedColors.Automatic.Index || !NPOI.HSSF.Util.HSSFColor.GetIndexHash().TryGetValue(index, out c)) return null;
            byte[] rgb = c.GetTriplet();
            return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        static Color? FillColor(ICellStyle style)
        {
            if (style == null || style.FillPattern == FillPattern.NoFill) return null;
            return ToColor(style.FillForegroundColorColor) ?? IndexedColor(style.FillForegroundColor);
        }

        static Color? FontColor(IFont f)
        {
            var xf = f as XSSFFont;
            if (xf != null) {
                XSSFColor c = xf.GetXSSFColor();
                if (c != null) return ToColor(c);
            }
            return f == null ? null : IndexedColor(f.Color);
        }

        void DrawBorders(Graphics g, ICellStyle s, Rectangle r)
        {
            if (s.BorderTop == BorderStyle.None && s.BorderBottom == BorderStyle.None && s.BorderLeft == BorderStyle.None && s.BorderRight == BorderStyle.None) return;
            var xs = s as XSSFCellStyle;
            Border(g, s.BorderTop, xs?.TopBorderXSSFColor, s.TopBorderColor, r.Left, r.Top, r.Right - 1, r.Top);
            Border(g, s.BorderBottom, xs?.BottomBorderXSSFColor, s.BottomBorderColor, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            Border(g, s.BorderLeft, xs?.LeftBorderXSSFColor, s.LeftBorderColor, r.Left, r.Top, r.Left, r.Bottom - 1);
            Border(g, s.BorderRight, xs?.RightBorderXSSFColor, s.RightBorderColor, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
        }

        static void Border(Graphics g, BorderStyle style, XSSFColor xc, short index, int x1, int y1, int x2, int y2)
        {
            if (style == BorderStyle.None) return;
            Color c = (xc != null ? ToColor(xc) : IndexedColor(index)) ?? Color.Black;
            float w = style == BorderStyle.Thick ? 3 : style == BorderStyle.Medium || style == BorderStyle.MediumDashed ? 2 : 1;
            using (var p = new Pen(c, w)) g.DrawLine(p, x1, y1, x2, y2);
        }

        void DrawSelection(Graphics g, List<Slot> rows, List<Slot> cols)
        {
            if (rows.Count == 0 || cols.Count == 0) return;
            using (var shade = new SolidBrush(Color.FromArgb(60, 33, 115, 70)))
            using (var edge = new Pen(Color.FromArgb(33, 115, 70), 2)) {
                foreach (CellRangeAddress a in areas) {
                    Rectangle r = AreaRect(a, rows, cols);
                    if (r.IsEmpty) continue;
                    g.FillRectangle(shade, r);
                    if (areas.Count == 1 || a == Selection) g.DrawRectangle(edge, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                Rectangle active = AreaRect(new CellRangeAddress(activeRow, activeRow, activeColumn, activeColumn), rows, cols);
                if (!active.IsEmpty) {
                    Color? back = null;
                    ICell cell = sheet.GetRow(activeRow)?.GetCell(activeColumn);
                    back = CellBackColor?.Invoke(activeRow, activeColumn) ?? (cell == null ? null : FillColor(cell.CellStyle));
                    using (var b = new SolidBrush(back ?? BackColor)) g.FillRectangle(b, active.X + 1, active.Y + 1, active.Width - 2, active.Height - 2);
                    if (cell != null && !(editing && activeRow == editRow && activeColumn == editColumn)) {
                        string text = CellDisplayText(cell);
                        if (text.Length > 0) DrawText(g, cell, text, active, active);
                    }
                    g.DrawRectangle(edge, active.X, active.Y, active.Width - 1, active.Height - 1);
                }
            }
        }

        static Rectangle AreaRect(CellRangeAddress a, List<Slot> rows, List<Slot> cols)
        {
            int top = -1, bottom = -1, left = -1, right = -1;
            foreach (Slot r in rows) if (r.Index >= a.FirstRow && r.Index <= a.LastRow) { if (top < 0) top = r.Pos; bottom = r.Pos + r.Size; }
            foreach (Slot c in cols) if (c.Index >= a.FirstColumn && c.Index <= a.LastColumn) { if (left < 0) left = c.Pos; right = c.Pos + c.Size; }
            if (top < 0 || left < 0) return Rectangle.Empty;
            return new Rectangle(left, top, right - left, bottom - top);
        }

        void DrawHeaders(Graphics g, List<Slot> rows, List<Slot> cols)
        {
            Rectangle area = DataArea;
            using (var back = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (var hot = new SolidBrush(Color.FromArgb(210, 220, 210)))
            using (var line = new Pen(Color.FromArgb(190, 190, 190)))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap }) {
                g.FillRectangle(back, 0, 0, area.Right, ColumnHeaderHeight);
                g.FillRectangle(back, 0, 0, RowHeaderWidth, area.Bottom);
                foreach (Slot c in cols) {
                    var r = new Rectangle(c.Pos, 0, c.Size, ColumnHeaderHeight);
                    if (c.Size == 0) continue;
                    if (ColumnSelected(c.Index)) g.FillRectangle(hot, r);
                    g.DrawLine(line, r.Right - 1, 0, r.Right - 1, ColumnHeaderHeight - 1);
                    g.DrawString(CellReference.ConvertNumToColString(c.Index), Font, Brushes.Black, r, sf);
                }
                foreach (Slot rw in rows) {
                    var r = new Rectangle(0, rw.Pos, RowHeaderWidth, rw.Size);
                    if (rw.Size == 0) continue;
                    if (RowSelected(rw.Index)) g.FillRectangle(hot, r);
                    g.DrawLine(line, 0, r.Bottom - 1, RowHeaderWidth - 1, r.Bottom - 1);
                    g.DrawString((rw.Index + 1).ToString(CultureInfo.InvariantCulture), Font, Brushes.Black, r, sf);
                }
                g.DrawLine(line, 0, ColumnHeaderHeight - 1, area.Right, ColumnHeaderHeight - 1);
                g.DrawLine(line, RowHeaderWidth - 1, 0, RowHeaderWidth - 1, area.Bottom);
            }
        }

        bool ColumnSelected(int c)
        {
            foreach (CellRangeAddress a in areas) if (c >= a.FirstColumn && c <= a.LastColumn) return true;
            return false;
        }

        bool RowSelected(int r)
        {
            foreach (CellRangeAddress a in areas) if (r >= a.FirstRow && r <= a.LastRow) return true;
            return false;
        }

        void UpdateScrollBars()
        {
            settingBars = true;
            try {
                int usedRows = sheet == null ? 0 : sheet.LastRowNum;
                int vis = VisibleCount(true, topRow);
                vbar.Minimum = frozenRows;
                vbar.Maximum = Math.Min(MaxRow, Math.Max(usedRows, topRow + vis) + vis + 20);
                vbar.LargeChange = vis;
                vbar.Value = Math.Max(vbar.Minimum, Math.Min(topRow, vbar.Maximum));
                int usedCols = 0;
                if (sheet != null)
                    for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum && r < sheet.FirstRowNum + 5000; r++) {
                        IRow row = sheet.GetRow(r);
                        if (row != null && row.LastCellNum > usedCols) usedCols = row.LastCellNum;
                    }
                int visc = VisibleCount(false, leftColumn);
                hbar.Minimum = frozenColumns;
                hbar.Maximum = Math.Min(MaxColumn, Math.Max(usedCols, leftColumn + visc) + visc + 5);
                hbar.LargeChange = visc;
                hbar.Value = Math.Max(hbar.Minimum, Math.Min(leftColumn, hbar.Maximum));
            } finally {
                settingBars = false;
            }
        }

        // ---- mouse ----

        enum HitKind { None, Corner, ColumnHeader, RowHeader, Cell }

        HitKind HitTest(Point p, out int row, out int column)
        {
            row = column = -1;
            Rectangle area = DataArea;
            if (p.X >= area.Right || p.Y >= area.Bottom) return HitKind.None;
            if (p.X >= RowHeaderWidth) column = Hit(Slots(false), p.X);
            if (p.Y >= ColumnHeaderHeight) row = Hit(Slots(true), p.Y);
            if (p.X < RowHeaderWidth && p.Y < ColumnHeaderHeight) return HitKind.Corner;
            if (p.Y < ColumnHeaderHeight) return column < 0 ? HitKind.None : HitKind.ColumnHeader;
            if (p.X < RowHeaderWidth) return row < 0 ? HitKind.None : HitKind.RowHeader;
            return row < 0 || column < 0 ? HitKind.None : HitKind.Cell;
        }

        HitKind dragKind;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (editing) EndEdit();
            Focus();
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right) return;
            int row, column;
            HitKind kind = HitTest(e.Location, out row, out column);
            if (kind == HitKind.None) return;
            if (e.Button == MouseButtons.Right) {
                // A right click inside the selection keeps it (for the context menu).
                if (kind == HitKind.Cell) foreach (CellRangeAddress a in areas) if (a.IsInRange(row, column)) return;
            }
            bool shift = (ModifierKeys & Keys.Shift) != 0, ctrl = (ModifierKeys & Keys.Control) != 0;
            dragKind = kind;
            dragging = e.Button == MouseButtons.Left;
            switch (kind) {
                case HitKind.Corner:
                    Select(new[] { new CellRangeAddress(0, MaxRow, 0, MaxColumn) }, TopRowOrZero(), LeftColumnOrZero());
                    dragging = false;
                    break;
                case HitKind.ColumnHeader:
                    if (shift) ExtendTo(MaxRow, column, true);
                    else AddOrSet(new CellRangeAddress(0, MaxRow, column, column), TopRowOrZero(), column, ctrl);
                    break;
                case HitKind.RowHeader:
                    if (shift) ExtendTo(row, MaxColumn, true);
                    else AddOrSet(new CellRangeAddress(row, row, 0, MaxColumn), row, LeftColumnOrZero(), ctrl);
                    break;
                case HitKind.Cell:
                    if (shift) ExtendTo(row, column, false);
                    else AddOrSet(new CellRangeAddress(row, row, column, column), row, column, ctrl);
                    break;
            }
        }

        int TopRowOrZero() { return frozenRows > 0 ? 0 : topRow; }
        int LeftColumnOrZero() { return frozenColumns > 0 ? 0 : leftColumn; }

        void AddOrSet(CellRangeAddress area, int row, int column, bool add)
        {
            var list = new List<CellRangeAddress>();
            if (add) list.AddRange(areas);
            list.Add(area);
            Select(list, row, column);
        }

        /// <summary>Stretches the last area from the active cell to (row, column).</summary>
        void ExtendTo(int row, int column, bool header)
        {
            var list = new List<CellRangeAddress>(areas);
            CellRangeAddress last = list[list.Count - 1];
            int r1 = activeRow, c1 = activeColumn;
            if (last.FirstRow == 0 && last.LastRow == MaxRow) r1 = 0;
            if (last.FirstColumn == 0 && last.LastColumn == MaxColumn) c1 = 0;
            if (header && row == MaxRow) r1 = 0;
            if (header && column == MaxColumn) c1 = 0;
            list[list.Count - 1] = Normal(new CellRangeAddress(r1, row, c1, column));
            int keepRow = activeRow, keepColumn = activeColumn;
            Select(list, keepRow, keepColumn);
            // Keep the dragged corner in view rather than the active cell.
            ScrollTo(Math.Min(row, MaxRow), Math.Min(column, MaxColumn));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging || e.Button != MouseButtons.Left) return;
            int row, column;
            Rectangle area = DataArea;
            var p = new Point(Math.Max(area.Left, Math.Min(e.X, area.Right - 1)), Math.Max(area.Top, Math.Min(e.Y, area.Bottom - 1)));
            if (dragKind == HitKind.ColumnHeader) p.Y = area.Top;
            if (dragKind == HitKind.RowHeader) p.X = area.Left;
            if (HitTest(p, out row, out column) != HitKind.Cell) return;
            if (e.Y >= area.Bottom && dragKind != HitKind.ColumnHeader) row = Math.Min(row + 1, MaxRow);
            if (e.X >= area.Right && dragKind != HitKind.RowHeader) column = Math.Min(column + 1, MaxColumn);
            if (dragKind == HitKind.ColumnHeader) ExtendTo(MaxRow, column, true);
            else if (dragKind == HitKind.RowHeader) ExtendTo(row, MaxColumn, true);
            else ExtendTo(row, column, false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, column;
            if (e.Button == MouseButtons.Left && HitTest(e.Location, out row, out column) == HitKind.Cell) BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            TopRow -= Math.Sign(e.Delta) * 3;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (editing) PlaceEditor();
        }

        // ---- keyboard ----

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode) {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Tab: case Keys.Enter: case Keys.Escape: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || sheet == null || editing) return;
            bool shift = e.Shift, ctrl = e.Control;
            e.Handled = true;
            switch (e.KeyCode) {
                case Keys.Up: MoveBy(-1, 0, shift, ctrl); break;
                case Keys.Down: MoveBy(1, 0, shift, ctrl); break;
                case Keys.Left: MoveBy(0, -1, shift, ctrl); break;
                case Keys.Right: MoveBy(0, 1, shift, ctrl); break;
                case Keys.Tab: MoveBy(0, shift ? -1 : 1, false, false); break;
                case Keys.Enter: MoveBy(shift ? -1 : 1, 0, false, false); break;
                case Keys.PageDown: MoveBy(VisibleCount(true, topRow), 0, shift, false); break;
                case Keys.PageUp: MoveBy(-VisibleCount(true, topRow), 0, shift, false); break;
                case Keys.Home:
                    if (ctrl) MoveTo(0, 0, shift); else MoveTo(activeRow, 0, shift);
                    break;
                case Keys.End:
                    if (ctrl) MoveTo(Math.Max(0, sheet.LastRowNum), Math.Max(0, LastUsedColumn()), shift); else e.Handled = false;
                    break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Delete: ClearSelection(); break;
                case Keys.C: if (ctrl) CopySelection(); else e.Handled = false; break;
                case Keys.X: if (ctrl) CutSelection(); else e.Handled = false; break;
                case Keys.V: if (ctrl) PasteClipboard(); else e.Handled = false; break;
                case Keys.Insert:
                    if (ctrl) CopySelection(); else if (shift) PasteClipboard(); else e.Handled = false;
                    break;
                case Keys.A:
                    if (ctrl) Select(new[] { new CellRangeAddress(0, MaxRow, 0, MaxColumn) }, activeRow, activeColumn); else e.Handled = false;
                    break;
                default: e.Handled = false; break;
            }
            if (e.Handled) e.SuppressKeyPress = true;
        }

        int LastUsedColumn()
        {
            int last = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++) {
                IRow row = sheet.GetRow(r);
                if (row != null && row.LastCellNum - 1 > last) last = row.LastCellNum - 1;
            }
            return last;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editing || sheet == null || char.IsControl(e.KeyChar)) return;
            e.Handled = true;
            BeginEdit(e.KeyChar.ToString());
            editByTyping = true;
        }

        void MoveBy(int dr, int dc, bool extend, bool jump)
        {
            int row, column;
            if (extend) {
                // The moving corner is the one opposite the active cell.
                CellRangeAddress a = Selection;
                row = a.FirstRow == activeRow ? a.LastRow : a.FirstRow;
                column = a.FirstColumn == activeColumn ? a.LastColumn : a.FirstColumn;
            } else {
                row = activeRow;
                column = activeColumn;
            }
            if (jump) {
                Jump(ref row, ref column, dr, dc);
            } else {
                row = Math.Max(0, Math.Min(MaxRow, row + dr));
                column = Math.Max(0, Math.Min(MaxColumn, column + dc));
                while (dr != 0 && RowHeightPixels(row) == 0 && row + Math.Sign(dr) >= 0 && row + Math.Sign(dr) <= MaxRow) row += Math.Sign(dr);
                while (dc != 0 && ColumnWidthPixels(column) == 0 && column + Math.Sign(dc) >= 0 && column + Math.Sign(dc) <= MaxColumn) column += Math.Sign(dc);
            }
            MoveTo(row, column, extend);
        }

        /// <summary>Ctrl+arrow: to the edge of the data block, as in Excel.</summary>
        void Jump(ref int row, ref int column, int dr, int dc)
        {
            dr = Math.Sign(dr);
            dc = Math.Sign(dc);
            Func<int, int, bool> filled = (r, c) => !IsBlank(sheet.GetRow(r)?.GetCell(c));
            int limitRow = dr > 0 ? Math.Max(sheet.LastRowNum, row) + 1 : 0;
            bool startFilled = filled(row, column);
            int nr = row + dr, nc = column + dc;
            bool nextFilled = nr >= 0 && nc >= 0 && nr <= MaxRow && nc <= MaxColumn && filled(nr, nc);
            if (startFilled && nextFilled) {
                while (nr + dr >= 0 && nc + dc >= 0 && nr + dr <= MaxRow && nc + dc <= MaxColumn && filled(nr + dr, nc + dc)) { nr += dr; nc += dc; }
            } else {
                while (nr >= 0 && nc >= 0 && nr <= MaxRow && nc <= MaxColumn && !filled(nr, nc)) {
                    if ((dr > 0 && nr > limitRow) || (dc > 0 && nc > column + 16384)) break;
                    nr += dr; nc += dc;
                }
            }
            row = Math.Max(0, Math.Min(MaxRow, nr));
            column = Math.Max(0, Math.Min(MaxColumn, nc));
        }

        void MoveTo(int row, int column, bool extend)
        {
            if (extend) {
                var list = new List<CellRangeAddress>(areas);
                list[list.Count - 1] = Normal(new CellRangeAddress(activeRow, row, activeColumn, column));
                Select(list, activeRow, activeColumn);
                ScrollTo(row, column);
            } else {
                Select(new[] { new CellRangeAddress(row, row, column, column) }, row, column);
            }
        }

        // ---- editing ----

        /// <summary>Starts an in-cell edit of the active cell with the given text (null: the cell's own entry).</summary>
        public void BeginEdit(string text)
        {
            if (sheet == null || editing) return;
            var args = new GridEditEventArgs { Row = activeRow, Column = activeColumn, Text = text };
            EditStarting?.Invoke(this, args);
            if (args.Cancel) return;
            editRow = activeRow;
            editColumn = activeColumn;
            editing = true;
            editByTyping = false;
            ScrollTo(editRow, editColumn);
            editor.Text = text ?? EditText(editRow, editColumn);
            ICell cell = sheet.GetRow(editRow)?.GetCell(editColumn);
            editor.Font = cell == null ? Font : GetFont(cell.CellStyle.GetFont(sheet.Workbook));
            PlaceEditor();
            editor.Visible = true;
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
            editor.SelectionLength = 0;
            Invalidate();
        }

        void PlaceEditor()
        {
            Rectangle r = CellBounds(editRow, editColumn);
            if (r.IsEmpty) r = new Rectangle(DataArea.Location, new Size(64, 20));
            editor.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 60), Math.Max(r.Height, editor.PreferredHeight));
        }

        /// <summary>The text an edit of the cell starts with: the formula, or the value as it would be typed.</summary>
        public string EditText(int row, int column)
        {
            if (EditTextProvider != null) return EditTextProvider(row, column) ?? "";
            ICell cell = sheet?.GetRow(row)?.GetCell(column);
            if (cell == null) return "";
            switch (cell.CellType) {
                case CellType.Formula: return "=" + cell.CellFormula;
                case CellType.Numeric:
                    FormatKind kind = CellText.Kind(cell.CellStyle.GetDataFormatString());
                    if (kind == FormatKind.Date || kind == FormatKind.DateTime || kind == FormatKind.Time) return CellText.Format(cell);
                    return cell.NumericCellValue.ToString("G15", CultureInfo.CurrentCulture);
                case CellType.String: return (cell.CellStyle.IsQuotePrefixed ? "'" : "") + cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
            }
            return "";
        }

        /// <summary>Ends an in-cell edit, handing the text to CellEdited. False when no edit was going on.</summary>
        public bool EndEdit()
        {
            if (!editing) return false;
            committing = true;
            try {
                editing = false;
                string text = editor.Text;
                editor.Visible = false;
                Focus();
                OnCellEdited(editRow, editColumn, text);
            } finally {
                committing = false;
            }
            Invalidate();
            return true;
        }

        public void CancelEdit()
        {
            if (!editing) return;
            committing = true;
            try {
                editing = false;
                editor.Visible = false;
                Focus();
                EditCanceled?.Invoke(this, new GridEditEventArgs { Row = editRow, Column = editColumn, Text = editor.Text });
            } finally {
                committing = false;
            }
            Invalidate();
        }

        protected virtual void OnCellEdited(int row, int column, string text)
        {
            CellEdited?.Invoke(this, new GridEditEventArgs { Row = row, Column = column, Text = text });
        }

        void EditorKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode) {
                case Keys.Enter:
                    e.SuppressKeyPress = true;
                    if (EndEdit()) MoveBy(e.Shift ? -1 : 1, 0, false, false);
                    break;
                case Keys.Tab:
                    e.SuppressKeyPress = true;
                    if (EndEdit()) MoveBy(0, e.Shift ? -1 : 1, false, false);
                    break;
                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    CancelEdit();
                    break;
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                    if (!editByTyping) break;
                    e.SuppressKeyPress = true;
                    int dr = e.KeyCode == Keys.Up ? -1 : e.KeyCode == Keys.Down ? 1 : 0;
                    int dc = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : 0;
                    if (EndEdit()) MoveBy(dr, dc, false, false);
                    break;
            }
        }

        // ---- clipboard and clearing (plain versions) ----

        /// <summary>Puts the formatted text of the selection on the clipboard, tab and line separated.</summary>
        public virtual void CopySelection()
        {
            string text = SelectionText(Selection);
            if (text.Length > 0) {
                try { Clipboard.SetText(text); } catch (Exception) { }
            }
        }

        public virtual void CutSelection()
        {
            CopySelection();
            ClearSelection();
        }

        /// <summary>Types the clipboard's text into the cells from the active cell on (CellEdited per cell).</summary>
        public virtual void PasteClipboard()
        {
            string text;
            try { text = Clipboard.GetText(); } catch (Exception) { return; }
            if (string.IsNullOrEmpty(text)) return;
            string[][] rows = SplitText(text);
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    OnCellEdited(activeRow + r, activeColumn + c, rows[r][c]);
            Invalidate();
        }

        /// <summary>Empties the selected cells that hold something (CellEdited with "" per cell).</summary>
        public virtual void ClearSelection()
        {
            foreach (CellRangeAddress a in areas) {
                int last = Math.Min(a.LastRow, sheet.LastRowNum);
                for (int r = a.FirstRow; r <= last; r++) {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    int lastCol = Math.Min(a.LastColumn, row.LastCellNum - 1);
                    for (int c = a.FirstColumn; c <= lastCol; c++)
                        if (row.GetCell(c) != null) OnCellEdited(r, c, "");
                }
            }
            Invalidate();
        }

        /// <summary>The formatted text of an area (within the used part of the sheet), tab and line separated.</summary>
        public string SelectionText(CellRangeAddress a)
        {
            if (sheet == null) return "";
            var sb = new StringBuilder();
            int lastRow = Math.Min(a.LastRow, sheet.LastRowNum), lastCol = Math.Min(a.LastColumn, Math.Max(LastUsedColumn(), a.FirstColumn));
            for (int r = a.FirstRow; r <= lastRow; r++) {
                IRow row = sheet.GetRow(r);
                for (int c = a.FirstColumn; c <= lastCol; c++) {
                    if (c > a.FirstColumn) sb.Append('\t');
                    ICell cell = row?.GetCell(c);
                    if (cell != null) sb.Append(CellDisplayText(cell));
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>Splits clipboard text into rows of cells (tab separated, one row a line).</summary>
        public static string[][] SplitText(string text)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            int n = lines.Length;
            if (n > 0 && lines[n - 1].Length == 0) n--;
            var rows = new string[n][];
            for (int i = 0; i < n; i++) rows[i] = lines[i].Split('\t');
            return rows;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Font f in fonts.Values) f.Dispose();
            base.Dispose(disposing);
        }
    }
}
