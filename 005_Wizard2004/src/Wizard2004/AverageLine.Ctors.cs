using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AverageLine
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AverageLine(AverageLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(AverageLine));
        }
    }
}
