using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class GrowthShareLines
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public GrowthShareLines(GrowthShareLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(GrowthShareLines));
        }

        /// <summary>
        /// New growth-share lines: the growth (horizontal), share (vertical) and competitive lines
        /// are all shown, in the growth-share line style; the chart puts them at its default values.
        /// </summary>
        public GrowthShareLines()
        {
            horizontalLine = new WizLine(true);
            verticalLine = new WizLine(true);
            competitiveLine = new WizLine(true);
        }
    }
}
