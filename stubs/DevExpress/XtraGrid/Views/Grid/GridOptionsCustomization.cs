// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization: what a person may rearrange in a grid view.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        readonly Action changed;
        bool allowColumnMoving = true, allowColumnResizing = true, allowSort = true;

        internal GridOptionsCustomization(Action changed) { this.changed = changed; }

        public bool AllowColumnMoving { get { return allowColumnMoving; } set { allowColumnMoving = value; changed(); } }
        public bool AllowColumnResizing { get { return allowColumnResizing; } set { allowColumnResizing = value; changed(); } }
        public bool AllowSort { get { return allowSort; } set { allowSort = value; changed(); } }
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }
}
