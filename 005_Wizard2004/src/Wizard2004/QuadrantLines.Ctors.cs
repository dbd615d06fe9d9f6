using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class QuadrantLines
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public QuadrantLines(QuadrantLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(QuadrantLines));
        }

        public QuadrantLines()
        {
        }
    }
}
