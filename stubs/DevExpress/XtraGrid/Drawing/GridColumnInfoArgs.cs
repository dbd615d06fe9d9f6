// Stand-in for DevExpress.XtraGrid.Drawing.GridColumnInfoArgs: what a column header is drawn from.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
    }
}
