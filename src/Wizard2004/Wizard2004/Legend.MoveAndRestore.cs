/*
 * Handles interactive moving, resizing and selecting of a chart legend and its items, and resets
 * the legend to its defaults. MouseDown records the grab offsets and the resize border, which
 * decide what MouseMove does while the legend is captured: resize the legend, move the whole
 * legend, or move the selected items. Each path updates the cursor and the undo operation kind.
 * Legend moves and resizes clear the automatic position and size flags, and item moves also clear
 * automatic item position, so later layout keeps the user's placement. Restore reloads label
 * defaults, resets every item and turns automatic layout back on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public partial class Legend : ISerializable, ICloneable, ISelectable
    {
        #region ISelectable Members

        public bool IsColorChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return isColorChanged; }
            [MethodImpl(MethodImplOptions.NoInlining)]

            set { isColorChanged = value; }
        }

        public WizColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return color; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Marks the colour as user-changed and pushes it to every item label, so the
                // legend and its labels always share one colour.
                isColorChanged = true;
                color = value;
                foreach (LegendItem legendItem in this.legendItems.Values)
                    legendItem.Label.Color = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetFontSize()
        {
            // Each label is reset using the current FitTestFixedFont value.
            foreach (LegendItem legendItem in this.legendItems.Values)
                legendItem.Label.ResetFontSize(FitTestFixedFont);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetFontFamily(string name)
        {
            FontFamily = name;
            // Clearing the flag after the assignment leaves the family counted as unchanged,
            // whatever the property setter recorded.
            isNonCJKVFamilyChanged = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetCJKVFontFamily(string name)
        {
            CJKVFontFamily = name;
            // Same pattern as ResetFontFamily, but for the CJKV family and its own flag.
            isCJKVFamilyChanged = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPositionChanged()
        {
            // The null check avoids raising the event when nothing is subscribed.
            if (PositionChanged != null)
            {
                PositionChanged();
            }
        }
        #endregion
        #region convenience methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RepositionLegend(PointF newLocation)
        {
            PointF pt;

            // The delta must be taken from the old location before it is overwritten. For example,
            // location (10,20) and new location (15,18) give a delta of (5,-2), and every visible
            // item shifts by that amount.
            pt = new PointF(newLocation.X - location.X, newLocation.Y - location.Y);
            RepositionLegendItems(pt);
            location = newLocation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutomaticLegendSize(RectangleF rect)
        {
            // legendHomeRect becomes the limit region that MoveLegendItem uses when not resizing.
            legendHomeRect = rect;
            Size = rect.Size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreLegendItems()
        {
            LegendItem li;

            foreach (LegendItem legendItem in this.legendItems.Values)
            {
                li = legendItem;

                // Clears selection, visibility and moved state, so each item returns to normal
                // automatic layout.
                li.Selected = false;
                li.Visible = true;
                li.Moved = false;
                li.Label.Text = ""; // force a reset!
                // sometimes the fixed font size gets used and made a mess.
                li.Label.Text = li.Text;    // create this string...
                li.Label.Restore();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Restore()
        {

            hasBorder = false;  // turns out you don't need 'em.
            automaticItemSpacing = 0;

            legendFontEnforced = false;

            bool defaultFlag;
            int defaultSize;
            bool defaultOption;
            TextAlignment defaultAlignment;
            // Writes the CJKV and non-CJKV family defaults straight into the fields; the other
            // outputs are not used here.
            LabelFactory.GetLabelDefaults(LabelTypeEnum.Legend_Item_Label, out defaultFlag, out cJKVFontFamily, out fontFamily, out defaultSize, out defaultAlignment, out defaultOption);

            bold = false;
            italic = false;
            strikeOut = false;
            underline = false;
            isColorChanged = false;
            color = WizColor.FieldColor;
            isNonCJKVFamilyChanged = false;
            isCJKVFamilyChanged = false;
            RestoreLegendItems();

            if (newLegend)
            {
                try
                {
                    // Enum.Parse throws if the stored setting is not a member name. The catch then
                    // falls back to Right, and legendItemOrder keeps its previous value.
                    LegendDefaultPositionEnum legendDefaultPosition =
                        (LegendDefaultPositionEnum)Enum.Parse(typeof(LegendDefaultPositionEnum), Settings.Current.DefaultLegendPoisition);

                    // Now get the item order
                    LegendDefault legendDefaults = Settings.Current.LegendDefaults.GetLegendDefaultsForPosition(legendDefaultPosition);
                    legendItemOrder = legendDefaults.ItemOrder;


                    DefaultPosition = legendDefaultPosition;
                    DefaultPosition = defaultPosition;
                }
                catch 
                {
                    DefaultPosition = LegendDefaultPositionEnum.Right;
                }

            }
            else
            {
                // Legends that are not new always use reversed spreadsheet item order.
                legendItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;
            }

            // this must be done AFTER we do the registry reads.
            this.automaticLegendSize = true;
            this.automaticPosition = true;
            // Size and location are zeroed while all the automatic flags are set, so the next
            // layout pass computes them afresh.
            this.size = new SizeF(0, 0);
            this.location = new PointF(0, 0);
            this.automaticItemPosition = true;
            this.verticalAnchor = VerticalAnchorEnum.Bottom;
            this.horizontalAnchor = HorizontalAnchorEnum.Left;

            this.fitTestFixedFont = -1;

            this.selectedItems = new ArrayList();


            // The background follows the presentation's wizard background, and the legend is drawn
            // transparent.
            this.backgroundColor = Session.Presentation.WizardBackgroundColor;
            horizontalAnchor = HorizontalAnchorEnum.Left;
            verticalAnchor = VerticalAnchorEnum.Bottom;
            transparent = true;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionLegendWithinRegion(RectangleF rect)
        {
            legendHomeRect = rect;
            Location = rect.Location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveLegendItem(LegendItem item, PointF newLocation)
        {
            RectangleF limitRect;

            // During a resize, items are limited to the current legend bounds; otherwise they are
            // limited to the home region.
            if (resizing)
                limitRect = new RectangleF(location, size);
            else
                limitRect = legendHomeRect;

            // If the item's own move reports true, nothing else changes. Only on false are all
            // items allowed to update and the legend marked as manually placed.
            if (item.MoveLegendItem(newLocation, limitRect))
                return;

            foreach (LegendItem li in legendItems.Values)
            {
                li.AllowMoveUpdate = true;
            }


            SetItemsAsMoved();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemsAsMoved()
        {
            // Clears all three automatic flags so that layout no longer repositions or resizes
            // anything the user has placed.
            automaticItemPosition = false;
            automaticPosition = false;
            automaticLegendSize = false;

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseMove(IChartPolicy chartPolicy, PointF pt)
        {
            if (!captured)
            {
                // Without capture, the only effect is cursor feedback based on where the pointer
                // sits relative to the legend bounds.
                currentCursor = ObjectSelectionGraphics.CursorCheck(
                                                 new RectangleF(location, size), pt);
            }
            else
            {
                if (resizing)
                {
                    // An automatically placed CAGR legend is first converted to Right2 with
                    // top-aligned items in one column, so the resize starts from that layout.
                    if (this.automaticPosition && this.defaultPosition == LegendDefaultPositionEnum.CAGR)
                    {
                        this.defaultPosition = LegendDefaultPositionEnum.Right2;
                        this.legendItemsVAlignment = LegendItemsVAlignment.Top;
                        this.fitter.setFitMethod(LegendFitMethod.OneColumn);
                    }

                    // Both automatic flags are cleared after resizing, so the new size and
                    // position stick.
                    ResizeShape(pt);

                    // leave the position as it now is!
                    this.automaticPosition = false;


                    // since the size has been modified the legend is no
                    //  longer automatically sized 
                    this.automaticLegendSize = false;

                    lastUndoOperation = UndoOperationEnum.Resize_Legend;
                    return;
                }

                // A new legend ignores any item selection: dragging always moves the whole legend
                // and deselects the items.
                if (selectedItems.Count == 0 || newLegend)
                {
                    if (this.automaticPosition && this.defaultPosition == LegendDefaultPositionEnum.CAGR)
                    {
                        this.defaultPosition = LegendDefaultPositionEnum.Right2;
                        this.legendItemsVAlignment = LegendItemsVAlignment.Top;
                        this.fitter.setFitMethod(LegendFitMethod.OneColumn);
                    }

                    moving = true;
                    this.automaticPosition = false;
                    this.automaticLegendSize = false;


                    if (selectedItems.Count > 0)
                    {
                        foreach (LegendItem li in selectedItems)
                        {
                            li.Selected = false;
                        }
                    }

                    // The offset saved in MouseDown keeps the grab point under the pointer. For
                    // example, offset (4,3) and pointer (104,53) put the legend at (100,50).
                    PointF tmpPt = new PointF(pt.X - mouseOffset.X, pt.Y - mouseOffset.Y);

                    RepositionLegend(tmpPt);
                    currentCursor = MGCursor.SizeAll;
                    lastUndoOperation = UndoOperationEnum.Move_Legend;
                }
                else
                {
                    moving = true;
                    SetItemsAsMoved();
                    RectangleF rect = new RectangleF(location, size);
                    // Reset on every move. Any selected item that fails its move shows the No
                    // cursor, although items that succeeded have already moved.
                    movingOutOfRange = false;
                    foreach (LegendItem li in selectedItems)
                    {
                        PointF tmpPt = new PointF(pt.X - li.MouseOffset.X, pt.Y - li.MouseOffset.Y);

                        if (li.MoveLegendItem(tmpPt,rect)==false)
                            movingOutOfRange = true;
                    }
                    if (movingOutOfRange)
                        currentCursor = MGCursor.No;
                    else
                    {
                        currentCursor = MGCursor.SizeAll;
                        // On success, every item is flagged as moved, not only the selected ones.
                        foreach (LegendItem li in this.legendItems.Values)
                        {
                            li.Moved = true;
                        }
                    }
                    // Records the undo kind for the item drag, whether or not any item went out of
                    // range.
                    lastUndoOperation = UndoOperationEnum.Move_Legend_Item;
                }
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveLegendItems(PointF deltaPt)
        {
            RectangleF rect;


            // Each visible item is shifted by the delta and passed the legend bounds as its limit;
            // hidden items keep their positions.
            rect = new RectangleF(location, size);

            foreach (LegendItem li in legendItems.Values)
            {
                if (!li.Visible)
                    continue;

                PointF newPoint = new PointF(li.Location.X + deltaPt.X, li.Location.Y + deltaPt.Y);
                li.MoveLegendItem(newPoint, rect);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RepositionLegendItems(PointF deltaPt)
        {
                // Shifts both axes, which is the form RepositionLegend relies on when the whole
                // legend moves.
                RepositionLegendItems(deltaPt, true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RepositionLegendItems(PointF deltaP, bool toLeft, bool toTop)
        {
            RectangleF rect;

            rect = new RectangleF(location, size);

            foreach (LegendItem li in this.legendItems.Values)
            {
                if (!li.Visible)
                    continue;
                float newX;
                // toLeft and toTop choose whether the X and Y parts of the delta are applied; an
                // unchosen axis keeps the item's current coordinate.
                if (toLeft)
                    newX = li.Location.X + deltaP.X;
                else
                    newX = li.Location.X;
                float newY;
                if (toTop)
                    newY = li.Location.Y + deltaP.Y;
                else
                    newY = li.Location.Y;
                PointF newPt = new PointF(newX, newY);
                // Unlike MoveLegendItems, no limit rectangle is passed; the item's label is simply
                // placed at the new point.
                li.RepositionItemLabel(newPt);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeselectLegend()
        {
            // Passing null deselects every item before the legend itself is deselected.
            DeselectAllLegendItems(null);
            selected = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContextMenu()
        {
            LegendItem item;
            // The menu targets the first selected item if there is one, otherwise the legend. For
            // a new legend, the item's menu is set through the shell with a fixed resource string
            // rather than through the item itself.
            if (selectedItems.Count > 0)
            {
                if (!newLegend)
                {
                    item = (LegendItem)selectedItems[0];
                    item.SetContextMenu();
                }
                else
                {
                    Shell.Window.SetContextMenuFor(selectedItems[0], StringResources.Get(234836));
                }
            }
            else
            {
                Shell.Window.SetContextMenuFor(this, StringResources.Get(234872));
            }
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public LegendItem MouseDown(PointF pt, bool controlKey, bool shiftKey)
        {
            LegendItem item;
            RectangleF rect;

            item = null;
            rect = new RectangleF(location, size);
            // move legend
            mouseOffset = new PointF(pt.X - location.X, pt.Y - location.Y);
            // resize legend
            resizeBorder = ObjectSelectionGraphics.ResizeBorderCheck(rect, pt);
            // A press on a resize border takes priority: the legend is selected for resizing and
            // no item hit-testing happens.
            resizing = resizeBorder != ResizeBorder.None;
            this.currentCursor = ObjectSelectionGraphics.CursorCheck(rect, pt);
            if (resizing)
            {
                selected = true;
                SetContextMenu();
                return item;
            }
            // Only a press inside the legend selects it and hit-tests the items, using the control
            // and shift keys to modify the selection.
            selected = Contains(pt);
            if (selected)
            {
                item = HitTestLegendItems(pt, controlKey, shiftKey);
                if (selectedItems.Count > 0)
                    selected = true;

                // for the currently selectedItems,
                // start a possible move operation
                foreach (LegendItem li in selectedItems)
                {
                    // Per-item offsets stored here let MouseMove keep each selected item at the
                    // same distance from the pointer.
                    li.MouseOffset = new PointF(pt.X - li.Location.X, pt.Y - li.Location.Y);
                }
                SetContextMenu();



            }
            else
            {
                    // A press outside the legend clears any item selection; selected stays false
                    // from the Contains test.
                    DeselectAllLegendItems(null);
            }

            return item;
        }
        #endregion
    }
}
