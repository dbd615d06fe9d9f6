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

        /// <summary>
        /// A cluster bar segment holding the data cell of another kind of segment, laid out like it
        /// when that one is a cluster bar segment too.
        /// </summary>
        public ClusterBarSegment(ISegment other)
            : base(other)
        {
            ClusterBarSegment cbs = other as ClusterBarSegment;
            if (cbs != null)
                this.horizontal = cbs.horizontal;
            labelTotal = DefaultTotalLabel();
        }

        /// <summary>
        /// A segment read back: its total label.
        /// </summary>
        protected ClusterBarSegment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            labelTotal = (IWizLabel)info.GetValue("LABELTOTAL", typeof(IWizLabel));
        }
    }
}
