using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BubbleSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public BubbleSeries(BubbleSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(BubbleSeries));
        }
    }
}
