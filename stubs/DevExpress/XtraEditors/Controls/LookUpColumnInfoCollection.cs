// Stand-in for DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection: the drop-down columns of a lookup editor.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : IEnumerable
    {
        readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();

        public void AddRange(LookUpColumnInfo[] range) { columns.AddRange(range); }

        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }
}
