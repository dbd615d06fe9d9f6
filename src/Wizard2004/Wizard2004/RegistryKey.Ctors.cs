using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class RegistryKey
    {
        public RegistryKey()
        {
            nodes = new System.Collections.Generic.SortedList<Str, object>();
        }

        /// <summary>
        /// The key holding the attributes and child elements of the given element.
        /// </summary>
        public RegistryKey(System.Xml.Linq.XElement element)
            : this()
        {
            Load(element);
        }
    }
}
