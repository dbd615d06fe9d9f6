using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DefaultFontWithAttributes
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public DefaultFontWithAttributes(DefaultFontWithAttributes other)
        {
            FieldCopy.CopyAll(this, other, typeof(DefaultFontWithAttributes));
        }
    }
}
