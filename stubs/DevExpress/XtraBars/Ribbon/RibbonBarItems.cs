// Stand-in for DevExpress.XtraBars.Ribbon.RibbonBarItems: the items of a ribbon, which can also make new check items.
namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarItems : BarItems
    {
        internal RibbonBarItems(BarManager manager) : base(manager) { }

        /// <summary>Makes a check item with this caption and state and adds it to the ribbon's items.</summary>
        public BarCheckItem CreateCheckItem(string caption, bool check)
        {
            var item = new BarCheckItem { Caption = caption };
            Add(item);
            item.Checked = check;
            return item;
        }
    }
}
