// Stand-in for DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs: a column header about to be drawn.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, GridColumnInfoArgs info, AppearanceObject appearance, ObjectPainter painter)
        {
            Cache = cache;
            Column = column;
            Info = info;
            Appearance = appearance;
            Painter = painter;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public GridColumn Column { get; }
        public GridColumnInfoArgs Info { get; }
        public AppearanceObject Appearance { get; }
        public ObjectPainter Painter { get; }
        public bool Handled { get; set; }
    }
}
