using static Wizard2004.NumberFormat;
namespace Wizard2004
{
    using System.Collections;
    using System.Collections.Generic;


    /// <summary>
    /// An abstract source of items for a NumberFormatComboControl.
    /// </summary>
    /// <typeparam name="T">The type of the item in the list that can be represented by an item in the combo.</typeparam>
    public abstract class Source<T> : IComboSource
        where T : class, IItemText
    {
        /// <summary>
        /// Message to append to the number format combo control, indicating that no number format will be applied.
        /// </summary>
        private static readonly string noneStr = string.Format(Resources.NoneBracketed, Resources.None);
        
        /// <summary>
        /// A combined list of the items from the system and from the user.
        /// </summary>
        private readonly List<object> completeList;

        /// <summary>
        /// A collection of items stored for the user.  Note that this contains references to the objects in the systems list.
        /// </summary>
        private readonly SortedList customList;

        /// <summary>
        /// Initializes a new instance of the Source class.
        /// </summary>
        /// <param name="systemList">A list of the items shipped for the system.</param>
        public Source(IEnumerable<T> systemList)
        {
            // The "none" entry is always at index 0, so system items start at index 1.
            this.completeList = new List<object>();
            this.customList = new SortedList();

            this.CompleteList.Clear();
            // This entry is a string, not T, so FindItem handles it separately and it matches a
            // name equal to the none text.
            this.CompleteList.Add(Source<T>.noneStr);

            foreach (T value in systemList)
            {
                this.CompleteList.Add(value);
            }

            // CustomList is new and empty at this point, so this loop adds nothing when called
            // from the constructor.
            foreach (T value in this.CustomList.Values)
            {
                // A custom item whose text already appears is skipped, so the same text is never
                // listed twice.
                if (this.FindItem(value.Text) == -1)
                {
                    this.CompleteList.Add(value);
                }
            }
        }

        /// <summary>
        /// Gets a combined list that contains the items from the system list and the items from the custom list.
        /// </summary>
        public List<object> CompleteList
        {
            get
            {
                return this.completeList;
            }
        }

        /// <summary>
        /// Gets a collection of custom items.
        /// </summary>
        public SortedList CustomList
        {
            get
            {
                return this.customList;
            }
        }

        /// <summary>
        /// Returns the index of the item with specific name.
        /// </summary>
        /// <param name="name">The name of the object we need to look for.</param>
        /// <returns>Index of the item with the specified name.</returns>
        public int FindItem(string name)
        {
            for (int i = 0; i < this.CompleteList.Count; i++)
            {
                // Entries are either the string none entry or T items; the string is checked
                // first.
                string itemText = this.CompleteList[i] as string;
                if (itemText == null)
                {
                    // An entry that is neither a string nor a T gives a null text and matches only
                    // a null name.
                    itemText = (this.CompleteList[i] as T)?.Text;
                }

                // Text is compared with ordinal, case-sensitive string equality, and the first
                // match wins.
                if (itemText == name)
                {
                    return i;
                }
            }

            // the object is not found, so return -1
            return -1;
        }

        /// <summary>
        /// Adds a custom list when it does not exist then return its index.
        /// </summary>
        /// <param name="name">The name of the object we need to add.</param>
        /// <returns>Index of the item to be added with the specified name.</returns>
       public int AddItem(string name)
       {
            int index;
            
            // Adding a name that already exists returns the existing index instead of making a
            // duplicate.
            index = this.FindItem(name);
            
            if (index == -1)
            {
                T value = this.CreateNewItem(name);
                // The new item goes at the end of the complete list, which fixes the index
                // returned below.
                this.CompleteList.Add(value);
                // The key is the created item's Text, not name; SortedList throws on a duplicate
                // key.
                this.CustomList.Add(value.Text, value);
                // With the none entry and two system items, the first new custom item gets index
                // 3.
                index = this.CompleteList.Count - 1;
            } 
            
            return index;
        }

        /// <summary>
        /// Creates a new item with the input name.
        /// </summary>
        /// <param name="name">The name of the new item to be created.</param>
        /// <returns>The new item that was created.</returns>
        protected abstract T CreateNewItem(string name);
    }
}
