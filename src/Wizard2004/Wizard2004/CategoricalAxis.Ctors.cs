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
        /// A visible category axis of the dimension, with or without tick marks, showing a tick mark
        /// only where its category label is shown or at every category (the line and area charts'
        /// axes do the former), with its default title label; one bar per category and computed
        /// bar gaps, no gaps, placeholders or vertical lines inserted yet.
        /// </summary>
        public CategoricalAxis(DimensionEnum dimension, bool allowShowTickMarks, bool showEveryNthTickmark)
        {
            this.dimension = dimension;
            this.allowShowTickMarks = allowShowTickMarks;
            this.showEveryNthTickmark = showEveryNthTickmark;
            this.type = AxisType.XAxis;
            this.visible = true;
            this.label = DefaultAxisLabel();
            this.clusterByCount = 1;
            this.barGapType = BarWidthTypeEnum.Computed;
            this.barGaps = new ArrayList();
            this.gapsPlaceholders = new System.Collections.Generic.List<int>();
            this.verticalLines = new ArrayList();
        }

        /// <summary>
        /// A copy of the axis (its settings and parts).
        /// </summary>
        public CategoricalAxis(CategoricalAxis axis)
        {
            FieldCopy.CopyAll(this, axis, typeof(CategoricalAxis));
        }

        /// <summary>
        /// An axis read back: its bar gaps, tick marks, clustering and vertical lines; no gaps or
        /// placeholders inserted yet.
        /// </summary>
        protected CategoricalAxis(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.barGaps = new ArrayList();
            this.gapsPlaceholders = new System.Collections.Generic.List<int>();
            this.barGapType = (BarWidthTypeEnum)info.GetValue("BarGapType", typeof(BarWidthTypeEnum));
            this.barGapWidthPercent = info.GetSingle("BarGapWidthPercent");
            this.allowShowTickMarks = info.GetBoolean("AllowShowTickMarks");
            this.clusterByCount = info.GetInt32("ClusterBy");
            this.showEveryNthTickmark = info.GetBoolean("ShowEveryNthTickmark");
            this.verticalLines = (ArrayList)info.GetValue("VerticalLines", typeof(ArrayList));
        }
    }
}
