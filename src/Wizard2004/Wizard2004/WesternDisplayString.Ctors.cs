using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WesternDisplayString
    {
        /// <summary>
        /// A Western string with the text runs and lines of the given one (shared).
        /// </summary>
        public WesternDisplayString(WesternDisplayString other)
        {
            FieldCopy.CopyAll(this, other, typeof(WesternDisplayString));
        }
    }
}
