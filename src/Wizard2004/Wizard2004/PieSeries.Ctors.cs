using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PieSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public PieSeries(PieSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(PieSeries));
        }

        /// <summary>
        /// A slice series of the given row with its default label.
        /// </summary>
        public PieSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            label = DefaultSeriesLabel();
        }

        /// <summary>
        /// A series read back: whether it is highlighted, and its label.
        /// </summary>
        protected PieSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            isHighlighted = info.GetBoolean("IsHighlighted");
            label = (IWizLabel)info.GetValue("Label", typeof(IWizLabel));
        }
    }
}
