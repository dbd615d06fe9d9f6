namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.Drawing.Drawing2D;
    using System.Resources;

    #region Summary
    /// <summary>
    /// Класс, олицетворяющий коллекцию строк-псевдонимов (<see cref="PatternStyle.Alias"/>), 
    /// которые соответствуют заополнениям площадных объектов.
    /// </summary>
    /// <remarks>
    /// Этот класс можно было бы сделать потомком класса <see cref="MarkerStyles"/>, но дело в том, что он
    /// раньше уже наследовал от другого базового класса <see cref="WizardStylePalette"/>.
    /// </remarks>
    #endregion
    public class WizardPatterns : WizardStylePalette
    {
        /// <summary>
        /// Filled on the first successful call to GetSolidWizPattern and then reused. Since
        /// GetByName returns a clone, every later caller gets this same clone instance.
        /// </summary>
        private PatternStyle solidWizPattern;

        /// <summary>
        /// Инициализирует экземпляр с заданной начальной ёмкостью.
        /// </summary>
        public WizardPatterns(int capacity) : base(capacity)
            { }

        /// <summary>
        /// Инициализирует экземпляр c уже заданной начальной ёмкостью. Этот конструктор соответствует 
        /// конструктору аналогичного класса коллекции <see cref="ArrayList"/>.
        /// </summary>
        public WizardPatterns()
            {}

        /// <summary>
        /// Добавляет заполнение к концу палитры заполнений.
        /// </summary>
        /// <param name="item">Добавляемый объект заполнения.</param>
        public void Add(PatternStyle item)
        {
            // AddItem rejects a pattern whose DisplayOrderUI is already in use, and that refusal
            // is not reported here.
            AddItem(item);
        }

        /// <summary>
        /// Возвращает образец заполнения, соответствующий заданному отображаемому UI порядку.
        /// Если такого образца не существует, то возвращает <see langword="null"/>.
        /// </summary>
        /// <param name="displayOrderUI">Порядковый номер образца в списке предлагаемых образцов.</param>
        public PatternStyle GetByDisplayOrderUI(int displayOrderUI)
            { return (PatternStyle)GetItemByDisplayOrderUI(displayOrderUI); }

        /// <summary>
        /// Возвращает образец заполнения <i>однородного сплошного</i> заливкой.
        /// </summary>
        public PatternStyle GetSolidWizPattern()
            {
            // While the lookup keeps returning null, it is retried on each call rather than
            // cached.
            if (solidWizPattern == null) // если ещё не инициализировали
                solidWizPattern = GetByName("Solid");

            return solidWizPattern;
            } // end GetSolidWizPattern

        /// <summary>
        /// Возвращает образец заполнения, соответствующий заданному псевдониму. Если образец заполнения с заданным псевдонимом
        /// не существует, то возвращает <see langword="null"/>.
        /// </summary>
        /// <param name="name">Псевдоним, задающий образец заполнения.</param>
        public PatternStyle GetByName(System.String name)
            {
            // The Russian display name is mapped to the "Solid" alias, so both spellings find the
            // same entry.
            if (name == "Сплошное") name = "Solid";

            return (PatternStyle)GetItem(name);
            } // end GetByName

        /// <summary>
        /// Возвращает <b>упорядоченный</b> внутренний массив образцов заполнений. 
        /// <i>Порядок</i> определяется в методе 
        /// <see cref="PatternStyle.CompareTo(object)">CompareTo(object)</see> класса <see cref="PatternStyle"/>.
        /// </summary>
        public PatternStyle[] SortedItemList
            {
            get
                {
                // The typed copy is sorted through PatternStyle's IComparable, and the internal
                // list keeps its insertion order.
                PatternStyle[] sortedArray = (PatternStyle[])list.ToArray(typeof(PatternStyle));
                Array.Sort(sortedArray);

                return sortedArray;
                } // end get
            } // end SortedItemList
        } // end WizardPatterns
} // namespace Wizard2004;
