using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class XmlFileSettings
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public XmlFileSettings(XmlFileSettings other)
        {
            FieldCopy.CopyAll(this, other, typeof(XmlFileSettings));
        }
    }
}
