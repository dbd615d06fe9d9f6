using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AreaSeries(AreaSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaSeries));
        }

        /// <summary>
        /// An area series of the given row drawn against the axis, with its default label.
        /// </summary>
        public AreaSeries(string name, int rowIndex, LinearAxis axis)
            : base(name, rowIndex)
        {
            this.axis = axis;
            this.label = DefaultSeriesLabel();
        }

        /// <summary>
        /// The area series that replaces a line series of the same row: name, row, axis,
        /// visibility and named range are kept.
        /// </summary>
        public AreaSeries(LineSeries other)
            : this(other.Name, other.RowIndex, other.Axis)
        {
            this.visible = other.Visible;
            this.namedRange = other.NamedRange;
        }

        /// <summary>
        /// A series read back: its label and axis.
        /// </summary>
        protected AreaSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            label = (IWizLabel)info.GetValue("Label", typeof(IWizLabel));
            label.Parent = this;
            axis = (LinearAxis)info.GetValue("Axis", typeof(LinearAxis));
        }
    }
}
