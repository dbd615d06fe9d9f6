/*
 * Fits chart legends and data tables into their layout areas by trying font sizes from a maximum
 * down to a minimum. Stacked legends are laid out from the top down by PerformLegendsFitTest. It
 * shrinks a running allowable rectangle through AdjustLegendItemSize and AdjustAllowableRect,
 * while smart legends hand the font loop to the legend's fitter. PerformDataTablesFitTest picks,
 * for each orientation, either a layout that carves each entry out of the rectangles from
 * GetDataTableRects or a pass over entries as they already stand; both fit labels through
 * AllLabelsFit. CheckColumnSpace uses LayoutWrappedColumns to retry a table with fewer wrapped
 * columns until every column shows, and fit and total counters pass by reference so callers can
 * add them up across tables.
 */
using System;
using System.Drawing;
using System.Collections;
namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        //------------------------------------------------
        // Methods
        //------------------------------------------------

        ///<summary>
        ///Places the labels and does a fit test for the legend 
        ///</summary>
        ///<returns>
        ///Returns the overall label font size
        ///</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected int PerformLegendsFitTest(ILegend chartPolicy, int fontPointMax, int fontPointMin, int fontPointDecrement)
        {
            Legend.LegendItem[] items;
            int count;
            RectangleF legendItemRect;
            float gap;
            float sideGap;
            RectangleF allowableRect;
            float textWidth;
            float textHeight;
            PointF allowableStart;
            SizeF allowableSize;
            // Nothing in this method changes this flag, so here items always stack downward from
            // the top of the allowable area with top-left label alignment, and the bottom-up
            // branches of the helpers are not taken.
            bool adjustPosition = false;

            int i;
            int currentPoint;

            // A pass succeeds only when successCount equals count, meaning every item laid out by
            // the pass (moved items excluded) passed its label fit.
            int successCount = 0;
            Legend.LegendItem currLegendItem;

            Graphics graphics = Session.MetafileGraphics.Graphics;
            count = 0;
            ///<summary>
            /// space between the chart area and legend area
            /// </summary>
            gap = Legend.TOP_BOTTOM_MARGIN;
            // Horizontal inset on each side of the legend area, while the vertical inset uses the
            // legend's top and bottom margin.
            sideGap = 10;

            //the space the legends occupy            
            legendItemRect = new RectangleF(chartPolicy.Legend.Location, chartPolicy.Legend.Size);

            // the width of the legend text
            textWidth = legendItemRect.Width - (sideGap * 2);
            //the height of the legend text
            textHeight = legendItemRect.Height - (gap * 2);

            //the space allowed
            allowableStart = new PointF(legendItemRect.X + sideGap, legendItemRect.Y + gap);
            // For a legend at (1000, 2000) sized 3000 by 4000, the text area starts at (1010, 2000
            // + gap) and is 2980 wide and 4000 - 2 * gap high.
            allowableSize = new SizeF(textWidth, textHeight);
            // A non-stacked legend returns -1 before any item is touched, so callers receive -1
            // rather than a font size.
            if (!chartPolicy.Legend.IsStacked)
            {
                return -1;
            }
            //do the font stuff
            items = chartPolicy.Legend.UpdateLegendItemOrder();
            // fontPointDecrement must be positive for currentPoint to fall below fontPointMin and
            // end the loop.
            currentPoint = fontPointMax;

            while (currentPoint >= fontPointMin)
            {
                successCount = 0;
                count = 0;

                // Each pass starts again from the full text area, because items placed in an
                // earlier pass at a larger font have already consumed space.
                allowableRect = new RectangleF(allowableStart, allowableSize);
                //reset to visible                
                for (i = 0; i < items.Length; i++)
                {
                    currLegendItem = items[i];
                    // With automatic item positioning, a hide flag set at the minimum font in an
                    // earlier call is cleared so every pass considers the item again.
                    if (chartPolicy.Legend.AutomaticItemPosition)
                        currLegendItem.AutoFitTestHide = false;
                    if (currLegendItem.Visible == false)
                        continue;
                    bool CheckFitResult;

                    //moved items keep their location
                    if (currLegendItem.Moved == true)
                    {
                        // A moved item keeps its location; only its label text is refreshed
                        // (unless the user edited it) and refitted inside the item's current
                        // rectangle.
                        if (!currLegendItem.Label.IsTextChanged)
                            currLegendItem.Label.Text = currLegendItem.Text;
                        currLegendItem.Label.Recalculate(currLegendItem.GetLabelRect(), currLegendItem.Label.ContentAlignment);
                        CheckFitResult = false;
                        // Labels the user resized, restyled or smart-placed keep their own font
                        // size, with NaN treated as 0, while other moved labels try the pass's
                        // font unless an earlier pass hid them.
                        if (currLegendItem.Label.IsResized || currLegendItem.Label.IsFontStyleChanged || currLegendItem.Label.IsSmartPlaced)
                        {
                            CheckFitResult = currLegendItem.Label.FitInRange(float.IsNaN(currLegendItem.Label.FontSize) ? 0 : System.Convert.ToInt32(currLegendItem.Label.FontSize));
                        }
                        else if (currLegendItem.AutoFitTestHide == false)
                        {
                            CheckFitResult = currLegendItem.Label.FitInRange(currentPoint, true);
                        }
                        if (CheckFitResult)
                            AdjustLegendItemSize(currLegendItem, false, true);
                        continue;
                    }
                    // Only items that get laid out by this pass are counted, so moved and
                    // invisible items never stop a pass from succeeding.
                    count++;
                    currLegendItem.Location = allowableRect.Location;

                    currLegendItem.Size = allowableRect.Size;


                    if (adjustPosition)
                        currLegendItem.Label.Recalculate(currLegendItem.GetLabelRect(), ContentAlignment.BottomLeft);
                    else
                        currLegendItem.Label.Recalculate(currLegendItem.GetLabelRect(), ContentAlignment.TopLeft);
                    currLegendItem.Label.LineAlignment = TextAlignment.Left;
                    // When too little height remains for another item, the pass ends early above
                    // the minimum font. Because count already includes this item and successCount
                    // does not, the pass fails and a smaller font is tried.
                    if (allowableRect.Height < Legend.LegendItem.MIN_HEIGHT && currentPoint != fontPointMin)
                        break;

                    CheckFitResult = false;

                    // If the label itself is not visible, CheckFitResult stays false and the item
                    // is handled as a failed fit.
                    if (currLegendItem.Label.Visible == true)
                    {

                        if (currLegendItem.Label.IsSmartPlaced)
                        {
                            // Smart-placed labels run their own fit-or-place search with the
                            // chart-wide settings and always count as fitting, whatever size they
                            // end at.
                            currLegendItem.Label.FitOrSmartPlace(chart.MaximumFontPoint,
                                chart.FitTestMinimumFontSize,
                                chart.FitTestFontSizeDecrement,
                                chart.FitTestFontSizeSpread,
                                chart.FitTestSmartPlaceMinimumFontSize);
                            CheckFitResult = true;
                        }
                        else if (currLegendItem.Label.IsResized)
                        {

                            CheckFitResult = currLegendItem.Label.FitInRange(float.IsNaN(currLegendItem.Label.FontSize) ? 0 : System.Convert.ToInt32(currLegendItem.Label.FontSize), true);

                        }
                        else
                            CheckFitResult = currLegendItem.Label.FitInRange(currentPoint, true);
                    }

                    if (!CheckFitResult)
                    {
                        // Above the minimum font, one failed item abandons the whole pass.
                        if (currentPoint != fontPointMin)
                            break;
                        if (allowableRect.Height < Legend.LegendItem.MIN_HEIGHT)
                        {
                            // At the minimum font there is no smaller size to try, so a failing
                            // item is still laid out. If no height is left and positioning is
                            // automatic, it is flagged as hidden and parked half a minimum height
                            // below the first item.
                            if (chartPolicy.Legend.AutomaticItemPosition)
                            {
                                currLegendItem.AutoFitTestHide = true;
                                currLegendItem.Location = new PointF(items[0].Location.X,
                                    items[0].Location.Y + (Legend.LegendItem.MIN_HEIGHT / 2f));

                                currLegendItem.Size = new SizeF(0, 0);
                                // The label is first recalculated and fitted in a zero-size
                                // rectangle, then again in a rectangle one minimum height tall
                                // across the allowable width.
                                currLegendItem.Label.Recalculate(currLegendItem.GetLabelRect());
                                currLegendItem.Label.FitInRange(float.IsNaN(currLegendItem.Label.FontSize) ? 0 : System.Convert.ToInt32(currLegendItem.Label.FontSize));
                                currLegendItem.Size = new SizeF(allowableRect.Width, Legend.LegendItem.MIN_HEIGHT);
                                currLegendItem.Label.Recalculate(currLegendItem.GetLabelRect());
                                currLegendItem.Label.FitInRange(float.IsNaN(currLegendItem.Label.FontSize) ? 0 : System.Convert.ToInt32(currLegendItem.Label.FontSize));
                            }
                        }
                        // Even a failed item is sized and takes up space, so the items after it
                        // are placed below it rather than on top of it.
                        AdjustLegendItemSize(currLegendItem, adjustPosition, true);
                        AdjustAllowableRect(currLegendItem, ref allowableRect, adjustPosition, chartPolicy.Legend.AutomaticItemSpacing);
                        continue;
                    }

                    // Only labels that follow the shared font size record it; resized and
                    // smart-placed labels keep the size chosen for them.
                    if (currLegendItem.Label.IsResized == false && currLegendItem.Label.IsSmartPlaced == false)
                        currLegendItem.Label.FontSize = currentPoint;
                    successCount++;

                    AdjustLegendItemSize(currLegendItem, adjustPosition, true);

                    AdjustAllowableRect(currLegendItem, ref allowableRect, adjustPosition, chartPolicy.Legend.AutomaticItemSpacing);
                }
                //stop when every placed item fits
                if (successCount == count)
                    break;
                // With max 12, min 6 and decrement 2, passes run at 12, 10, 8 and 6. If 6 still
                // fails, currentPoint drops to 4, the loop ends and the method returns 6.
                currentPoint -= fontPointDecrement;
            }
            // After the loop runs out, the result is clamped to fontPointMin instead of the size
            // below it.
            if (currentPoint < fontPointMin)
                return fontPointMin;

            return currentPoint;
        }

        ///<summary>
        ///Does a fit test for Smart Legends. It uses the LegendFitter class that
        ///contains the algorithm that measures the Legends in varying
        ///font sizes starting and decrementing as specified by the user untill
        ///everything fits or the minimum font size is reached.         
        ///</summary>        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected LegendFitter PerformSmartLegendsFitTest(ILegend chartPolicy, int fontPointMax, int fontPointMin, int fontPointDecrement)
        {
            LegendFitter legendFitter = null;
            int currentFontSize;
            int fitStart;
            int fitEnd;

            // An invisible legend returns null and its fitter is not initialized.
            if (chartPolicy.Legend.Visible == false)
                return null;

            legendFitter = chartPolicy.Legend.Fitter;
            // With automatic placement asking for CAGR alignment, that alignment is cancelled
            // unless the policy is a bar chart policy that reports a CAGR column.
            if (chartPolicy.Legend.AutomaticPosition && (chartPolicy.Legend).DefaultPosition == LegendDefaultPositionEnum.CAGR && !(chartPolicy is IBarChartPolicy && (chartPolicy as IBarChartPolicy).CagrColumnExists()))
            {
                chartPolicy.Legend.CancelCAGRAlignment(1);
            }

            // The spread, decrement and smart-place minimum come from this manager's ChartPolicy,
            // not from the chartPolicy parameter.
            legendFitter.Initialize(this.ChartPolicy.FitTestFontSizeSpread, this.ChartPolicy.FitTestFontSizeDecrement,
                            this.ChartPolicy.FitTestSmartPlaceMinimumFontSize);
            // An enforced legend font or manual positioning fixes both ends of the range to
            // FitTestFixedFont, so exactly one size is tried before the final arrangement.
            fitStart = (chartPolicy.Legend.LegendFontEnforced || !chartPolicy.Legend.AutomaticPosition) ? chartPolicy.Legend.FitTestFixedFont : fontPointMax;
            fitEnd = (chartPolicy.Legend.LegendFontEnforced || !chartPolicy.Legend.AutomaticPosition) ? chartPolicy.Legend.FitTestFixedFont : fontPointMin;
            // Clamping keeps fitEnd from lying above the starting size when the start is already
            // below the configured minimum.
            if (fitStart < fitEnd) { fitEnd = fitStart; }
            currentFontSize = fitStart;

            for (; ; )
            {
                // IsFitAccepted is told whether this is the last size in the range. With start 14,
                // end 8 and decrement 2, sizes 14, 12, 10 and 8 are tried, and the flag is true
                // only at 8 because 6 < 8.
                legendFitter.FontSize = currentFontSize;
                ///<summary>
                ///legendFitter.DoFit() will return if everything fits correctly
                /// </summary>
                if (legendFitter.DoFit() == LegendFitResult.AllVisible && legendFitter.IsFitAccepted(currentFontSize - fontPointDecrement < fitEnd))
                {
                    chartPolicy.Legend.invisibleItems = false;
                    return legendFitter;
                }

                // When the fit is not all visible or not accepted, the next smaller size is tried.
                currentFontSize -= fontPointDecrement;
                if (currentFontSize < fitEnd)
                {
                    // Once the range is used up, the legends are arranged anyway at the last size
                    // set, and invisibleItems records whether that arrangement left any items out.
                    chartPolicy.Legend.invisibleItems = !legendFitter.ArrangeLegends(true);
                    return legendFitter;
                }

                continue;
            }
        }
        ///<summary>
        /// adjust the allowable rect for the next legend item
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdjustAllowableRect(Legend.LegendItem legendItem, ref RectangleF allowableRect, bool adjustPosition, float legendItemSpacingInPoints)
        {
            float itemGap;


            //the space between items
            itemGap = legendItemSpacingInPoints;
            // Spacing has a floor of 80. It is also forced to exactly 80, even if a larger spacing
            // was configured, while the legend reports that not all items are placed.
            if (itemGap < 80 || !((ILegend)chart).Legend.AreAllItemsPlaced())
                itemGap = 80;
            /*necessary to do this because the height for the empty items in columns is adjusted to equal the longest
            label size. therefore end up with additional space between items. Possible to fix for single column, 
            when there are any spanned items*/
            float legendItemHeight = (legendItem.Size.Height < Legend.LegendItem.MIN_HEIGHT) ? Legend.LegendItem.MIN_HEIGHT : legendItem.Size.Height;

            // Growing from the bottom only shrinks the height, leaving the top where it is;
            // growing from the top also moves the top below the item.
            if (adjustPosition)
            {
                allowableRect.Size = new SizeF(allowableRect.Width, allowableRect.Height - legendItemHeight - itemGap);
            }
            else
            {
                allowableRect.Size = new SizeF(allowableRect.Width, allowableRect.Height - legendItemHeight - itemGap);
                // With an allowable top of 100, height 1000, item height 200 and spacing 50, the
                // gap becomes 80, so the new top is 380 and the new height 720.
                allowableRect.Location = new PointF(allowableRect.Location.X, allowableRect.Location.Y + legendItemHeight + itemGap);
            }
        }
        ///<summary>
        ///adjust the legend item size and label according to text
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdjustLegendItemSize(Legend.LegendItem legendItem, bool adjustPosition, bool wrap)
        {
            float widthExtra;
            float itemWidth;
            float itemHeight;
            float sizeMargin;
            float keyMargin;
            float itemMinHeight;
            RectangleF labelRect;

            // Extra height below the label; a placed label adds it once, an unplaced one adds it
            // four times.
            keyMargin = 40f;

            //necessary to do this because the height for the empty items in columns is adjusted to equal the longest
            //legend item label size. therefore end up with additional space between items.
            itemMinHeight = Legend.LegendItem.MIN_HEIGHT;

            // A placed label lets the item shrink to fit the text; otherwise the item gets a fixed
            // minimum-based height.
            if (legendItem.Label.IsPlaced)
            {
                labelRect = legendItem.Label.LabelRect;
                // sizeMargin is how far the label's top sits below the item's top, and widthExtra
                // is the unused width to the right of the label.
                sizeMargin = labelRect.Location.Y - legendItem.Location.Y;
                widthExtra = (legendItem.Location.X + legendItem.Size.Width) - (labelRect.Location.X + labelRect.Size.Width);
                if (wrap)
                {
                    // move location down
                    legendItem.Location = new PointF(legendItem.Location.X, legendItem.Location.Y + sizeMargin);
                }

                // For an item at X 100, width 2000, and a label at X 150, width 800, widthExtra is
                // 2100 - 950 = 1150, so the width becomes 2000 - 1150 + 150 = 1000.
                itemWidth = legendItem.Size.Width - widthExtra + 150;
                itemHeight = ((labelRect.Size.Height > itemMinHeight) ? labelRect.Size.Height : itemMinHeight) + keyMargin;
                legendItem.Size = new SizeF(itemWidth, itemHeight);
            }
            else
            {
                // Without a placed label the height is MIN_HEIGHT + 160.
                itemHeight = itemMinHeight + keyMargin * 4;
                if (adjustPosition && wrap)
                {
                    // When stacking from the bottom, the item moves so its new bottom sits
                    // keyMargin above its old bottom: an item at Y 500, height 1000, with new
                    // height h moves to 500 + 1000 - h - 40.
                    legendItem.Location = new PointF(legendItem.Location.X,
                        legendItem.Location.Y + legendItem.Size.Height - itemHeight - keyMargin);
                }
                legendItem.Size = new SizeF(legendItem.Size.Width, itemHeight);
            }


            if (wrap)
            {
                // The label is rebuilt in the resized item with its own alignment and refitted at
                // its current font size, with NaN treated as 0.
                legendItem.Label.Recalculate(legendItem.GetLabelRect(), legendItem.Label.ContentAlignment);
                legendItem.Label.FitInRange(float.IsNaN(legendItem.Label.FontSize) ? 0 : System.Convert.ToInt32(legendItem.Label.FontSize));

            }
        }
        ///<summary>
        ///Gets the header, value and total rects of the data table for the given orientation
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetDataTableRects(OrientationEnum orientation, out RectangleF headerRect, out RectangleF valueRect, out RectangleF totalRect)
        {
            valueRect = new RectangleF();
            headerRect = new RectangleF();
            totalRect = new RectangleF();
            // Vertical tables take all three rectangles straight from the chart layout.
            if (orientation != OrientationEnum.Horizontal)
            {
                headerRect = chart.ChartLayout.GetVerticalDataTableHeaderRect();
                valueRect = chart.ChartLayout.GetVerticalDataTableValueRect();
                totalRect = chart.ChartLayout.GetVerticalDataTableTotalRect();
                return;
            }

            // For horizontal tables the header begins as a copy of the whole table row area and is
            // then narrowed to the left margin band.
            valueRect = chart.ChartLayout.GetHorizontalDataTableRect();
            headerRect = valueRect;
            // A chart that is not a data table gets a zero-width header, the full value area and
            // an empty total rectangle.
            if (!(chart is IDataTable))
            {
                headerRect.Width = 0;
                return;
            }
            // Header, values and totals sit side by side: outer-left to inner-left margin,
            // inner-left to inner-right margin, then from the inner-right margin onward. Only X
            // and Width are set on the total rectangle, so its Y and Height stay zero here.
            headerRect.Width = chart.ChartLayout.LeftInnerMarginChartValue - chart.ChartLayout.LeftOuterMarginChartValue;
            valueRect.X = chart.ChartLayout.LeftInnerMarginChartValue;
            valueRect.Width = chart.ChartLayout.RightInnerMarginChartValue - chart.ChartLayout.LeftInnerMarginChartValue;
            totalRect.X = chart.ChartLayout.RightInnerMarginChartValue;
            // The total column ends at the right title margin when there is one; otherwise it ends
            // at the right outer margin.
            if (chart.ChartLayout.RightTitleMarginChartValue != 0)
                totalRect.Width = chart.ChartLayout.RightTitleMarginChartValue - chart.ChartLayout.RightInnerMarginChartValue;
            else
                totalRect.Width = chart.ChartLayout.RightOuterMarginChartValue - chart.ChartLayout.RightInnerMarginChartValue;
        }
        ///<summary>
        ///Splits the data table space into the given number of columns and
        ///calculates the labels of each entry in its column
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutWrappedColumns(OrientationEnum orientation, ArrayList tableEntries, int columnCount)
        {
            RectangleF valueRect;
            RectangleF headerRect;
            RectangleF totalRect;
            bool cagrColumnExists;
            float columnSize;
            try
            {
                IDataTable dataTableChart = chart as IDataTable;
                // Charts without a data table have nothing to lay out.
                if (dataTableChart == null)
                    return;

                GetDataTableRects(orientation, out headerRect, out valueRect, out totalRect);
                cagrColumnExists = dataTableChart.CagrColumnExists(tableEntries);
                // Horizontal tables split their height into rows and vertical tables split their
                // width into columns, each slot getting an equal share.
                if (orientation == OrientationEnum.Horizontal)
                    columnSize = valueRect.Height / columnCount;
                else
                    columnSize = valueRect.Width / columnCount;

                // Slots are measured from the header's location, which the loop then overwrites
                // with each entry's rectangle.
                PointF start = headerRect.Location;
                for (int i = 0; i < tableEntries.Count; i++)
                {
                    DataTableEntry tableEntry = (DataTableEntry)tableEntries[i];
                    RectangleF entryRect = new RectangleF();
                    if (orientation == OrientationEnum.Horizontal)
                    {
                        entryRect.Width = headerRect.Width + valueRect.Width + totalRect.Width;
                        if (i < columnCount)
                        {
                            // With a value height of 900 and 3 columns each slot is 300 high, so
                            // entries 0, 1 and 2 start at start.Y, start.Y + 300 and start.Y +
                            // 600.
                            entryRect.Location = new PointF(start.X, start.Y + i * columnSize);
                            entryRect.Height = columnSize;
                        }
                        else
                        {
                            // Entries beyond the column count collapse to zero height at the
                            // bottom of the previous entry's rectangle. Because headerRect then
                            // becomes that zero-height rectangle, every later overflow entry
                            // collapses to the same point.
                            entryRect.Location = new PointF(start.X, headerRect.Bottom);
                            entryRect.Height = 0;
                        }
                        // Header, value and total rectangles all take the entry's slot along the
                        // split axis, while keeping their own extent along the other axis.
                        headerRect.Y = entryRect.Y;
                        headerRect.Height = entryRect.Height;
                        valueRect.Y = entryRect.Y;
                        valueRect.Height = entryRect.Height;
                        totalRect.Y = entryRect.Y;
                        totalRect.Height = entryRect.Height;
                    }
                    else
                    {
                        entryRect.Height = headerRect.Height + valueRect.Height + totalRect.Height;
                        if (i < columnCount)
                        {
                            entryRect.Location = new PointF(start.X + i * columnSize, start.Y);
                            entryRect.Width = columnSize;
                        }
                        else
                        {
                            entryRect.Location = new PointF(headerRect.Right, start.Y);
                            entryRect.Width = 0;
                        }
                        headerRect.X = entryRect.X;
                        headerRect.Width = entryRect.Width;
                        valueRect.X = entryRect.X;
                        valueRect.Width = entryRect.Width;
                        totalRect.X = entryRect.X;
                        totalRect.Width = entryRect.Width;
                    }
                    // The largest value-entry count across the whole table is passed to every
                    // entry, so wrapped entries are laid out with a common row count.
                    int maxWrapCount = DataTableUtility.GetMaxValueEntryCount(tableEntries);
                    tableEntry.CalculateLabels(orientation, headerRect, valueRect, totalRect, cagrColumnExists, maxWrapCount);
                }
            }
            catch (Exception e)
            {
                // Any exception is reported through ShowFitTestErrorMessage instead of being
                // rethrown.
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(232956));
            }
        }
        ///<summary>
        ///Places the labels and does a fit test for the Outer Data Table
        /// - it is assumed that the DataTable.FitTestCount variable and DataTable.WrapCount
        ///variable have been set correctly. The overall FitTestCount does the reset
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        protected void PerformDataTablesFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            try
            {
                IDataTable dataTableChart = chart as IDataTable;
                if (dataTableChart != null)
                {
                    // Horizontal tables without a fixed height are carved out entry by entry; with
                    // a fixed height, the entries are fitted where they already are.
                    if (!dataTableChart.FixedHeightDataTable)
                    {


                        DoDataTableFitTest(OrientationEnum.Horizontal,
                            dataTableChart.GetHorizontalTableEntries(), fontPointMax, fontPointMin, fontPointDecrement,
                            fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                    }
                    else
                    {

                        DoFixedWidthDataTableFitTest(dataTableChart.GetHorizontalTableEntries(), fontPointMax, fontPointMin,
                            fontPointDecrement,
                            fontPointSmartPlaceMin, ref fitCount, ref totalCount);

                    }

                    // The vertical table follows the same choice, keyed on a fixed width. Both
                    // orientations add to the same fitCount and totalCount.
                    if (!dataTableChart.FixedWidthDataTable)
                    {


                        DoDataTableFitTest(OrientationEnum.Vertical,
                            dataTableChart.GetVerticalTableEntries(), fontPointMax, fontPointMin, fontPointDecrement,
                            fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                    }
                    else
                    {

                        DoFixedWidthDataTableFitTest(dataTableChart.GetVerticalTableEntries(), fontPointMax, fontPointMin, fontPointDecrement,
                            fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                    }
                }
            }
            catch (Exception e)
            {
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(232996));
            }

        }


        ///<summary>
        ///Places the labels and does a fit test for the Outer Data Table's Header
        /// labels, then does a fit test for the remaining labels at varying font
        /// sizes untill they fit or the minimum font size is reached.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private static bool AllLabelsFit(DataTableEntry tableEntry, int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            // Header labels each get their own full font search once, before any non-header size
            // is tried, and their results are not rechecked by the loop below.
            try
            {
                ///<summary>
                ///The header labels have to be placed first since the Data Table allocates
                /// a certain amount of space for the HeaderLabels based on the longest
                /// HeaderLabel
                ///</summary>
                foreach (IWizLabel headerLabel in tableEntry.GetAllHeaderLabels())
                {
                    FitTestLabel(headerLabel, fontPointMax, fontPointMin, fontPointDecrement,
                        fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
                }

                ///<summary>
                /// Do a fit test on rest of the labels
                ///</summary>
                for (int currentPoint = fontPointMax; currentPoint >= fontPointMin; currentPoint -= fontPointDecrement)
                {
                    // Non-header labels are retried at each size from fontPointMax down, stopping
                    // at the first size where the entry reports that everything fits.
                    tableEntry.FitTestNonHeaderLabels(currentPoint, ref fitCount, ref totalCount);
                    ///<summary>
                    ///check whether any value labels do not fit. If so change currentPoint and redo
                    ///</summary>
                    if (tableEntry.Fit)
                        break;
                }

                // If no size fits, the entry is left as fitted at the last size tried and false is
                // returned.
                return tableEntry.Fit;
            }
            catch (Exception e)
            {
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(233048));
                // After an exception the method reports it and returns true, so the caller does
                // not treat the entry as a fit failure.
                return true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoDataTableFitTest(OrientationEnum orientation, ArrayList dataTableEntries, int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            RectangleF valueRect;
            RectangleF totalRect;
            IDataTable dataTableChart;
            int maxWrapCount;
            bool cagrColumnExists;
            DataTableEntry firstEntry;
            float headerRectMargin;
            RectangleF headerRect;
            try
            {
                dataTableChart = chart as IDataTable;
                if (dataTableChart == null)
                    return;

                // The wrap count and CAGR flag are worked out once for the whole table and shared
                // by all its entries.
                maxWrapCount = DataTableUtility.GetMaxValueEntryCount(dataTableEntries);
                cagrColumnExists = dataTableChart.CagrColumnExists(dataTableEntries);

                GetDataTableRects(orientation, out headerRect, out valueRect, out totalRect);
                for (int i = 0; i < dataTableEntries.Count; i++)
                {
                    firstEntry = (DataTableEntry)dataTableEntries[i];
                    // Each entry is laid out in whatever space the entries before it left over.
                    firstEntry.CalculateLabels(orientation, headerRect, valueRect, totalRect, cagrColumnExists, maxWrapCount);

                    AllLabelsFit(firstEntry, fontPointMax, fontPointMin, fontPointDecrement,
                        fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                    // The first entry that cannot fit stops the test; the entries after it are not
                    // laid out or fitted in this call.
                    if (!firstEntry.Fit)
                        return;

                    /// <summary>
                    ///The Fit test has succeeded
                    /// </summary>
                    if (orientation == OrientationEnum.Horizontal)
                    {
                        // A fitted horizontal entry takes its total height from the top of all
                        // three rectangles, so the next entry starts directly below it.
                        headerRectMargin = firstEntry.TotalHeight;
                        headerRect.Y += headerRectMargin;
                        valueRect.Y += headerRectMargin;
                        totalRect.Y += headerRectMargin;
                        headerRect.Height -= headerRectMargin;
                        valueRect.Height -= headerRectMargin;
                        totalRect.Height -= headerRectMargin;
                        ///<summary>
                        ///the total rect and header rect reside on y axis
                        /// therefore their height must be subtracted
                        ///</summary>
                    }
                    else
                    {
                        // A fitted vertical entry takes its widest label plus 100 from the left of
                        // all three rectangles. For a header at X 0, width 5000, with a widest
                        // label of 1200, the next header starts at X 1300 with width 3700.
                        headerRectMargin = firstEntry.MaxLabelWidth + 100;
                        ///<summary>
                        ///the total rect and header rect reside on x axis
                        /// therefore their width must be subtracted
                        ///</summary>
                        headerRect.Width -= headerRectMargin;
                        valueRect.Width -= headerRectMargin;
                        totalRect.Width -= headerRectMargin;
                        headerRect.X += headerRectMargin;
                        valueRect.X += headerRectMargin;
                        totalRect.X += headerRectMargin;
                    }
                }
            }
            catch (Exception e)
            {
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(233100));
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoFixedWidthDataTableFitTest(ArrayList tableEntries, int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            try
            {
                // Entries keep their existing label rectangles here, and every entry is fitted
                // even if an earlier one fails.
                if (chart is IDataTable)
                {
                    foreach (DataTableEntry dataTableEntry in tableEntries)
                    {
                        AllLabelsFit(dataTableEntry, fontPointMax, fontPointMin, fontPointDecrement,
                            fontPointSmartPlaceMin, ref fitCount, ref totalCount);

                    }
                }
            }
            catch (Exception e)
            {
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(233152));
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void CheckColumnSpace(OrientationEnum orientation, ArrayList tableEntries, int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin)
        {
            int maxWrapCount;
            int fitCount;
            int totalCount;
            try
            {
                IDataTable dataTableChart = chart as IDataTable;
                int AbleColumns = 0;
                if (dataTableChart != null)
                {
                    ///<summary>
                    ///Try placing the entries in a decreasing number of wrapped columns
                    ///</summary>
                    maxWrapCount = tableEntries.Count;
                    // Column counts are tried from one per entry downward, and the first count at
                    // which every slot shows its table is kept.
                    while (maxWrapCount > 0)
                    {
                        // Each try lays out all entries again, so entries beyond the current count
                        // collapse to zero size.
                        LayoutWrappedColumns(orientation, tableEntries, maxWrapCount);

                        AbleColumns = 0;
                        for (int tableEntryIndex = 0; tableEntryIndex < maxWrapCount; tableEntryIndex++)
                        {
                            // Counters start at zero for each entry, and the smart-place minimum
                            // is passed as 0.
                            fitCount = 0;
                            totalCount = 0;
                            DataTableEntry tableEntry = (DataTableEntry)tableEntries[tableEntryIndex];
                            AllLabelsFit(tableEntry, fontPointMax, fontPointMin, fontPointDecrement,
                                0, ref fitCount, ref totalCount);
                            // A slot counts as usable only when its entry still shows its data
                            // table after fitting.
                            if (tableEntry.ShowDataTable)
                                AbleColumns++;
                        }
                        // With 5 entries where only 3 columns can show, the counts 5 and 4 fail
                        // and 3 succeeds, leaving AbleColumns at 3. If even 1 column fails, the
                        // loop ends with AbleColumns from that last try.
                        if (AbleColumns == maxWrapCount)
                            break;

                        /// <summary>
                        ///There is a need to keep on wrapping
                        ///</summary>
                        maxWrapCount--;
                    }

                    ///<summary>
                    /// no more wrapping
                    ///</summary>
                    for (int i = AbleColumns; i < tableEntries.Count; i++)
                    {
                        // Entries from AbleColumns onward have their labels reset, which covers
                        // the entries that got no slot. An empty list skips both loops.
                        DataTableEntry tableEntry = (DataTableEntry)tableEntries[i];
                        tableEntry.ResetLabels();
                    }
                }
            }
            catch (Exception e)
            {
                ShowFitTestErrorMessage(e, EncodedStrings.Table.GetString(233202));
            }
        }

    }
}
