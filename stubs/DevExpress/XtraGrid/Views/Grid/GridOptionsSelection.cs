// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection: whether several rows can be selected.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        readonly Action changed;
        bool multiSelect;

        internal GridOptionsSelection(Action changed) { this.changed = changed; }

        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; changed(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
    }
}
