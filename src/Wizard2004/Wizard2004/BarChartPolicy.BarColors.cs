using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Base chart policy for all bar chart variations.
    /// Bar (Cluster/Segment) chart, Bar Growth line chart, and Stacked Bar charts.
    /// </summary>
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        #region Colors

        public new object GetBarsStyle(ArrayList bars)
        {
            // An empty selection has no style to report.
            if (bars.Count == 0)
                return null;
            else if (bars[0] is ICustomStyle)
            {
                AreaStyleMuliselect barsSyle = new AreaStyleMuliselect((bars[0] as ICustomStyle).Style);
                foreach (ICustomStyle barStyle in bars)
                {
                    // Every bar's style, including the first one used as the seed, is folded into
                    // one multiselect style. Each element after the first must also implement
                    // ICustomStyle, or the foreach cast throws.
                    barsSyle.Merge(barStyle.Style);                                        
                }
                return barsSyle;
            }
            else
                return null;
               
        }

        public void UpdateStyleDisplayByBars(ArrayList barsList, FormatChartStyleEnum chartStyle)
        {
            // Nothing is done for a null or empty list, or when the first element is not an IBar.
            if (barsList == null || barsList.Count == 0 || !(barsList[0] is IBar))
                return;

            SortedList sortedAbsoluteValues = GetDrawOrders(barsList.Count, chartStyle);

            foreach (IBar bar in barsList)
            {
                // Bars without ICustomStyle are skipped, but they still take up positions counted
                // by IndexOf.
                if (barsList != null && bar is ICustomStyle)
                {
                    // The sorted list is looked up by the bar's position in barsList. IndexOf
                    // returns the first match, so a bar listed twice gets the same color and
                    // pattern both times.
                    DrawOrder d = (DrawOrder)sortedAbsoluteValues[barsList.IndexOf((bar as ICustomStyle))];
                    UpdateBarStyle(bar, d.Color, d.Pattern);
                }
            }
        }

        void UpdateBarStyle(IBar b, WizColor color, PatternStyle pattern)
        {
            ICustomStyle s = b as ICustomStyle;
            if (s != null)
            {
                // The bar's own style must be set first, because the segment pass reads color and
                // pattern back from barStyle.Style rather than from the arguments.
                s.UpdateStyleSettings(color, pattern);

                if(b is ClusterBar)
                    UpdateBarStyleBySeriesSegments(b as ClusterBar, color, pattern, s);

                // The legend keeps its own copy of item styles, so it must be told about each
                // change.
                if (s is ILegendItemStyle)
                //Necessary for legend update
                    legend.UpdateLegendItem(s as ILegendItemStyle);
            }
        }

        public void UpdateBarColor(IBar b, WizColor color, bool isCustom)
        {
            ICustomStyle s = b as ICustomStyle;

            if (s != null)
            {
                s.SetColor(color, isCustom);

                if (b is ClusterBar)
                    UpdateBarStyleBySeriesSegments(b as ClusterBar, color, null, s);               
            }
        }

        void UpdateBarPattern(IBar b, PatternStyle pattern, bool isCustom)
        {
            ICustomStyle s = b as ICustomStyle;

            if (s != null)
            {
                s.SetPattern(pattern, isCustom);

                if (b is ClusterBar)
                    UpdateBarStyleBySeriesSegments(b as ClusterBar, null, pattern, s);
            }
        }

        /// <summary>
        /// Updates segment stylebased on the bar style settings.
        /// </summary>
        void UpdateBarStyleBySeriesSegments(ClusterBar b, WizColor color, PatternStyle pattern, ICustomStyle barStyle)
        {
            foreach (ISegment dataSegment in b.BarsSegmentsDisplayOrder)
            {
                ICustomStyle cs = dataSegment as ICustomStyle;
                ICustomStyle ss = dataSegment.Series as ICustomStyle;
                 
                if (cs != null && ss != null)
                {
                    WizColor segmentColor;


                    // A null color means this call changes only the pattern, so segment colors are
                    // left as they are.
                    if (color != null)
                    {
                        //Set Series segment color equal to selected bar style color
                        //However, if there is a color for a segment in the spreadsheet that one should take priority
                        segmentColor = barStyle.Style.Color;
                        // A back color on the segment's spreadsheet cell takes priority over the
                        // bar color when spreadsheet colors are enabled. Both the cell and its
                        // BackColor must be non-null.
                        if (this.UseColorsFromSpreadsheet && this.ChartDataArray[dataSegment.RowIndex, dataSegment.ColumnIndex] != null && this.ChartDataArray[dataSegment.RowIndex, dataSegment.ColumnIndex].BackColor != null)
                            segmentColor = this.ChartDataArray[dataSegment.RowIndex, dataSegment.ColumnIndex].BackColor;

                        // A custom color on the segment or on its series is kept. The bar color is
                        // then skipped, and so is the spreadsheet color.
                        if (!((cs.Style as AreaStyle).IsColorCustom || ss.Style.IsColorCustom))
                            cs.SetColor(segmentColor, false);
                    }

                    if (pattern != null)
                    { 
                        // A segment with a custom pattern is skipped entirely. This is safe only
                        // because the pattern step is the last work for each segment.
                        if (cs.Style.IsPatternCustom)
                            continue;

                        //Set Series segment pattern equal to selected bar style pattern
                        if (!ss.Style.IsPatternCustom)
                            cs.SetPattern( barStyle.Style.Pattern, false);
                    }
                }
            }
        }

        /// <summary>
        /// Set custom bar color.
        /// </summary>
        /// <param name="colIndex">The column index of bar to be recolored.</param>
        /// <param name="wColor">Color of the bar.</param>
        public void SetCustomBarColor(int colIndex, WizColor wColor)
        {
            // The bar is marked custom, so recoloring by display order will not override it.
            if (bars[colIndex] is ICustomStyle)
                (bars[colIndex] as ICustomStyle).SetColor(wColor, true);
        }

        /// <summary>
        /// Set custom bar color of with display order index.
        /// </summary>
        /// <param name="colIndex">The column index of bar to be recolored.</param>
        /// <param name="colorIndex">Color index of the bar to be recolored.</param>
        public void SetCustomBarColor(int colIndex, int colorIndex)
        {
            // Zero and negative indices leave the bar unchanged. Only positive display order
            // indices are looked up.
            if (colorIndex > 0)
            {
                WizColor c = WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);
                ICustomStyle s = bars[colIndex] as ICustomStyle;
                if (s != null)
                    s.SetColor(c, true);
            }
        }

        /// <summary>
        /// Set custom bar pattern by pattern display order index.
        /// </summary>
        /// <param name="colIndex">The column index of bar to be pattern recolored.</param>
        /// <param name="patternIndex"> Index of pattern defined with the PatternStyle.get</param>
        public void SetCustomBarPattern(int colIndex, int patternIndex)
        {
            // Zero and negative indices leave the bar's pattern unchanged.
            if (patternIndex > 0)
            {
                ICustomStyle s = bars[colIndex] as ICustomStyle;       
                if (s != null)
                {
                    PatternStyle p = PatternStyle.WizardPatterns.GetByDisplayOrderUI(patternIndex);
                    s.SetPattern(p, true);
                }
            }
        }
        #endregion
    }
}
