// Stand-in for SpreadsheetGear.Windows.Forms.WorkbookView: the SheetGrid grid over the active worksheet, where a person selects, types and copies; it tells RangeChanged of cells changed by a person or by code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using SheetGrid;

namespace SpreadsheetGear.Windows.Forms
{
    public delegate void RangeSelectionChangedEventHandler(object sender, RangeSelectionChangedEventArgs e);
    public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
    public delegate void CalculateEventHandler(object sender, CalculateEventArgs e);

    public class RangeSelectionChangedEventArgs : EventArgs
    {
        internal RangeSelectionChangedEventArgs(IRange rangeSelection)
        {
            RangeSelection = rangeSelection;
        }

        public IRange RangeSelection { get; }
    }

    public class RangeChangedEventArgs : EventArgs
    {
        internal RangeChangedEventArgs(IRange range)
        {
            Range = range;
        }

        public IRange Range { get; }
    }

    public class CalculateEventArgs : EventArgs
    {
    }

    public class CellBeginEditEventArgs : EventArgs
    {
    }

    public class CellEndEditEventArgs : EventArgs
    {
    }

    public class CellCancelEditEventArgs : EventArgs
    {
    }

    public class ShowErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>Stand-in for the formula bar control: an empty panel.</summary>
    public class FormulaBar : UserControl
    {
    }

    /// <summary>
    /// Shows the active worksheet of its workbook. What a person types goes into the cells as Excel reads typed text;
    /// RangeSelectionChanged follows the selection, RangeChanged tells of cells a person or code changed, Calculate of each
    /// recalculation.
    /// </summary>
    public class WorkbookView : GridControl
    {
        Workbook book;
        Worksheet shown;
        int updating;
        bool pushing;
        Range copied;
        string copiedText;
        bool cut;
        bool own;

        public event RangeSelectionChangedEventHandler RangeSelectionChanged;
        public event RangeChangedEventHandler RangeChanged;
        public event CalculateEventHandler Calculate;

