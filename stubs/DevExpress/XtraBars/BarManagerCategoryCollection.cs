// Stand-in for DevExpress.XtraBars.BarManagerCategoryCollection: the item categories of a bar manager or ribbon.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarManagerCategoryCollection
    {
        readonly List<BarManagerCategory> categories = new List<BarManagerCategory>();

        public void AddRange(BarManagerCategory[] items)
        {
            foreach (BarManagerCategory category in items)
                if (category != null)
                    categories.Add(category);
        }
    }
}
