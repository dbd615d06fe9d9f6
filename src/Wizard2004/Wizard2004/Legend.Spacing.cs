/*
 * Lays out the legend's items. It spaces a selection evenly along one axis, aligns one item's edge
 * or center to another's, and finds the largest item and tests whether others lie inside its
 * extent. The public SpaceSelected copies the selection. The private overload then sorts that copy
 * by position, measures the free space between the first and last items, divides it into equal
 * gaps, and walks back from the end, placing each interior item next to its already-placed
 * neighbour through SpaceItems. Every move goes through MoveLegendItem, bounded by a rectangle
 * built from the legend's location and size fields. The nested LegendItem part holds layout
 * constants, sizes derived from WizDrawingUtilities.CHART_SCALE_FACTOR, per-item state and a CAGR
 * label looked up through the parent legend.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// Contains a list of LegendItems.
    /// </summary>
    public partial class Legend : ISerializable, ICloneable, ISelectable
    {
        /// <summary>
        /// Returns true when every item's horizontal span (byHeight false) or vertical span
        /// (byHeight true) lies within maxItem's span on that axis, edges included, and returns
        /// false at the first item that reaches outside. An empty list yields true, and a null
        /// maxItem throws before the loop starts. Example: maxItem at X=10 with width 50 spans 10
        /// to 60, so an item at X=40 with width 25 ends at 65 and makes the result false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckAllInBounds(ArrayList items, LegendItem maxItem, bool byHeight)
        {
            float leftX = 0;
            float topY = 0;
            float rightX = 0;
            float bottomY = 0;

            PointF maxItemLoc = maxItem.Location;
            leftX = maxItemLoc.X;
            topY = maxItemLoc.Y;
            rightX = leftX + maxItem.Size.Width;
            bottomY = topY + maxItem.Size.Height;
            foreach (LegendItem item in items)
            {
                if (!byHeight)
                {
                    if (item.Location.X < leftX || item.Location.X + item.Size.Width > rightX)
                    {
                        return false;
                    }
                }
                else
                {
                    if (item.Location.Y < topY || item.Location.Y + item.Size.Height > bottomY)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the item with the greatest height (byHeight true) or width. The strict comparison
        /// keeps the first of equal maxima. Because the running maximum starts at 0, the result is
        /// null for an empty list or when no item has a positive size on that axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LegendItem GetBiggestLabel(ArrayList items, bool byHeight)
        {
            float maxHeight = 0;
            float maxWidth = 0;

            LegendItem biggestHeightItem = null;
            LegendItem biggestWidthItem = null;

            foreach (LegendItem item in items)
            {
                if (byHeight)
                {
                    if (item.Size.Height > maxHeight)
                    {
                        maxHeight = item.Size.Height;
                        biggestHeightItem = item;
                    }
                }
                else
                {
                    if (!(item.Size.Width > maxWidth))
                    {
                        continue;
                    }

                    maxWidth = item.Size.Width;
                    biggestWidthItem = item;
                }
            }

            return byHeight ? biggestHeightItem : biggestWidthItem;
        }

        /// <summary>
        /// Copies selectedItems into a new list so the sort in the private overload reorders only
        /// the copy, not the selection itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SpaceSelected(AlignTypeEnum type)
        {
            ArrayList itemsToMove = new ArrayList(selectedItems.Count);
            foreach (LegendItem item in selectedItems)
            {
                itemsToMove.Add(item);
            }

            SpaceSelected(itemsToMove, type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpaceSelected(ArrayList items, AlignTypeEnum type)
        {
            float actualGaps = 0;
            float interiorSpans = 0;

            // Spacing needs two end items that stay fixed and at least one interior item to move.
            // With fewer items the call returns without moving or marking anything.
            if (items.Count < 3)
            {
                return;
            }

            actualGaps = 0;
            interiorSpans = 0;
            if (type == AlignTypeEnum.HorizontalSP)
            {
                // After sorting, items[0] and the last item are the fixed end points, and only the
                // items between them are moved later.
                items.Sort(new LegendItemPositionComparer(CompareTypeEnum.HorizontalCompare));
                LegendItem firstItem = (LegendItem)items[0];
                LegendItem lastItem = (LegendItem)items[items.Count - 1];


                for (int i = 1; i < items.Count; i++)
                {
                    LegendItem item = (LegendItem)items[i];
                    // Widths of interior items (indices 1 to Count-2) are summed. On the final
                    // index, the free space is the distance from the first item's right edge to
                    // the last item's left edge, minus those widths.
                    if (i < items.Count - 1)
                    {
                        interiorSpans += item.Size.Width;
                    }
                    else
                    {
                        actualGaps = (lastItem.Location.X - (firstItem.Location.X + firstItem.Size.Width)) - interiorSpans;
                    }
                }
            }
            else if (type == AlignTypeEnum.VerticalSP)
            {
                items.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalCompare));
                LegendItem firstItem = (LegendItem)items[0];
                LegendItem lastItem = (LegendItem)items[items.Count - 1];

                // Interior heights are summed, and the free space is the first item's Y minus the
                // last item's bottom edge (Y plus height), less those heights. For any other type
                // the list is not sorted, actualGaps stays 0 and SpaceItems ignores the type.
                for (int i = 1; i < items.Count - 1; i++)
                {
                    LegendItem item = (LegendItem)items[i];
                    interiorSpans += item.Size.Height;
                }
                actualGaps = (firstItem.Location.Y - (lastItem.Location.Y + lastItem.Size.Height)) - interiorSpans;
            }

            // Count items have Count-1 gaps, so the free space is shared equally among them.
            // Example: four items of width 10 at X=0, 30, 45 and 100 give interior spans of 20 and
            // free space of 100-10-20=70, so each gap is 70/3≈23.33.
            actualGaps = actualGaps / (items.Count - 1);
            // Walks from the last item toward the start, moving items[i-1] against items[i]. After
            // the first step, each anchor is the item just moved, so placements chain back from
            // the fixed last item. Index 0 is never a target. In the example, items[2] is
            // requested at 100-10-23.33=66.67 and items[1] at 66.67-10-23.33=33.33, leaving 23.33
            // after the first item's right edge at 10.
            for (int i = items.Count - 1; i > 1; i--)
            {
                LegendItem leftItem = (LegendItem)items[i];
                LegendItem rightItem = (LegendItem)items[i - 1];
                SpaceItems(leftItem, rightItem, type, actualGaps);
            }
            // Runs once after all moves, also when the type matched neither spacing case.
            SetItemsAsMoved();
        }

        /// <summary>
        /// Places target beside anchor with a gap of space, keeping the other coordinate.
        /// Horizontally, the target's right edge goes space units left of the anchor's left edge.
        /// Vertically, the target's top goes space units below the anchor's bottom edge. Other
        /// types move nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpaceItems(LegendItem anchor, LegendItem target, AlignTypeEnum type, float space)
        {
            RectangleF boundingRect;
            // The legend's own location and size form the bounds passed to MoveLegendItem for
            // every move.
            boundingRect = new RectangleF(location, size);
            switch (type)
            {
                case AlignTypeEnum.HorizontalSP:
                    target.MoveLegendItem(
                        new PointF(anchor.Location.X - target.Size.Width - space
                                   , target.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.VerticalSP:
                    target.MoveLegendItem(
                        new PointF(target.Location.X
                                   , anchor.Location.Y + anchor.Size.Height + space), boundingRect);
                    break;
            }
        }
        /// <summary>
        /// Moves target so one edge or center matches anchor on a single axis, leaving the other
        /// coordinate unchanged. Enum values without a case move nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlignLabel(LegendItem anchor, LegendItem target, AlignTypeEnum type)
        {
            RectangleF boundingRect;
            boundingRect = new RectangleF(location, size);
            switch (type)
            {
                case AlignTypeEnum.Left:
                    target.MoveLegendItem(
                        new PointF(anchor.Location.X
                                   , target.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.Right:
                    // Reduces to the anchor's right edge minus the target's width, so the right
                    // edges coincide. Example: anchor X=10 with width 50 ends at 60; target X=5
                    // with width 20 gets 60-25+5=40 and ends at 60.
                    target.MoveLegendItem(
                        new PointF((anchor.Location.X + anchor.Size.Width)
                                   - (target.Location.X + target.Size.Width) + target.Location.X
                                   , target.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.Top:
                    target.MoveLegendItem(
                        new PointF(target.Location.X
                                   , anchor.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.Centers:
                    // Target X is the anchor's center minus half the target's width. Example:
                    // anchor X=10 with width 50 and target width 20 give 35-10=25.
                    target.MoveLegendItem(
                        new PointF(anchor.Location.X + (anchor.Size.Width / 2) - (target.Size.Width / 2)
                                   , target.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.Bottom:
                    // The same reduction as Right on the vertical axis: target Y becomes the
                    // anchor's bottom edge minus the target's height.
                    target.MoveLegendItem(
                        new PointF(target.Location.X
                                   , (anchor.Location.Y + anchor.Size.Height)
                                   - (target.Location.Y + target.Size.Height) + target.Location.Y), boundingRect);
                    break;
                case AlignTypeEnum.Middles:
                    // Matches vertical centers the way Centers matches horizontal ones.
                    target.MoveLegendItem(
                        new PointF(target.Location.X
                                   , anchor.Location.Y + (anchor.Size.Height / 2) - (target.Size.Height / 2)), boundingRect);
                    break;
            }
        }
        public int FitTestFixedFont { [MethodImpl(MethodImplOptions.NoInlining)] get { return fitTestFixedFont; } [MethodImpl(MethodImplOptions.NoInlining)] set { fitTestFixedFont = value; } }
        public bool LegendFontEnforced { [MethodImpl(MethodImplOptions.NoInlining)] get { return legendFontEnforced; } [MethodImpl(MethodImplOptions.NoInlining)] set { legendFontEnforced = value; } }
        public float AutomaticItemSpacing { [MethodImpl(MethodImplOptions.NoInlining)] get { return automaticItemSpacing; } [MethodImpl(MethodImplOptions.NoInlining)] set { automaticItemSpacing = value; } }
        public RectangleF LegendHomeRect { [MethodImpl(MethodImplOptions.NoInlining)] get { return legendHomeRect; } }

        public SizeF MaxLegendBoxSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return maxLegendBoxSize; } }

        /// <summary>
        /// Defines a legendItem that is contained by a Legend.
        /// </summary>
        [Serializable()]
        public partial class LegendItem : ICloneable, ISerializable, ILabelParent, ISelectable
        {
            private IWizLabel label;

            /// <summary>
            /// INSET is also the lower bound for KEY_WIDTH and KEY_HEIGHT.
            /// </summary>
            public const float INSET = 150f;

            public const float SPACE = 40f;

            public const float SPACE_TO_TEXT = 80f;

            /// <summary>
            /// These sizes are recomputed on every read by dividing a base value by
            /// WizDrawingUtilities.CHART_SCALE_FACTOR.
            /// </summary>
            public static float MIN_HEIGHT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 500f / WizDrawingUtilities.CHART_SCALE_FACTOR;
                }
            }

            private static float MIN_WIDTH
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 500f / WizDrawingUtilities.CHART_SCALE_FACTOR;
                }
            }

            public static float KEY_WIDTH
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Math.Max keeps the key at least INSET (150) wide. For example, a scale
                    // factor of 4 gives 400/4=100, which is raised to 150.
                    return Math.Max(INSET, 400f / WizDrawingUtilities.CHART_SCALE_FACTOR);
                }
            }

            public static float KEY_HEIGHT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Uses the same INSET floor as KEY_WIDTH.
                    return Math.Max(INSET, 400f / WizDrawingUtilities.CHART_SCALE_FACTOR);
                }
            }

            public static float DEFAULT_HEIGHT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 675 / WizDrawingUtilities.CHART_SCALE_FACTOR;
                }
            }

            private static float DEFAULT_WIDTH
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 600 / WizDrawingUtilities.CHART_SCALE_FACTOR;
                }
            }

            private ILegendItemStyle style;

            private PointF mouseOffset;

            private PointF location;

            private PointF lastLocation;

            private SizeF size;

            private bool selected;

            private string text;

            private string key;

            private bool visible;

            private bool autoFitTestHide;

            private int displayIndex;

            private bool moved;

            private Legend parent;

            public WizLabel CAGRLabel
            {
                // Derives the label from the parent's alignedCAGR on each read. It returns null
                // when alignedCAGR is unset or holds no entry for this item, and otherwise returns
                // the matching value entry's Label cast to WizLabel. Assigning stores the value in
                // cagrLabel.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    string cagrOccurencesKey = null;

                    DataTableEntry.DataTableValueEntry cagrValEntry;
                    if (Parent.alignedCAGR == null)
                    {
                        return null;
                    }

                    // The lookup key is this item's key followed by the decimal hash code of
                    // alignedCAGR, so a match depends on that object's hash code at read time. A
                    // null key adds nothing to the string.
                    cagrOccurencesKey = key + "" + Parent.alignedCAGR.GetHashCode().ToString();

                    if (Parent.alignedCAGR.ValueEntries.ContainsKey(cagrOccurencesKey))
                    {
                        // Both casts throw InvalidCastException if the stored entry or its label
                        // has another type.
                        cagrValEntry = (DataTableEntry.DataTableValueEntry)Parent.alignedCAGR.ValueEntries[cagrOccurencesKey];
                        return (WizLabel)cagrValEntry.Label;
                    }

                    return null;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cagrLabel = value;
                }
            }

            private WizLabel cagrLabel;

            private SizeF KEY_SIZE;
        }
    }
}
