namespace Wizard2004
{
    using System;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Строковый список линейных стилей. В основе класс <see cref="ArrayList"/>.
    /// </summary>
    public class WizardLines : WizardStylePalette
    {
        /// <summary>
        /// Создаёт экземпляр класса <see cref="WizardLines"/>, задавая начальный размер внутреннего массива. 
        /// </summary>
        /// <param name="capacity">Начальное число элементов внутреннего массива.</param>
        public WizardLines(int capacity)
            : base(capacity)
            { }

        /// <summary>
        /// Добавляет линейный стиль к концу списка.
        /// </summary>
        /// <param name="item"></param>
        public void Add(LineStyle item)
        {
            // AddItem refuses an item whose DisplayOrderUI is already present. The returned bool
            // is dropped here, so a duplicate is silently not added.
            AddItem(item);
        }

        /// <summary>
        /// Возвращает линейный стиль, соответствующий заданному отображаемому UI порядку.
        /// Если такого стиля не существует, то возвращает <see langword="null"/>.
        /// </summary>
        /// <param name="displayOrderUI">Порядковый номер линейного стиля в списке предлагаемых стилей.</param>
        public LineStyle GetByDisplayOrderUI(int displayOrderUI)
            { return (LineStyle)GetItemByDisplayOrderUI(displayOrderUI); }

        /// <summary>
        /// Возвращает линейный стиль, соответствующий заданному псевдониму. Если линейный стиль с заданным псевдонимом
        /// не существует, то возвращает <see langword="null"/>.
        /// </summary>
        /// <param name="name">Псевдоним, задающий линейный стиль.</param>
        public LineStyle GetByName(System.String name)
            { return (LineStyle)GetItem(name); }
        
        /// <summary>
        /// Scans in insertion order and returns the first item with this dash style, or null if
        /// none matches. Unlike GetByName, it hands back the stored instance rather than a clone.
        /// </summary>
        public LineStyle GetByDashStyle(DashStyle dashStyle)
            {
            for (int i=0;i<list.Count;i++)
                {
                // The cast holds because Add accepts only LineStyle, so every entry in the list is
                // one.
                LineStyle item = (LineStyle)list[i];
                if (item.DashStyle == dashStyle) 
                    return item;
                } // end for

            return null;
            } // end GetByDashStyle

        /// <summary>
        /// Возвращает <b>упорядоченный</b> внутренний массив стилей линий. 
        /// <i>Порядок</i> определяется в методе 
        /// <see cref="LineStyle.CompareTo(object)">CompareTo(object)</see> класса <see cref="LineStyle"/>.
        /// </summary>
        public LineStyle[] SortedItemList
            {
            get
                {
                // ToArray with an element type builds a fresh typed array on every read. Sorting
                // it leaves the insertion order of list untouched.
                LineStyle[] sortedArray = (LineStyle[])list.ToArray(typeof(LineStyle));
                // The order comes from LineStyle's IComparable implementation.
                Array.Sort(sortedArray);

                return sortedArray;
                } // end get
            } // end SortedItemList
        } // end class WizardLines
} // end namespace Wizard2004
