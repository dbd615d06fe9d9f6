namespace Wizard2004
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Abstract base class of combo box item sources.
    /// </summary>
    /// <typeparam name="T">The type of the items stored in the combo box.</typeparam>
    public abstract class ComboSource<T> : IBarSegmentComboSource
        where T : class, IBarComboValues
    {
        /// <summary>
        /// The complete list from which the combo is to display.
        /// </summary>
        private readonly List<object> completeList;

        /// <summary>
        /// Initializes a new instance of the ComboSource class.
        /// </summary>
        /// <remarks>The ComboSource adds items from the collection that you pass into the complete list.</remarks>
        /// <param name="itemList">A list of type &lt;T&gt; items that forms the foundation of the complete list.</param>
        public ComboSource(IEnumerable<T> itemList)
        {
            // The list is created once and is never replaced; CompleteList hands out this same
            // instance, so callers change the shared contents.
            this.completeList = new List<object>();

            // The new list is already empty, so this Clear has no effect.
            this.CompleteList.Clear();
            // Items are added in enumeration order, which fixes the indexes that FindItem returns;
            // a null itemList throws here.
            foreach (T item in itemList)
            {
                this.CompleteList.Add(item);
            }
        }

        /// <summary>
        /// Gets the complete list of the source.
        /// </summary>
        public List<object> CompleteList
        {
            get
            {
                return this.completeList;
            }
        }


        /// <summary>
        /// Returns the specified item index.
        /// </summary>
        /// <param name="item">Item to look for.</param>
        /// <returns>Index of the combo item, else, -1.</returns>
        public abstract int FindItem(object item);
    }
}
