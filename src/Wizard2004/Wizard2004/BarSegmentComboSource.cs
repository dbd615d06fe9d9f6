namespace Wizard2004
{
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Source of segments from a Bar instance.
    /// </summary>
    public class BarSegmentComboSource : ComboSource<BarSegmentComboValue>
    {
        /// <summary>
        /// Initializes a new instance of the BarSegmentComboSource class.
        /// </summary>
        /// <param name="itemList">List of bar segments that a bar has.</param>
        public BarSegmentComboSource(IEnumerable<BarSegmentComboValue> itemList)
            : base(itemList)
        {
        }

        /// <summary>
        /// Looks for the first instance of "item" in the list.
        /// </summary>
        /// <param name="item">DataPointSegment in a list of BarSegmentComboValue instances to look for.</param>
        /// <returns>Index of first instance of "item" in the list..</returns>
        public override int FindItem(object item)
        {
            // Items are matched on SegmentKey. If item is not a DataPointSegment the key is null,
            // so this can only match an entry whose SegmentKey is also null; otherwise it returns
            // -1.
            return CompleteList.OfType<BarSegmentComboValue>().ToList().FindIndex(obj => obj.SegmentKey == ((item as DataPointSegment)?.Key));
        }
    }
}
