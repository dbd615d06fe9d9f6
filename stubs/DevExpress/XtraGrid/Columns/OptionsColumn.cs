// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumn: what a person may do with a grid column (edit, focus, move, size, sort).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        readonly Action changed;
        bool allowEdit = true, allowFocus = true, allowMove = true, allowSize = true, readOnly, showCaption = true;
        DefaultBoolean allowSort;

        internal OptionsColumn(Action changed) { this.changed = changed; }

        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; changed(); } }
        public bool AllowFocus { get { return allowFocus; } set { allowFocus = value; changed(); } }
        public bool AllowMove { get { return allowMove; } set { allowMove = value; changed(); } }
        public bool AllowSize { get { return allowSize; } set { allowSize = value; changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; changed(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; changed(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; changed(); } }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
