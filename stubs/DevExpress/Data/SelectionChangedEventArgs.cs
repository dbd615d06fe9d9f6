// Stand-in for DevExpress.Data.SelectionChangedEventArgs: what changed in a view's row selection.
using System.ComponentModel;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : System.EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        internal CollectionChangeAction Action { get; }

        internal int ControllerRow { get; }
    }
}
