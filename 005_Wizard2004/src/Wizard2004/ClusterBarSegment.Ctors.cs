using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ClusterBarSegment
    {
        /// <summary>
        /// A segment of a horizontal or vertical cluster bar, with its total label.
        /// </summary>
        public ClusterBarSegment(int rowIndex, int columnIndex, string text, double val, bool horizontal)
            : base(rowIndex, columnIndex, text, val)
        {
            this.horizontal = horizontal;
            labelTotal = DefaultTotalLabel();
        }
    }
}
