// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior: whether a grid view's cells can be edited.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        readonly Action changed;
        bool editable = true, readOnly;

        internal GridOptionsBehavior(Action changed) { this.changed = changed; }

        public bool Editable { get { return editable; } set { editable = value; changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; changed(); } }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool AutoExpandAllGroups { get; set; }
    }
}
