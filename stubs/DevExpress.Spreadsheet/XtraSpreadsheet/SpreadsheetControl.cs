// Stand-in for DevExpress.XtraSpreadsheet.SpreadsheetControl: the shared SheetGrid grid showing the active sheet of its document, with in-cell editing, clipboard, commands, services and the control's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using NPOI.SS.Util;

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : SheetGrid.GridControl, ISpreadsheetControl
    {
        readonly Workbook document;
        readonly Book book;
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        readonly DefaultCommandFactory defaultFactory;
        int updateDepth;
        bool syncing;
        Clip clip;
        CellRange clipSource;
        bool clipIsCut;

        public SpreadsheetControl()
        {
            document = new Workbook();
            book = document.Book;
            defaultFactory = new DefaultCommandFactory(this);
            services[typeof(ISpreadsheetCommandFactoryService)] = defaultFactory;
            book.Changed += (s, e) => { if (updateDepth == 0) ShowModel(); };
            book.SelectionChanged += (s, e) => ModelSelectionChanged();
            book.ScrollRequested += (s, e) => ScrollTo(e.Range.TopRowIndex, e.Range.LeftColumnIndex);
            CellBackColor = (r, c) => {
                Color color = book.Active.ConditionalColor(r, c);
                return color.IsEmpty ? (Color?)null : color;
            };
            EditStarting += OnEditStarting;
            EditCanceled += (s, e) => CellCancelEdit?.Invoke(this, new SpreadsheetCellCancelEditEventArgs(Model.CellAt(e.Row, e.Column)));
            ShowModel();
        }

        // ---- document, sheet and selection ----

        public IWorkbook Document { get { return document; } }
        public Worksheet ActiveWorksheet { get { return book.Active; } }
        SheetModel Model { get { return book.Active; } }

        public new Range Selection { get { return Model.Selection; } }

        /// <summary>The active cell; setting it selects that cell.</summary>
        public Range SelectedCell
        {
            get { return Model.SelectedCell; }
            set { Model.SelectedCell = value; }
        }

        public Cell ActiveCell { get { return Model.CellAt(Model.ActiveRow, Model.ActiveColumn); } }

        public bool Modified { get; set; }
        public SpreadsheetControlOptions Options { get; } = new SpreadsheetControlOptions();
        /// <summary>The bar manager whose menus the control's context menus use.</summary>
        public object MenuManager { get; set; }
        public bool IsCellEditorActive { get { return IsEditing; } }

        public new event EventHandler SelectionChanged;
        /// <summary>Raised after a person changed cells through the control (typing, paste, cut, clear, fill, sort, insert, delete).</summary>
        public event EventHandler ContentChanged;
        public event EventHandler<SpreadsheetCellCancelEventArgs> CellBeginEdit;
        public event EventHandler<SpreadsheetCellValidatingEventArgs> CellEndEdit;
        public event EventHandler<SpreadsheetCellCancelEditEventArgs> CellCancelEdit;
        /// <summary>Raised when a person tries to change a protected sheet; unless handled, a message is shown.</summary>
        public event HandledEventHandler ProtectionWarning;
        public event UnhandledExceptionEventHandler UnhandledException;

        public void BeginUpdate() { updateDepth++; }

        public void EndUpdate()
        {
            if (updateDepth > 0) updateDepth--;
            if (updateDepth == 0) ShowModel();
        }

        /// <summary>
        /// The mode argument is ignored here, and EndEdit runs whatever mode is passed, whereas
        /// DevExpress's CloseCellEditor acts on the mode it is given.
        /// </summary>
        public void CloseCellEditor(CellEditorEnterValueMode mode) { EndEdit(); }

        void ShowModel()
        {
            if (Sheet != Model.Sheet) {
                Sheet = Model.Sheet;
                PushSelection();
            }
            FrozenRows = Model.SplitTopPosition;
            FrozenColumns = Model.SplitLeftPosition;
            RefreshGrid();
        }

        void PushSelection()
        {
            bool was = syncing;
            syncing = true;
            try {
                var areas = ((CellRange)Model.Selection).List.Select(a => new CellRangeAddress(a.Top, a.Bottom, a.Left, a.Right)).ToList();
                Select(areas, Model.ActiveRow, Model.ActiveColumn);
            } finally {
                syncing = was;
            }
        }

        void ModelSelectionChanged()
        {
            if (!syncing) PushSelection();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectionChanged()
        {
            base.OnSelectionChanged();
            if (syncing) return;
            syncing = true;
            try {
                Model.Select(Areas.Select(a => new Area(a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn)).ToList(), ActiveRow, ActiveColumn);
            } finally {
                syncing = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            book.Recalculate(false);
            base.OnPaint(e);
        }

        // ---- services and commands ----

        public void AddService(Type serviceType, object serviceInstance) { services[serviceType] = serviceInstance; }
        public void RemoveService(Type serviceType) { services.Remove(serviceType); }

        public T GetService<T>() where T : class { return GetService(typeof(T)) as T; }

        protected override object GetService(Type service)
        {
            object s;
            return services.TryGetValue(service, out s) ? s : base.GetService(service);
        }

        public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id)
        {
            object s;
            var factory = services.TryGetValue(typeof(ISpreadsheetCommandFactoryService), out s) ? (ISpreadsheetCommandFactoryService)s : defaultFactory;
            return factory.CreateCommand(id);
        }

        // The grid's own keys (Ctrl+C/X/V, Delete) go through the commands, so a replaced command factory decides what they do.
        public override void CopySelection() { CreateCommand(SpreadsheetCommandId.CopySelection)?.Execute(); }
        public override void CutSelection() { CreateCommand(SpreadsheetCommandId.CutSelection)?.Execute(); }
        public override void PasteClipboard() { CreateCommand(SpreadsheetCommandId.PasteSelection)?.Execute(); }
        public override void ClearSelection() { CreateCommand(SpreadsheetCommandId.FormatClearContents)?.Execute(); }

        // ---- editing ----

        void OnEditStarting(object sender, SheetGrid.GridEditEventArgs e)
        {
            if (Refused()) {
                e.Cancel = true;
                return;
            }
            var args = new SpreadsheetCellCancelEventArgs(Model.CellAt(e.Row, e.Column));
            CellBeginEdit?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnCellEdited(int row, int column, string text)
        {
            var args = new SpreadsheetCellValidatingEventArgs(Model.CellAt(row, column), text);
            CellEndEdit?.Invoke(this, args);
            if (args.Cancel) return;
            Change(() => InCulture(() => Model.Enter(row, column, args.EditorText)));
        }

        /// <summary>The formula bar's entry for the active cell.</summary>
        internal void EnterFromBar(string text) { EnterFromBarAt(Model.ActiveRow, Model.ActiveColumn, text); }

        /// <summary>An entry made through the control's own forms (formula bar, find/replace).</summary>
        internal void EnterFromBarAt(int row, int col, string text)
        {
            Change(() => InCulture(() => Model.Enter(row, col, text)));
        }

        /// <summary>True (after the protection warning) when the active sheet is protected.</summary>
        bool Refused()
        {
            if (!Model.IsProtected) return false;
            var e = new HandledEventArgs(false);
            ProtectionWarning?.Invoke(this, e);
            if (!e.Handled)
                MessageBox.Show(this, "The cell you are trying to change is on a protected sheet.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        void InCulture(Action action)
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = Options.Culture ?? old;
            try { action(); } finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        /// <summary>A change made by a person: refused on a protected sheet; then marked Modified and ContentChanged raised.</summary>
        void Change(Action action)
        {
            if (Refused()) return;
            if (!Guard(action)) return;
            Modified = true;
            book.OnChanged();
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        bool Guard(Action action)
        {
            try {
                action();
                return true;
            } catch (Exception ex) {
                var e = new SpreadsheetUnhandledExceptionEventArgs(ex);
                UnhandledException?.Invoke(this, e);
                if (!e.Handled) throw;
                return false;
            }
        }

        // ---- clipboard ----

        internal void CopyToClipboard(bool cut)
        {
            if (cut && Refused()) return;
            Guard(() => {
                clipSource = (CellRange)Model.Make(new List<Area> { ((CellRange)Selection).List[0] });
                clip = Clip.Take(clipSource);
                clipIsCut = cut;
                try { Clipboard.SetText(clip.Text.Length > 0 ? clip.Text : "\r\n"); } catch (Exception) { }
            });
        }

        internal void PasteFromClipboard(ModelPasteSpecialFlags flags)
        {
            string text = null;
            try { text = Clipboard.GetText(); } catch (Exception) { }
            int row = ((CellRange)Selection).TopRowIndex, col = ((CellRange)Selection).LeftColumnIndex;
            if (clip != null && (string.IsNullOrEmpty(text) || text == clip.Text || text == "\r\n")) {
                Clip.What what = flags == ModelPasteSpecialFlags.Values ? Clip.What.Values
                    : flags == ModelPasteSpecialFlags.Formats ? Clip.What.Formats
                    : (flags & ModelPasteSpecialFlags.Formats) == 0 ? Clip.What.Formulas : Clip.What.All;
                Clip pasted = clip;
                Change(() => {
                    if (clipIsCut) {
                        clipSource.Clear();
                        clip = null;
                    }
                    pasted.PasteTo(Model, row, col, what);
                });
                Model.Select(new List<Area> { new Area(row, col, Math.Min(A1.MaxRow, row + pasted.Rows - 1), Math.Min(A1.MaxColumn, col + pasted.Columns - 1)) }, row, col);
                return;
            }
            if (string.IsNullOrEmpty(text)) return;
            string[][] rows = SplitText(text);
            Change(() => InCulture(() => {
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        if (row + r <= A1.MaxRow && col + c <= A1.MaxColumn) Model.Enter(row + r, col + c, rows[r][c]);
            }));
        }

        internal void ClearContents()
        {
            Change(() => {
                foreach (Area a in ((CellRange)Selection).List) {
                    Area used = Model.UsedArea();
                    if (!a.Intersects(used)) continue;
                    Area b = a.Intersect(used);
                    for (int r = b.Top; r <= b.Bottom; r++)
                        for (int c = b.Left; c <= b.Right; c++) Model.Write(r, c, CellValue.Empty);
                }
            });
        }

        // ---- the other commands ----

        internal void Run(SpreadsheetCommandId id)
        {
            CellRange sel = (CellRange)Selection;
            Area a = sel.List[0];
            switch (id) {
                case SpreadsheetCommandId.EditingFillDown: Change(() => Fill(a, 1, 0)); break;
                case SpreadsheetCommandId.EditingFillUp: Change(() => Fill(a, -1, 0)); break;
                case SpreadsheetCommandId.EditingFillRight: Change(() => Fill(a, 0, 1)); break;
                case SpreadsheetCommandId.EditingFillLeft: Change(() => Fill(a, 0, -1)); break;
                case SpreadsheetCommandId.DataSortAscending: Change(() => Sort(a, false)); break;
                case SpreadsheetCommandId.DataSortDescending: Change(() => Sort(a, true)); break;
                case SpreadsheetCommandId.InsertSheetRows: Change(() => Model.InsertCells(sel, InsertCellsMode.EntireRow)); break;
                case SpreadsheetCommandId.InsertSheetColumns: Change(() => Model.InsertCells(sel, InsertCellsMode.EntireColumn)); break;
                case SpreadsheetCommandId.RemoveSheetRows: Change(() => Model.DeleteCells(sel, DeleteMode.EntireRow)); break;
                case SpreadsheetCommandId.RemoveSheetColumns: Change(() => Model.DeleteCells(sel, DeleteMode.EntireColumn)); break;
                case SpreadsheetCommandId.FormatNumberIncreaseDecimal: Change(() => ChangeDecimals(sel, 1)); break;
                case SpreadsheetCommandId.FormatNumberDecreaseDecimal: Change(() => ChangeDecimals(sel, -1)); break;
                case SpreadsheetCommandId.SelectAll:
                    Model.Select(new List<Area> { new Area(0, 0, A1.MaxRow, A1.MaxColumn) }, Model.ActiveRow, Model.ActiveColumn);
                    break;
                case SpreadsheetCommandId.SelectActiveRow:
                    Model.Select(sel.List.Select(x => new Area(x.Top, 0, x.Bottom, A1.MaxColumn)).ToList(), Model.ActiveRow, Model.ActiveColumn);
                    break;
                case SpreadsheetCommandId.SelectActiveColumn:
                    Model.Select(sel.List.Select(x => new Area(0, x.Left, A1.MaxRow, x.Right)).ToList(), Model.ActiveRow, Model.ActiveColumn);
                    break;
                case SpreadsheetCommandId.InplaceBeginEdit:
                    BeginEdit(null);
                    break;
            }
        }

        /// <summary>Copies the first row (column) of the area over the rest, in the direction given; a one-row area takes the row before it.</summary>
        void Fill(Area a, int dr, int dc)
        {
            Area used = Model.UsedArea();
            if (a.IsEntireColumns) { a.Top = 0; a.Bottom = used.Bottom; }
            if (a.IsEntireRows) { a.Left = 0; a.Right = used.Right; }
            if (dr != 0) {
                int src = dr > 0 ? (a.Top == a.Bottom ? a.Top - 1 : a.Top) : (a.Top == a.Bottom ? a.Bottom + 1 : a.Bottom);
                if (src < 0 || src > A1.MaxRow) return;
                Clip clipRow = Clip.Take(Model.CellAt(src, a.Left), new Area(src, a.Left, src, a.Right));
                for (int r = a.Top; r <= a.Bottom; r++) if (r != src) clipRow.PasteTo(Model, r, a.Left, Clip.What.All);
            } else {
                int src = dc > 0 ? (a.Left == a.Right ? a.Left - 1 : a.Left) : (a.Left == a.Right ? a.Right + 1 : a.Right);
                if (src < 0 || src > A1.MaxColumn) return;
                Clip clipCol = Clip.Take(Model.CellAt(a.Top, src), new Area(a.Top, src, a.Bottom, src));
                for (int c = a.Left; c <= a.Right; c++) if (c != src) clipCol.PasteTo(Model, a.Top, c, Clip.What.All);
            }
        }

        /// <summary>Sorts the selected rows (or, for a single cell, the used range) by the active cell's column.</summary>
        void Sort(Area a, bool descending)
        {
            if (a.Top == a.Bottom && a.Left == a.Right || a.IsEntireColumns && a.IsEntireRows) a = Model.UsedArea();
            int offset = Math.Max(0, Math.Min(a.Right, Model.ActiveColumn) - a.Left);
            var field = new SortField { ColumnOffset = offset, Comparer = descending ? Model.Descending : Model.Ascending };
            Model.Sort(Model.Make(new List<Area> { a }), new[] { field });
        }

        /// <summary>One decimal place more or less in the number format of each selected cell.</summary>
        void ChangeDecimals(CellRange sel, int delta)
        {
            Cell first = sel[0, 0];
            string format = first.NumberFormat;
            string changed;
            if (string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase)) {
                string shown = first.DisplayText;
                int sep = shown.LastIndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                int decimals = sep < 0 ? 0 : shown.Substring(sep + 1).TakeWhile(char.IsDigit).Count();
                int n = Math.Max(0, decimals + delta);
                changed = n == 0 ? "0" : "0." + new string('0', n);
            } else {
                changed = string.Join(";", format.Split(';').Select(s => Decimals(s, delta)));
            }
            sel.NumberFormat = changed;
        }

        static string Decimals(string section, int delta)
        {
            int dot = section.IndexOf('.');
            if (dot >= 0) {
                int end = dot + 1;
                while (end < section.Length && (section[end] == '0' || section[end] == '#')) end++;
                if (delta > 0) return section.Insert(end, "0");
                if (end - dot - 1 > 1) return section.Remove(end - 1, 1);
                return section.Remove(dot, end - dot);
            }
            if (delta < 0) return section;
            int last = section.LastIndexOfAny(new[] { '0', '#' });
            return last < 0 ? section : section.Insert(last + 1, ".0");
        }
    }
}
