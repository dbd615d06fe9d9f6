// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsView: what parts of a grid view are shown (headers, row indicator, odd/even row colours).
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        readonly Action changed;
        bool showColumnHeaders = true, showIndicator = true, enableEvenRow, enableOddRow;

        internal GridOptionsView(Action changed) { this.changed = changed; }

        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; changed(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; changed(); } }
        public bool EnableAppearanceEvenRow { get { return enableEvenRow; } set { enableEvenRow = value; changed(); } }
        public bool EnableAppearanceOddRow { get { return enableOddRow; } set { enableOddRow = value; changed(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }
}
