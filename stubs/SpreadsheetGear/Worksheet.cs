// Stand-in for SpreadsheetGear's worksheet and its window info (selection, frozen panes, scroll position) over an NPOI sheet.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace SpreadsheetGear
{
    sealed class Worksheet : IWorksheet, IWorksheetWindowInfo, IPanes
    {
        internal readonly Workbook Book;
        internal readonly NPOI.SS.UserModel.ISheet Sheet;
        internal CellRangeAddress[] Selection = { new CellRangeAddress(0, 0, 0, 0) };
        internal int ActiveRow, ActiveColumn, ScrollRow, ScrollColumn;
        int splitRows, splitColumns;
        bool freeze;

        /// <summary>Raised when the selection, panes or display settings change (the view follows).</summary>
        internal event EventHandler WindowChanged;

        internal Worksheet(Workbook book, NPOI.SS.UserModel.ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
            PaneInformation pane = sheet.PaneInformation;
            if (pane != null && pane.IsFreezePane()) {
                freeze = true;
                splitColumns = pane.VerticalSplitPosition;
                splitRows = pane.HorizontalSplitPosition;
            }
        }

        internal int MaxRow { get { return Book.Book.SpreadsheetVersion.LastRowIndex; } }
        internal int MaxColumn { get { return Book.Book.SpreadsheetVersion.LastColumnIndex; } }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Book.Book.SetSheetName(Index, value); }
        }

        public int Index { get { return Book.Book.GetSheetIndex(Sheet); } }
        public IWorkbook Workbook { get { return Book; } }

        public void Delete()
        {
            Book.Remove(this);
        }

        public IRange Cells { get { return new Range(this, new CellRangeAddress(0, MaxRow, 0, MaxColumn)); } }
        public IRange Range { get { return Cells; } }

        /// <summary>From the first to the last cell that holds a value or format (A1 on an empty sheet).</summary>
        public IRange UsedRange
        {
            get {
                int r1 = int.MaxValue, r2 = -1, c1 = int.MaxValue, c2 = -1;
                foreach (IRow row in Sheet) {
                    if (row.FirstCellNum < 0) continue;
                    r1 = Math.Min(r1, row.RowNum);
                    r2 = Math.Max(r2, row.RowNum);
                    c1 = Math.Min(c1, row.FirstCellNum);
                    c2 = Math.Max(c2, row.LastCellNum - 1);
                }
                if (r2 < 0) return new Range(this, new CellRangeAddress(0, 0, 0, 0));
                return new Range(this, new CellRangeAddress(r1, r2, c1, c2));
            }
        }

        /// <summary>Whether the sheet is protected (without a password).</summary>
        public bool ProtectContents
        {
            get { return Sheet.Protect; }
            set { Sheet.ProtectSheet(value ? "" : null); Book.MarkChanged(); }
        }

        // ---- window info ----

        public IRange RangeSelection { get { return new Range(this, Selection); } }
        public IRange ActiveCell { get { return new Range(this, new CellRangeAddress(ActiveRow, ActiveRow, ActiveColumn, ActiveColumn)); } }

        /// <summary>Selects the areas; the active cell is the given one.</summary>
        internal void SetSelection(CellRangeAddress[] areas, int row, int column, bool notify)
        {
            Selection = areas;
            ActiveRow = row;
            ActiveColumn = column;
            if (notify) OnWindowChanged();
        }

        internal void OnWindowChanged()
        {
            WindowChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool FreezePanes
        {
            get { return freeze; }
            set { freeze = value; ApplyPanes(); }
        }

        public int SplitRows
        {
            get { return splitRows; }
            set { splitRows = Math.Max(0, value); ApplyPanes(); }
        }

        public int SplitColumns
        {
            get { return splitColumns; }
            set { splitColumns = Math.Max(0, value); ApplyPanes(); }
        }

        /// <summary>Frozen rows and columns shown by the view (none unless FreezePanes).</summary>
        internal int FrozenRows { get { return freeze ? splitRows : 0; } }
        internal int FrozenColumns { get { return freeze ? splitColumns : 0; } }

        void ApplyPanes()
        {
            Sheet.CreateFreezePane(FrozenColumns, FrozenRows);
            ScrollRow = Math.Max(ScrollRow, FrozenRows);
            ScrollColumn = Math.Max(ScrollColumn, FrozenColumns);
            OnWindowChanged();
        }

        public bool DisplayFormulas
        {
            get { return Sheet.DisplayFormulas; }
            set { Sheet.DisplayFormulas = value; OnWindowChanged(); }
        }

        // ---- panes: one, two or four, as the sheet is split ----

        public IPanes Panes { get { return this; } }

        int IPanes.Count { get { return (splitRows > 0 ? 2 : 1) * (splitColumns > 0 ? 2 : 1); } }

        IPane IPanes.this[int index]
        {
            get {
                if (index < 0 || index >= ((IPanes)this).Count) throw new ArgumentOutOfRangeException(nameof(index));
                return new Pane(this, index);
            }
        }

        sealed class Pane : IPane
        {
            readonly Worksheet ws;
            readonly int index;

            internal Pane(Worksheet ws, int index)
            {
                this.ws = ws;
                this.index = index;
            }

            public int Index { get { return index; } }

            // Panes are numbered left to right, top to bottom; the last row (column) of panes scrolls.
            bool ScrollsRows { get { return ws.splitRows == 0 || index >= (ws.splitColumns > 0 ? 2 : 1); } }
            bool ScrollsColumns { get { return ws.splitColumns == 0 || index % 2 == 1; } }

            public int ScrollRow
            {
                get { return ScrollsRows ? ws.ScrollRow : 0; }
                set { if (ScrollsRows) { ws.ScrollRow = Math.Max(value, ws.FrozenRows); ws.OnWindowChanged(); } }
            }

            public int ScrollColumn
            {
                get { return ScrollsColumns ? ws.ScrollColumn : 0; }
                set { if (ScrollsColumns) { ws.ScrollColumn = Math.Max(value, ws.FrozenColumns); ws.OnWindowChanged(); } }
            }
        }
    }
}
