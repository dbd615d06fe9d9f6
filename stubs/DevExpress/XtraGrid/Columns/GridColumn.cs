// Stand-in for DevExpress.XtraGrid.Columns.GridColumn: a grid view column bound to a field, with caption, width, visibility, editor and options.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        string caption, fieldName;
        bool visible = true;
        int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(Changed);
        }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public string FieldName { get { return fieldName ?? string.Empty; } set { fieldName = value; Changed(); } }
        public string Caption { get { return caption ?? string.Empty; } set { caption = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = value; Changed(); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        /// <summary>The editor the column's cells are edited with (none: the grid's own text editing).</summary>
        public RepositoryItem RealColumnEdit { get { return columnEdit; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value)
                    visibleIndex = -1;
                Changed();
            }
        }

        /// <summary>The place among the shown columns (-1 when hidden); setting a negative value hides the column.</summary>
        public int VisibleIndex
        {
            get { return !visible ? -1 : View != null ? View.VisibleColumns.IndexOf(this) : visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        /// <summary>The index the designer gave (-1: after the columns that have one, in collection order).</summary>
        internal int RequestedIndex { get { return visibleIndex; } }

        internal GridView View { get; set; }

        /// <summary>The text shown in the column header.</summary>
        internal string HeaderText { get { return string.IsNullOrEmpty(caption) ? FieldName : caption; } }

        void Changed() { View?.OnColumnsChanged(); }
    }
}
