namespace Wizard2004
{
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Source of bars from a Bar instance.
    /// </summary>
    public class BarComboSource : ComboSource<BarComboValue>
    {
        /// <summary>
        /// Initializes a new instance of the BarComboSource class.
        /// </summary>
        /// <param name="itemList">List of bars that a collection of bars has.</param>
        public BarComboSource(IEnumerable<BarComboValue> itemList)
            : base(itemList)
        {
        }

        /// <summary>
        /// Looks for the first instance of "item" in the list.
        /// </summary>
        /// <param name="item">Bar in a list of BarComboValue instances to look for.</param>
        /// <returns>Index of first instance of "item" in the list..</returns>
        public override int FindItem(object item)
        {
            // Bars are matched on column index, not on name. If item is not a Bar the comparison
            // is with null, so the result is -1.
            return CompleteList.OfType<BarComboValue>().ToList().FindIndex(obj => obj.BarColumnIndex.Equals((item as Bar)?.ColumnIndex));
        }
    }
}
