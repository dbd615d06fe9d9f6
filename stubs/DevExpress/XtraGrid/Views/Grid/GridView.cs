// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: the rows-and-columns view of a grid control, worked through its DataGridView
// (row handle = row index in display order; cells with a ColumnEdit are edited by that repository item's editor placed over the cell).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        const int Invalid = GridControl.InvalidRowHandle;
        readonly Dictionary<GridColumn, DataGridViewColumn> shown = new Dictionary<GridColumn, DataGridViewColumn>();
        readonly Dictionary<RepositoryItem, BaseEdit> displayEditors = new Dictionary<RepositoryItem, BaseEdit>();
        int lastRow = Invalid, lastRowCount, updateCount, refreshing;
        GridColumn lastColumn;
        BaseEdit activeEditor;
        int editRow = Invalid;
        GridColumn editColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(ApplySort);
            OptionsBehavior = new GridOptionsBehavior(ApplyOptions);
            OptionsCustomization = new GridOptionsCustomization(ApplyOptions);
            OptionsSelection = new GridOptionsSelection(ApplyOptions);
            OptionsView = new GridOptionsView(ApplyOptions);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsView OptionsView { get; }
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PaintStyleName { get; set; }
        public int FooterPanelHeight { get; set; }
        public int GroupCount { get; set; }
        public int LevelIndent { get; set; }

        int indicatorWidth = -1, rowHeight = -1;
        ScrollVisibility vertScrollVisibility = ScrollVisibility.Auto;
        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; ApplyOptions(); } }
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; ApplyOptions(); } }
        public ScrollVisibility VertScrollVisibility { get { return vertScrollVisibility; } set { vertScrollVisibility = value; ApplyOptions(); } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event EventHandler RowCountChanged;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;

        DataGridView Grid { get { return GridControl; } }

        #region rows and focus

        public int RowCount { get { return Grid != null ? Grid.Rows.Count : 0; } }
        public int DataRowCount { get { return RowCount; } }
        public int SelectedRowsCount { get { return Grid != null ? Grid.SelectedRows.Count : 0; } }
        public bool IsFirstRow { get { return FocusedRowHandle == 0; } }
        public bool IsLastRow { get { return RowCount > 0 && FocusedRowHandle == RowCount - 1; } }

        bool IsValid(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }

        /// <summary>The row with the current cell (InvalidRowHandle when none).</summary>
        public int FocusedRowHandle
        {
            get { return Grid?.CurrentCell != null ? Grid.CurrentCell.RowIndex : Invalid; }
            set
            {
                if (!IsValid(value))
                    return;
                DataGridViewColumn column = Grid.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex] : FirstShownColumn();
                if (column != null)
                    Grid.CurrentCell = Grid.Rows[value].Cells[column.Index];
            }
        }

        /// <summary>The column with the current cell.</summary>
        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell != null ? ColumnAt(Grid.CurrentCell.ColumnIndex) : null; }
            set
            {
                DataGridViewColumn column;
                if (value != null && shown.TryGetValue(value, out column) && column.Visible && IsValid(FocusedRowHandle))
                    Grid.CurrentCell = Grid.Rows[FocusedRowHandle].Cells[column.Index];
            }
        }

        public void Focus() { Grid?.Focus(); }

        public DataRow GetDataRow(int rowHandle)
        {
            return IsValid(rowHandle) ? (Grid.Rows[rowHandle].DataBoundItem as DataRowView)?.Row : null;
        }

        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public int GetVisibleRowHandle(int rowVisibleIndex) { return IsValid(rowVisibleIndex) ? rowVisibleIndex : Invalid; }

        public int GetNextVisibleRow(int rowVisibleIndex) { return IsValid(rowVisibleIndex + 1) ? rowVisibleIndex + 1 : Invalid; }

        /// <summary>The first row scrolled into view.</summary>
        public int TopRowIndex
        {
            get { return Grid != null ? Math.Max(Grid.FirstDisplayedScrollingRowIndex, 0) : 0; }
            set
            {
                if (RowCount > 0)
                    Grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, RowCount - 1));
            }
        }

        public int[] GetSelectedRows()
        {
            if (Grid == null)
                return new int[0];
            return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (IsValid(rowHandle))
                Grid.Rows[rowHandle].Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            if (IsValid(rowHandle))
                Grid.Rows[rowHandle].Selected = false;
        }

        public void ClearSelection() { Grid?.ClearSelection(); }

        #endregion

        #region data

        /// <summary>Reads the rows again from the data source; the selected rows stay selected, with no SelectionChanged.</summary>
        public void RefreshData()
        {
            if (Grid == null || Grid.DataSource == null)
                return;
            var manager = Grid.BindingContext?[Grid.DataSource, Grid.DataMember] as CurrencyManager;
            int[] selected = GetSelectedRows();
            refreshing++;
            try {
                manager?.Refresh();
                foreach (int row in selected)
                    if (IsValid(row))
                        Grid.Rows[row].Selected = true;
            }
            finally { refreshing--; }
            Grid.Invalidate();
        }

        public void RefreshRow(int rowHandle)
        {
            if (IsValid(rowHandle))
                Grid.InvalidateRow(rowHandle);
        }

        /// <summary>Commits the focused row's changed values to its data item.</summary>
        public void UpdateCurrentRow()
        {
            PostEditor();
            if (Grid == null)
                return;
            Grid.EndEdit();
            if (IsValid(FocusedRowHandle))
                (Grid.Rows[FocusedRowHandle].DataBoundItem as IEditableObject)?.EndEdit();
        }

        public void Invalidate() { Grid?.Invalidate(); }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                Invalidate();
        }

        public void BeginDataUpdate() { BeginUpdate(); }

        public void EndDataUpdate()
        {
            EndUpdate();
            RefreshData();
        }

        public void BestFitColumns() { Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }

        /// <summary>The grid shows no group rows, so there is nothing to expand.</summary>
        public void ExpandAllGroups() { }

        object GetCellValue(int rowHandle, GridColumn column)
        {
            object item = IsValid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
            if (item == null || column == null)
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[column.FieldName];
            object value = property?.GetValue(item);
            return value is DBNull ? null : value;
        }

        void SetCellValue(int rowHandle, GridColumn column, object value)
        {
            object item = IsValid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
            PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item)[column.FieldName];
            if (property == null || property.IsReadOnly)
                return;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value == null && item is DataRowView)
                value = DBNull.Value;
            else if (value != null && !type.IsInstanceOfType(value) && value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                value = Convert.ChangeType(value, type);
            if (!Equals(property.GetValue(item), value)) {
                property.SetValue(item, value);
                Grid.InvalidateRow(rowHandle);
            }
        }

        #endregion

        #region editing

        /// <summary>The editor open over the focused cell, or null.</summary>
        public BaseEdit ActiveEditor { get { return activeEditor; } }

        public bool IsEditing { get { return activeEditor != null || (Grid != null && Grid.IsCurrentCellInEditMode); } }

        bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        /// <summary>Opens the editor of the focused cell: its column's repository item (as CustomRowCellEdit decides), else the grid's text box.</summary>
        public void ShowEditor()
        {
            int row = FocusedRowHandle;
            GridColumn column = FocusedColumn;
            if (Grid == null || !IsValid(row) || column == null || !CanEdit(column))
                return;
            if (activeEditor != null) {
                if (editRow == row && editColumn == column)
                    return;
                CloseEditor();
            }
            RepositoryItem item = column.ColumnEdit;
            if (CustomRowCellEdit != null) {
                var e = new CustomRowCellEditEventArgs(row, column, item);
                CustomRowCellEdit(this, e);
                item = e.RepositoryItem;
            }
            BaseEdit editor = BarUtils.CreateEditor(item, GetCellValue(row, column));
            if (editor == null) {
                Grid.BeginEdit(true);
                return;
            }
            editor.Bounds = Grid.GetCellDisplayRectangle(shown[column].Index, row, false);
            activeEditor = editor;
            editRow = row;
            editColumn = column;
            Grid.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Writes the open editor's value into the cell's data.</summary>
        public void PostEditor()
        {
            if (activeEditor != null)
                SetCellValue(editRow, editColumn, activeEditor.EditValue);
            else if (Grid != null && Grid.IsCurrentCellInEditMode)
                Grid.EndEdit();
        }

        /// <summary>Posts the value and closes the open editor.</summary>
        public void CloseEditor()
        {
            PostEditor();
            BaseEdit editor = activeEditor;
            if (editor == null)
                return;
            activeEditor = null;
            editRow = Invalid;
            editColumn = null;
            editor.Visible = false;
            Grid.Controls.Remove(editor);
            if (Grid.IsHandleCreated)
                Grid.BeginInvoke(new MethodInvoker(editor.Dispose));
        }

        /// <summary>Shows the cell's current value in the open editor again.</summary>
        public void RefreshEditor(bool updateEditorValue)
        {
            if (activeEditor != null && updateEditorValue)
                activeEditor.EditValue = GetCellValue(editRow, editColumn);
        }

        #endregion

        #region hit testing

        public GridHitInfo CalcHitInfo(Point pt)
        {
            if (Grid == null)
                return new GridHitInfo(pt, Invalid, null, false);
            DataGridView.HitTestInfo hit = Grid.HitTest(pt.X, pt.Y);
            int row = hit.RowIndex >= 0 ? hit.RowIndex : Invalid;
            return new GridHitInfo(pt, row, ColumnAt(hit.ColumnIndex), hit.Type == DataGridViewHitTestType.Cell);
        }

        public GridViewInfo GetViewInfo() { return new GridViewInfo(this); }

        /// <summary>The view info of the editor open in that cell, with what lies under the point (null when no editor is open there).</summary>
        internal BaseEditViewInfo GetEditorViewInfo(int rowHandle, GridColumn column, Point pt)
        {
            if (activeEditor == null || editRow != rowHandle || editColumn != column)
                return null;
            var info = new BaseEditViewInfo(activeEditor.Properties);
            // The innermost control of the editor under the point: an editor button carries its EditorButton.
            Control control = activeEditor;
            Point p = activeEditor.PointToClient(Grid.PointToScreen(pt));
            for (Control child = control.GetChildAtPoint(p); child != null; child = control.GetChildAtPoint(p)) {
                p = child.PointToClient(control.PointToScreen(p));
                control = child;
            }
            if (control.Tag is EditorButton button)
                info.HotInfo.HitObject = new EditorButtonObjectInfoArgs(button);
            return info;
        }

        #endregion

        #region columns

        /// <summary>The shown columns, in display order.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Cast<GridColumn>().Where(c => c.Visible)
                    .OrderBy(c => c.RequestedIndex >= 0 ? c.RequestedIndex : int.MaxValue).ThenBy(c => Columns.IndexOf(c)).ToList();
            }
        }

        GridColumn ColumnAt(int index)
        {
            return index >= 0 && Grid != null && index < Grid.Columns.Count ? Grid.Columns[index].Tag as GridColumn : null;
        }

        DataGridViewColumn FirstShownColumn()
        {
            return Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
        }

        /// <summary>Makes and updates the DataGridView columns from the view's columns (kept in place, so focus and data stay).</summary>
        internal void OnColumnsChanged()
        {
            if (Grid == null)
                return;
            foreach (GridColumn column in Columns) {
                bool check = column.ColumnEdit is RepositoryItemCheckEdit;
                DataGridViewColumn c;
                if (shown.TryGetValue(column, out c) && (c is DataGridViewCheckBoxColumn) != check) {
                    Grid.Columns.Remove(c);
                    shown.Remove(column);
                    c = null;
                }
                if (c == null) {
                    c = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    c.Tag = column;
                    shown[column] = c;
                    Grid.Columns.Add(c);
                }
                c.Name = column.Name;
                c.DataPropertyName = column.FieldName;
                c.HeaderText = column.OptionsColumn.ShowCaption ? column.HeaderText : string.Empty;
                c.MinimumWidth = Math.Max(2, column.MinWidth);
                c.Width = Math.Max(c.MinimumWidth, column.MaxWidth > 0 ? Math.Min(column.Width, column.MaxWidth) : column.Width);
                // Cells with an editor are edited by it (placed over the cell), the others by the grid's text box.
                c.ReadOnly = column.ColumnEdit != null || !CanEdit(column);
                c.SortMode = column.OptionsColumn.AllowSort == DefaultBoolean.False || !OptionsCustomization.AllowSort
                    ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                c.Resizable = column.OptionsColumn.AllowSize && OptionsCustomization.AllowColumnResizing ? DataGridViewTriState.True : DataGridViewTriState.False;
                ApplyAppearance(column.AppearanceCell, c.DefaultCellStyle);
                ApplyAppearance(column.AppearanceHeader, c.HeaderCell.Style);
                c.Visible = column.Visible;
            }
            int display = 0;
            foreach (GridColumn column in VisibleColumns)
                shown[column].DisplayIndex = display++;
        }

        static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
                style.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
                style.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont)
                style.Font = appearance.Font;
            if (appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment != HorzAlignment.Default)
                style.Alignment = appearance.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : appearance.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>Sorts the rows by the sort columns (through the data source's own sorting).</summary>
        void ApplySort()
        {
            if (Grid?.DataSource == null || SortInfo.Items.Count == 0)
                return;
            var manager = Grid.BindingContext?[Grid.DataSource, Grid.DataMember] as CurrencyManager;
            var list = manager?.List as IBindingListView;
            if (list == null || !list.SupportsAdvancedSorting)
                return;
            PropertyDescriptorCollection properties = manager.GetItemProperties();
            var sorts = new List<ListSortDescription>();
            foreach (GridColumnSortInfo info in SortInfo.Items) {
                PropertyDescriptor property = properties[info.Column.FieldName];
                if (property != null && info.SortOrder != ColumnSortOrder.None)
                    sorts.Add(new ListSortDescription(property, info.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending));
            }
            if (sorts.Count > 0)
                list.ApplySort(new ListSortDescriptionCollection(sorts.ToArray()));
        }

        #endregion

        #region the grid control

        internal override void OnGridControlChanged(GridControl old)
        {
            if (old != null) {
                old.CurrentCellChanged -= Grid_CurrentCellChanged;
                old.SelectionChanged -= Grid_SelectionChanged;
                old.CellPainting -= Grid_CellPainting;
                old.CellFormatting -= Grid_CellFormatting;
                old.CellMouseDown -= Grid_CellMouseDown;
                old.CellMouseClick -= Grid_CellMouseClick;
                old.CellDoubleClick -= Grid_DoubleClick;
                old.MouseDown -= Grid_MouseDown;
                old.MouseMove -= Grid_MouseMove;
                old.Scroll -= Grid_Scroll;
                old.RowsAdded -= Grid_RowsChanged;
                old.RowsRemoved -= Grid_RowsChanged;
                old.DataBindingComplete -= Grid_DataBindingComplete;
                old.KeyPress -= Grid_KeyPress;
                old.Leave -= Grid_Leave;
            }
            shown.Clear();
            DataGridView grid = Grid;
            if (grid == null)
                return;
            if (GridControl.MainView != this)
                GridControl.MainView = this;
            grid.Columns.Clear();
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.CellPainting += Grid_CellPainting;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.CellDoubleClick += Grid_DoubleClick;
            grid.MouseDown += Grid_MouseDown;
            grid.MouseMove += Grid_MouseMove;
            grid.Scroll += Grid_Scroll;
            grid.RowsAdded += Grid_RowsChanged;
            grid.RowsRemoved += Grid_RowsChanged;
            grid.DataBindingComplete += Grid_DataBindingComplete;
            grid.KeyPress += Grid_KeyPress;
            grid.Leave += Grid_Leave;
            OnColumnsChanged();
            ApplyOptions();
        }

        /// <summary>Shows the view's options through the DataGridView's settings.</summary>
        void ApplyOptions()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 3)
                grid.RowHeadersWidth = indicatorWidth;
            if (rowHeight > 0)
                grid.RowTemplate.Height = rowHeight;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.ScrollBars = vertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            AppearanceObject selected = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (selected.Options.UseBackColor && !selected.BackColor.IsEmpty)
                grid.DefaultCellStyle.SelectionBackColor = selected.BackColor;
            if (selected.Options.UseForeColor && !selected.ForeColor.IsEmpty)
                grid.DefaultCellStyle.SelectionForeColor = selected.ForeColor;
            if (OptionsView.EnableAppearanceEvenRow)
                ApplyAppearance(Appearance.EvenRow, grid.RowsDefaultCellStyle);
            if (OptionsView.EnableAppearanceOddRow)
                ApplyAppearance(Appearance.OddRow, grid.AlternatingRowsDefaultCellStyle);
            OnColumnsChanged();
        }

        internal void OnDataSourceChanged()
        {
            CloseEditor();
            ApplySort();
        }

        internal void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }

        void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                ApplySort();
            Grid_RowsChanged(sender, e);
        }

        void Grid_RowsChanged(object sender, EventArgs e)
        {
            if (RowCount == lastRowCount)
                return;
            lastRowCount = RowCount;
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            int row = FocusedRowHandle;
            GridColumn column = FocusedColumn;
            if (activeEditor != null && (row != editRow || column != editColumn))
                CloseEditor();
            if (row != lastRow) {
                int previous = lastRow;
                lastRow = row;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, row));
            }
            // The focused column stays while the grid has no cell to focus (its rows cleared).
            if (column != lastColumn && column != null) {
                lastColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column));
            }
        }

        void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (refreshing > 0)
                return;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, Invalid));
        }

        void Grid_Scroll(object sender, ScrollEventArgs e) { CloseEditor(); }

        /// <summary>When the focus leaves the grid, the open editor's value goes into the data.</summary>
        void Grid_Leave(object sender, EventArgs e) { PostEditor(); }

        /// <summary>Pressing the mouse on a cell with an editor opens the editor there.</summary>
        void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || column?.ColumnEdit == null || !CanEdit(column))
                return;
            Grid.CurrentCell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ShowEditor();
        }

        /// <summary>The click that opened a check box editor also toggles it.</summary>
        void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && activeEditor is CheckEdit check && editRow == e.RowIndex && editColumn == ColumnAt(e.ColumnIndex))
                check.Checked = !check.Checked;
        }

        /// <summary>Typing in a cell with an editor opens the editor.</summary>
        void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            GridColumn column = FocusedColumn;
            if (activeEditor == null && column?.ColumnEdit != null && !char.IsControl(e.KeyChar))
                ShowEditor();
        }

        void Grid_DoubleClick(object sender, DataGridViewCellEventArgs e) { DoubleClick?.Invoke(this, EventArgs.Empty); }

        void Grid_MouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e)); }

        void Grid_MouseMove(object sender, MouseEventArgs e) { MouseMove?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e)); }

        /// <summary>A hidden editor of the repository item, kept to turn cell values into its display text.</summary>
        BaseEdit DisplayEditor(RepositoryItem item)
        {
            BaseEdit editor;
            if (!displayEditors.TryGetValue(item, out editor))
                displayEditors[item] = editor = BarUtils.CreateEditor(item, null);
            return editor;
        }

        /// <summary>Cell texts by the column's display format; colours by the format conditions and RowCellStyle handlers.</summary>
        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            if (column.DisplayFormat.FormatType != FormatType.None && e.Value != null && !(e.Value is DBNull) && e.DesiredType == typeof(string)) {
                e.Value = column.DisplayFormat.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            else if (column.ColumnEdit != null && e.DesiredType == typeof(string) && DisplayEditor(column.ColumnEdit) is TextEdit text) {
                // The text the column's editor would show (e.g. a combo item's description).
                e.Value = text.GetDisplayText(e.Value is DBNull ? null : e.Value);
                e.FormattingApplied = true;
            }
            foreach (StyleFormatCondition condition in FormatConditions)
                if (condition.Column != null && (condition.ApplyToRow || condition.Column == column) && condition.Matches(GetCellValue(e.RowIndex, condition.Column)))
                    ApplyAppearance(condition.Appearance, e.CellStyle);
            if (RowCellStyle != null) {
                var appearance = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
                ApplyAppearance(appearance, e.CellStyle);
            }
        }

        /// <summary>CustomDrawCell handlers draw a cell first; one that sets Handled replaces the grid's own drawing.</summary>
        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0)
                return;
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
                return;
            var appearance = new AppearanceObject();
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            appearance.BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, column, GetCellValue(e.RowIndex, column));
            CustomDrawCell(this, args);
            if (args.Handled)
                e.Handled = true;
            else {
                e.CellStyle.BackColor = appearance.BackColor;
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
        }

        #endregion
    }
}
