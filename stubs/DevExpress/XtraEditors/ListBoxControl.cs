// Stand-in for DevExpress.XtraEditors.ListBoxControl: a list box of Items or of a data source's rows.
namespace DevExpress.XtraEditors
{
    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl()
        {
            Items = new ListBoxItemCollection(List);
        }

        public ListBoxItemCollection Items { get; }
    }
}
