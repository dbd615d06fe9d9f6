// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView: a view that shows a grid control's data.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }

        /// <summary>The grid control showing this view.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                GridControl old = gridControl;
                gridControl = value;
                OnGridControlChanged(old);
            }
        }

        internal virtual void OnGridControlChanged(GridControl old) { }

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }
}
