namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.Resources;

    /// <summary>
    /// Строковый список стилей маркеров (точечных объектов). В основе класс <see cref="ArrayList"/>. 
    /// </summary>
    public class WizardMarkers : WizardStylePalette
    {
        /// <summary>
        /// Создаёт экземпляр класса <see cref="WizardMarkers"/>.
        /// </summary>
        public WizardMarkers()
            {}

        /// <summary>
        /// Добавляет стиль маркера к концу списка.
        /// </summary>
        /// <param name="item">Объект добавляемого в список стиля маркера.</param>
        public void Add(MarkerStyle item)
        {
            // A marker whose DisplayOrderUI is already taken is silently skipped, because
            // AddItem's result is ignored.
            AddItem(item);
        }

        /// <summary>
        /// Возвращает стиль маркера, соответствующий заданному отображаемому UI порядку.
        /// Если такого стиля не существует, то возвращает <see langword="null"/>.
        /// </summary>
        /// <param name="displayOrderUI">Порядковый номер стиля маркера в списке предлагаемых стилей.</param>
        public MarkerStyle GetByDisplayOrderUI(int displayOrderUI)
            { return (MarkerStyle)GetItemByDisplayOrderUI(displayOrderUI + 1); }

        /// <summary>
        /// Возвращает стиль маркера, соответствующий заданному псевдониму. Если стиль маркера с заданным псевдонимом
        /// не существует, то возвращает <see langword="null"/>. 
        /// </summary>
        /// <param name="name">Псевдоним, задающий стиль маркера.</param>
        public MarkerStyle GetByName(System.String name)
            { return (MarkerStyle)GetItem(name); }

        /// <summary>
        /// Возвращает <b>упорядоченный</b> внутренний массив стилей маркеров. 
        /// <i>Порядок</i> определяется в методе 
        /// <see cref="MarkerStyle.CompareTo(object)">CompareTo(object)</see> класса <see cref="MarkerStyle"/>.
        /// </summary>
        public MarkerStyle[] SortedItemList
            {
            get
                {
                // A new sorted copy is made on each read, so callers cannot reorder the palette
                // through it.
                MarkerStyle[] sortedArray = (MarkerStyle[])list.ToArray(typeof(MarkerStyle));
                Array.Sort(sortedArray);

                return sortedArray;
                } // end get
            } // end SortedItemList

        /// <summary>
        /// Возвращает стиль маркера, соответствующий заданному перечислимому значению типа <see cref="MarkerStyleEnum"/>.
        /// </summary>
        /// <param name="type"></param>
        public MarkerStyle GetMarkerStyleByEnum(MarkerStyleEnum type)
            {
            MarkerStyle result = null;

            // The first match in insertion order wins, so with two markers of the same Type only
            // the earlier one is found.
            foreach (MarkerStyle item in list)
                {
                if (item.Type != type) continue;
                else { result = item; break; } // end if
                } // end foreach

            // Returns a clone, so changes made by the caller do not reach the palette entry.
            return result == null ? null : (MarkerStyle)result.Clone();
            } // end GetMarkerStyleByEnum

        /// <summary>
        /// Проверяет правильность порядка расположения в палитре всех стилей маркеров.
        /// </summary>
        public override bool ValidDisplayOrders ()
            {
            // Marker numbering is checked from 0, not from 1 as in the base class. For example,
            // three markers pass only with orders 0, 1, 2.
            int n=0;

            // цикл по элементам палитры
            for (int i=0;i<SortedItems.Length;i++)
                {
                // Each sorted item must carry exactly the next number, so any gap or repeat fails.
                // SortedItems is the cached array from the base class.
                if (SortedItems[i].DisplayOrderUI != n++) 
                    return false;
                } // end for
 
            return true;
            } // end ValidDisplayOrders
        } // end class WizardMarkers
} // namespace Wizard2004
