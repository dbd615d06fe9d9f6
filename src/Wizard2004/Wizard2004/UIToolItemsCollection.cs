/*
 * Builds a name-keyed set of UIToolItem objects from arbitrary source objects by passing each one
 * through the supplied createMethod. It skips null results and keeps the first item for each Name.
 * Lookups of unknown names return a shared placeholder that createMethod builds from null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
    public class UIToolItemsCollection
    {
        public UIToolItemsCollection(Func<object, UIToolItem> createMethod)
        {
            this.createMethod = createMethod;
            this.itemList = new Dictionary<string, UIToolItem>(200);
        }

        public UIToolItemsCollection(Func<object, UIToolItem> createMethod, IEnumerable list)
        {
            this.createMethod = createMethod;

            int size = 0;
            // The list is enumerated here and again in Add, so it must yield the same items both
            // times; a null list throws.
            foreach (var a in list) size += 1;

            this.itemList = new Dictionary<string, UIToolItem>(size);
            Add(list);
        }

        public UIToolItemsCollection(Func<object, UIToolItem> createMethod, object[] list)
        {
            this.createMethod = createMethod;
            this.itemList = new Dictionary<string, UIToolItem>(list.Length);
            Add(list);
        }

        public void Add(IEnumerable items)
        {
            foreach (object a in items)
            {
                Add(a);
            }
        }

        public void Add(object[] items)
        {
            foreach (object a in items)
            {
                Add(a);
            }
        }

        public void Add(object item)
        {
            UIToolItem newItem;
            // A null result is skipped, and a later item whose Name is already stored is ignored,
            // not swapped in.
            if ((newItem = createMethod(item)) != null)
                if (!itemList.ContainsKey(newItem.Name))
                    itemList.Add(newItem.Name, newItem);
        }

        public UIToolItem this[string itemName]
        {
            get
            {
                if (!itemList.ContainsKey(itemName))
                {
                    // Created on the first miss and reused for every unknown name; if
                    // createMethod(null) returns null, the indexer returns null.
                    if (emptyItem == null)
                        emptyItem = createMethod(null);

                    return emptyItem;
                }

                return itemList[itemName];
            }
        }

        private Dictionary<string, UIToolItem> itemList;
        private Func<object, UIToolItem> createMethod;
        protected UIToolItem emptyItem;
    }
}
