using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PolygonSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public PolygonSeries(PolygonSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(PolygonSeries));
        }

        /// <summary>
        /// A polygon series of the given row with its default label.
        /// </summary>
        public PolygonSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            label = DefaultSeriesLabel();
        }

        /// <summary>
        /// A series read back: its label.
        /// </summary>
        protected PolygonSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            label = (IWizLabel)info.GetValue("Label", typeof(IWizLabel));
        }
    }
}
