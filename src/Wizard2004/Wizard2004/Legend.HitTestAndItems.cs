/*
 * Handles hit testing, selection and bookkeeping for the items of a chart legend. A click goes
 * through the three-argument HitTestLegendItems, which finds the first eligible item under the
 * point and applies the Ctrl/Shift rules, updating selectedItems through AddItemToSelected,
 * removeItemFromSelected and DeselectAllLegendItems. MouseUp then ends the drag: it clears the
 * drag flags, puts items back if a move went out of range, and pushes any pending move or resize
 * onto the session undo stack. The legendItems SortedList is the shared state that sizing,
 * DisplayIndex ordering, key lookup and parent rewiring all read. When newLegend is set, each
 * item's selection is mirrored onto its Label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;


namespace Wizard2004
{
    public partial class Legend : ISerializable, ICloneable, ISelectable
	{
        /// <summary>
        /// With automatic item positions the height is itemHeight * itemCount + 2 *
        /// TOP_BOTTOM_MARGIN, so 3 items of height 20 give 60 plus both margins; otherwise the
        /// stored height is used. Either result is capped at legendHomeRect.Height.
        /// </summary>
        public float CalculateLegendHeight(int itemCount)
        {
            float legendHeight = 0;
            if (automaticItemPosition == true)
                legendHeight = itemHeight * itemCount + 2 * TOP_BOTTOM_MARGIN;
            else
                legendHeight = size.Height;
            if (legendHeight > legendHomeRect.Height)
                legendHeight = legendHomeRect.Height;
            return legendHeight;
        }
        public void MouseUp(IChartPolicy chartPolicy, PointF pt)
        {
            // After a drag that left the allowed area, each selected item returns to the
            // LastLocation that was saved when it was selected.
            if (movingOutOfRange == true)
            {
                foreach(LegendItem li in selectedItems)
                    li.Location = li.LastLocation;
                movingOutOfRange = false;
            }
            mouseOffset = new PointF(0, 0);
            captured = false;
            resizing = false;
            moving = false;

            // Only a legend move, item move or resize recorded during the drag is pushed.
            // Resetting to NoOp keeps a later MouseUp from adding the same entry again.
            if(lastUndoOperation == UndoOperationEnum.Move_Legend || lastUndoOperation == UndoOperationEnum.Move_Legend_Item || lastUndoOperation == UndoOperationEnum.Resize_Legend)
            {
                Session.UndoStack.Add(chartPolicy, lastUndoOperation, null);
                lastUndoOperation = UndoOperationEnum.NoOp;
            }
        }
        /// <summary>
        /// The item passed in keeps its Selected flag, but selectedItems is still cleared, so the
        /// caller must add that item back, as AddSingleLegendItem does. Labels are deselected and
        /// the label manager refreshed only when newLegend is set.
        /// </summary>
        public void DeselectAllLegendItems(LegendItem li = null)
        {
            selectedItems.Clear();
            foreach (LegendItem tmpLegendItem in legendItems.Values)
            {
                if (tmpLegendItem != li)
                {
                    tmpLegendItem.Selected = false;
                    if (newLegend == true)
                        tmpLegendItem.Label.Selected = false;
                }
            }
            if (newLegend == true)
                LabelManager.RefreshSelectedLabelsCollection();
        }
        public bool Resizing
        {
            get { return resizing; }
            set { resizing = value; }
        }
        /// <summary>
        /// An item that is already selected is ignored. mouseOffset, relative to the legend's
        /// location, is taken only while the legend itself is not yet selected. The LastLocation
        /// saved here is what MouseUp restores.
        /// </summary>
        public void AddItemToSelected(LegendItem item, PointF pt)
        {
            if (selectedItems.Contains(item))
                return;
            item.Selected = true;
            if (selected == false)
                mouseOffset = new PointF(pt.X - location.X, pt.Y - location.Y);
            selected = true;
            item.LastLocation = item.Location;
            selectedItems.Add(item);
            if (((Legend)item.Parent).newLegend == true && item.Label.Selected == false)
                item.Label.Selected = true;                
        }
        /// <summary>
        /// Unlike AddItemToSelected, the label is deselected here whether or not newLegend is set.
        /// </summary>
        public void removeItemFromSelected(LegendItem item, PointF pt)
        {
            if (selectedItems.Contains(item))
            {
                item.Selected = false;
                item.LastLocation = item.Location;
                selectedItems.Remove(item);
                if (item.Label.Selected == true)
                {
                    item.Label.Selected = false;
                }
            }
        }
        public void AddSingleLegendItem(LegendItem item, PointF pt)
        {
            DeselectAllLegendItems(item);
            AddItemToSelected(item, pt);
        }
        /// <summary>
        /// Returns the first match in the SortedList's key order and skips items that are hidden or
        /// hidden by the auto-fit test; gives null when nothing matches.
        /// </summary>
        private void HitTestLegendItems(PointF pt, out LegendItem legendItem)
        {
            foreach (LegendItem tmpLegendItem in legendItems.Values)
            {
                if (tmpLegendItem.Visible && tmpLegendItem.AutoFitTestHide == false && tmpLegendItem.Contains(pt))
                {
                    legendItem = tmpLegendItem;
                    return;
                }
            }
            legendItem = null;
        }
        /// <summary>
        /// A click on empty space with no modifier clears the selection, and a plain click on an
        /// item selects only that item. Ctrl on a selected item removes it. A modified click on an
        /// unselected item extends or replaces the selection. Shift on an already selected item
        /// changes nothing. The item is returned only if it ends up selected.
        /// </summary>
        private LegendItem HitTestLegendItems(PointF pt, bool controlKey, bool shiftKey)
        {
            LegendItem li = null;

            HitTestLegendItems(pt, out li);
            if (li == null)
            {
                if ((shiftKey | controlKey) == false)
                    DeselectAllLegendItems();
            }
            else if ((shiftKey | controlKey) == false)
            {
                AddSingleLegendItem(li, pt);
            }
            else if (li.Selected == true && controlKey == true)
            {
                if (newLegend == true)
                    removeItemFromSelected(li, pt);
                else
                {
                    li.Selected = false;
                    selectedItems.Remove(li);
                }
            }
            else if (li.Selected == false)
            {
                // The selection is extended when it is empty, when either item uses OtherSeries,
                // or when both items have the same style class. For example, if selectedItems[0]
                // and the clicked item have different style classes and neither is OtherSeries,
                // the selection is replaced by the clicked item alone.
                if (selectedItems.Count == 0 || li.Style is OtherSeries
                    || (((LegendItem)selectedItems[0]).Style is OtherSeries)
                    || (selectedItems.Count > 0 && li.Style.GetType().Equals(((LegendItem)selectedItems[0]).Style.GetType())))
                {
                    AddItemToSelected(li, pt);
                }
                else
                {
                    AddSingleLegendItem(li, pt);
                }
            }

            if (li != null && li.Selected == true)
                return li;
            else
                return null;
        }
        /// <summary>
        /// A hidden legend never hits. The rectangle grows by BORDER_WIDTH on every side so that
        /// clicks on the selection border count: location (10,10) and size 100x50 with a border of
        /// 3 give (7,7) and 106x56.
        /// </summary>
        public bool Contains(PointF pt)
		{
			if (visible == false)
				return false;
            RectangleF rect = new RectangleF(
                new PointF(location.X - ObjectSelectionGraphics.BORDER_WIDTH, location.Y - ObjectSelectionGraphics.BORDER_WIDTH),
                new SizeF(size.Width + (2 * ObjectSelectionGraphics.BORDER_WIDTH), size.Height + (2 * ObjectSelectionGraphics.BORDER_WIDTH)));

			return rect.Contains(pt);
		}
        /// <summary>
        /// Tests against the unexpanded bounds, unlike Contains.
        /// </summary>
        public bool HitTestBorder(PointF pt)
        {
            if (visible == false)
                return false;

            RectangleF rect = new RectangleF(this.Location, size);
            return ObjectSelectionGraphics.HitTestBorder(pt, rect, false);
        }
        public bool HasBorder
        {
            get { return hasBorder; }
            set { hasBorder = value; }
        }
        public bool AutomaticPosition
        {
            get { return automaticPosition; }
            set { automaticPosition = value; }
        }
        public bool AutomaticItemPosition
        {
            get { return automaticItemPosition; }
            set { automaticItemPosition = value; }
        }
        public bool AutomaticLegendSize
        {
            get { return automaticLegendSize; }
            set { automaticLegendSize = value; }
        }
        public bool HasMovedItems()
        {
            foreach (LegendItem li in legendItems.Values)
            {
                if (li.Moved == true)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// While the legend is resizing or moving, the cursor is not recomputed, so the one chosen
        /// when the drag began stays in use.
        /// </summary>
        public MGCursor CursorCheck(PointF pt)
        {
            RectangleF rect;
            if (resizing == false)
            {
                if (moving == false)
                {
                    rect = new RectangleF(location, size);
                    currentCursor = ObjectSelectionGraphics.CursorCheck(rect, pt);
                }
            }
            return currentCursor;
        } 
        public void UpdateLegendItem(ILegendItemStyle style)
        {
            LegendItem li = null;
            li = GetLegendItem(style.ObjectKey);
            if (li != null)
            {
                li.UpdateLegendItemStyle(style);
            }
        }
        public LegendItem CreateLegendItem(ILegendItemStyle style, int index)
        {
            return new LegendItem(this, style, index);
        }
        /// <summary>
        /// Takes the visible items and sorts them vertically. The new height runs from the legend's
        /// top to the bottom of the first item in that order, plus TOP_BOTTOM_MARGIN, and is capped
        /// at legendRect.Height.
        /// </summary>
        public void UpdateLegendHeight(RectangleF legendRect)
        {
            ArrayList legendItemsList = null;
            LegendItem tmpLegendItem;
          
            foreach (LegendItem item in legendItems.Values)
            {
                if (item.Visible == true)
                {
                    if (legendItemsList == null)
                        legendItemsList = new ArrayList();
                    legendItemsList.Add(item);
                }
            }            
            if (legendItemsList != null && legendItemsList.Count > 0)
            {
               legendItemsList.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalCompare));
                var last = (LegendItem)legendItemsList[legendItemsList.Count-1];

                tmpLegendItem = (LegendItem)legendItemsList[0];
               
                SizeF oldSize = size;
                SizeF newSize = new SizeF(size.Width, tmpLegendItem.Location.Y + tmpLegendItem.Size.Height - location.Y + TOP_BOTTOM_MARGIN);
                                                              
                if (newSize.Height > legendRect.Height)
                    newSize = new SizeF(newSize.Width, legendRect.Height);
                size = newSize;

              // Shifting Y by the change in height keeps the bottom edge fixed: shrinking by 20
              // moves the legend down 20. The shift is applied only under automatic positioning,
              // and with no visible items the legend falls back to SetAutomaticLegendSize.
              PointF newLocation = new PointF(this.Location.X, this.Location.Y + (oldSize.Height - size.Height));
                if (AutomaticPosition == true)                  
                    RepositionLegend(newLocation); 
            }
            else
                SetAutomaticLegendSize(legendHomeRect);
        }
        /// <summary>
        /// Every DisplayIndex must be distinct and lie in 0..Count-1. An index out of range throws,
        /// and a repeated index overwrites a slot and leaves another one null.
        /// </summary>
        public LegendItem[] UpdateLegendItemOrder()
        {      
            LegendItem[] sortedItems = null;           
            if (sortedItems == null)
                sortedItems = new LegendItem[legendItems.Count];
            
            foreach (LegendItem li in legendItems.Values)            
                sortedItems[li.DisplayIndex] = li;
            
            return sortedItems;
        }
        public void SetLegendItemsList(SortedList items)
        {
            legendItems = items;
        }
        public ICollection GetLegendItems()
        {
            return legendItems.Values;            
        }
        /// <summary>
        /// SortedList's indexer yields null for a missing key, so an unknown key returns null
        /// instead of throwing.
        /// </summary>
        public LegendItem this[object key]
        {
            get 
            {
                return (LegendItem)legendItems[key];        
            }
        }
        /// <summary>
        /// Finds the item with a linear IndexOfValue search and returns its key as a string, or an
        /// empty string when the item is not in the list.
        /// </summary>
        public string getLegendItemKey(LegendItem l)
        {
            if (legendItems.ContainsValue(l))  
                return legendItems.GetKey(legendItems.IndexOfValue(l)).ToString();            
            return "";
        }
       
        /// <summary>
        /// Points each item back to this legend and each label to its item. Null entries are
        /// skipped.
        /// </summary>
        public void UpdateItemsParent()
        {
            LegendItem item;
            foreach (object value in legendItems.Values)          
            {
                item = (LegendItem)value;
                if (item != null)
                {
                    item.Parent = this;
                    item.Label.Parent = item;
                }
            }            
        }
	}
}
