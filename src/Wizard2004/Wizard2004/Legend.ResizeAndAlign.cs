/*
 * Handles interactive editing of a legend's frame and items: resizing the frame from a dragged
 * border, spacing, aligning, hiding and showing items, and collecting their labels. A resize
 * updates size and location and turns off automatic legend sizing. It then either shifts items by
 * the drag offset or recomputes automatic item spacing, depending on automaticItemPosition. The
 * alignment methods act on selectedItems, taking either its first entry or an anchor chosen by
 * GetAnchor as the reference. They move items through MoveLegendItem, bounded by the legend's
 * current rectangle. Items are looked up either by key or by position in legendItems.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace Wizard2004
{	
	public partial class Legend : ISerializable, ICloneable, ISelectable
	{		
		/// <summary>
		/// Recomputes the frame from the pointer position for the grabbed border; dragging a left
		/// or top edge moves the origin so the opposite edge stays fixed. Example: location
		/// (100,50), size (200,80), Left border and pt.X 120 give width 100+200-120 = 180 and x
		/// 120, so the right edge stays at 300.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResizeShape(PointF pt)
		{
			float height = size.Height;
			float width = size.Width;
			float x = location.X;
			float y = location.Y;
			PointF oldLocation = location;
			
			bool moveRight = false;
			bool moveDown = false;
			
			switch(resizeBorder)
			{
				case ResizeBorder.Right:
				
					width = pt.X - location.X;
					break;
					
				case ResizeBorder.Bottom:
					
					height = pt.Y - location.Y;
					break;
					
				case ResizeBorder.Left:
					
					width = location.X + size.Width - pt.X;
					x = pt.X;
					
					moveRight = true;
					break;
					
				case ResizeBorder.BottomRight:
					
					height = pt.Y - location.Y;
					width = pt.X - location.X;
					break;
					
				case ResizeBorder.BottomLeft:
					
					height = pt.Y - location.Y;
					width = location.X + size.Width - pt.X;
					x = pt.X;
					
					moveRight = true;
					break;
					
				case ResizeBorder.TopRight:
				
					height = location.Y + size.Height - pt.Y;
					width = pt.X - location.X;
					y = pt.Y;
					
					moveDown = true;
					break;
					
				case ResizeBorder.Top:
										
					height = location.Y + size.Height - pt.Y;
					y = pt.Y;
					
					moveDown = true;
					break;
					
				case ResizeBorder.TopLeft:
					
					height = location.Y + size.Height - pt.Y;
					width = location.X + size.Width - pt.X;
					x = pt.X;
					y = pt.Y;
					
					moveDown = true;
					moveRight = true;
					break;
			}
			
			// When a dimension drops below its minimum, the origin reverts to the old location, so
			// a Left or Top drag past the limit pins that edge and the minimum size extends from
			// it.
			if(height < MIN_HEIGHT)
			{
				height = MIN_HEIGHT;
				y = location.Y;
			}
			
			if(width < MIN_WIDTH)
			{
				width = MIN_WIDTH;
				x = location.X;
			}
			
			size = new SizeF(width, height);
			location = new PointF(x, y);
			
			// Any manual resize switches off automatic legend sizing.
			automaticLegendSize = false;
			
			if(!automaticItemPosition)
			{
				// The offset is measured from the origin before the resize, and the flags tell
				// RepositionLegendItems which edges moved.
				PointF diff = new PointF(pt.X - oldLocation.X, pt.Y - oldLocation.Y);
				RepositionLegendItems(diff, moveRight, moveDown);
				return;
			}
			
			SpaceVisibleItems();
		}
		
		/// <summary>
		/// Sets automaticItemSpacing from the height left between the first and last visible items
		/// after sorting, with a floor of 40. Example: legend Y 0, height 300, margin 10 and a
		/// first item of height 20 give bottom 260; a last item at Y 10 with height 20 gives top
		/// 30; with middle heights of 60 and four visible items, spacing is (260-30-60)/3, about
		/// 56.7.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SpaceVisibleItems()
		{
			ArrayList visibleItems = new ArrayList();
		
			float sumHeightMiddleItems = 0;
			
			for(int i = 0; i < legendItems.Count; i++)
			{
				LegendItem item = legendItems.GetByIndex(i) as LegendItem;
				
				if(item.Visible)
				{
					visibleItems.Add(item);
					
					// Whether an item counts as a middle item depends on its position in the whole
					// legendItems collection, not among visible items only.
					if(i > 0 && i < legendItems.Count - 1)
						sumHeightMiddleItems += item.Size.Height;
					
				}
			}
			
			// With fewer than two visible items the spacing is left unchanged, which also keeps
			// the divisor below at one or more.
			if(visibleItems.Count < 2)
				return;
			
			visibleItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalCompare));

			LegendItem lastVisibleItem = visibleItems[visibleItems.Count - 1] as LegendItem;
			LegendItem firstVisibeItem = visibleItems[0] as LegendItem;
			
			float lastItemHeight = lastVisibleItem.Size.Height;			
			float firstItemHeight = firstVisibeItem.Size.Height;
			
			PointF lastItemLocation = lastVisibleItem.Location;
			
			float bottom = Location.Y + size.Height - (TOP_BOTTOM_MARGIN * 2) - firstItemHeight;
			float top = lastItemLocation.Y + lastItemHeight;
			
			float space = (bottom - top - sumHeightMiddleItems) / (visibleItems.Count - 1);
			
			if(space < 40f)
			{
				automaticItemSpacing = 40f;
				return;
			}
				
			automaticItemSpacing = space;
		}
		
		/// <summary>
		/// True when the visible-item count equals the placed-label count from GetItemStatusCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AreAllItemsPlaced()
		{
			int visibleItems;
			int placedItems;			
			
			GetItemStatusCount(out visibleItems, out placedItems);
			
			return (visibleItems == placedItems);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetItemStatusCount(out int visibleItems, out int placedItems)
		{
			visibleItems = 0;
			placedItems = 0;
			
			foreach(LegendItem item in legendItems.Values)
			{
				if(item.Visible)
					visibleItems++;
				
				// Placed labels are counted for every item, visible or not.
				if(item.Label.IsPlaced)
					placedItems++;
			}
		}
		
		/// <summary>
		/// With one selected item only its label is repositioned. With several, each item, the
		/// first included, takes the first selected item's X and keeps its own Y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHorizontalAlignmentLegendItems()
		{
			if(selectedItems.Count == 1)
			{
				LegendItem temp = selectedItems[0] as LegendItem;
			
				if(temp != null)
				{
					temp.RepositionItemLabel();
				}
			}
			else if(selectedItems.Count > 1)
			{
				LegendItem source = selectedItems[0] as LegendItem;
				RectangleF legendPos = new RectangleF(location, size);
				
				foreach(LegendItem item in selectedItems)
				{
					item.MoveLegendItem(new PointF(source.Location.X, item.Location.Y), legendPos);
				}
			}		
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideLegendItems()
		{
			// Only visibility changes; the items stay selected.
			foreach(LegendItem item in legendItems.Values)
			{
				if(item.Selected)
				{
					item.Visible = false;
				}
			}
		}
		
		/// <summary>
		/// Returns the labels of visible items only. When the legend is hidden the list is empty
		/// unless forced is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList GetAllLabels(bool forced = false)
		{
			ArrayList labels = new ArrayList();
			
			if (visible || forced)
			{
				foreach (LegendItem item in legendItems.Values)
				{
					if (!item.Visible)
						continue;
					
					labels.Add(item.Label);
				}
			}

			return labels;
		}

		
		/// <summary>
		/// Gives every other selected item the first selected item's Y while keeping its own X;
		/// does nothing unless at least two items are selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void VerticalAlignLegendItems()
		{
			if(selectedItems.Count <= 1)
				return;
				
			LegendItem source = selectedItems[0] as LegendItem;
			RectangleF legendPos = new RectangleF(location, size);
				
			PointF newPosition;
			
			foreach(LegendItem item in selectedItems)
			{
				if(item == source)
					continue;
					
				newPosition = new PointF(item.Location.X, source.Location.Y);
				item.MoveLegendItem(newPosition, legendPos);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLegendItemVisiblity(int index, bool visible)
		{
			LegendItem item = legendItems.GetByIndex(index) as LegendItem;

			item.Visible = visible;

			// Showing an item also shows its label, while hiding leaves the label's own visibility
			// as it was.
			if (visible)
			{
				item.Label.Visible = true;
			}
		}
		
		/// <summary>
		/// Returns null when the key is absent, instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LegendItem GetLegendItem(string key)
		{
			LegendItem legendItem = null;
			
			if(legendItems.ContainsKey(key))
			{
				legendItem = legendItems[key] as LegendItem;
			}
					
			return legendItem;
			
		}
		
		/// <summary>
		/// Every selected item, the anchor included, is aligned to the anchor, and all are then
		/// flagged as moved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AlignSelected(AlignTypeEnum type)
		{
			if(selectedItems.Count < 2)	return;		
		
			LegendItem anchor = GetAnchor(type);
			
			foreach(LegendItem moving in selectedItems)
			{
				AlignLabel(anchor, moving, type);
			}
			
			SetItemsAsMoved();	// set all items as moved manually.
		}
		
		/// <summary>
		/// Both handled reasons switch the fitter to one column; any other value changes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CancelCAGRAlignment(int reason)
		{
			if(reason == 0) // 0 == align cancelled
			{
				// Cancelling puts the legend at Right2 with top-aligned items and turns off
				// automatic position and size.
				defaultPosition = LegendDefaultPositionEnum.Right2;
				legendItemsVAlignment = LegendItemsVAlignment.Top;
				
				fitter.setFitMethod(LegendFitMethod.OneColumn);
				
				automaticPosition = false;				
				automaticLegendSize = false;
				
				return;
			}
			
			if(reason == 1)	// 1 == delete CAGR
			{
				// Deleting restores Right placement, bottom alignment and automatic position and
				// size.
				defaultPosition = LegendDefaultPositionEnum.Right;
				legendItemsVAlignment = LegendItemsVAlignment.Bottom;
				
				fitter.setFitMethod(LegendFitMethod.OneColumn);
				
				automaticPosition = true;				
				automaticLegendSize = true;
			}
			
		}
		
		/// <summary>
		/// Picks the item the others align to, sorting a copy so that selectedItems keeps its
		/// order. Returns null for fewer than two items or an unhandled type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LegendItem GetAnchor(AlignTypeEnum type)
		{
			if(selectedItems.Count < 2)
				return null;
			
			LegendItem anchor = null;
			
			float middle = 0;
			
			ArrayList sortedItems = new ArrayList(selectedItems.Count);
			
			foreach(LegendItem item in selectedItems)
				sortedItems.Add(item);
					
			switch(type)
			{
				case AlignTypeEnum.Centers:
					
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.HorizontalCompare));	
					LegendItem leftItem = sortedItems[0] as LegendItem;						
					LegendItem rightItem = sortedItems[sortedItems.Count - 1] as LegendItem;
					
					// If CheckAllInBounds accepts the item from GetBiggestLabel, that item is the
					// anchor. Otherwise the last item in horizontal order is recentred on the span
					// of the selection and used instead.
					anchor = GetBiggestLabel(sortedItems, false);
					
					bool allOkX = CheckAllInBounds(sortedItems, anchor, false);
					middle = 0;
					
					if(allOkX)
						return anchor;
					
					// Example: a left item at X 10 and a right item at X 200 with width 50 span
					// 240, so middle is 120 and the right item moves to X 10+120-25 = 105.
					float x = leftItem.Location.X;
					float width = rightItem.Location.X + rightItem.Size.Width - x;
					
					middle = width / 2;
					
					rightItem.MoveLegendItem(new PointF(x + middle - rightItem.Size.Width/2, rightItem.Location.Y), new RectangleF(location, size));
					
					return rightItem;
					
				// Left and Bottom take the first item of their sort order, Right and Top the last.
				case AlignTypeEnum.Left:
				
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.HorizontalCompare));				
					return sortedItems[0] as LegendItem;
					
				case AlignTypeEnum.Right:
				
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.HorizontalRightCompare));
					return sortedItems[sortedItems.Count - 1] as LegendItem;
				
				case AlignTypeEnum.Top:
				
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalCompare));
					return sortedItems[sortedItems.Count - 1] as LegendItem;
				
				case AlignTypeEnum.Bottom:
				
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalBottomCompare));				
					return sortedItems[0] as LegendItem;
					
				case AlignTypeEnum.Middles:
				
					sortedItems.Sort(new LegendItemPositionComparer(CompareTypeEnum.VerticalCompare));
					
					LegendItem topItem = sortedItems[sortedItems.Count - 1] as LegendItem;
					LegendItem bottomItem = sortedItems[0] as LegendItem;
					
					
					// Works like Centers on the vertical axis: the last item in VerticalCompare
					// order is moved so its centre sits halfway between its own top and the first
					// item's bottom edge.
					anchor = GetBiggestLabel(sortedItems, true);
					
					bool allOk = CheckAllInBounds(sortedItems, anchor, true);
						
					if(allOk)
						return anchor;
					
					float bottom = bottomItem.Location.Y + bottomItem.Size.Height;
					float top = topItem.Location.Y;
					
					middle = (bottom - top) / 2;	
						
					topItem.MoveLegendItem(new PointF(topItem.Location.X, top + middle - topItem.Size.Height/2), new RectangleF(location, size));
						
					return topItem;
			}
			
			return null;
		}
	}
}
