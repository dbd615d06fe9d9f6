/*
 * Ties chart objects to spreadsheet named ranges and keeps the sorted collections of series, bars
 * and segments in step with the sheet's rows and columns. CreateNamedRangesForObjects makes one
 * range per object and writes the range name back onto the object. UpdateCollectionFromNamedRanges
 * later uses the namedRanges table to restore each object's row and column and rebuild the
 * collection. InsertDeleteEmptyItem shifts those indices when rows or columns are inserted or
 * deleted. The rest covers label colours, selection clearing, chart size and aspect ratio, and
 * mouse-up handling; most failures are logged rather than rethrown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Wizard2004
{
    public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, ISerializable, ICloneable
    {
        /// <summary>
        /// Names each range by what it covers. A whole row becomes "ChartRow_&lt;row&gt;" with -1
        /// passed as the column, and a whole column becomes "ChartCol_&lt;col&gt;" with -1 as the
        /// row. Otherwise the name is "Segment_R&lt;row&gt;_C&lt;col&gt;", so row 3, column 5 gives
        /// "Segment_R3_C5". EntireRow is tested first, so it wins when both flags are set. An
        /// exception ends the loop, but ranges already created stay in the sheet.
        /// </summary>
        public void CreateNamedRangesForObjects()
        {
            try
            {
                ArrayList namedRangedObjects = GetNamedRamgedObjects();
                string rangedName = "";
                if (namedRangedObjects.Count > 0)
                {
                    foreach (NamedRangeSync namedRangeSync in namedRangedObjects)
                    {
                        if (namedRangeSync.EntireRow)
                        {
                            rangedName = "ChartRow_" + namedRangeSync.RowIndex;
                            Session.SpreadSheet.CreateNamedRange(namedRangeSync.RowIndex, -1, rangedName);
                        }
                        else if (namedRangeSync.EntireCol)
                        {
                            rangedName = "ChartCol_" + namedRangeSync.ColIndex;
                            Session.SpreadSheet.CreateNamedRange(-1, namedRangeSync.ColIndex, rangedName);
                        }
                        else
                        {
                            rangedName = "Segment_R" + namedRangeSync.RowIndex + "_C" + namedRangeSync.ColIndex.ToString();
                            Session.SpreadSheet.CreateNamedRange(namedRangeSync.RowIndex, namedRangeSync.ColIndex, rangedName);
                        }
                        // The name is only written back when the sync object implements
                        // INamedRange; any other object still gets its range, just without a
                        // record of the name.
                        if (namedRangeSync.SyncObject == null)
                            continue;
                        INamedRange namedRange = namedRangeSync.SyncObject as INamedRange;
                        if (namedRange == null)
                            continue;
                        namedRange.NamedRange = rangedName;
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Error in ChartPolicy.CreateNamedRangesForObjects()", ex); 
            }
           
        }
        public WizBorder ChartBorder
        {
            get { return chartBorder; }
            set { chartBorder = value; }
        }

        /// <summary>
        /// Rebuilds col from scratch, and items are dropped from it unless they have a non-empty
        /// name found in namedRanges. A non-null but empty table means nothing was pasted, so it
        /// logs and returns with col untouched. Because col is assigned only after the loop, an
        /// exception leaves the caller's collection as it was.
        /// </summary>
        public void UpdateCollectionFromNamedRanges(ref SortedList col)
        {
            SortedList segCol = new SortedList();
            //skip pain of recalculation location co-ordinates, if no range was pasted.
            if (namedRanges != null && namedRanges.Count == 0)
            {
                Shell.Logger.LogError("Error in ChartPolicy.UpdateFromNamedRanges()", "TestMode should be Off");
                return;
            }
            try
            {
                foreach (INamedRange item in col.Values)
                {
                    if (item != null && item.NamedRange != null && item.NamedRange.Length > 0 && namedRanges.ContainsKey(item.NamedRange))
                    {
                        NamedRangeSync rangInfo = (NamedRangeSync)namedRanges[item.NamedRange];
                        //assume sheet is reshaped, recaltulate index.
                        if (item.RowIndex != rangInfo.RowIndex && item.ColumnIndex != rangInfo.ColIndex)
                        {
                            Shell.Logger.LogError("Unexpected Behaviour:", "Segment reshaped for SegmentIndex Range:" + item.RowIndex + "," + item.ColumnIndex + "Marked as:" + rangInfo.RowIndex + "," + rangInfo.ColIndex);
                        }
                        else if (item.RowIndex != rangInfo.RowIndex)
                            Shell.Logger.LogError("Unexpected Behaviour:", "Segment Row reshaped for SegmentIndex Range:" + item.RowIndex + ".Marked as:" + rangInfo.RowIndex);
                        else if (item.ColumnIndex != rangInfo.ColIndex)
                            Shell.Logger.LogError("Unexpected Behaviour:", "Segment Col reshaped for SegmentIndex Range:" + item.ColumnIndex + ".Marked as:" + rangInfo.ColIndex);
                        item.RowIndex = rangInfo.RowIndex;
                        item.ColumnIndex = rangInfo.ColIndex;
                        // Keys depend on the item type: series use the row, bars use the column,
                        // and other items use a segment key built from both. When two items end up
                        // with the same key, the first one is kept and the later one is dropped.
                        if (item is ISeries)
                        {
                            if (!segCol.ContainsKey(item.RowIndex))
                                segCol.Add(item.RowIndex, item);
                        }
                        else if (item is IBar)
                        {
                            if (!segCol.ContainsKey(item.ColumnIndex))
                                segCol.Add(item.ColumnIndex, item);
                        }
                        else
                        {
                            string segmentKey = Segment.CreateSegmentKey(item.RowIndex, item.ColumnIndex);
                            if (!segCol.ContainsKey(segmentKey))
                                segCol.Add(segmentKey, item);
                        }
                    }
                }
                col = segCol;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Error in ChartPolicy UpdateCollectionFromNamedRanges():", ex);

            }

        }
        public virtual void InsertEmptySeries(int location, int count) { }
        public virtual void InsertEmptyBar(int location, int count) { }
        public virtual void DeleteEmptySeries(int location, int count) { }
        public virtual void DeleteEmptyBar(int location, int count) { }

        /// <summary>
        /// Defaults isRowInsert to false, so plain segments shift along their column index.
        /// </summary>
        public void InsertDeleteEmptyItem(ref SortedList col, int location, int count, bool doInsert)
        {
            InsertDeleteEmptyItem(ref col, location, count, doInsert, false);
        }

        //This method also accepts a value to identiry whether segment is being inserted or row, of its a row, then column index should remain unchaged.
        public void InsertDeleteEmptyItem(ref SortedList col, int location, int count, bool doInsert, bool isRowInsert)
        {
            // Iterates over a copy of col and builds newCol from it. Indices at or above location
            // move by +count on insert or -count on delete, and a delete drops the item sitting
            // exactly at location. For example, inserting 3 at location 2 turns series rows
            // 0,1,2,5 into 0,1,5,8. Deleting 1 at location 2 removes row 2 and turns row 5 into 4.
            SortedList newCol = new SortedList();
            SortedList newSeries = new SortedList(col);
            Shell.Logger.LogInfo("ChartPolicy.InsertDeleteEmptyItem()", "Location:" + location + "Count" + count + "Insert:" + doInsert);

            try
            {
                int index = 0;
                foreach (INamedRange item in newSeries.Values)
                {
                    // Reset for every item, so items below location keep their index unchanged.
                    index = 0;
                    {
                        if (item is ISeries)
                        {
                            if (item.RowIndex >= location)
                            {
                                index = doInsert ? count : -count;
                                if (!doInsert && item.RowIndex == location)
                                    continue;
                            }
                            // The index is changed on the shared item object itself. The new value
                            // therefore holds even if a later exception stops col from being
                            // replaced. An item whose shifted index collides with an existing key
                            // is logged and left out.
                            item.RowIndex += index;
                            if (newCol.ContainsKey(item.RowIndex))
                                Shell.Logger.LogError("Invalid Index Error:", "Duplication Index Found for Item.RowIndex:" + item.RowIndex);
                            else
                                newCol.Add(item.RowIndex, item);
                        }
                        else if (item is IBar)
                        {
                            if (item.ColumnIndex >= location)
                            {
                                index = doInsert ? count : -count;
                                if (!doInsert && item.ColumnIndex == location)
                                    continue;
                            }
                            item.ColumnIndex += index;
                            if (newCol.ContainsKey(item.ColumnIndex))
                                Shell.Logger.LogError("Invalid Index Error:", "Duplication Index Found for Item.ColumnIndex:" + item.ColumnIndex);
                            else
                                newCol.Add(item.ColumnIndex, item);
                        }
                        else if (item is ISegment)
                        {
                            // A segment moves along one axis only. On a row insert only RowIndex
                            // shifts; otherwise only ColumnIndex does.
                            if (isRowInsert)
                            {
                                if (item.RowIndex >= location)
                                {
                                    index = doInsert ? count : -count;
                                    if (!doInsert && (item.RowIndex == location))
                                        continue;
                                }
                                item.RowIndex += index;
                            }
                            else
                            {
                                if (item.ColumnIndex >= location)
                                {
                                    index = doInsert ? count : -count;
                                    if (!doInsert && item.ColumnIndex == location)
                                        continue;
                                }
                                item.ColumnIndex += index;
                            }
                            string key = Segment.CreateSegmentKey(item.RowIndex, item.ColumnIndex);
                            if (!newCol.ContainsKey(key))
                                newCol.Add(key, item);
                            else
                                Shell.Logger.LogError("Invalid Index Error:", "Duplication Index Found for Item.RowIndex:" + key);
                        }
                        else
                            Shell.Logger.LogError("Invalid Casting Error:", "Expeted Item Type From SegementCol is Series/Segment/Bar");
                    }
                }
                col = newCol;
            }
            catch (Exception exp)
            {
                Shell.Logger.LogError("Error in ChartPolicy.InsertDeleteEmptyItem()", exp);
            }
        }


        /// <summary>
        /// Reports 0 when no chart data has been loaded.
        /// </summary>
        public int ChartDataSize
        {
            get { return (chartDataArray != null) ? chartDataArray.Data.Length : 0; }
        }
        public object[,] GetDataArray()
        {
            return ChartData.ConvertDataArrayToArray(chartDataArray);
        }

        protected virtual void RefreshSegmentReferences() { }

        /// <summary>
        /// Applies the session's default fit test before setting margins. A custom layout
        /// reinitialises its margin status for the current chart type; otherwise the default
        /// margins are applied.
        /// </summary>
        public virtual void InitializeChartData()
        {
            Session.SetDefaultFitTest(this);
            if (chartLayout.CustomLayout)
                chartLayout.InitializeMarginStatus(ChartType);
            else
                SetDefaultLayoutMargins();
        }

        public void RefreshLabelManagerListView()
        {
            labelManager.UpdateLabelManager(true);
        }

        public IWizLabel[] GetChartLabels()
        {
            // Reads from the Wizard2004.LabelManager type rather than the labelManager field.
            // ArrayList.ToArray throws InvalidCastException if any element is not an IWizLabel.
            return (IWizLabel[])Wizard2004.LabelManager.Labels.ToArray(typeof(IWizLabel));
        }

        public ILabelManager LabelManager
        {
            get { return labelManager; }
        }
        /// <summary>
        /// Clears segment selection through the virtual hook and label selection, but does not
        /// repaint; DeselectAllAndRefresh adds the Invalidate call.
        /// </summary>
        public void DeselectAll()
        {
            DeselectAllChartObjects();
            Wizard2004.LabelManager.ClearAllSelectedLabels();
        }
        public void DeselectAllAndRefresh()
        {
            DeselectAll();
            Invalidate();
        }
        public virtual void DeselectAllChartObjects()
        {
            ClearAllSelectedSegments();
        }

        public LabelDisplayFormatEnum LabelDisplayFormat
        {
            get { return labelDisplayFormat; }
            set { labelDisplayFormat = value; }
        }

        #region IChartPolicy Members

        /// <summary>
        /// Records a usage count before asking the session to redraw; an error in either step is
        /// logged and swallowed.
        /// </summary>
        public virtual void Invalidate()
        {
            try
            {
                Session.CountFunctionUsage();
                Session.InvalidateChart();
            }
            catch (Exception exp)
            {
                Shell.Logger.LogError("ChartPolicy.Invalidate() failed", exp);
            }
        }

        /// <summary>
        /// Sets or gets the Size of this policy 
        /// </summary>
        public SizeF Size
        {
            get { return size; }
            // Pushes the new size into chartLayout so the layout and the policy keep the same
            // size.
            set { size = value; chartLayout.ChartSize = size; } //size is value
        }

        public SizeF SavedSize
        {
            get { return savedSize; }
            set { savedSize = value; }
        }

        /// <summary>
        /// Returns width divided by height, so 400 by 300 gives about 1.333. It throws when Size is
        /// empty or the height is not positive; the negated test also rejects NaN.
        /// </summary>
        public float AspectRatio
        {
            get
            {
                SizeF clipSize;

                if (Size.IsEmpty)
                {
                    throw new ApplicationException("Chart Height is zero");
                }
                clipSize = Size;
                if (!(clipSize.Height > 0))
                {
                    throw new ApplicationException("Chart Height is zero");
                }

                return clipSize.Width / clipSize.Height;
            }
        }

        public RectangleF ChartContainer
        {
            get { return chartContainer; }
            set { chartContainer = new RectangleF(value.Location, value.Size); }
        }
        #endregion mouse events handling
        /// <summary>
        /// Handles moved labels first, then clears the mouse-down and capture flags. If a lasso is
        /// active, it is finished at the release point.
        /// </summary>
        public virtual void ChartMouseUp(PointF pt, MGMouseButtons mouseButton)
        {
            HandleLabelsMoved();
            if (mouseDown)
            {
                mouseDown = false;
            }
            if (capture)
                capture = false;
            if (lasso)
            {
                FinishLasso(pt);
            }
        }

        #region Color Managment

        /// <summary>
        /// Resets IsColorChanged before each update, so the flag afterwards reflects only this
        /// pass. The colour is sampled at a point derived from the label's rectangle.
        /// </summary>
        public void ApplyColorsForLabels()
        {
            foreach (IWizLabel label in Wizard2004.LabelManager.Labels)
            {
                label.IsColorChanged = false;
                UpdateLabelColorAtLocation(WizLabel.CreateColorLocationPoint(label.LabelRect), label);
                if (label.IsColorChanged && label.Color.DisplayOrderUI > 0)
                {
                    // A colour outside the wizard palette is replaced with a clone of the standard
                    // colour that has the same UI display order; an order of zero or less is left
                    // as it is.
                    if(WizColor.WizardColors.IndexOf(label.Color) < 0)
                        label.Color = (WizColor)WizColor.WizardColors.GetByDisplayOrderUI(label.Color.DisplayOrderUI).Clone();
                }
            }
        }

        /// <summary>
        /// Leaves labels the user has modified unchanged. Only labels whose status is Moved or
        /// Edited, and which pass IsColorChangeEnable, are recoloured from the point under them.
        /// </summary>
        public void UpdateLabelsColor()
        {
            foreach (IWizLabel label in Wizard2004.LabelManager.Labels)
            {
                if (label.IsUserModified)
                    continue;
                if ((label.Status == LabelStatusEnum.Moved)
                    || (label.Status == LabelStatusEnum.Edited))
                {
                    if (IsColorChangeEnable(label))
                    {
                        PointF pt = WizLabel.CreateColorLocationPoint(label.LabelRect);
                        UpdateLabelColorAtLocation(pt, label);
                    }
                }
            }
        }
        #endregion color managment
    }
}
