/*
 * Lays out the visible items of a legend in a grid of rows and columns and sizes each item and its
 * label so that they fit inside the legend box. Initialize copies and counts the parent's items
 * and resets the grid, so it must run before DoFit or getFittedItems. DoFit chooses a grid shape
 * from the fit method, then walks the cells with MoveToNextItem, fits each label with FitItemLabel
 * and widens rows and columns with AdjustMatrixToItem. ArrangeLegends then moves and sizes the
 * legend box and places the items by the parent's alignment settings. All these steps share
 * justArea, frameCells, rowHeights, colWidths and the cursor fitR/fitC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
	// ------------------------------------------------------------------
	// ------------------------------------------------------------------
	/// <summary>
	/// LegendFitter adjust the sizes (and fontsizes) of the legend items
	/// and legend box in its parent legend.
	/// </summary>
	public partial class LegendFitter
	{
		// ------------------------------------------------------------------
		private System.Drawing.RectangleF justArea;
		/// <summary>
		/// Items in the parent's display order, hidden ones included; the values in frameCells are
		/// indexes into this array.
		/// </summary>
		private Legend.LegendItem[] orderedItems;
		private LegendFitMethod fitMethod;
		/// <summary>
		/// Starting font size that FitItemLabel passes to the label fitting calls.
		/// </summary>
		private int maxLabelFontSize;
		private LegendFitResult fitResult;
		private float origFontSize;
		/// <summary>
		/// When true, labels are recalculated bottom-left aligned and ResizeItemToLabel moves the
		/// item down to the bottom of its old box.
		/// </summary>
		private bool takeMaxFont;
		/// <summary>
		/// Grid indexed [row, column]; each cell holds an index into orderedItems, or -1 for an
		/// empty cell.
		/// </summary>
		private int[,] frameCells;
		private float[] rowHeights;
		private float[] colWidths;
		private float hMargin;
		private float vMargin;
		private float hSpacing;
		private float vSpacing;
		/// <summary>
		/// Cursor of MoveToNextItem; a row of -1 means the walk has not started yet.
		/// </summary>
		private int fitR;
		private int fitC;
		private Legend.LegendItem currentLegend;
		/// <summary>
		/// Number of visible items as counted by OrderItems; BuildLegendMatrix sizes the grid from
		/// it, not from orderedItems.Length.
		/// </summary>
		private int itemsCount;
		private Legend parent;
		/// <summary>
		/// These three values are passed unchanged to FitOrSmartPlace for smart-placed labels.
		/// </summary>
		private int fitTestFontSizeSpread;
		private int fitTestFontSizeDecrement;
		private int fitTestSmartPlaceMinimumFontSize;
		// ------------------------------------------------------------------
		// ------------------------------------------------------------------
		#region Initialize
		// ------------------------------------------------------------------
		/// <summary>
		/// For building the LegendFitter
		/// </summary>
		/// <param name="parent"></param>
		public LegendFitter(Legend parent)
		{
			this.justArea = new RectangleF(0, 0, 0, 0);
			this.fitMethod = LegendFitMethod.Matrix;
			this.maxLabelFontSize = 8;
			this.origFontSize = Settings.Current.LegendDefaults.ColSpacing;
			this.hSpacing = Settings.Current.LegendDefaults.ColSpacing;
			// A cursor of -1 makes the first MoveToNextItem call start at cell (0, 0).
			this.fitR = -1;
			this.fitC = -1;
			this.parent = parent;
			// GetJustArea reads this.parent, so this call has to come after parent is assigned.
			this.justArea = this.GetJustArea();
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Use this method to set the preferred fit method.
		/// </summary>
		/// <param name="fm"></param>
		public void setFitMethod(LegendFitMethod fm)
		{
			this.fitMethod = fm;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the selected fit method. 
		/// </summary>
		/// <returns></returns>
		public LegendFitMethod getFitMethod()
		{
			return this.fitMethod;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the items included in the DoFit-process
		/// </summary>
		/// <returns></returns>
		public SortedList getFittedItems()
		{
			// SortedList orders the items by Key, and Add throws ArgumentException on a duplicate
			// key; hidden items are included as well.
			SortedList s = new SortedList();
			for (int i = 0; i < this.orderedItems.Length; i++)
			{
				s.Add(this.orderedItems[i].Key, this.orderedItems[i]);
			}
			return s;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// The initial font size of labels (usally being max size...)
		/// </summary>
		public int FontSize
		{
			set
			{
				this.maxLabelFontSize = value;
				// A new font size invalidates any earlier result, so the state goes back to
				// NotFittedYet.
				this.fitResult = LegendFitResult.NotFittedYet;
			}
			get
			{
				return this.maxLabelFontSize;
			}
		}
		// ------------------------------------------------------------------
		public LegendFitResult FitResult
		{
			get { return this.fitResult; }
		}
		// ------------------------------------------------------------------
		public void Initialize(int fitTestFontSizeSpread, int fitTestFontSizeDecrement,
												int fitTestSmartPlaceMinimumFontSize)
		{
			this.justArea = this.GetJustArea();
			this.fitTestFontSizeSpread = fitTestFontSizeSpread;
			this.fitTestFontSizeDecrement = fitTestFontSizeDecrement;
			this.fitTestSmartPlaceMinimumFontSize = fitTestSmartPlaceMinimumFontSize;
			// Copies and counts the items again, because the parent's items and their visibility
			// may have changed since the last run.
			this.OrderItems();
			// Empty arrays until BuildLegendMatrix gives the grid its real shape.
			this.frameCells = new int[0, 0];
			this.rowHeights = new float[0];
			this.colWidths = new float[0];
			// A fit method other than Matrix is kept only when the legend sizes and positions
			// itself automatically.
			if ((!(this.parent.AutomaticLegendSize && this.parent.AutomaticPosition)))
			{ this.fitMethod = LegendFitMethod.Matrix; }
		}
		// ------------------------------------------------------------------
		#endregion
		// ------------------------------------------------------------------
		// ------------------------------------------------------------------
		#region DoFitTestOfLegend
		// ------------------------------------------------------------------
		public LegendFitResult DoFit()
		{
			LegendFitResultDetail legendRunOK = LegendFitResultDetail.AllFit;
			// Read the area again, because the parent's location or size may have changed since
			// Initialize.
			this.justArea = this.GetJustArea();
			switch (this.fitMethod)
			{
				case LegendFitMethod.CAGR:
					// CAGR uses one column with one row per visible item.
					this.BuildLegendMatrix(-1, 1);
					legendRunOK = this.FitItems(false);
					break;
				case LegendFitMethod.Matrix:
					{
						// Find the maximum value for c bigger than 0, for which all Fit.
						for (int c = this.FindMaxColumns(); c > 0; c--)
						{
							this.BuildLegendMatrix(-1, c);
							// With more than one column, FitItems stops at the first hidden item
							// so that a narrower grid can be tried sooner; the one-column pass
							// always runs to the end.
							legendRunOK = this.FitItems(c > 1);
							if (legendRunOK == LegendFitResultDetail.AllFit)
							{
								break;
							}
							else if (legendRunOK == LegendFitResultDetail.TooShort)
							{
								// The grid is not rebuilt and the cursor is not reset, so this
								// pass resumes with the cell after the one where the early stop
								// happened; if the first pass had already reached the end, it
								// places nothing.
								legendRunOK = this.FitItems(false);
								break;
							}
						}
						// If no column count gives AllFit, the result of the last tried count, one
						// column, is what is returned.
						break;
					}
				case LegendFitMethod.OneRow:
					// One row with as many columns as there are visible items.
					this.BuildLegendMatrix(1, -1);
					legendRunOK = this.FitItems(false);
					break;
				case LegendFitMethod.OneColumn:
					{
						this.BuildLegendMatrix(-1, 1);
						legendRunOK = this.FitItems(false);
						break;
					}
				default:
					legendRunOK = LegendFitResultDetail.AllFit;
					break;
			}
			// TooNarrow, TooShort and NotFit all count as not all visible, even though the first
			// two mean the item was shown in an enlarged cell.
			if ((legendRunOK == LegendFitResultDetail.AllFit))
			{
				return LegendFitResult.AllVisible;
			}
			else
			{
				return LegendFitResult.NotAllVisible;
			}
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Builds and orders the itemlist for fit-testing.
		/// </summary>
		private void OrderItems()
		{
			// The parent supplies the order; only visible items are counted, but every item is
			// kept so that grid indexes match the parent's order.
			Legend.LegendItem[] a = this.parent.UpdateLegendItemOrder();
			this.orderedItems = new Legend.LegendItem[a.Length];
			this.itemsCount = 0;
			for (int i = 0; i < a.Length; i++)
			{
				this.orderedItems[i] = a[i];
				if ((LegendFitter.IsItemVisible(this.orderedItems[i])))
				{
					this.itemsCount++;
				}
			}
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Arranges the legends returned from BuildLegendMatrix
		/// </summary>
		public bool ArrangeLegends(bool canResize)
		{
			float maxRowWidths = 0;
			bool notErraneous = true;
			this.justArea = this.GetJustArea();
			// Keeps the area at least two margins from the top and 20 units from the left edge.
			if (this.justArea.Top < 2 * Legend.TOP_BOTTOM_MARGIN)
			{
				this.justArea.Offset(0, 2 * Legend.TOP_BOTTOM_MARGIN - this.justArea.Top);
			}
			if (this.justArea.Left < 20)
			{
				this.justArea.Offset(20 - this.justArea.Left, 0);
			}
			// Caps the area so that it plus eight margins in height, or plus 80 in width, stays
			// within MaxLegendBoxSize.
			if (this.justArea.Height + 8 * Legend.TOP_BOTTOM_MARGIN > this.parent.MaxLegendBoxSize.Height)
			{
				this.justArea.Height = LegendFitter.GetMaxLegendBoxSize(this.parent).Height - 8 * Legend.TOP_BOTTOM_MARGIN;
			}
			if (this.justArea.Width + 80 > this.parent.MaxLegendBoxSize.Width)
			{
				this.justArea.Width = this.parent.MaxLegendBoxSize.Width - 80;
			}
			// Layout width of items:
			for (int c = 0; c < this.colWidths.Length; c++)
			{
				maxRowWidths += this.colWidths[c];
			}
			float totalHeights = 0;
			for (int r = 0; r < this.rowHeights.Length; r++)
			{
				totalHeights += this.rowHeights[r];
			}
			// For CAGR, only the box and the first-column x positions change; each row keeps its
			// y, and true is returned without checking label overflow, even when the content is
			// wider than the area and nothing moves.
			if (this.fitMethod == LegendFitMethod.CAGR)
			{
				if (maxRowWidths <= this.justArea.Width)
				{
					float freeWidth = maxRowWidths > 0 ? this.justArea.Width - maxRowWidths : 0;
					this.hMargin = 0;
					this.hSpacing = 0;
					// The area shrinks to the content width and then moves by the alignment; with
					// width 500 and content 300, freeWidth is 200, so Right moves it by 200 and
					// Middle or Justify by 100.
					this.justArea.Width = maxRowWidths;
					switch (this.parent.LegendItemsHAlignment)
					{
						case LegendItemsHAlignment.Left:
							this.hMargin = 0;
							this.hSpacing = 0;
							break;
						case LegendItemsHAlignment.Right:
							this.justArea.Offset(freeWidth, 0);
							break;
						case LegendItemsHAlignment.Middle:
							this.justArea.Offset(freeWidth / 2, 0);
							break;
						case LegendItemsHAlignment.Justify:
							this.justArea.Offset(freeWidth / 2, 0);
							break;
					}
					// Inverse of GetJustArea: adds back 10 units on the left, 20 in total width
					// and one margin above and below.
					this.parent.Location = new PointF(this.justArea.Location.X - 10,
																	this.justArea.Location.Y - Legend.TOP_BOTTOM_MARGIN);
					this.parent.Size = new System.Drawing.SizeF(this.justArea.Size.Width + 20,
																				this.justArea.Size.Height + Legend.TOP_BOTTOM_MARGIN * 2);
					for (int r = 0; r < this.rowHeights.Length; r++)
					{
						float itemX = this.hMargin + this.justArea.Left;
						float itemY = this.orderedItems[this.frameCells[r, 0]].Location.Y;
						this.orderedItems[GetFrameCell(this.frameCells, r, 0)].Location = new PointF(itemX, itemY);
						this.orderedItems[this.frameCells[r, 0]].RepositionItemLabel();
					}
				}
				return true;
			}
			// Vertical layout of rows:
			if (totalHeights > this.justArea.Height)
			{
				this.vMargin = 0;
				this.vSpacing = 0;
				// The area grows to the total row height only when the legend is not auto-sized,
				// no items are hidden and the caller allows it; the top moves up by the overflow
				// but never below 0.
				if ((!this.parent.AutomaticLegendSize && !this.parent.invisibleItems) & canResize)
				{
					float top = this.justArea.Location.Y - (totalHeights - this.justArea.Height);
					if (top < 0)
					{
						top = 0;
					}
					this.justArea.Location = new PointF(this.justArea.Location.X, top);
					this.justArea.Height = totalHeights;
				}
			}
			else
			{
				float freeHeight = totalHeights > 0 ? this.justArea.Height - totalHeights : 0;
				// A single row shrinks the area to the content, so the alignment cases below move
				// the area instead of adding margins.
				if (this.fitMethod == LegendFitMethod.OneRow)
				{
					this.vMargin = 0;
					this.vSpacing = 0;
					this.justArea.Height = totalHeights;
				}
				switch (this.parent.LegendItemsVAlignment)
				{
					case LegendItemsVAlignment.Top:
						this.vMargin = 0;
						this.vSpacing = 0;
						break;
					case LegendItemsVAlignment.Bottom:
						if (this.fitMethod == LegendFitMethod.OneRow)
						{
							this.justArea.Offset(0, freeHeight);
						}
						else if (freeHeight <= 0 || freeHeight < 2 * this.rowHeights[0])
						{
							this.vMargin = freeHeight <= 0 ? 0 : freeHeight;
						}
						else
						{
							this.vSpacing = 0;
							// Example: height 300, rows 100, first row 20 gives freeHeight 200,
							// offset 160, margin 40 and height 140, so the rows end exactly at the
							// old bottom edge.
							this.justArea.Offset(0, freeHeight - 2 * this.rowHeights[0]);
							this.vMargin = 2 * this.rowHeights[0];
							this.justArea.Height = totalHeights + 2 * this.rowHeights[0];
						}
						break;
					case LegendItemsVAlignment.Center:
						if (this.fitMethod == LegendFitMethod.OneRow)
						{
							this.justArea.Offset(0, freeHeight / 2);
						}
						else
						{
							this.vSpacing = 0;
							if (freeHeight <= 0 || freeHeight < 2 * this.rowHeights[0])
							{
								this.vMargin = freeHeight <= 0 ? 0 : freeHeight / 2;
							}
							else
							{
								// Example with the same numbers: offset 80, margin 20 and height
								// 140 leave the rows at 100 to 200 inside the old 300, which
								// centres them.
								this.justArea.Offset(0, freeHeight / 2 - this.rowHeights[0]);
								this.vMargin = this.rowHeights[0];
								this.justArea.Height = totalHeights + 2 * this.rowHeights[0];
							}
						}
						break;
					case LegendItemsVAlignment.Spread:
						if (this.fitMethod == LegendFitMethod.OneRow)
						{
							this.justArea.Offset(0, freeHeight / 2);
						}
						else
						{
							this.vMargin = 0;
							// Spreads the free height evenly over the gaps between rows, with no
							// top margin.
							this.vSpacing = (this.justArea.Height - totalHeights) / (this.rowHeights.Length - 1);
						}
						break;
				}
			}
			// Caps the height again, because the vertical branches above may have grown it.
			if (this.justArea.Height + 8 * Legend.TOP_BOTTOM_MARGIN > this.parent.MaxLegendBoxSize.Height)
			{
				this.justArea.Height = this.parent.MaxLegendBoxSize.Height - 8 * Legend.TOP_BOTTOM_MARGIN;
			}
			// Horizontal layout of columns:
			if ((maxRowWidths > this.justArea.Width))
			{
				this.hMargin = 0;
				this.hSpacing = 0;
				// The width grows to the content only when the legend is not auto-sized, the
				// caller allows resizing and no items are hidden; the left edge stays where it is.
				if ((!LegendFitter.IsAutomaticLegendSize(this.parent) & canResize) && !this.parent.invisibleItems)
				{
					this.justArea.Width = maxRowWidths;
				}
			}
			else
			{
				float freeWidth = maxRowWidths > 0 ? this.justArea.Width - maxRowWidths : 0;
				if (this.fitMethod == LegendFitMethod.OneColumn)
				{
					this.hMargin = 0;
					this.hSpacing = 0;
					this.justArea.Width = maxRowWidths;
				}
				switch (this.parent.LegendItemsHAlignment)
				{
					case LegendItemsHAlignment.Left:
						this.hMargin = 0;
						this.hSpacing = 0;
						break;
					case LegendItemsHAlignment.Right:
						if (this.fitMethod == LegendFitMethod.OneColumn)
						{
							this.justArea.Offset(freeWidth, 0);
						}
						else
						{
							// Pushes all columns to the right edge by using the whole free width
							// as left margin.
							this.hMargin = this.justArea.Width - maxRowWidths;
							this.hSpacing = 0;
						}
						break;
					case LegendItemsHAlignment.Middle:
						if (this.fitMethod == LegendFitMethod.OneColumn)
						{
							this.justArea.Offset(freeWidth / 2, 0);
						}
						else
						{
							this.hMargin = freeWidth / 2;
							this.hSpacing = 0;
						}
						break;
					case LegendItemsHAlignment.Justify:
						if (this.fitMethod == LegendFitMethod.OneColumn)
						{
							// For one column, Justify moves the area by the full free width, the
							// same as Right.
							this.justArea.Offset(freeWidth, 0);
						}
						else
						{
							this.hMargin = 0;
							// Spreads the free width evenly over the gaps between columns.
							this.hSpacing = (this.justArea.Width - maxRowWidths) / (this.colWidths.Length - 1);
						}
						break;
				}
			}
			if ((this.justArea.Width + 80) > this.parent.MaxLegendBoxSize.Width)
			{
				this.justArea.Width = this.parent.MaxLegendBoxSize.Width - 80;
			}
			// If the right edge plus 40 goes past the maximum width, the area moves left so that
			// it ends 40 units inside.
			if ((this.justArea.Location.X + this.justArea.Width + 40
															> this.parent.MaxLegendBoxSize.Width))
			{
				this.justArea.Offset(this.parent.MaxLegendBoxSize.Width - this.justArea.Width
															- 40 - this.justArea.Location.X, 0);
			}
			// The same rule vertically, with four margins kept free below.
			if ((this.justArea.Location.Y + this.justArea.Height + 4 * Legend.TOP_BOTTOM_MARGIN
															> this.parent.MaxLegendBoxSize.Height))
			{
				this.justArea.Offset(0, this.parent.MaxLegendBoxSize.Height - this.justArea.Height
											- 4 * Legend.TOP_BOTTOM_MARGIN - this.justArea.Location.Y);
			}
			this.parent.Location = new PointF(this.justArea.Location.X - 10,
																	this.justArea.Location.Y - Legend.TOP_BOTTOM_MARGIN);
			LegendFitter.SetLegendSize(this.parent, new System.Drawing.SizeF(this.justArea.Size.Width + 20,
																				this.justArea.Size.Height + Legend.TOP_BOTTOM_MARGIN * 2));
			// Each row starts below the previous row's height plus vSpacing, and each column right
			// of the previous column's width plus hSpacing.
			float y = (this.vMargin + this.justArea.Top);
			// Layout of items:
			for (int r = 0; r < this.rowHeights.Length; r++)
			{
				if ((r > 0))
				{
					y = y + this.rowHeights[r - 1] + this.vSpacing;
				}
				float x = (this.hMargin + this.justArea.Left);
				for (int c = 0; c < this.colWidths.Length; c++)
				{
					if ((c > 0))
					{
						x = x + this.colWidths[c - 1] + this.hSpacing;
					}
					// Cells holding -1 stay empty, but they still take up their column width.
					if ((GetFrameCell(this.frameCells, r, c) >= 0))
					{
						Legend.LegendItem item = this.orderedItems[this.frameCells[r, c]];
						item.Location = new PointF(x, y);
						item.RepositionItemLabel();
						float labelX = item.Label.Location.X;
						float labelY = ((IWizLabel)LegendFitter.GetItemLabel(item)).Location.Y;
						float labelWidth = item.Label.Size.Width;
						float labelHeight = item.Label.Size.Height;
						// Test if labels extends legend-limits set by user:
						if ((labelX > this.justArea.Left + this.justArea.Width + .02) ||
							(labelY + labelHeight > this.justArea.Top + this.justArea.Height + .02))
						{
							item.AutoFitTestHide = true;
						}
						// A label that only sticks out on the right is not hidden, but it makes
						// the method return false.
						if ((labelX + labelWidth > this.justArea.Left + this.justArea.Width + 0.02) ||
							(labelY + labelHeight > this.justArea.Top + this.justArea.Height + 0.02))
						{
							notErraneous = false;
						}
					}
				}
			}
			// True only if every placed label lies within the area.
			return notErraneous;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the area in which all legend items will be placed.
		/// </summary>
		private System.Drawing.RectangleF GetJustArea()
		{
			// Example: a legend at (100, 50) sized 300 by 200 with margin M gives an area at (110,
			// 50 + M) sized 280 by 200 - 2M.
			return new System.Drawing.RectangleF(new PointF(this.parent.Location.X + 10,
										this.parent.Location.Y + LegendFitter.GetTopBottomMargin()),
												new System.Drawing.SizeF(LegendFitter.GetLegendSize(this.parent).Width - 20,
											LegendFitter.GetLegendSize(this.parent).Height - Legend.TOP_BOTTOM_MARGIN * 2));
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Moves to the next cell of the legend matrix holding an item and
		/// makes that item the current one.
		/// </summary>
		/// <returns>True, if there was a next item.</returns>
		private bool MoveToNextItem()
		{
			// Right after BuildLegendMatrix, the cursor goes to (0, 0); a grid with no rows or no
			// columns, such as one built for zero visible items, ends the walk at once.
			if (this.fitR == -1)
			{
				this.fitR = 0;
				this.fitC = 0;
				if (this.fitR >= this.frameCells.GetLength(0) || this.fitC >= this.frameCells.GetLength(1))
				{
					this.currentLegend = null;
					return false;
				}
				this.currentLegend = this.orderedItems[GetFrameCell(this.frameCells, this.fitR, this.fitC)];
				return true;
			}
			// Once past the last row, every further call returns false until BuildLegendMatrix
			// resets the cursor.
			if (this.fitR >= this.frameCells.GetLength(0))
			{
				this.currentLegend = null;
				return false;
			}
			// Moves row by row from left to right, skipping empty cells; the fill order chosen by
			// DisplayOrder lives only in frameCells.
			do
			{
				this.fitC++;
				if (this.fitC >= LegendFitter.GetArrayLength(this.frameCells, 1))
				{
					this.fitC = 0;
					this.fitR++;
				}
			}
			while (this.fitR < this.frameCells.GetLength(0) && this.frameCells[this.fitR, this.fitC] == -1);
			if (this.fitR >= this.frameCells.GetLength(0))
			{
				this.currentLegend = null;
				return false;
			}
			this.currentLegend = this.orderedItems[GetFrameCell(this.frameCells, this.fitR, this.fitC)];
			return true;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the area left for the current cell, from its position to the
		/// right and bottom of the legend area.
		/// </summary>
		private System.Drawing.RectangleF? GetCellArea()
		{
			// Starts from the area's top-left corner plus margins and steps past the earlier
			// columns and rows, so the result is the room left to the right of and below the cell.
			float left = this.justArea.Left + this.hMargin;
			float width = this.justArea.Width;
			float top = this.justArea.Top + this.vMargin;
			float height = this.justArea.Height;
			// For CAGR, the row bounds come from the item's CAGR label and span the full width;
			// without a CAGR label there is no area, and currentLegend must be set.
			if (this.fitMethod == LegendFitMethod.CAGR)
			{
				if (this.currentLegend.CAGRLabel == null)
				{
					return null;
				}
				return new System.Drawing.RectangleF(left, this.currentLegend.CAGRLabel.LabelRect.Top,
										width, this.currentLegend.CAGRLabel.LabelRect.Height);
			}
			for (int c = 0; c < this.fitC; c++)
			{
				// Example: area left 10 and width 300, first column 80 wide, hSpacing 5 and fitC 1
				// give left 95 and width 215.
				left += this.colWidths[c] + this.hSpacing;
				width -= this.colWidths[c] + this.hSpacing;
			}
			for (int r = 0; r < this.fitR; r++)
			{
				top += this.rowHeights[r] + this.vSpacing;
				height -= this.rowHeights[r] + this.vSpacing;
			}
			// No area is returned when earlier cells already use up all the width or height.
			if (width <= 0 || height <= 0)
			{
				return null;
			}
			return new System.Drawing.RectangleF(left, top, width, height);
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the area of the current cell with the height of the legend
		/// area scaled by heightFactor.
		/// </summary>
		private System.Drawing.RectangleF? GetCellAreaScaledHeight(float heightFactor)
		{
			float left = this.justArea.Left + this.hMargin;
			float width = this.justArea.Width;
			float top = this.justArea.Top + this.vMargin;
			// The height is the full area height times the factor and is not reduced by earlier
			// rows, so the cell can reach below the area while its top still moves down.
			float height = this.justArea.Height * heightFactor;
			for (int c = 0; c < this.fitC; c++)
			{
				left += this.colWidths[c] + this.hSpacing;
				width -= this.colWidths[c] + this.hSpacing;
			}
			for (int r = 0; r < this.fitR; r++)
			{
				top += this.rowHeights[r] + this.vSpacing;
			}
			if (width <= 0 || height <= 0)
			{
				return null;
			}
			return new System.Drawing.RectangleF(left, top, width, height);
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the area of the current cell with the width of the legend
		/// area scaled by widthFactor.
		/// </summary>
		private System.Drawing.RectangleF? GetCellAreaScaledWidth(float widthFactor)
		{
			float left = this.justArea.Left + this.hMargin;
			// The width is the full area width times the factor and is not reduced by earlier
			// columns, so a cell that starts further right can reach past the right edge.
			float width = this.justArea.Width * widthFactor;
			float top = this.justArea.Top + this.vMargin;
			float height = this.justArea.Height;
			for (int c = 0; c < this.fitC; c++)
			{
				left += this.colWidths[c] + this.hSpacing;
			}
			for (int r = 0; r < this.fitR; r++)
			{
				top += this.rowHeights[r] + this.vSpacing;
				height -= this.rowHeights[r] + this.vSpacing;
			}
			if (width <= 0 || height <= 0)
			{
				return null;
			}
			return new System.Drawing.RectangleF(left, top, width, height);
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Widens the row and column of the current cell to the size of the
		/// current item, moves the items next to it and grows the legend area.
		/// </summary>
		/// <returns>AllFit, or TooShort/TooNarrow if moved items leave the area.</returns>
		private LegendFitResultDetail AdjustMatrixToItem()
		{
			float itemWidth = this.currentLegend.Size.Width;
			float itemHeight = this.currentLegend.Size.Height;
			LegendFitResultDetail result = LegendFitResultDetail.AllFit;
			// When the item is taller than its row, the placed items to its left in the same row
			// grow by the difference; for example a row of 20 and an item of 30 make them 10
			// taller, and TooShort is reported if one of them now ends below the area.
			if (this.rowHeights[this.fitR] < itemHeight)
			{
				if (this.fitMethod != LegendFitMethod.CAGR)
				{
					for (int c = 0; c < this.fitC; c++)
					{
						if (this.frameCells[this.fitR, c] < 0)
						{
							continue;
						}
						Legend.LegendItem item = this.orderedItems[this.frameCells[this.fitR, c]];
						item.Size = new System.Drawing.SizeF(item.Size.Width,
							this.orderedItems[GetFrameCell(this.frameCells, this.fitR, c)].Size.Height
													- this.rowHeights[this.fitR] + itemHeight);
						if (item.Location.Y + item.Size.Height > this.justArea.Top + this.justArea.Height)
						{
							result = LegendFitResultDetail.TooShort;
						}
					}
				}
				this.rowHeights[this.fitR] = itemHeight;
			}
			// When the item is wider than its column, the column's items in earlier rows get the
			// new width, and items to their right move right by the growth; TooNarrow is reported
			// if one of them now ends past the right edge.
			if (this.colWidths[this.fitC] < itemWidth)
			{
				// Only earlier rows need this, because later rows have not been placed yet.
				for (int r = this.fitR - 1; r >= 0; r--)
				{
					this.orderedItems[this.frameCells[r, this.fitC]].Size = new System.Drawing.SizeF(itemWidth, this.rowHeights[r]);
					for (int c = this.fitC + 1; c < this.colWidths.Length; c++)
					{
						if (this.frameCells[r, c] >= 0)
						{
							Legend.LegendItem item = this.orderedItems[this.frameCells[r, c]];
							float newX = this.orderedItems[GetFrameCell(this.frameCells, r, c)].Location.X
													+ itemWidth - this.colWidths[this.fitC];
							item.Location = new PointF(newX, item.Location.Y);
							item.RepositionItemLabel();
							if (item.Location.X + item.Size.Width > this.justArea.Left + this.justArea.Width)
							{
								result = LegendFitResultDetail.TooNarrow;
							}
						}
					}
				}
				this.colWidths[this.fitC] = itemWidth;
			}
			// The current item takes the exact size of its cell, which may be larger than its own
			// label needs.
			this.orderedItems[this.frameCells[this.fitR, this.fitC]].Size =
				new System.Drawing.SizeF(this.colWidths[this.fitC], this.rowHeights[this.fitR]);
			float totalWidth = 0;
			for (int c = 0; c < this.colWidths.Length; c++)
			{
				totalWidth += this.colWidths[c];
			}
			float totalHeight = 0;
			for (int r = 0; r < this.rowHeights.Length; r++)
			{
				totalHeight += this.rowHeights[r];
			}
			// The area grows to at least the sum of row heights and column widths, without
			// spacing; later cells of the same pass see the larger area.
			if (totalHeight > this.justArea.Height)
			{
				this.justArea.Height = totalHeight;
			}
			if (totalWidth > this.justArea.Width)
			{
				this.justArea.Width = totalWidth;
			}
			return result;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Returns the number of items that fit in a single row (at least 1).
		/// Used as upper limit of cols when in Matrix-mode.
		/// </summary>
		/// <returns></returns>
		private int FindMaxColumns()
		{
			// Puts every visible item in one row and places them at three times the area height,
			// so height does not limit the test, counting how many fit before the first failure;
			// for example 6 items of which the first 4 fit give 4, and DoFit then tries 4, 3, 2
			// and 1 columns.
			int numOfLegendsFitted = 0;
			this.BuildLegendMatrix(1, -1);
			while (this.MoveToNextItem())
			{
				this.currentLegend.AutoFitTestHide = false;
				System.Drawing.RectangleF? legendSize;
				legendSize = this.GetCellAreaScaledHeight(3);
				bool fitOK = false;
				if ((legendSize != null))
				{
					this.currentLegend.Location = legendSize.Value.Location;
					LegendFitter.SetItemSize(this.currentLegend, legendSize.Value.Size);
					fitOK = this.FitItemLabel(this.currentLegend);
					this.ResizeItemToLabel(this.currentLegend);
					// Item sizes, locations and any growth of justArea from this test carry over
					// into the first FitItems pass, because DoFit does not read the area again.
					this.AdjustMatrixToItem();
				}
				if (!fitOK)
				{
					break;
				}
				numOfLegendsFitted++;
			}
			if ((numOfLegendsFitted == 0))
			{
				// At least one column is always returned, even if the first item fails.
				return 1;
			}
			return numOfLegendsFitted;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// One step of a bisection search for a scale value.
		/// </summary>
		/// <param name="vTest">The value tested last.</param>
		/// <param name="vMin">Lower limit of the search; negative before the first step.</param>
		/// <param name="vMax">Upper limit of the search; negative before the first step.</param>
		/// <param name="direction">Positive to search upwards, else downwards.</param>
		/// <param name="resultIsPrecise">If false, the upper limit is 4 instead of 19.</param>
		/// <returns>The next value to test, or -1 when the search is done.</returns>
		private float NextSearchValue(float vTest, ref float vMin, ref float vMax, int direction, bool resultIsPrecise)
		{
			float upperLimit = 19;
			float lowerLimit = 0;
			float dimScale = 0.1f;
			if (!resultIsPrecise)
			{
				upperLimit = 4;
			}
			// vMax ends up as the smallest factor known to fit and vMin as the largest known to
			// fail; the first call with direction -1 sets the lower limit and returns 0.
			if (vMin < 0 && direction <= 0)
			{
				vMin = lowerLimit;
				vTest = lowerLimit;
				return vTest;
			}
			// After a failure, the next value tested is the upper limit, 19 or 4.
			if (vMax < 0 && direction > 0)
			{
				vMax = upperLimit;
				return upperLimit;
			}
			if (direction > 0)
			{
				vMin = vTest;
			}
			else
			{
				vMax = vTest;
			}
			// The next value is the midpoint rounded to the nearest 0.1; for example a fit at 19
			// with vMin 0 gives 9.5.
			vTest = (vMax + vMin) / 2;
			if ((vMax - vTest < dimScale))
			{
				// When the range is narrower than 0.1 and the last test failed, vMax is returned
				// once more, so the final label fit is made at a factor known to fit; -1 ends the
				// search.
				if (direction > 0 && vMin < vMax)
				{
					vMin = vMax;
					return vMax;
				}
				return -1;
			}
			return (int)Math.Round(vTest / dimScale, 0) * dimScale;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Places the items of the legend matrix one by one and widens or
		/// heightens their cells until their labels fit.
		/// </summary>
		/// <param name="fitFontSizeDown">Stop at the first item that must be hidden.</param>
		/// <returns></returns>
		private LegendFitResultDetail FitItems(bool fitFontSizeDown)
		{
			// Only the first problem is kept in result, except NotFit, which always replaces it.
			LegendFitResultDetail result = LegendFitResultDetail.AllFit;
			while (this.MoveToNextItem())
			{
				currentLegend.AutoFitTestHide = false;
				System.Drawing.RectangleF? legendSize;
				// The item is first tried in all the room left to the right of and below its cell.
				legendSize = this.GetCellArea();
				bool LegendBoxIsFit = false;
				if ((legendSize != null))
				{
					currentLegend.Location = legendSize.Value.Location;
					currentLegend.Size = legendSize.Value.Size;
					LegendBoxIsFit = this.FitItemLabel(this.currentLegend);
				}
				this.currentLegend.AutoFitTestHide = !LegendBoxIsFit;
				if ((this.fitMethod == LegendFitMethod.CAGR))
				{
					// For CAGR, an item stays shown only if its CAGR label is visible and placed
					// or smart-placed; every other CAGR case hides the item and skips to the next
					// cell without changing result or checking for an early stop.
					if (this.currentLegend.CAGRLabel != null && ((WizLabel)GetCAGRLabel(
																						currentLegend)).Visible == true)
					{
						if ((LegendBoxIsFit))
						{
							if ((!(this.currentLegend.CAGRLabel.IsPlaced
													|| this.currentLegend.CAGRLabel.IsSmartPlaced)))
							{
								this.currentLegend.AutoFitTestHide = true;
								this.currentLegend.Label.Visible = false;
								this.currentLegend.Label.MakeUnplaced();
								continue;
							}
						}
						else if ((!(this.currentLegend.CAGRLabel.IsPlaced
														|| this.currentLegend.CAGRLabel.IsSmartPlaced)))
						{
							this.currentLegend.AutoFitTestHide = true;
							this.currentLegend.Label.Visible = false;
							this.currentLegend.Label.MakeUnplaced();
							continue;
						}
					}
					else
					{
						this.currentLegend.AutoFitTestHide = true;
						this.currentLegend.Label.Visible = false;
						this.currentLegend.Label.MakeUnplaced();
						continue;
					}
				}
				else
				{
					if (!LegendBoxIsFit)
					{
						// Try wider cells:
						float vMin = (float)-1.0;
						float vMax = (float)-1.0;
						int direction = -1;
						float widthFactor = (float)0.0;
						widthFactor = this.NextSearchValue(widthFactor, ref vMin, ref vMax, direction, true);
						while (widthFactor >= 0)
						{
							legendSize = this.GetCellAreaScaledWidth(1 + widthFactor);
							if (legendSize == null)
							{
								direction = -1;
							}
							else
							{
								LegendFitter.SetItemLocation(this.currentLegend, legendSize.Value.Location);
								this.currentLegend.Size = legendSize.Value.Size;
								LegendBoxIsFit = this.FitItemLabel(this.currentLegend);
								direction = LegendBoxIsFit ? -1 : 1;
							}
							widthFactor = this.NextSearchValue(widthFactor, ref vMin, ref vMax, direction, true);
						}
						if (LegendBoxIsFit)
						{
							this.currentLegend.AutoFitTestHide = false;
							if (result == LegendFitResultDetail.AllFit)
							{
								result = LegendFitResultDetail.TooNarrow;
							}
						}
					}
					if (!LegendBoxIsFit)
					{
						// Try higher cells:
						float hMin = (float)-1.0;
						float hMax = (float)-1.0;
						int direction = -1;
						float heightFactor = (float)0.0;
						heightFactor = this.NextSearchValue(heightFactor, ref hMin, ref hMax, direction, false);
						while (heightFactor >= 0)
						{
							legendSize = this.GetCellAreaScaledHeight(1 + heightFactor);
							if (legendSize == null)
							{
								direction = -1;
							}
							else
							{
								this.currentLegend.Location = legendSize.Value.Location;
								this.currentLegend.Size = legendSize.Value.Size;
								LegendBoxIsFit = this.FitItemLabel(this.currentLegend);
								direction = LegendBoxIsFit ? -1 : 1;
							}
							heightFactor = this.NextSearchValue(heightFactor, ref hMin, ref hMax, direction, false);
						}
						if (LegendBoxIsFit)
						{
							LegendFitter.SetAutoFitTestHide(this.currentLegend, false);
							if (result == LegendFitResultDetail.AllFit)
							{
								result = LegendFitResultDetail.TooShort;
							}
						}
					}
				}
				if ((LegendBoxIsFit))
				{
					this.currentLegend.Label.Visible = true;
					// A fitted item shrinks to its label and then widens its row and column; a
					// problem reported by AdjustMatrixToItem counts only if nothing went wrong
					// earlier.
					this.ResizeItemToLabel(this.currentLegend);
					LegendFitResultDetail fitReport = this.AdjustMatrixToItem();
					if (result == LegendFitResultDetail.AllFit)
					{
						result = fitReport;
					}
				}
				else
				{
					// An item that cannot fit collapses to zero size near the first item, its
					// label is fitted again at its own font size, and the result becomes NotFit.
					LegendFitter.SetItemLocation(this.currentLegend, new PointF(this.orderedItems[0].Location.X,
													this.orderedItems[0].Location.Y + Legend.LegendItem.MIN_HEIGHT / 2));
					this.currentLegend.Size = new System.Drawing.SizeF(0, 0);
					this.currentLegend.Label.Recalculate(this.currentLegend.GetLabelRect());
					LegendFitter.FitLabelInRange(this.currentLegend.Label,
						float.IsNaN(this.currentLegend.Label.FontSize) ? 0 : LegendFitter.ToInt32(this.currentLegend.Label.FontSize));
					result = LegendFitResultDetail.NotFit;
				}
				// With early stop, the method returns while the cursor is still on this cell.
				if ((this.currentLegend.AutoFitTestHide & fitFontSizeDown))
				{
					return result;
				}
			}
			return result;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Builds a matrix structure that the other legend functions can use.
		/// </summary>
		private void BuildLegendMatrix(int rows, int cols)
		{
			int orderedFullLegends;
			// Rows are the ceiling of items over columns, for example 7 items in 3 columns: oddCol
			// 1, rows (7 + 3 - 1) / 3 = 3; 8 items in 4 columns: oddCol 4, rows 2; 0 items give 0
			// rows.
			if ((rows == -1))
			{
				// if rows -1, then rescale rows from cols:
				int oddCol = this.itemsCount % cols;
				if (oddCol == 0)
				{
					oddCol = cols;
				}
				rows = (this.itemsCount + cols - oddCol) / cols;
			}
			else
			{
				// The same ceiling for columns when the row count is given.
				int oddRow = this.itemsCount % rows;
				if (oddRow == 0)
				{
					oddRow = rows;
				}
				cols = (this.itemsCount + rows - oddRow) / rows;
			}
			// New arrays start at zero, so rows and columns have no size until AdjustMatrixToItem
			// widens them.
			this.frameCells = new int[rows, cols];
			this.rowHeights = new float[rows];
			this.colWidths = new float[cols];
			orderedFullLegends = 0;
			this.hSpacing = 0;
			this.vSpacing = 0;
			switch (this.parent.DisplayOrder)
			{
				// Fills the grid row by row with the indexes of visible items in order; cells left
				// over at the end get -1.
				case LegendDisplayOrder.HorisontalVertical:
					for (int runR = 0; runR < rows; runR++)
					{
						for (int runC = 0; runC < cols; runC++)
						{
							if ((orderedFullLegends >= orderedItems.Length))
							{
								this.frameCells[runR, runC] = -1;
								continue;
							}
							while ((orderedFullLegends < orderedItems.Length)
								&& !LegendFitter.IsItemVisible(orderedItems[orderedFullLegends]))
							{
								orderedFullLegends++;
							}
							if ((orderedFullLegends < orderedItems.Length))
							{
								this.frameCells[runR, runC] = orderedFullLegends++;
							}
							else
							{
								this.frameCells[runR, runC] = -1;
							}
						}
					}
					break;
				case LegendDisplayOrder.VerticalHorisotal:
					// Fills the grid column by column instead, so with 5 items in a 2 by 3 grid
					// the last column holds one item and one -1.
					for (int runC = 0; runC < cols; runC++)
					{
						for (int runR = 0; runR < rows; runR++)
						{
							if ((orderedFullLegends >= orderedItems.Length))
							{
								this.frameCells[runR, runC] = -1;
								continue;
							}
							while ((orderedFullLegends < orderedItems.Length)
								&& !orderedItems[orderedFullLegends].Visible)
							{
								orderedFullLegends++;
							}
							if ((orderedFullLegends < orderedItems.Length))
							{
								this.frameCells[runR, runC] = orderedFullLegends++;
							}
							else
							{
								this.frameCells[runR, runC] = -1;
							}
						}
					}
					break;
			}
			// Only the row is reset; MoveToNextItem sets both row and column when the row is -1.
			this.fitR = -1;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Fits the label of a legend item into the item.
		/// </summary>
		/// <param name="a"></param>
		/// <returns>True, if the label fits.</returns>
		private bool FitItemLabel(Legend.LegendItem a)
		{
			if ((takeMaxFont == true))
			{
				// The label's alignment in its rect follows takeMaxFont: bottom-left when true,
				// top-left otherwise.
				a.Label.Recalculate(a.GetLabelRect(), System.Drawing.ContentAlignment.BottomLeft);
			}
			else
			{
				a.Label.Recalculate(a.GetLabelRect(), System.Drawing.ContentAlignment.TopLeft);
			}
			a.Label.LineAlignment = TextAlignment.Left;
			bool finalFontFit = false;
			// Smart-placed labels are always counted as fitted; resized labels are fitted from
			// their current font size (0 if NaN); all others from maxLabelFontSize.
			if ((a.Label.IsSmartPlaced))
			{
				a.Label.FitOrSmartPlace(maxLabelFontSize, maxLabelFontSize,
								 fitTestFontSizeDecrement, fitTestFontSizeSpread, fitTestSmartPlaceMinimumFontSize);
				finalFontFit = true;
			}
			else if ((a.Label.IsResized))
			{
				finalFontFit = a.Label.FitInRange(
			(float.IsNaN(((IWizLabel)LegendFitter.GetItemLabel(a)).FontSize) ? 0 : System.Convert.ToInt32(a.Label.FontSize)), true);
			}
			else
			{
				finalFontFit = a.Label.FitInRange(maxLabelFontSize, true);
			}
			return finalFontFit;
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Resizes legends to match the size required to make all items in it fit.
		/// </summary>
		/// <param name="a"></param>
		private void ResizeItemToLabel(Legend.LegendItem a)
		{
			// A placed label makes the item start at the label's top; its right side is trimmed to
			// the label's right edge plus 150, and its height becomes the label height, at least
			// MIN_HEIGHT, plus 40.
			float labelMargin = 40;
			float minHeight = Legend.LegendItem.MIN_HEIGHT;
			float newHeight;
			if (a.Label.IsPlaced)
			{
				RectangleF labelRect = a.Label.LabelRect;
				float extraHeight = labelRect.Location.Y - a.Location.Y;
				// Example: an item at x 100 with width 500 and a label at x 110 with width 200
				// give extraWidth 290 and newWidth 360.
				float extraWidth = a.Location.X + a.Size.Width - (labelRect.Location.X + labelRect.Size.Width);
				a.Location = new PointF(a.Location.X, a.Location.Y + extraHeight);
				float newWidth = a.Size.Width - extraWidth + 150;
				newHeight = (labelRect.Size.Height > minHeight ? labelRect.Size.Height : minHeight) + labelMargin;
				a.Size = new System.Drawing.SizeF(newWidth, newHeight);
			}
			else
			{
				// An unplaced label gets a fixed height of MIN_HEIGHT plus 160 and keeps its
				// width.
				newHeight = minHeight + labelMargin * 4;
				if ((takeMaxFont == true))
				{
					LegendFitter.SetItemLocation(a, new PointF(a.Location.X,
						a.Location.Y + a.Size.Height - newHeight - labelMargin));
				}
				a.Size = new System.Drawing.SizeF(LegendFitter.GetItemSize(a).Width, newHeight);
			}
			// Adjust legend labels, so that they match the legend-size:
			a.Label.Recalculate(GetItemLabelRect(a), a.Label.ContentAlignment);
			a.Label.FitInRange(float.IsNaN(GetLabelFontSize(a.Label)) ? 0 : System.Convert.ToInt32(a.Label.FontSize));
		}
		// ------------------------------------------------------------------
		/// <summary>
		/// Checks, if a legend item is visible
		/// </summary>
		/// <param name="a"></param>
		/// <returns>True, if visible.</returns>
		internal static bool IsItemVisible(object a)
		{
			// Throws InvalidCastException if a is not a LegendItem; the other helpers below cast
			// their argument the same way.
			return ((Legend.LegendItem)a).Visible;
		}
		// ------------------------------------------------------------------
		internal static int GetArrayLength(object a, int b)
		{
			// Dimension 0 gives the row count of a 2D array and dimension 1 the column count.
			return ((Array)a).GetLength(b);
		}
		// ------------------------------------------------------------------
		internal static object CloneArray(object a)
		{
			// Array.Clone makes a shallow copy: the elements themselves are not cloned.
			return ((Array)a).Clone();
		}
		// ------------------------------------------------------------------
		internal static System.Drawing.SizeF GetMaxLegendBoxSize(object a)
		{
			return ((Legend)a).MaxLegendBoxSize;
		}
		// ------------------------------------------------------------------
		internal static bool IsAutomaticLegendSize(object a)
		{
			return ((Legend)a).AutomaticLegendSize;
		}
		// ------------------------------------------------------------------
		internal static void SetLegendSize(object a, System.Drawing.SizeF value)
		{
			((Legend)a).Size = value;
		}
		// ------------------------------------------------------------------
		internal static object GetItemLabel(object a)
		{
			return ((Legend.LegendItem)a).Label;
		}
		// ------------------------------------------------------------------
		internal static float GetTopBottomMargin()
		{
			return Legend.TOP_BOTTOM_MARGIN;
		}
		// ------------------------------------------------------------------
		internal static System.Drawing.SizeF GetLegendSize(object a)
		{
			return ((Legend)a).Size;
		}
		// ------------------------------------------------------------------
		internal static void SetItemSize(object a, System.Drawing.SizeF value)
		{
			((Legend.LegendItem)a).Size = value;
		}
		// ------------------------------------------------------------------
		internal static void SetItemLocation(object a, System.Drawing.PointF value)
		{
			((Legend.LegendItem)a).Location = value;
		}
		// ------------------------------------------------------------------
		internal static void SetAutoFitTestHide(object a, bool value)
		{
			((Legend.LegendItem)a).AutoFitTestHide = value;
		}
		// ------------------------------------------------------------------
		internal static object GetCAGRLabel(object a)
		{
			return ((Legend.LegendItem)a).CAGRLabel;
		}
		// ------------------------------------------------------------------
		internal static int ToInt32(float a)
		{
			// Rounds to the nearest integer, with halves going to the even number, and throws
			// OverflowException for NaN or values out of range.
			return System.Convert.ToInt32(a);
		}
		// ------------------------------------------------------------------
		internal static bool FitLabelInRange(object a, int fontPoint)
		{
			return ((IWizLabel)a).FitInRange(fontPoint);
		}
		// ------------------------------------------------------------------
		internal static System.Drawing.SizeF GetItemSize(object a)
		{
			return ((Legend.LegendItem)a).Size;
		}
		// ------------------------------------------------------------------
		internal static System.Drawing.RectangleF GetItemLabelRect(object a)
		{
			return ((Legend.LegendItem)a).GetLabelRect();
		}
		// ------------------------------------------------------------------
		internal static float GetLabelFontSize(object a)
		{
			return ((IWizLabel)a).FontSize;
		}
		// ------------------------------------------------------------------
		// ------------------------------------------------------------------
		#endregion
	}
}
