// Stand-in for DevExpress.XtraBars.Navigation.AccordionControlElementCollection: the elements of an accordion control or element.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Navigation
{
    public class AccordionControlElementCollection : IEnumerable
    {
        readonly List<AccordionControlElement> elements = new List<AccordionControlElement>();
        readonly Action changed;

        internal AccordionControlElementCollection(Action changed) { this.changed = changed; }

        public int Count { get { return elements.Count; } }

        public AccordionControlElement this[int index] { get { return elements[index]; } }

        public void AddRange(AccordionControlElement[] items)
        {
            elements.AddRange(items);
            changed();
        }

        public IEnumerator GetEnumerator() { return elements.GetEnumerator(); }
    }
}
