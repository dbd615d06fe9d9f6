using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AxisBreakDrawingItem
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AxisBreakDrawingItem(AxisBreakDrawingItem other)
        {
            FieldCopy.CopyAll(this, other, typeof(AxisBreakDrawingItem));
        }

        /// <summary>
        /// The break mark across a segment: from (x, y), len long, over a band span wide, slanted
        /// or zigzag by the break's style.
        /// </summary>
        public AxisBreakDrawingItem(float x, float y, float len, float span, AxisBreak.StyleEnum style, DimensionEnum dimension, AxisBreakPosition position)
        {
            if (style == AxisBreak.StyleEnum.Slanted)
                CreateSlantAxisPoints(x, y, len, span, dimension);
            else
                Create_ZigZag_Points(x, y, len, span, dimension, position);
        }

        /// <summary>
        /// The break mark on the axis itself: two parallel lines len long, centred on (x, y), across
        /// the axis at the slope (dy/dx) of the marks on the segments.
        /// </summary>
        public AxisBreakDrawingItem(float x, float y, float len, double dybydx, DimensionEnum dimension)
        {
            interSlantAxisMarkSlope = (float)dybydx;
            float rise = (float)(len * dybydx);
            if (!Ext2.IsXorX2(dimension))
            {
                pts = new System.Collections.Generic.List<PointF> { new PointF(x + len / 2, y - rise / 2), new PointF(x - len / 2, y + rise / 2) };
                pts_clone = pts.Clone();
                ListOfStructs.Offset(pts_clone, new SizeF(0, LINE_DISTANCE));
            }
            else
            {
                pts = new System.Collections.Generic.List<PointF> { new PointF(x + rise / 2, y - len / 2), new PointF(x - rise / 2, y + len / 2) };
                pts_clone = pts.Clone();
                ListOfStructs.Offset(pts_clone, new SizeF(-LINE_DISTANCE, 0));
            }
        }
    }
}
