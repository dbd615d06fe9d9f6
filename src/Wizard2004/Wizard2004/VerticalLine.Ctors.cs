using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class VerticalLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public VerticalLine(VerticalLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(VerticalLine));
        }

        /// <summary>
        /// A new line of the chart, with the chart's vertical line style and label.
        /// </summary>
        public VerticalLine(IChartPolicy chart)
        {
            Initialize(chart);
        }
    }
}
