namespace Wizard2004
{
    public partial class Legend
    {
        /// <summary>
        /// An empty legend: no items, none selected, and a fitter of its own.
        /// </summary>
        public Legend()
        {
            legendItems = new System.Collections.SortedList();
            selectedItems = new System.Collections.ArrayList();
            fitter = new LegendFitter(this);
        }
    }
}
