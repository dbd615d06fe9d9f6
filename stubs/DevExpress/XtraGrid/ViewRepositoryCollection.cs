// Stand-in for DevExpress.XtraGrid.ViewRepositoryCollection: the views a grid control holds.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : IEnumerable
    {
        readonly List<BaseView> views = new List<BaseView>();

        public void AddRange(BaseView[] items) { views.AddRange(items); }

        public IEnumerator GetEnumerator() { return views.GetEnumerator(); }
    }
}
