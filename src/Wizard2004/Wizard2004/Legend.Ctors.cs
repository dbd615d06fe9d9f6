namespace Wizard2004
{
    public partial class Legend
    {
        /// <summary>
        /// An empty legend: no items, none selected, and a fitter of its own.
        /// </summary>
        public Legend()
        {
            legendItems = new System.Collections.SortedList();
            selectedItems = new System.Collections.ArrayList();
            fitter = new LegendFitter(this);
        }

        /// <summary>
        /// A legend read back: its border, visibility, transparency, automatic placing and
        /// sizing, anchors, place, size, items and their order, and its fit test font and item
        /// spacing; none selected, and a fitter of its own.
        /// </summary>
        protected Legend(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            borderStyle = (LineStyleEnum)info.GetValue("borderStyle", typeof(LineStyleEnum));
            visible = info.GetBoolean("visible");
            transparent = info.GetBoolean("transparent");
            automaticPosition = info.GetBoolean("automaticPosition");
            automaticItemPosition = info.GetBoolean("automaticItemPosition");
            automaticLegendSize = info.GetBoolean("automaticLegendSize");
            verticalAnchor = (VerticalAnchorEnum)info.GetValue("verticalAnchor", typeof(VerticalAnchorEnum));
            horizontalAnchor = (HorizontalAnchorEnum)info.GetValue("horizontalAnchor", typeof(HorizontalAnchorEnum));
            location = (System.Drawing.PointF)info.GetValue("location", typeof(System.Drawing.PointF));
            size = (System.Drawing.SizeF)info.GetValue("size", typeof(System.Drawing.SizeF));
            legendItems = (System.Collections.SortedList)info.GetValue("legendItems", typeof(System.Collections.SortedList));
            legendItemOrder = (LegendItemOrderEnum)info.GetValue("legendItemOrder", typeof(LegendItemOrderEnum));
            hasBorder = info.GetBoolean("hasBorder");
            fitTestFixedFont = info.GetInt32("fitTestFixedFont");
            automaticItemSpacing = info.GetSingle("automaticItemSpacing");
        }
    }
}
