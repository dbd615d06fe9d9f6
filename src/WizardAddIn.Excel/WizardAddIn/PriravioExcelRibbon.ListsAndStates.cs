/*
 * Supplies the ribbon callbacks for labels, dynamic lists and control states, reading the current
 * chart from Session and SessionUI each time the ribbon asks. Each dynamic list (spell-check
 * languages, fonts, font sizes, timeline date formats, zoom) comes as a count, a per-index ID and
 * label, and a selected ID built with the same prefix and space rule as the item IDs. Visibility,
 * enablement and pressed state switch on the control's Tag and test which interfaces or policy
 * classes the chart implements. Toggle handlers send the Tag to the chart form as a command, then
 * refresh the ribbon.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Wizard2004;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace WizardAddin
{
	public partial class PriravioExcelRibbon : Microsoft.Office.Core.IRibbonExtensibility
	{
        /// <summary>
        /// Chooses the wording by chart shape: cluster and stacked bar charts get the bars wording,
        /// and every other chart, including one that implements neither interface, gets the series
        /// wording.
        /// </summary>
        public string getBarsLabel(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            if (currentChart is IClusterBars || currentChart is IStackedBars)
                return Resources.Show_in_Bars;
            else
                return Resources.Show_in_Series;
        }

        /// <summary>
        /// Same bar-versus-series test as getBarsLabel, so the description always agrees with the
        /// label shown beside it.
        /// </summary>
        public string getBarsLabelsDesc(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            if (currentChart is IClusterBars || currentChart is IStackedBars)
                return Resources.Show_Segment_labels_in_First_B;
            else
                return Resources.Show_Hide_Series_labels;
        }

        /// <summary>
        /// Returns a menu element in the custom UI namespace with no child items, so the dynamic
        /// menu fed by this callback opens empty; any items would have to be appended between the
        /// opening tag and the closing tag below.
        /// </summary>
        public string getSeriesLabelsItems(IRibbonControl control)
        {
            var sb = new StringBuilder(@"<menu xmlns=""" + OfficeCustomUINameSpace + @""" >");

            sb.Append("</menu>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the Hide text only when the chart has a legend and that legend is currently
        /// visible; charts without a legend fall through to Show.
        /// </summary>
        public string getLegendLabel(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            if (currentChart is ILegend && (currentChart as ILegend).Legend.Visible)
                return Resources.Hide;
            else
                return Resources.Show;
        }

        /// <summary>
        /// Fixed label, independent of the chart.
        /// </summary>
        public string getPMLabel(IRibbonControl control)
        {
            return Resources.Apply_PM_Settings;
        }

        public string getPMDesc(IRibbonControl control)
        {
            return Resources.Apply_Preference_Manager_Setti;
        }

        /// <summary>
        /// With no chart form yet the combined text is returned, so the button reads as the broader
        /// command before any chart exists; afterwards only charts that are both bar-formattable
        /// and series charts keep it.
        /// </summary>
        public string FormatBarsSeriesText(IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null)
                return WizardAddIn.Properties.Resources.Format_Bars_and_Series;

            var currentChart = Session.ChartPolicy;
            if (currentChart is IFormatBars && currentChart is ISeriesChart)
                return Resources.Format_Bars_and_Series;
            else
                return Resources.Format_Series;
        }

        /// <summary>
        /// Mirrors FormatBarsSeriesText: the combined label when there is no form, or when the
        /// chart implements both IFormatBars and ISeriesChart, otherwise the series-only label.
        /// </summary>
        public string FormatBarsSeriesLabel(IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null)
                return Resources.Bars_and_Series;

            var currentChart = Session.ChartPolicy;
            if (currentChart is IFormatBars && currentChart is ISeriesChart)
                return Resources.Bars_and_Series;
            else
                return Resources.Series;
        }

        /// <summary>
        /// Returns null while the chart form is missing or hidden, unlike the text and label
        /// callbacks, which still return text when the form is missing.
        /// </summary>
        public Bitmap FormatBarsSeriesImage(IRibbonControl control)
        {
            Bitmap buttonImage = null;

            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible )
                return buttonImage;

            var currentChart = Session.ChartPolicy;
            // The image key follows the same two-interface test as the label, keeping icon and
            // caption in step.
            if (currentChart is IFormatBars && currentChart is ISeriesChart)
                buttonImage = (Bitmap)WizardAddIn.Properties.Resources.ResourceManager.GetObject("Format_Bars_Series");
            else
                buttonImage = (Bitmap)WizardAddIn.Properties.Resources.ResourceManager.GetObject("Format_Series1");

            return buttonImage;

        }

        /// <summary>
        /// Item count for the language dropdown; the ID and label callbacks below are then asked
        /// for indexes 0 through this count minus one.
        /// </summary>
        public long GetLanguagesCount(IRibbonControl control)
        {
            return Wizard2004.SpellChecker.DisplayLanguages.Count;
        }

        /// <summary>
        /// The ID is "languageID_" plus the language's ID, the same form GetSelectedLanguage
        /// builds, so the ribbon can match the current language to one of these items.
        /// </summary>
        public string GetLanguagesID(IRibbonControl control, int itemIndex)
        {
            return string.Format("languageID_{0}", Wizard2004.SpellChecker.DisplayLanguages.GetByIndex(itemIndex).To<Wizard2004.SpellChecker.SpellCheckLanguage>().ID) ;
        }

        /// <summary>
        /// The visible text is the language's local name, taken from the same indexed entry as the
        /// ID.
        /// </summary>
        public string GetLanguagesLabel(IRibbonControl control, int itemIndex)
        {
            return Wizard2004.SpellChecker.DisplayLanguages.GetByIndex(itemIndex).To<Wizard2004.SpellChecker.SpellCheckLanguage>().NameLocal;
        }

        public string GetCheckSpellingLabel(IRibbonControl control)
        {
            return Resources.Check_Spelling;
        }
        

        /// <summary>
        /// Must produce the exact string that GetLanguagesID gives for the current language,
        /// otherwise no item shows as selected.
        /// </summary>
        public string GetSelectedLanguage(IRibbonControl control)
        {
            return string.Format("languageID_{0}", Wizard2004.SpellChecker.CurrentLanguage.ID);
        }

        // Fonts Latin

        public long GetLatinFontsCount(IRibbonControl control)
        {
            // The font list is offered only for the new Gantt chart policy; for any other chart
            // the count is 0 and the dropdown is empty, so the ID and label callbacks are not
            // asked for items.
            if (Session.Chart as NewGantt.AbsoluteGantChartPolicy_New != null)
            {
                return ChartLatinFonts.Count;
            }

            return 0;            
        }

        /// <summary>
        /// Spaces become underscores, so "Times New Roman" gives the ID
        /// "latinFontID_Times_New_Roman"; GetSelectedFont applies the same rule to the chart's
        /// default font name.
        /// </summary>
        public string GetFontsID(IRibbonControl control, int itemIndex)
        {
            return string.Format("latinFontID_{0}", ChartLatinFonts[itemIndex].Replace(" ", "_"));
        }

        public string GetFontsLabel(IRibbonControl control, int itemIndex)
        {
            // The label keeps the original name with its spaces; only the ID is rewritten.
            return ChartLatinFonts[itemIndex];
        }

        public string GetSelectedFont(IRibbonControl control)
        {
            // Builds the selected ID from the chart's default font with the same prefix and
            // underscore rule as GetFontsID, so a font absent from ChartLatinFonts leaves no item
            // selected.
            return string.Format("latinFontID_{0}", Session.Chart.DefaultFontName.Replace(" ", "_"));
        }

        // Fonts Asian
        public long GetAsianFontsCount(IRibbonControl control)
        {
            // Same rule as the Latin list: 0 items unless the chart is the new Gantt policy.
            if (Session.Chart as NewGantt.AbsoluteGantChartPolicy_New != null)
            {
                return ChartAsianFonts.Count;
            }

            return 0;           
        }

        public string GetAsianFontsID(IRibbonControl control, int itemIndex)
        {
            // Uses its own "asianFontID_" prefix so Asian and Latin items with the same font name
            // still get distinct IDs.
            return string.Format("asianFontID_{0}", ChartAsianFonts[itemIndex].Replace(" ", "_"));
        }

        public string GetAsianFontsLabel(IRibbonControl control, int itemIndex)
        {
            return ChartAsianFonts[itemIndex];
        }

        public string GetSelectedAsianFont(IRibbonControl control)
        {
            // Matches GetAsianFontsID's format, built from the chart's default Asian font name.
            return string.Format("asianFontID_{0}", Session.Chart.DefaultAsianFontName.Replace(" ", "_"));
        }

        // Font Sizes
        public long GetFontSizeCount(IRibbonControl control)
        {
            // Font sizes, like the font lists, are only listed for the new Gantt policy.
            if (Session.Chart as NewGantt.AbsoluteGantChartPolicy_New != null)
            {
                return ChartFontSizes.Count;
            }

            return 0;       
        }

        public string GetFontSizeID(IRibbonControl control, int itemIndex)
        {
            // Sizes are used as they are, with no space replacement, for example "12" gives
            // "FontSizeID_12".
            return string.Format("FontSizeID_{0}", ChartFontSizes[itemIndex]);
        }

        public string GetFontSizeLabel(IRibbonControl control, int itemIndex)
        {
            return ChartFontSizes[itemIndex];
        }

        public string GetSelectedFontSize(IRibbonControl control)
        {          
            // The selected size is read from the Gantt style controller's header font size and
            // formatted the same way as the item IDs.
            return string.Format("FontSizeID_{0}", (Session.Chart as NewGantt.AbsoluteGantChartPolicy_New).StyleController.HeaderFontSize);
        }

        // Day ,months, quarter, weeks, years format

        public long GetFormatsCount(IRibbonControl control)
        {
            // Without a Gantt chart policy the format lists report no items.
            if (Session.ganttChartPolicy == null)
                return 0;

            // The control's Tag names the timeline level; each level has its own formatter with
            // its own list of available patterns, and unknown tags give 0 items.
            switch (control.Tag.ToString()) 
            {
                    
                case "years":
                    return years.GetAvailableFormats().Length;                   
                case "quarters":
                    return quarters.GetAvailableFormats().Length;
                case "months":
                    return months.GetAvailableFormats().Length;
                case "weeks":
                    return weeks.GetAvailableFormats().Length;                    
                case "days":
                    return days.GetAvailableFormats().Length;
                default: return 0;
            }       
        }

        /// <summary>
        /// Item IDs are "formatID_" plus the pattern with spaces turned into underscores; two
        /// patterns differing only by a space versus an underscore would therefore get the same ID.
        /// </summary>
        public string GetFormatsID(IRibbonControl control, int itemIndex)
        {
            switch (control.Tag.ToString())
            {
                case "years":
                    return string.Format("formatID_{0}", years.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "quarters":
                    return string.Format("formatID_{0}", quarters.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "months":
                    return string.Format("formatID_{0}", months.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "weeks":
                    return string.Format("formatID_{0}", weeks.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "days":
                    return string.Format("formatID_{0}", days.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                default: return string.Empty;                    
            }            
        }

        /// <summary>
        /// Each label shows a live sample, the level's range start date rendered with the pattern,
        /// followed by the pattern itself in parentheses, so with sample S and pattern P the item
        /// reads "S (P)".
        /// </summary>
        public string GetFormatsLabel(IRibbonControl control, int itemIndex)
        {
            switch (control.Tag.ToString())
            {
                case "years":
                    return string.Format("{0} ({1})", 
                        years.Format(years.Range.StartDate, years.GetAvailableFormats()[itemIndex]), 
                        years.GetAvailableFormats()[itemIndex]);
                case "quarters":
                    return string.Format("{0} ({1})", 
                        quarters.Format(quarters.Range.StartDate, quarters.GetAvailableFormats()[itemIndex]),
                        quarters.GetAvailableFormats()[itemIndex]);
                case "months":
                    return string.Format("{0} ({1})", 
                        months.Format(months.Range.StartDate, months.GetAvailableFormats()[itemIndex]),
                        months.GetAvailableFormats()[itemIndex]);
                case "weeks":
                    return string.Format("{0} ({1})", 
                        weeks.Format(weeks.Range.StartDate, weeks.GetAvailableFormats()[itemIndex]),
                        weeks.GetAvailableFormats()[itemIndex]);
                case "days":
                    return string.Format("{0} ({1})", 
                        days.Format(days.Range.StartDate, days.GetAvailableFormats()[itemIndex]),
                        days.GetAvailableFormats()[itemIndex]);
                default: return string.Empty;
            }            
        }

        /// <summary>
        /// Builds the selected ID from the level's current FormatString with the same prefix and
        /// underscore rule as GetFormatsID, so the active pattern is highlighted when it is one of
        /// the available ones.
        /// </summary>
        public string GetSelectedFormat(IRibbonControl control)
        {
            switch (control.Tag.ToString())
            {
                case "years":
                    return string.Format("formatID_{0}", years.FormatString.Replace(" ", "_"));                    
                case "quarters":
                    return string.Format("formatID_{0}", quarters.FormatString.Replace(" ", "_"));
                case "months":
                    return string.Format("formatID_{0}", months.FormatString.Replace(" ", "_"));
                case "weeks":
                    return string.Format("formatID_{0}", weeks.FormatString.Replace(" ", "_"));
                case "days":
                    return string.Format("formatID_{0}", days.FormatString.Replace(" ", "_"));
                default: return string.Empty;
            }            
        }    

#region Zoom

        /// <summary>
        /// The zoom list is a fixed set of entries shared by the count, label and selection
        /// callbacks.
        /// </summary>
        public long GetZoomCount(IRibbonControl control)
        {
            return zoomList.Count;
        }

        public string GetZoomLabel(IRibbonControl control, int itemIndex)
        {
            return zoomList[itemIndex];
        }

        /// <summary>
        /// Stores the picked entry in selectedZoom and sends the chart form a command of "Zoom%"
        /// plus that entry, so an entry "75%" becomes "Zoom%75%".
        /// </summary>
        public void SetSelectedZoom(IRibbonControl control, string selectedId, int itemIndex)
        {
            selectedZoom = zoomList[itemIndex];
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands("Zoom%" + selectedZoom, false);            
        }

        public string GetSelectedZoom(IRibbonControl control)
        {
            // With no visible chart form the shown zoom resets to "100%".
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                selectedZoom = "100%";
            else
            {
                // The session zoom is a fraction; it is scaled to a percentage and formatted with
                // no decimals in the current culture, so 0.874 becomes "87%".
                double chartCurrentZoomPercentage = SessionUI.ChartControlZoomPercentage;
                selectedZoom = (chartCurrentZoomPercentage * 100).ToString("N0") + "%";             
            }
            
            // The result is also kept in selectedZoom, the same field SetSelectedZoom writes.
            return selectedZoom;
        }

        #endregion

        #region Ribbon Item Visibility, Enablement

        /// <summary>
        /// Enable callback shared by many controls, chosen by Tag; tags not listed below, and every
        /// tag while the chart form is missing or hidden, are disabled.
        /// </summary>
        public bool EnableDisableRibbonItems(IRibbonControl control)
        {
            bool enable = false;

            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                return enable;
            // Any exception while reading chart state leaves enable at the value it had before the
            // throw, which is false for every case below, so a failing check disables the control.
            try 
            {
                var currentChart = Session.Chart;
                switch (control.Tag)
                {
                    case "FormatLegend":
                        // Legend formatting needs a legend that is visible; the legend-key command
                        // additionally needs legend items to be selected.
                        enable = (currentChart is ILegend) && (currentChart as ILegend).Legend.Visible; break;
                    case "FormatLegendKey":
                        enable = (currentChart is ILegend) && (currentChart as ILegend).Legend.LegendItemsSelected; break;
                    case "Undo":
                        enable = true; break;
                    case "Redo":
                        enable = true; break;
                    case "ResetMargins":
                        // Takes the chart view's resize mode when a view exists and falls back to
                        // the session-level mode otherwise; IsItemPressed uses the same expression
                        // for the margins toggle.
                        enable = (SessionUI.ChartView?.ResizeMode ?? SessionUI.ResizeMode); break;
                    case "RestoreAllGrowthLines":
                        // Restore is enabled only if at least one growth line, or its label, has
                        // left the default status; a chart whose growth lines are all at default
                        // keeps it disabled.
                        if ((currentChart is IGrowthLines) && (currentChart as IGrowthLines).GrowthLines.Count > 0)
                        {
                            var enableRestoreAllGrowthLines = false;

                            // Stops at the first changed line, since one is enough to enable the
                            // command.
                            foreach (WizardGrowthLine item in (currentChart as IGrowthLines).GrowthLines)
                            {
                                if (item.LineStatus != AdornmentLineStatus.Default || item.Label.Status != LabelStatusEnum.Default)
                                {
                                    enableRestoreAllGrowthLines = true;
                                    break;
                                }
                            }

                            if (enableRestoreAllGrowthLines)
                                enable = true;
                            else
                                enable = false;
                        }
                        else
                            enable = false;                        
                        break;
                    case "RemoveAllGrowthLines":
                        // Removing needs at least one growth line to exist, whatever its status.
                        if ((currentChart is IGrowthLines) && (currentChart as IGrowthLines).GrowthLines.Count > 0)
                            enable = true;
                        else
                            enable = false; break;
                    case "RunFitTest":
                        // The fit test can run only while labels are locked, the reverse of the
                        // pressed state IsItemPressed reports for the lock toggle.
                        enable = currentChart.LabelsLocked; break;
                    //SHOW
                    case "ShowSeriesText":              
                    // All these label display choices are disabled while the hide-all labels tool
                    // is checked.
                    case "ShowValueAndText":
                    case "ShowValues":
                    case "ShowValueOnly":
                    case "ShowValueAndPercent":
                    case "ShowPercentOnly":
                    case "NumberOnly":
                    case "PercentOnly":
                    case "NumberAndPercent":
                    case "ShowLineSegmentValues":
                    case "ShowLinesSeriesText":
                    case "ShowLinesValueAndText":
                    case "ShowLinesValues":
                        enable = !ToolBarManager.IsToolChecked("menuLabelsHideAll"); break;
                    case "TransposeChart":
                        // Transposing is not offered for bubble, scatter or either kind of Gantt
                        // chart.
                        enable = !(currentChart is IBubbleChart || currentChart is IScatterChart ||
                                    currentChart is IGanttChartPolicy || currentChart is NewGantt.AbsoluteGantChartPolicy_New); break;
                    case "years":                        
                        // The five timeline levels return directly: each format dropdown is
                        // enabled only on the new Gantt policy and only while its timeline row is
                        // visible; the same tags drive the format list callbacks above.
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Year].Visible;
                    case "quarters":
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Quarter].Visible;
                    case "months":
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Month].Visible;
                    case "weeks":
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Week].Visible;
                    case "days":
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Day].Visible;
                }

                return enable;             
            }
            catch
            {
                return enable;
            }
        }

        /// <summary>
        /// Visibility callback chosen by Tag; everything is hidden while the chart form is missing
        /// or hidden, and unknown tags are hidden.
        /// </summary>
        public bool IsRibbonItemVisible(IRibbonControl control)
        {
            
                if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible )
                    return false;

                var currentChart = Session.Chart;
                switch (control.Tag)
                {
                    case "AxesLayout":
                        return currentChart is IChartAxesLayout;
                    case "AxesLayoutVertical":
                        // SupportedOrientations is tested as bit flags, so a chart supporting both
                        // orientations shows both the vertical and horizontal buttons.
                        return (currentChart is IChartAxesLayout)
                            && ((currentChart as IChartAxesLayout).SupportedOrientations & ChartOrientation.Vertical) != 0;
                    case "AxesLayoutHorizontal":
                        return (currentChart is IChartAxesLayout)
                        && ((currentChart as IChartAxesLayout).SupportedOrientations & ChartOrientation.Horizontal) != 0;
                    case "AxesLayoutSwapYAxis":
                        return (currentChart is IChartAxesLayout) && (currentChart as IChartAxesLayout).SupportYaxisSidesSwap;
                    case "AxesLayoutReverseXAxis":
                        return (currentChart is IChartAxesLayout) && (currentChart as IChartAxesLayout).SupportCategoricalReverse;
                    case "ColorsFromSpreadsheet":
                        // Requires the bar, bubble and scatter policy while excluding line, pie,
                        // area and XY policies.
                        return currentChart is BarBubbleScatterChartPolicy && !(currentChart is LineChartPolicy
                            || currentChart is PieChartPolicy
                            || currentChart is AreaChartPolicy
                            || currentChart is XYChartPolicy);
                    case "UseLineStyles":
                        return currentChart is ILineChart;
                    case "UseChartBackground":
                        // The background option appears only for chart policies that have a
                        // background colour set.
                        return (currentChart is IChartPolicy) && (currentChart as IChartPolicy).ChartBackgroundColor != null;
                    case "LabelsShowFirstBarOnly":
                    case "LabelsShowLastBarOnly":
                        return currentChart is IClusterBars || currentChart is IStackedBars;
                    case "LabelsShowOutside":
                        return currentChart is IPieChart || currentChart is IAreaSeries;
                    case "ShowSeriesText":                      
                    case "ShowValueAndText":
                    case "ShowValues":
                    case "ShowValueOnly":
                    case "ShowValueAndPercent":
                    case "ShowPercentOnly":
                    case "NumberOnly":
                    case "PercentOnly":
                    case "NumberAndPercent":
                        // Segment value choices appear for charts with segment values except line
                        // charts, which get the separate line-specific tags below.
                        return (currentChart is ISegmentValues) && !(currentChart is LineChartPolicy); 
                    case "ShowLinesSeriesText":                      
                    case "ShowLinesValueAndText":
                    case "ShowLinesValues":
                        return currentChart is LineChartPolicy;
                    case "ShowHideLegend":
                    case "FormatLegend":
                        return currentChart is ILegend;
                    case "FormatAxes":
                        return currentChart is IFormatAxes;
                    case "NormativeBand":
                        return currentChart is INormativeBand;
                    case "RegressionLines":
                        return currentChart is IRegressionLines;
                    case "GrowthShare":
                        return currentChart is IGrowthShare;
                    case "QuadrantLines":
                        // Quadrant lines are hidden on regression and growth-growth charts even
                        // when those charts implement IQuadrantLines.
                        return !(currentChart is IRegressionLines) && !(currentChart is IGrowthGrowth) && (currentChart is IQuadrantLines);
                    case "AverageLines":
                        return currentChart is ILinearYAxis || currentChart is ILinearY2Axis;
                    case "VerticalLines":
                        return currentChart is IVerticalLines && (currentChart as IVerticalLines).VerticalLinesAvailable;
                    case "BarComparisonLines":
                        return currentChart is IBarComparisonLines && !(currentChart is MarimekkoChartPolicy);
                    case "SegmentComparisonLines":
                        return currentChart is ISegmentComparisonLines;
                    case "GrowthLines":
                        return currentChart is IGrowthLines;
                    case "GroupInsert":
                        // The insert group is shown if the chart supports at least one of the
                        // insertable line kinds listed.
                        return (currentChart is IGrowthLines || 
                            currentChart is ILinearYAxis || currentChart is ILinearY2Axis ||
                            currentChart is IBarComparisonLines || currentChart is IVerticalLines || currentChart is ISegmentComparisonLines);
                    case "ChartStyle":
                    case "GroupData":
                        return !(currentChart is NewGantt.AbsoluteGantChartPolicy_New);
                    case "FormatBars":
                        return currentChart is IFormatBars;
                    case "FormatSeries":
                    case "FormatNumbers":
                        // Series and number formatting are hidden for both kinds of Gantt chart.
                        return !(currentChart is IGanttChartPolicy) && !(currentChart is NewGantt.AbsoluteGantChartPolicy_New);
                    case "Tasks":  
                    case "Gridlines":
                    case "Headers":
                    case "ShowMSCustomLabel":
                    case "ShowMSDate":
                    case "ShowTLCustomLabel":
                    case "ShowTLDuration":
                    case "ShowTLEndDate":
                    case "ShowTLStartDate":
                    case "ShowGanttAll":
                    case "HideGanttAll":
                        // These items belong to the older Gantt policy only and are hidden on the
                        // new Gantt policy.
                        return currentChart is IGanttChartPolicy && !(currentChart is NewGantt.AbsoluteGantChartPolicy_New);
                    case "MulticolorShades":
                        // The two multicolour items are complementary: shades when palettes exist,
                        // chart style when they do not.
                        return SessionUI.Palettes != null;                        
                    case "MulticolorChartStyle":
                        return SessionUI.Palettes == null;                        
                    case "ShowLineSegmentValues":
                        // Line segment values need a bar chart that is also a line chart.
                        return (currentChart is IClusterBars || currentChart is IStackedBars) && currentChart is ILineChart;                        
                    case "ShowNetLineSegmentValues":
                        return currentChart is ISeriesAsNetLine;                        
                    case "ChartSegmentLinks":
                        return currentChart is ISegmentLinks;                        

                    case "OpenFullEditor":
                        // The full editor appears only when settings are loaded and the legacy
                        // editor is turned on.
                        return Settings.Current != null && Settings.Current.EnableLegacyEditor;

                    case "HideShowMargins":
                    case "MarginsLayout":
                    case "ChartZoom":
                    case "SplitLabelManager":
                    case "GroupFormatChart":
                    case "ExcelDataGroup":
                    case "FormatChart":
                    case "ChartProperties":
                        // Controls for standard charts, hidden on the new Gantt policy; the tags
                        // ending in 2 and the Gantt groups below are their counterparts shown only
                        // on that policy.
                        return !(currentChart is NewGantt.AbsoluteGantChartPolicy_New);
                    case "ChartZoom2":
                    case "HideShowMargins2":
                    case "GanttTasks":
                    case "GanttExtraColumns":
                    case "GanttCalendar":
                    case "GanttFonts":
                    case "GanttTimeline":
                    case "FormatChart2":
                    case "GroupInsertGantt":
                        return currentChart is NewGantt.AbsoluteGantChartPolicy_New;
                    case "Convert":
                        // Conversion needs the setting that allows applying preferences and
                        // running the fit test, and is hidden on the new Gantt policy.
                        return Settings.Current.EnableApplyPMandRunFitTest && !(currentChart is NewGantt.AbsoluteGantChartPolicy_New);
                    default:
                        return false;

                }
            
        }

        public bool IsSeriesLabelsVisible(IRibbonControl control)
        {
            // Reads ChartPolicy rather than Chart; a failure while reading it hides the series
            // labels control.
            try { return (Session.ChartPolicy is ISegmentValues || Session.ChartPolicy is IGanttChartPolicy); } 
            catch { return false; }
        }

        public bool IsBarsLabelsVisible(IRibbonControl control)
        {
            // Bar labels show on any chart except the two Gantt kinds, and the Gantt labels below
            // show only on the older Gantt, so the two are never visible together and both are
            // hidden on the new Gantt policy.
            try { return !(Session.Chart is IGanttChartPolicy) && !(Session.Chart is NewGantt.AbsoluteGantChartPolicy_New); }
            catch { return false; }
        }

        public bool IsGanttLabelsVisible(IRibbonControl control)
        {
            try { return (Session.Chart is IGanttChartPolicy) && !(Session.Chart is NewGantt.AbsoluteGantChartPolicy_New); }
            catch { return false; }
        }

        /// <summary>
        /// Linking to Excel is always enabled; linking a range needs the chart to be unlinked,
        /// while removing, refreshing, opening and auto-update need it to be linked, so the two
        /// groups are never enabled together.
        /// </summary>
        public bool enableLinkToExcel(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            switch (control.Tag)
            {
                case "LinkToExcel":
                    return true;
                case "LinkToExcelRange":
                    return (!(currentChart).HasLinkToExcel);
                case "RemoveLink":
                case "RefreshLink":
                case "OpenLinkedFile":
                case "ExcelAutoUpdate":
                    return currentChart.HasLinkToExcel;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This and IsChartNotAutoUpdated are exact complements of the same flag, so exactly one of
        /// the two controls reports true.
        /// </summary>
        public bool IsChartAutoUpdated(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            return currentChart.ExcelDataSourceAutoUpdate;
        }

        public bool IsChartNotAutoUpdated(IRibbonControl control)
        {
            var currentChart = Session.ChartPolicy;
            return !currentChart.ExcelDataSourceAutoUpdate;
        }

        /// <summary>
        /// Pressed-state callback chosen by Tag; nothing is pressed while the chart form is missing
        /// or hidden, and unknown tags report false.
        /// </summary>
        public bool IsItemPressed(IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                return false;
                  
             IChartPolicyBase currentChart = Session.Chart;
                switch (control.Tag)
                {
                    case "AxesLayoutVertical":
                        return currentChart.ChartOrientation == ChartOrientation.Vertical;
                    case "AxesLayoutHorizontal":
                        return currentChart.ChartOrientation == ChartOrientation.Horizontal;
                    case "AxesLayoutSwapYAxis":
                        // Swap and reverse count as pressed only when the chart both supports the
                        // feature and has it switched on.
                        return (currentChart is IChartAxesLayout) && (currentChart as IChartAxesLayout).SupportYaxisSidesSwap && (currentChart as IChartAxesLayout).YaxisSidesSwap;
                    case "AxesLayoutReverseXAxis":
                        return (currentChart is IChartAxesLayout) && (currentChart as IChartAxesLayout).SupportCategoricalReverse && (currentChart as IChartAxesLayout).CategoricalIsReverse;
                    case "HideShowMargins" :
                    case "HideShowMargins2":
                        return SessionUI.ChartView?.ResizeMode ?? SessionUI.ResizeMode;                   
                    case "ShowHideLegend":
                        return (currentChart is ILegend) && (currentChart as ILegend).Legend.Visible;
                    case "LockUnlockFitTest":
                        // The lock toggle reads as pressed when labels are unlocked.
                        return !(currentChart.LabelsLocked);
                    case "ShowLineSegmentValues":
                        return (currentChart is ISegmentValues) && (currentChart as ISegmentValues).ShowLineSegmentValues;
                        
                    case "ShowNetLineSegmentValues":
                        return (currentChart is ISeriesAsNetLine) && (currentChart as ISeriesAsNetLine).IncludeNetLineValues;
                    
                    case "ShowAutomaticSegmentLinks":
                        return (currentChart is ISeriesComparisonLines) && (currentChart as ISeriesComparisonLines).ShowComparisonLines;
                                               
                        //GANTT
                    case "StyleBulleted":
                        // The three style buttons split FirstBulletedLevel so exactly one is
                        // pressed on a new Gantt chart: 1 is Bulleted, 2 is Mixed, and any other
                        // value such as 0 or 3 is Boxes.
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel == 1;
                    case "StyleMixed":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel == 2;
                    case "StyleBoxes":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && 
                               (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel != 1 && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel != 2;
                    case "HeaderNoColumns":
                        // Header style maps one-to-one to the three header buttons by the
                        // TaskColumnHeaderStyle value.
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && 
                               (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksHeader.Style == NewGantt.TaskColumnHeaderStyle.OnlyTaskData;
                    case "HeaderOneColumn":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && 
                               (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksHeader.Style == NewGantt.TaskColumnHeaderStyle.GroupAndTaskData;
                    case "HeaderAllColumns":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && 
                               (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TasksHeader.Style == NewGantt.TaskColumnHeaderStyle.MultipleColumns;
                    case "ShowColumn1":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).ExtraColumn1Header.ColumnVisible;
                    case "ShowColumn2":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).ExtraColumn2Header.ColumnVisible;
                    case "ShowColumnsRight":
                        // Right and left read the same flag with opposite sense, so exactly one of
                        // the two is pressed on a new Gantt chart.
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).Layout.ExtraColumnsOnTheRight;
                    case "ShowColumnsLeft":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && !(currentChart as NewGantt.AbsoluteGantChartPolicy_New).Layout.ExtraColumnsOnTheRight;
                    case "ShowYears":
                        // Each timeline-level toggle reflects whether that level's header row is
                        // visible, the same flag that enables the matching format dropdown.
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Year].Visible;
                    case "ShowQuarters":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Quarter].Visible;
                    case "ShowMonths":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Month].Visible;
                    case "ShowWeeks":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Week].Visible;
                    case "ShowDays":
                        return (currentChart as NewGantt.AbsoluteGantChartPolicy_New) != null && (currentChart as NewGantt.AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Day].Visible;
                    default:
                        return false;
                }  
        }

        #endregion 

        /// <summary>
        /// Sends the control's Tag to the chart form as a command, then refreshes the ribbon,
        /// because the toggle's shown state comes from the chart through IsItemPressed rather than
        /// from isPressed.
        /// </summary>
        public void HideShowMargins(IRibbonControl control, bool isPressed)
        {
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag, false);           
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
        }

        /// <summary>
        /// Same pattern as HideShowMargins: the Tag is the command, and the refresh lets the legend
        /// toggle and the legend label re-read the chart.
        /// </summary>
        public void HideShowLegend(IRibbonControl control, bool isPressed)
        {
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag, false);    
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
        }

        /// <summary>
        /// Same pattern; after the refresh the lock toggle and the fit test enablement are read
        /// again from LabelsLocked.
        /// </summary>
        public void LockUnlockFitTest(IRibbonControl control, bool isPressed)
        {
            Globals.MainExcelAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands(control.Tag, false);                  
            Globals.MainExcelAddIn.theRibbon.RefreshRibbon();
        }

        /// <summary>
        /// Spelling is enabled only when at least one display language is available, matching a
        /// non-empty language list.
        /// </summary>
        public bool IsSpellingEnable(IRibbonControl control)
        {
            return Wizard2004.SpellChecker.DisplayLanguages.Count > 0;
        }

    }
}
