using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class CategoricalAxis
    {
        public CategoricalAxis()
        {
        }

        /// <summary>
        /// A visible category axis of the dimension, with or without tick marks, its categories in
        /// reversed order or not, with its default title label; one bar per category and computed
        /// bar gaps, no gaps or placeholders inserted yet.
        /// </summary>
        public CategoricalAxis(DimensionEnum dimension, bool allowShowTickMarks, bool isReversed)
        {
            this.dimension = dimension;
            this.allowShowTickMarks = allowShowTickMarks;
            this._isReversed = isReversed;
            this.type = AxisType.XAxis;
            this.visible = true;
            this.label = DefaultAxisLabel();
            this.clusterByCount = 1;
            this.barGapType = BarWidthTypeEnum.Computed;
            this.barGaps = new ArrayList();
            this.gapsPlaceholders = new System.Collections.Generic.List<int>();
        }

        /// <summary>
        /// A copy of the axis (its settings, sharing its parts).
        /// </summary>
        public CategoricalAxis(CategoricalAxis axis)
        {
            FieldCopy.CopyAll(this, axis, typeof(CategoricalAxis));
        }
    }
}
