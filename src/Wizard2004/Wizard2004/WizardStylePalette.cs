namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.Drawing.Drawing2D;

    #region Summary
    /// <summary>
    /// Абстрактный класс, определяющий все функции, которые может делать любая палитра в Визарде.
    /// </summary>
    /// <remarks>
    /// Это минимальное множество функций. Производные классы могут включить в себя больше функций, чем это
    /// минимальное множество, определённое здесь.
    /// </remarks>
    #endregion
    public abstract partial class WizardStylePalette : IEnumerable
        {
        /// <summary>
        /// Внутренний массив элементов палитры, родовой класс которых унаследован от  
        /// абстрактного класса <see cref="IPaletteItem"/>.
        /// </summary>
        protected ArrayList list;

        /// <summary>
        /// Built from list on the first read of SortedItems and again whenever the item count has
        /// changed; reused otherwise, not rebuilt on each access.
        /// </summary>
        private IPaletteItem[] sortedArray;

        protected WizardStylePalette()
        {
            list = new ArrayList();
        }

        protected WizardStylePalette(int capacity)
        {
            list = new ArrayList(capacity);
        }

        /// <summary>
        /// A palette holding copies of the given palette's items.
        /// </summary>
        protected WizardStylePalette(WizardStylePalette other)
        {
            list = new ArrayList(other.list.Count);
            foreach (IPaletteItem item in other.list)
                list.Add(item.Clone());
        }

        #region Public methods
        /// <summary>
        /// Берёт первое вхождение <paramref name="item"/> в весь внутренний массив палитры <see cref="list"/>.  
        /// Возвращает -1, если <paramref name="item"/> не найден.
        /// </summary>
        public int IndexOf(IPaletteItem item)
        {
            // A null item gives -1 without being passed on to ArrayList.IndexOf.
            if (item != null)
                return list.IndexOf(item);

            return -1;
        }

        /// <summary>
        /// Reduces the actual capacity of the palette to its length. A memory reallocation takes
        /// place in the internal array of the palette. All extra capacity will be release to the heap.
        /// This method has no effect when called on an array that is already at its actual capacity.
        /// </summary>
        /// <returns>
        /// <br>Nothing.
        /// <br>
        /// </returns>
        /// <remarks>
        /// <br>None
        /// <br>
        /// </remarks>
        public void TrimToSize()
        {
            list.TrimToSize();
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Добавляет <paramref name="item"/> в конец внутреннего массива <see cref="list"/>.
        /// Задаёт значение для свойства <see cref="IPaletteItem.Index"/>, исходя из позиции добавляемого объекта
        /// в массиве <see cref="list"/>. В случае успешного добавления <paramref name="item"/> в массив <see cref="list"/>
        /// возвращает <see langword="true"/>. Если добавить не удалось, возвращает <see langword="false"/>.
        /// </summary>
        /// <param name="item">Добавляемый объект.</param>
        protected bool AddItem(IPaletteItem item)
        {
            // DisplayOrderUI values stay unique across the palette, and an item that repeats one
            // is refused with false.
            if (!Contains(item.DisplayOrderUI)) // если нет элемента с таким DisplayOrderUI
                {
                list.Add(item);
                // Index records the item's position in list at the moment it is added. For
                // example, the third item added gets 2.
                item.Index = list.Count - 1;

                return true;
                } // end if

            return false;
        }

        /// <summary>
        /// Проверяет, содержит ли внутренний массив элементов какой-либо элемент с заданным значением
        /// свойства <see cref="IPaletteItem.DisplayOrderUI"/>.
        /// </summary>
        /// <param name="displayOrderUI">Значение для проверки.</param>
        /// <returns>True, если значение содержится в массиве, в противном случае - False.</returns>
        public bool Contains(int displayOrderUI)
            {
            // A linear scan, so adding n items costs on the order of n squared comparisons.
            for (int i = 0; i < list.Count; i++) 
                {
                if (((IPaletteItem)list[i]).DisplayOrderUI == displayOrderUI)
                    return true;
                } // end for

            return false;
            } // end method

        /// <summary>
        /// Возвращает объект, родовой класс которого соответствует <see cref="IPaletteItem"/>, 
        /// соответствующий заданному порядковому номеру <paramref name="index"/> в массиве <see cref="list"/>. 
        /// </summary>
        /// <param name="index">Порядковый номер объекта в массиве <see cref="list"/>.</param>
        protected IPaletteItem GetItem(int index)
        {
            // An out-of-range index yields null instead of an exception.
            if (index < 0 || index >= list.Count)
                return null;

            return (IPaletteItem)list[index];
        }

        /// <summary>
        /// Возвращает объект из внутреннего массива элементов палитры <see cref="list"/>, родовой 
        /// класс которого является производным от класса <see cref="IPaletteItem"/>, либо
        /// <see langword="null"/>, если объект с псевдонимом <paramref name="name"/> не найден в
        /// массиве ссылок на элементы <see cref="list"/>.
        /// </summary>
        /// <param name="name">Псевдоним объекта.</param>
        protected IPaletteItem GetItem(System.String name)
        {
            // A null name always returns null and never matches an item.
            if (name == null) return null; // для уникального объекта "Отсутствует"
                    
            // Both the requested name and each item's name go through StringExt.ToInvariant, so
            // they are compared in the same normalized form.
            name = StringExt.ToInvariant(name);
            foreach (IPaletteItem item in list)
                if (StringExt.ToInvariant(item.Name) == name)
                    return (IPaletteItem)item.Clone();

            return null;
        }

        /// <summary>
        /// Возвращает объект типа <see cref="IPaletteItem"/>, соответствующий его порядковому
        /// номеру <paramref name="displayOrderUI"/> в <b>упорядоченном</b> массиве.
        /// </summary>
        /// <param name="displayOrderUI">Номер устанавливаемый самим пользователем.</param>
        protected IPaletteItem GetItemByDisplayOrderUI(int displayOrderUI)
        {
            int arrayIndex;

            if (SortedItems.Length == 0) return null;

            // A number beyond the item count wraps by remainder. For example, with 5 items and 7
            // requested, DivRem(5, 7) leaves 5, giving array index 4.
            if (displayOrderUI > SortedItems.Length)
                Math.DivRem(SortedItems.Length, displayOrderUI, out arrayIndex);
            else 
                arrayIndex = displayOrderUI;
            
            // Display orders are 1-based here, so order 1 maps to array element 0.
            arrayIndex--;

            // Zero or a negative order is clamped to the first sorted element.
            if (arrayIndex < 0) arrayIndex = 0;

            return SortedItems[arrayIndex];
            } // end GetItemByDisplayOrderUI
            
        /// <summary>
        /// Возвращает внутренний <b>упорядоченный</b> массив объектов.
        /// </summary>
        protected IPaletteItem[] SortedItems
            {
            get
                {
                if (sortedArray == null || sortedArray.Length != list.Count)
                    {
                    // Sorted through each item's IComparable implementation. Items of mixed types
                    // must be comparable with one another.
                    sortedArray = (IPaletteItem[])list.ToArray(typeof(IPaletteItem));
                    Array.Sort(sortedArray);
                    } // end if

                return sortedArray;
                } // end get
            } // end SortedItems
            #endregion 
        
        #region Virtual methods

        /// <summary>
        /// Проверяет правильность порядка расположения в палитре всех объектов.
        /// </summary>
        public virtual bool ValidDisplayOrders()
            {
            // The base rule is a gap-free run starting at 1. For example, four items are valid
            // only as 1, 2, 3, 4 in sorted order.
            int i=1;

            // цикл по элементам палитры
            for (int j = 0; j < SortedItems.Length; j++) 
                {
                if (SortedItems[j].DisplayOrderUI != i) 
                    return false;

                i++;
                } // end for

            return true;
            } // end ValidDisplayOrders

        #endregion

        #region IEnumerable interface
        /// <summary>
        /// Возвращает экземпляр реализации интерфейса <see cref="IEnumerator"/> на базе класса 
        /// <see cref="WizardStylePaletteEnumerator"/>.
        /// </summary>
        /// <returns>
        /// <br>The <b>enumerator</b> object.
        /// <br>A instance of class derived from <see cref="IEnumerator"/>.
        /// </returns>
        public IEnumerator GetEnumerator()
        {
            // Enumeration walks list in insertion order, not the sorted order.
            return new WizardStylePaletteEnumerator(this);
        }

        /// <summary>
        /// Supports a simple iteration over the underlying instance of <see cref="list"/>.
        /// </summary>
        public partial class WizardStylePaletteEnumerator : IEnumerator
        {
            private WizardStylePalette palette;
            private Int32 index;

            public WizardStylePaletteEnumerator(WizardStylePalette palette)
            {
                this.palette = palette;
                index = -1;
            }

            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            /// <returns>
            /// <br>A <see cref="Object"/> representing the <b>current element</b>.
            /// <br>
            /// </returns>
            public Object Current
            {
                // Reads list on each access, so an item added during enumeration is visible.
                get { return palette.list[index]; }
            }

            /// <summary>
            /// Advances the enumerator to the next element in the collection.
            /// </summary>
            /// <returns>
            /// <br><b>true</b> if the enumerator was successfully advanced to the next element;
            /// <br>false if the enumerator has passed the end of the collection.
            /// </returns>
            public Boolean MoveNext()
            {
                // The increment happens before the test, so starting from -1 the first call lands
                // on element 0.
                return (++index < palette.list.Count);
            }

            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            /// <returns>
            /// <br>Nothing.
            /// <br>
            /// </returns>
            public void Reset()
            {
                // -1 places the enumerator before the first element, so MoveNext must be called
                // before Current.
                index = -1;
            }

        }

        #endregion
    } // end WizardStylePalette
}