        public WorkbookView()
        {
            CellBackColor = ConditionalColor;
            ActiveWorkbook = Factory.GetWorkbook();
            SelectionChanged += OnGridSelectionChanged;
            Scrolled += OnGridScrolled;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkbook ActiveWorkbook
        {
            get { return book; }
            set {
                var wb = (Workbook)value;
                if (ReferenceEquals(wb, book)) return;
                if (book != null) {
                    book.Changed -= OnBookChanged;
                    book.Set.Calculated -= OnCalculated;
                }
                book = wb;
                book.Changed += OnBookChanged;
                book.Set.Calculated += OnCalculated;
                ShowSheet();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkbookSet ActiveWorkbookSet { get { return book.Set; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorksheet ActiveWorksheet { get { return book.ActiveWorksheet; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorksheetWindowInfo ActiveWorksheetWindowInfo { get { return (Worksheet)book.ActiveWorksheet; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkbookWindowInfo ActiveWorkbookWindowInfo { get { return windowInfo; } }

        readonly WorkbookWindowInfo windowInfo = new WorkbookWindowInfo();

        sealed class WorkbookWindowInfo : IWorkbookWindowInfo
        {
            public bool DisplayWorkbookTabs { get; set; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRange RangeSelection { get { return ActiveWorksheetWindowInfo.RangeSelection; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRange ActiveCell { get { return ((Worksheet)book.ActiveWorksheet).ActiveCell; } }

        /// <summary>Colour of the area beyond the cells (kept; the grid shows cells to its edge).</summary>
        public System.Drawing.Color ExtraColor { get; set; }

        /// <summary>Saved designer state of the workbook set (kept, not read).</summary>
        public string WorkbookSetState { get; set; }

        public void GetLock()
        {
            book.Set.GetLock();
        }

        public void ReleaseLock()
        {
            book.Set.ReleaseLock();
        }

        /// <summary>Holds back following the sheet's window state (panes, selection) until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0) ShowSheet();
        }

        // ---- following the model ----

        /// <summary>Points the grid at the active worksheet and its window state.</summary>
        void ShowSheet()
        {
            Worksheet ws = (Worksheet)book.ActiveWorksheet;
            if (!ReferenceEquals(ws, shown)) {
                if (shown != null) shown.WindowChanged -= OnWindowChanged;
                shown = ws;
                shown.WindowChanged += OnWindowChanged;
                Sheet = ws.Sheet;
            }
            PushWindow();
        }

        void PushWindow()
        {
            Worksheet ws = shown;
            pushing = true;
            try {
                FrozenRows = ws.FrozenRows;
                FrozenColumns = ws.FrozenColumns;
                ShowFormulas = ws.DisplayFormulas;
                TopRow = Math.Max(ws.ScrollRow, ws.FrozenRows);
                LeftColumn = Math.Max(ws.ScrollColumn, ws.FrozenColumns);
            } finally {
                pushing = false;
            }
            // The grid raises SelectionChanged (and so RangeSelectionChanged) when the selection differs.
            Select(ws.Selection, ws.ActiveRow, ws.ActiveColumn);
            RefreshGrid();
        }

        void OnWindowChanged(object sender, EventArgs e)
        {
            if (updating == 0) PushWindow();
        }

        void OnBookChanged(object sender, EventArgs e)
        {
            if (!ReferenceEquals(book.ActiveWorksheet, shown) && updating == 0) ShowSheet();
            else RefreshGrid();
            // Cells changed by code are told as well; a person's edits here tell RangeChanged once they are done.
            if (!own && book.ChangedRange != null) RangeChanged?.Invoke(this, new RangeChangedEventArgs(book.ChangedRange));
        }

        void OnCalculated(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            if (InvokeRequired) {
                BeginInvoke(new Action(() => OnCalculated(sender, e)));
                return;
            }
            RefreshGrid();
            Calculate?.Invoke(this, new CalculateEventArgs());
        }

        void OnGridSelectionChanged(object sender, GridSelectionEventArgs e)
        {
            var areas = new CellRangeAddress[e.Areas.Count];
            e.Areas.CopyTo(areas, 0);
            shown.SetSelection(areas, e.ActiveRow, e.ActiveColumn, false);
            RangeSelectionChanged?.Invoke(this, new RangeSelectionChangedEventArgs(RangeSelection));
        }

        void OnGridScrolled(object sender, EventArgs e)
        {
            if (pushing || shown == null) return;
            shown.ScrollRow = TopRow;
            shown.ScrollColumn = LeftColumn;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            book.EnsureCalculated();
            base.OnPaint(e);
        }

        /// <summary>The fill of the first conditional format that holds for the cell.</summary>
        System.Drawing.Color? ConditionalColor(int row, int column)
        {
            if (shown == null || shown.Sheet.SheetConditionalFormatting.NumConditionalFormattings == 0) return null;
            try {
                foreach (EvaluationConditionalFormatRule rule in book.Conditions.GetConditionalFormattingForCell(new CellReference(shown.Name, row, column, false, false))) {
                    IPatternFormatting p = rule.Rule.PatternFormatting;
                    if (p != null) return ToColor(p.FillBackgroundColorColor);
                }
            } catch (Exception) {
            }
            return null;
        }

        // ---- what a person does ----

        /// <summary>Stores typed text in the cell (as Excel reads it) and tells RangeChanged.</summary>
        protected override void OnCellEdited(int row, int column, string text)
        {
            var cell = (Range)ActiveWorksheet.Cells[row, column];
            if (!Editable(cell)) return;
            GetLock();
            own = true;
            try {
                cell.Formula = text;
            } catch (Exception ex) {
                ShowError(ex is FormulaParseException ? "The formula contains an error: " + text : ex.Message);
                return;
            } finally {
                own = false;
                ReleaseLock();
            }
            book.EnsureCalculated();
            RangeChanged?.Invoke(this, new RangeChangedEventArgs(cell));
        }

        /// <summary>False (and a message) when the sheet is protected and a cell is locked.</summary>
        bool Editable(IRange range)
        {
            if (!shown.ProtectContents) return true;
            foreach (IRange area in range.Areas) {
                ICell cell = shown.Sheet.GetRow(area.Row)?.GetCell(area.Column);
                if (cell == null || cell.CellStyle.IsLocked) {
                    ShowError("The cell or chart that you are trying to change is protected and therefore read-only.");
                    return false;
                }
            }
            return true;
        }

        void ShowError(string message)
        {
            MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public override void ClearSelection()
        {
            IRange range = RangeSelection;
            if (!Editable(range)) return;
            GetLock();
            own = true;
            try {
                range.Formula = "";
            } finally {
                own = false;
                ReleaseLock();
            }
            book.EnsureCalculated();
            RangeChanged?.Invoke(this, new RangeChangedEventArgs(range));
        }

        public override void CopySelection() { Copy(); }
        public override void CutSelection() { Cut(); }
        public override void PasteClipboard() { Paste(); }

        /// <summary>Copies the selection: its cells for Paste, its text for other programs.</summary>
        public void Copy()
        {
            Keep(false);
        }

        /// <summary>As Copy; Paste then also empties the cut cells.</summary>
        public void Cut()
        {
            Keep(true);
        }

        void Keep(bool isCut)
        {
            copied = (Range)RangeSelection.Areas[0];
            cut = isCut;
            copiedText = SelectionText(copied.AreaList[0]);
            try { Clipboard.SetDataObject(copiedText, true); } catch (Exception) { }
        }

        /// <summary>Pastes what was copied (cells, with formats) or else the clipboard's text, at the active cell.</summary>
        public void Paste()
        {
            PasteSpecial(PasteType.All, PasteOperation.None, false, false);
        }

        public void PasteSpecial(PasteType pasteType, PasteOperation pasteOperation, bool skipBlanks, bool transpose)
        {
            EndEdit();
            string text = null;
            try { text = Clipboard.GetText(); } catch (Exception) { }
            IRange target = RangeSelection;
            GetLock();
            own = true;
            try {
                if (copied != null && (text == null || text == copiedText) && book.Set.Books.Contains(copied.Ws.Book)) {
                    if (!Editable(target)) return;
                    // Cut cells move: their formulas keep the references they had.
                    var moved = new List<KeyValuePair<CellAddress, string>>();
                    if (cut)
                        foreach (ICell cell in copied.Existing(copied.AreaList[0]))
                            if (cell.CellType == CellType.Formula)
                                moved.Add(new KeyValuePair<CellAddress, string>(new CellAddress(cell.RowIndex - copied.Row + ActiveRow, cell.ColumnIndex - copied.Column + ActiveColumn), cell.CellFormula));
                    copied.Copy(target, pasteType, pasteOperation, skipBlanks, transpose);
                    int rows = transpose ? copied.ColumnCount : copied.RowCount, cols = transpose ? copied.RowCount : copied.ColumnCount;
                    target = ActiveCell[0, 0, Math.Max(rows, target.RowCount) - 1, Math.Max(cols, target.ColumnCount) - 1];
                    if (cut) {
                        // Cut cells not pasted over are emptied.
                        CellRangeAddress pasted = ((Range)target).AreaList[0];
                        bool sameSheet = ReferenceEquals(copied.Ws, ((Range)target).Ws);
                        foreach (ICell cell in new List<ICell>(copied.Existing(copied.AreaList[0])))
                            if (!sameSheet || !pasted.IsInRange(cell.RowIndex, cell.ColumnIndex)) cell.Row.RemoveCell(cell);
                        foreach (var m in moved) ActiveWorksheet.Cells[m.Key.Row, m.Key.Column].Formula = "=" + m.Value;
                        copied.Ws.Book.MarkChanged();
                        copied = null;
                    }
                } else if (!string.IsNullOrEmpty(text)) {
                    string[][] rows = SplitText(text);
                    int width = 1;
                    foreach (string[] r in rows) width = Math.Max(width, r.Length);
                    target = ActiveCell[0, 0, rows.Length - 1, width - 1];
                    if (!Editable(target)) return;
                    for (int r = 0; r < rows.Length; r++)
                        for (int c = 0; c < rows[r].Length; c++) ((Range)ActiveCell).Enter(ActiveRow + r, ActiveColumn + c, rows[r][c]);
                    book.MarkChanged();
                } else {
                    return;
                }
            } finally {
                own = false;
                ReleaseLock();
            }
            book.EnsureCalculated();
            RangeChanged?.Invoke(this, new RangeChangedEventArgs(target));
        }
    }
}
