/*
 * Supplies the callbacks an Office ribbon calls for the chart editor's labels, descriptions, item
 * counts, item IDs and images, plus one dropdown action that sets a Gantt timeline format. Most
 * callbacks read the current chart from Wizard2004.Session.Chart or Session.ChartPolicy, test
 * which interfaces it implements, and return a matching resource string or bitmap. Gallery
 * callbacks work in sets: a count callback gives the number of items, then the label, ID and image
 * callbacks are called with each index below that count, so they must index the same list or enum.
 * Image callbacks also serve as check marks, returning the Check_Mark bitmap for an active option
 * and null otherwise, and several return nothing until the editor form is visible.
 * getShadePalettesItems builds menu XML whose buttons name callbacks of this class by string.
 */
using System;
using System.Linq;
namespace WizardAddin
{

    public partial class WizardRibbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        /// <summary>
        /// Dropdown action callback: the ribbon passes the chosen item's ID and zero-based index,
        /// and the control's tag picks which timeline interval (years, quarters, months, weeks or
        /// days) gets the new format string.
        /// </summary>
        public void SetTimelineFormat(Microsoft.Office.Core.IRibbonControl control, string selectedId, int selecteIndex)
        {
            // Format changes are ignored unless the editor form exists and is shown, so a stray
            // ribbon event with the form closed leaves the chart untouched.
            if (MainAddIn.chartEditor.PriravioForm == null || !MainAddIn.chartEditor.PriravioForm.Visible)
                return;
             

            // The chart is taken as the new Gantt policy type; the timeline header is keyed by
            // IntervalType, one entry per interval.
            NewGantt.AbsoluteGantChartPolicy_New policy = Wizard2004.Session.Chart as NewGantt.AbsoluteGantChartPolicy_New;

            // The tag selects one of the class's per-interval format sources; selecteIndex must
            // lie within that source's GetAvailableFormats() list, since the dropdown items are
            // expected to be listed in the same order. Example: tag "months" with index 2 assigns
            // the third available month format to the Month header.
            switch (control.Tag.ToString())
            {
                case "years":
                    policy.TimelinesHeader[NewGantt.IntervalType.Year].FormatString = years.GetAvailableFormats()[selecteIndex];
                    break;
                case "quarters":
                    policy.TimelinesHeader[NewGantt.IntervalType.Quarter].FormatString = quarters.GetAvailableFormats()[selecteIndex];
                    break;
                case "months":
                    policy.TimelinesHeader[NewGantt.IntervalType.Month].FormatString = months.GetAvailableFormats()[selecteIndex];
                    break;
                case "weeks":
                    policy.TimelinesHeader[NewGantt.IntervalType.Week].FormatString = weeks.GetAvailableFormats()[selecteIndex];
                    break;
                case "days":
                    policy.TimelinesHeader[NewGantt.IntervalType.Day].FormatString = days.GetAvailableFormats()[selecteIndex];
                    break;
                // An unrecognised tag changes no format, but the code below still recalculates the
                // chart and records an undo entry.
                default:
                    break;
            }

            // The chart is recalculated after the header format is set, so the new format shows in
            // the layout before the state is recorded.
            policy.RecalculateChart();

            // Pushes the modified policy onto the session undo stack as a ModifyChart step, after
            // the recalculation, so an undo returns to the state from before this format change.
            Wizard2004.Session.UndoStack.Add(policy, Wizard2004.UndoOperationEnum.ModifyChart);
        }

        public string getUndoRedoOpDescription(Microsoft.Office.Core.IRibbonControl control)
        {
            if (control.Tag == "Undo") return string.Empty;
            else return "";
        }
        /// <summary>
        /// Item count for the colour-style gallery; it shares the chartColorStyles list with
        /// getChartColorLabel, getChartColorItemID and getChartColorImage, which the ribbon calls
        /// once per index from 0 to this count minus one. With no list loaded it returns 0, so the
        /// ribbon asks for no items.
        /// </summary>
        public long getChartSchemesCount(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Wizard2004.SessionUI.chartColorStyles != null)
            {
                return Wizard2004.SessionUI.chartColorStyles.Count;
            }
            return 0L;
        }

        /// <summary>
        /// The label is the text after the first '%' in the entry's first key. Example: a key
        /// "ColorStyle%Black and White" yields "Black and White". A key without '%' makes the [1]
        /// index throw, which this method does not catch.
        /// </summary>
        public string getChartColorLabel(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            if (Wizard2004.SessionUI.chartColorStyles != null)
                return Wizard2004.SessionUI.chartColorStyles[index].Keys[0].Split('%')[1];
            return string.Empty;
        }

        /// <summary>
        /// The item ID is the entry's whole first key with every space removed, so
        /// "ColorStyle%Black and White" becomes "ColorStyle%BlackandWhite"; getCurrentChartColor
        /// builds its result the same way so the ribbon can match the selected item. With no list
        /// loaded the ID is empty.
        /// </summary>
        public string getChartColorItemID(Microsoft.Office.Core.IRibbonControl control, int itemIndex)
        {
            string result = string.Empty;
            if (Wizard2004.SessionUI.chartColorStyles != null)
            {
                result = Wizard2004.SessionUI.chartColorStyles[itemIndex].Keys[0].Replace(" ", string.Empty);
            }
            return result;
        }

        /// <summary>
        /// Returns the ID of the gallery item for the chart's current colour style, built as a
        /// prefix, a '%' and a resource name, then stripped of spaces exactly as
        /// getChartColorItemID strips its keys.
        /// </summary>
        public string getCurrentChartColor(Microsoft.Office.Core.IRibbonControl control)
        {
            // Starts from the No Shading ID; the default case below gives the same value for any
            // style not listed.
            string result = "ColorStyle%" + Wizard2004.Resources.No_Shading;
            object chart = Wizard2004.Session.Chart;
            // Either branch reads ChartStyle through IChartPolicyBase; a chart implementing
            // IChartPolicy is cast to IChartPolicyBase first, otherwise the chart itself is taken
            // as IChartPolicyBase.
            var a = chart is Wizard2004.IChartPolicy ? ((Wizard2004.IChartPolicyBase)(chart as Wizard2004.IChartPolicy)).ChartStyle : (chart as Wizard2004.IChartPolicyBase).ChartStyle;
            switch (a)
            {
                // Multicolor charts point at a shade palette: with palettes loaded the ID uses the
                // "ShadesPalettes%" prefix and the palette name the chart form shows; without them
                // it falls back to the Default Palette colour style.
                case Wizard2004.FormatChartStyleEnum.Multicolor:

                    if (Wizard2004.SessionUI.Palettes != null)
                    {
                        result = "ShadesPalettes%" + MainAddIn.chartEditor.ChartForm.paletteForDisplay;

                    }
                    else result = "ColorStyle%" + Wizard2004.Resources.Default_Palette;

                    break;
                case Wizard2004.FormatChartStyleEnum.NoShading:
                    result = "ColorStyle%" + Wizard2004.Resources.No_Shading;
                    break;
                case Wizard2004.FormatChartStyleEnum.BlackAndWhite:
                    result = "ColorStyle%" + Wizard2004.Resources.Black_and_White;
                    break;
                default:
                    result = "ColorStyle%" + Wizard2004.Resources.No_Shading;
                    break;
            }
            // Spaces are removed last so a resource or palette name with spaces still equals the
            // space-free IDs produced by getChartColorItemID.
            return result.Replace(" ", string.Empty);
        }

        /// <summary>
        /// Image for one gallery item: the first value of the entry at the same index
        /// getChartColorLabel and getChartColorItemID use, or null when no list is loaded.
        /// </summary>
        public System.Drawing.Bitmap getChartColorImage(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            if (Wizard2004.SessionUI.chartColorStyles != null)
                return Wizard2004.SessionUI.chartColorStyles[index].Values[0];
            return null;
        }

        /// <summary>
        /// Gallery item ID for a chart type. The index is parsed as the numeric value of
        /// PriravioChartNames and mapped to the matching GeneralizedType name, the same form
        /// getCurrentChartTypeName returns for the selected chart.
        /// </summary>
        public string getChartTypeName(Microsoft.Office.Core.IRibbonControl control, int itemIndex)
        {
            string result = null;
            try
            {
                // Enum.Parse on a numeric string yields that value even when no member has it, so
                // an index beyond the defined names matches no case and the method returns null.
                switch ((Wizard2004.PriravioChartNames)System.Enum.Parse(typeof(Wizard2004.PriravioChartNames), itemIndex.ToString()))
                {
                    case Wizard2004.PriravioChartNames.Marimeeko_s:
                        result = Wizard2004.GeneralizedType.Marimekko.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Bar_priravio_s:
                        result = Wizard2004.GeneralizedType.BarPriravio.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Stacked_bar_s:
                        result = Wizard2004.GeneralizedType.Stacked.ToString();
                        break;
                    case Wizard2004.PriravioChartNames._100__stacked_bar_s:
                        result = Wizard2004.GeneralizedType.Stacked100.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Cluster_bar_s:
                        result = Wizard2004.GeneralizedType.ClusterBar.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Cascade_s:
                        result = Wizard2004.GeneralizedType.Cascade.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Area_s:
                        result = Wizard2004.GeneralizedType.Area.ToString();
                        break;
                    case Wizard2004.PriravioChartNames._100__area_s:
                        result = Wizard2004.GeneralizedType.Area100.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Pie_s:
                        result = Wizard2004.GeneralizedType.Pie.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Line_s:
                        result = Wizard2004.GeneralizedType.Line.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Bubble:
                        result = Wizard2004.GeneralizedType.Bubble.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.GrowthGrowth:
                        result = Wizard2004.GeneralizedType.GrowthGrowth.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.GrowthShare:
                        result = Wizard2004.GeneralizedType.GrowthShare.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.RosRoaVsRms:
                        result = Wizard2004.GeneralizedType.RosRoaVsRms.ToString();
                        break;
                    case Wizard2004.PriravioChartNames.Scatter:
                        result = Wizard2004.GeneralizedType.Scatter.ToString();
                        break;
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Names the GeneralizedType of the current chart policy so the ribbon can mark the
        /// selected chart type. If the policy is not a ChartPolicy the cast throws, and the catch
        /// turns that into an empty string, which matches no item ID.
        /// </summary>
        public string getCurrentChartTypeName(Microsoft.Office.Core.IRibbonControl control)
        {
            try
            {

                Wizard2004.GeneralizedType currentType = ((Wizard2004.ChartPolicy)Wizard2004.Session.ChartPolicy).GeneralizedType;
                return currentType.ToString();
            }
            catch
            {
                return string.Empty;
            }


        }
        /// <summary>
        /// Description text for a chart-type gallery item, read from the resource manager by key.
        /// The index is interpreted as a PriravioChartNames value, as in getChartTypeName and
        /// getChartLabel.
        /// </summary>
        public string getChartTypeDescription(Microsoft.Office.Core.IRibbonControl control, int itemIndex)
        {
            string result = null;
            try
            {
                // Every matched case returns at once; an index with no matching case takes the
                // default and gets the Marimekko description, so only an exception reaches the
                // null return below.
                switch ((Wizard2004.PriravioChartNames)System.Enum.Parse(typeof(Wizard2004.PriravioChartNames), itemIndex.ToString()))
                {
                    case Wizard2004.PriravioChartNames.Marimeeko_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeMarimekkoDesc");
                    case Wizard2004.PriravioChartNames.Bar_priravio_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeBarPriravioDesc");
                    case Wizard2004.PriravioChartNames.Cascade_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeCascadeDesc");
                    case Wizard2004.PriravioChartNames.Cluster_bar_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeClusterBarDesc");
                    case Wizard2004.PriravioChartNames.Stacked_bar_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeStackedBarDesc");
                    case Wizard2004.PriravioChartNames._100__stacked_bar_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeHundredPercentStackedBarDesc");
                    case Wizard2004.PriravioChartNames.Area_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeAreaDesc");
                    case Wizard2004.PriravioChartNames._100__area_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeHundredPercentAreaDesc");
                    case Wizard2004.PriravioChartNames.Line_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeLineDesc");
                    case Wizard2004.PriravioChartNames.Pie_s:
                        return Wizard2004.WizardResourceManager.String("chartSubTypePieChartDesc");
                    case Wizard2004.PriravioChartNames.Bubble:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeBubbleXYLinearDesc");
                    case Wizard2004.PriravioChartNames.GrowthGrowth:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeBubbleGrowthGrowthDesc");
                    case Wizard2004.PriravioChartNames.GrowthShare:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeBubbleGrowthShareDesc");
                    case Wizard2004.PriravioChartNames.RosRoaVsRms:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeBubbleROSvsRMSDesc");
                    case Wizard2004.PriravioChartNames.Scatter:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeScatterXYLinearDesc");
                    default:
                        return Wizard2004.WizardResourceManager.String("chartSubTypeMarimekkoDesc");
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Gallery item count: the number of names defined in PriravioChartTypes. The label, ID and
        /// description callbacks read the same indices as PriravioChartNames values and the image
        /// callback as PriravioChartTypes values, so each index below this count should mean the
        /// same chart in both enums.
        /// </summary>
        public long getChartsCount(Microsoft.Office.Core.IRibbonControl control)
        {
            try
            {
                return System.Enum.GetNames(typeof(Wizard2004.PriravioChartTypes)).Count();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Display label for a chart-type gallery item, taken from the resource class for the
        /// PriravioChartNames value equal to the index; an undefined value returns null.
        /// </summary>
        public string getChartLabel(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            string result = null;
            try
            {
                switch ((Wizard2004.PriravioChartNames)System.Enum.Parse(typeof(Wizard2004.PriravioChartNames), index.ToString()))
                {
                    case Wizard2004.PriravioChartNames.Marimeeko_s:
                        result = Wizard2004.Resources.Marimekko0;
                        break;
                    case Wizard2004.PriravioChartNames.Bar_priravio_s:
                        result = Wizard2004.Resources.Bar_Priravio0;
                        break;
                    case Wizard2004.PriravioChartNames.Stacked_bar_s:
                        result = Wizard2004.Resources.Stacked_Bar0;
                        break;
                    case Wizard2004.PriravioChartNames._100__stacked_bar_s:
                        result = Wizard2004.Resources._100_Stacked_Bar;
                        break;
                    case Wizard2004.PriravioChartNames.Cluster_bar_s:
                        result = Wizard2004.Resources.Cluster_Bar0;
                        break;
                    case Wizard2004.PriravioChartNames.Cascade_s:
                        result = Wizard2004.Resources.Cascade0;
                        break;
                    case Wizard2004.PriravioChartNames.Area_s:
                        result = Wizard2004.Resources.Area0;
                        break;
                    case Wizard2004.PriravioChartNames._100__area_s:
                        result = Wizard2004.Resources._100_Area;
                        break;
                    case Wizard2004.PriravioChartNames.Pie_s:
                        result = Wizard2004.Resources.Pie0;
                        break;
                    case Wizard2004.PriravioChartNames.Line_s:
                        result = Wizard2004.Resources.Line0;
                        break;
                    case Wizard2004.PriravioChartNames.Bubble:
                        result = Wizard2004.Resources.Bubble;
                        break;
                    case Wizard2004.PriravioChartNames.GrowthGrowth:
                        result = Wizard2004.Resources.Growth_Growth0;
                        break;
                    case Wizard2004.PriravioChartNames.GrowthShare:
                        result = Wizard2004.Resources.Growth_Share0;
                        break;
                    case Wizard2004.PriravioChartNames.RosRoaVsRms:
                        result = Wizard2004.Resources.ROS_ROA_vs_RMS0;
                        break;
                    case Wizard2004.PriravioChartNames.Scatter:
                        result = Wizard2004.Resources.Scatter;
                        break;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// The index is turned into a PriravioChartTypes value and its name is used as the key of a
        /// bitmap in the add-in's own resources. Example: index 0 becomes the name of the enum
        /// member with value 0, and the bitmap stored under that name is returned. An index with no
        /// member gives a numeric string as key.
        /// </summary>
        public System.Drawing.Bitmap getChartTypeImage(Microsoft.Office.Core.IRibbonControl control, int itemIndex)
        {
            System.Drawing.Bitmap bitmap = null;
            try
            {
                Wizard2004.PriravioChartTypes chartType = (Wizard2004.PriravioChartTypes)System.Enum.Parse(typeof(Wizard2004.PriravioChartTypes), itemIndex.ToString());
                // ResourceManager.GetObject returns null when no resource has that name, and
                // casting null to Bitmap succeeds, so a missing image yields null; a resource of
                // another type makes the cast throw, which the catch turns into null as well.
                bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject(chartType.ToString());
            }
            catch { }
            return bitmap;
        }

        /// <summary>
        /// Shared getImage callback for toggle and option buttons, chosen by the control's tag.
        /// Each case returns the Check_Mark bitmap when the option is active on the current chart
        /// and leaves null otherwise, so the ribbon draws a check only beside active options.
        /// </summary>
        public System.Drawing.Bitmap getRibbonItemImage(Microsoft.Office.Core.IRibbonControl control)
        {
            System.Drawing.Bitmap bitmap = null;
            // While the editor form is missing or hidden, no button gets an image.
            if (MainAddIn.chartEditor.PriravioForm == null || !MainAddIn.chartEditor.PriravioForm.Visible)
                return bitmap;

            object chart = Wizard2004.Session.Chart;
            try
            {
                
                // A chart that does not implement the interface a case tests gets no check mark;
                // the 'as' and 'is' tests turn a missing interface into false rather than an
                // exception.
                switch (control.Tag)
                {
                    case "ColorsFromSpreadsheet":
                        if (chart as Wizard2004.BarBubbleScatterChartPolicy != null && (chart as Wizard2004.BarBubbleScatterChartPolicy).UseColorsFromSpreadsheet)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "UseLineStyles":
                        if (chart as Wizard2004.ILineChart != null && (chart as Wizard2004.ILineChart).UseLineStyles)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "UseChartBackground":
                        if (chart as Wizard2004.IChartPolicy != null && (chart as Wizard2004.IChartPolicy).UseBackgroundColor)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "BWChartStyle":
                        // The same style check is written twice: first through IChartPolicy cast
                        // to IChartPolicyBase, then directly through IChartPolicyBase, so a chart
                        // implementing either path is matched. The NoShading and Multicolor cases
                        // below repeat this pattern.
                        if ((chart as Wizard2004.IChartPolicy != null && ((Wizard2004.IChartPolicyBase)(chart as Wizard2004.IChartPolicy)).ChartStyle == Wizard2004.FormatChartStyleEnum.BlackAndWhite)
                            || (chart as Wizard2004.IChartPolicyBase != null && (chart as Wizard2004.IChartPolicyBase).ChartStyle == Wizard2004.FormatChartStyleEnum.BlackAndWhite))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "NoShadingChartStyle":
                        if ((chart as Wizard2004.IChartPolicy != null && ((Wizard2004.IChartPolicyBase)(chart as Wizard2004.IChartPolicy)).ChartStyle == Wizard2004.FormatChartStyleEnum.NoShading)
                            || (chart as Wizard2004.IChartPolicyBase != null && (chart as Wizard2004.IChartPolicyBase).ChartStyle == Wizard2004.FormatChartStyleEnum.NoShading))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    // Both tags share one test, so the style button and the shades entry show the
                    // same check mark for a Multicolor chart.
                    case "MulticolorChartStyle":
                    case "MulticolorShades":
                        if ((chart as Wizard2004.IChartPolicy != null && ((Wizard2004.IChartPolicyBase)(chart as Wizard2004.IChartPolicy)).ChartStyle == Wizard2004.FormatChartStyleEnum.Multicolor)
                            || (chart as Wizard2004.IChartPolicyBase != null && (chart as Wizard2004.IChartPolicyBase).ChartStyle == Wizard2004.FormatChartStyleEnum.Multicolor))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    // The label visibility cases take their state from the tool bar manager's
                    // checked tools by menu key rather than from the chart.
                    case "LabelsShowAll":
                        if (Wizard2004.ToolBarManager.IsToolChecked("menuLabelsShowAll"))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "LabelsHideAll":
                        if (Wizard2004.ToolBarManager.IsToolChecked("menuLabelsHideAll"))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "LabelsShowFirstBarOnly":
                        if (Wizard2004.ToolBarManager.IsToolChecked("menuLabelsShowFirstBarOnly"))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "LabelsShowLastBarOnly":
                        if (Wizard2004.ToolBarManager.IsToolChecked("menuLabelsShowLastBarOnly"))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "LabelsShowOutside":
                        if (Wizard2004.ToolBarManager.IsToolChecked("menuLabelsShowOutside"))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    // Unlike the check-mark cases, this tag always gets an image: the lock image
                    // while labels are locked, the unlock image otherwise.
                    case "LockUnlockFitTest":
                        if ((chart is Wizard2004.IChartPolicy && ((Wizard2004.IChartPolicyBase)(chart as Wizard2004.IChartPolicy)).LabelsLocked)
                            || ((chart is Wizard2004.IChartPolicyBase && (chart as Wizard2004.IChartPolicyBase).LabelsLocked)))

                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Lock_Fit_Test");
                        else

                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Unlock_Fit_Test");

                        break;

                    // The three label cases below read two flags as three exclusive choices: text
                    // only, text with values, values only. Example: ShowSeriesTextLabels true and
                    // ShowValueLabels false checks only the series-text buttons; with both flags
                    // false none of the three gets a check.
                    case "ShowLinesSeriesText":
                    case "ShowSeriesText":

                        if ((chart is Wizard2004.ISegmentValues) && (chart as Wizard2004.ISegmentValues).ShowSeriesTextLabels && !(chart as Wizard2004.ISegmentValues).ShowValueLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowLinesValueAndText":
                    case "ShowValueAndText":
                        if ((chart is Wizard2004.ISegmentValues) && (chart as Wizard2004.ISegmentValues).ShowSeriesTextLabels && (chart as Wizard2004.ISegmentValues).ShowValueLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowLinesValues":
                    case "ShowValues":
                        if ((chart is Wizard2004.ISegmentValues) && !(chart as Wizard2004.ISegmentValues).ShowSeriesTextLabels && (chart as Wizard2004.ISegmentValues).ShowValueLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    // Value and percent parts follow the same pattern with ShowValuePartLabels and
                    // ShowPercentPartLabels; each pair of tags shares one test.
                    case "ShowValueOnly":
                    case "NumberOnly":
                        if ((chart is Wizard2004.ISegmentValues) && !(chart as Wizard2004.ISegmentValues).ShowPercentPartLabels && (chart as Wizard2004.ISegmentValues).ShowValuePartLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowPercentOnly":
                    case "PercentOnly":
                        if ((chart is Wizard2004.ISegmentValues) && (chart as Wizard2004.ISegmentValues).ShowPercentPartLabels && !(chart as Wizard2004.ISegmentValues).ShowValuePartLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowValueAndPercent":
                    case "NumberAndPercent":
                        if ((chart is Wizard2004.ISegmentValues) && (chart as Wizard2004.ISegmentValues).ShowPercentPartLabels && (chart as Wizard2004.ISegmentValues).ShowValuePartLabels)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowLineSegmentValues":
                        if ((chart is Wizard2004.ISegmentValues) && (chart as Wizard2004.ISegmentValues).ShowLineSegmentValues)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowNetLineSegmentValues":
                        if ((chart is Wizard2004.ISeriesAsNetLine) && (chart as Wizard2004.ISeriesAsNetLine).IncludeNetLineValues)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    // Each Gantt label case asks the policy whether one label type is shown;
                    // several of them can be checked at the same time.
                    case "ShowMSCustomLabel":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.CustomMS))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowMSDate":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.Date))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowTLCustomLabel":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.CustomTL))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowTLDuration":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.Duration))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowTLEndDate":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.EndDate))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    case "ShowTLStartDate":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).ShowLabel(Wizard2004.LabelTypeEnum.StartDate))
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    // Show-all and hide-all compare the whole display mask, so a mix of label
                    // types leaves both unchecked.
                    case "ShowGanttAll":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).LabelsDisplayMask == Wizard2004.GanttLabelDisplayEnum.All)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "HideGanttAll":
                        if ((chart is Wizard2004.IGanttChartPolicy) && (chart as Wizard2004.IGanttChartPolicy).LabelsDisplayMask == Wizard2004.GanttLabelDisplayEnum.None)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    // A margin preset is checked only while the layout is not custom; once the
                    // layout is custom neither Narrow nor Standard shows a check even if
                    // MarginsLayout still holds that value.
                    case "SetNarrowMargins":
                        if (chart is Wizard2004.IChartLayout && !(chart as Wizard2004.IChartLayout).ChartLayout.CustomLayout
                            && (chart as Wizard2004.IChartLayout).ChartLayout.MarginsLayout == Wizard2004.MarginsLayoutEnum.Narrow)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    case "ResetMargins":
                        if (chart is Wizard2004.IChartLayout && !(chart as Wizard2004.IChartLayout).ChartLayout.CustomLayout
                            && (chart as Wizard2004.IChartLayout).ChartLayout.MarginsLayout == Wizard2004.MarginsLayoutEnum.Standard)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;

                    // This entry is checked when manual link connectors are hidden, that is when
                    // ShowManualLinkConnectors is false, and only while a chart view exists.
                    case "HideShowManualLinksConnector":
                        if (Wizard2004.SessionUI.ChartView != null
                            && Wizard2004.SessionUI.ChartView.ShowManualLinkConnectors == false)
                            bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                    // Any tag not listed above always gets the check mark.
                    default:

                        bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
                        break;
                }
            }
            catch { }

            return bitmap;
        }

        /// <summary>
        /// Builds the XML for a dynamic menu of shade palettes: a Default button, then, when
        /// palettes are loaded, a separator and one button per palette file. Each button names
        /// getShadePalettesItemsImage and ChadesPalettesItemClick by string, so those method names
        /// must stay in step with this markup.
        /// </summary>
        public string getShadePalettesItems(Microsoft.Office.Core.IRibbonControl control)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder("<menu xmlns=\"" + OfficeCustomUINameSpace + "\" >");
            result.Append("<button id=\"btnDefault\" label=\"Default\" tag=\"Default\" getImage=\"getShadePalettesItemsImage\" onAction=\"ChadesPalettesItemClick\" />");
            if (Wizard2004.SessionUI.Palettes != null)
            {
                // Button IDs are numbered from 1 in list order, giving btnShade1, btnShade2 and so
                // on, which keeps them unique within the menu.
                int num1 = 1;
                var strPstName = "";
                result.Append("<menuSeparator id=\"defaultSeparator\"/>");
                foreach (System.IO.FileInfo t in Wizard2004.SessionUI.Palettes)
                {
                    // The last four characters of the file name are cut off, so a name such as
                    // "Warm.pst" becomes "Warm"; this name is both the label and the tag that
                    // getShadePalettesItemsImage compares with the chart's palette name. A file
                    // name shorter than four characters makes Remove throw.
                    strPstName = t.Name.Remove(t.Name.Length - 4, 4);
                    result.Append("<button id=\"btnShade" + num1++.ToString() + "\"" + " label=\"" + strPstName + "\" tag=\"" + strPstName + "\" getImage=\"getShadePalettesItemsImage\" onAction=\"ChadesPalettesItemClick\" />");
                }
            }
            result.Append("</menu>");
            return result.ToString();
        }
        /// <summary>
        /// Check mark for the shade palette menu: a button is checked only when the chart is in
        /// Multicolor style and the button's tag equals the policy's PaletteName, so the Default
        /// button is checked when that name is "Default".
        /// </summary>
        public System.Drawing.Bitmap getShadePalettesItemsImage(Microsoft.Office.Core.IRibbonControl control)
        {
            System.Drawing.Bitmap bitmap = null;
            if (MainAddIn.chartEditor.PriravioForm == null || !MainAddIn.chartEditor.PriravioForm.Visible)
                return bitmap;

            Wizard2004.IChartPolicy policy = Wizard2004.Session.ChartPolicy;
            if ((policy as Wizard2004.IChartPolicyBase).ChartStyle == Wizard2004.FormatChartStyleEnum.Multicolor && (string)control.Tag == (policy as Wizard2004.IChartPolicyBase).PaletteName)
                bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Check_Mark");
            return bitmap;
        }

        //Series Lable

        public string getBarsLabel(Microsoft.Office.Core.IRibbonControl control)
        {
            Wizard2004.IChartPolicy policy = Wizard2004.Session.ChartPolicy;
            if (policy is Wizard2004.IClusterBars || policy is Wizard2004.IStackedBars)
                return Wizard2004.Resources.Show_in_Bars;
            else return Wizard2004.Resources.Show_in_Series;
        }

        public string getBarsLabelsDesc(Microsoft.Office.Core.IRibbonControl control)
        {
            Wizard2004.IChartPolicy policy = Wizard2004.Session.ChartPolicy;
            if (policy is Wizard2004.IClusterBars || policy is Wizard2004.IStackedBars)
                return Wizard2004.Resources.Show_Segment_labels_in_First_B;
            else return Wizard2004.Resources.Show_Hide_Series_labels;
        }

         

        /// <summary>
        /// Returns menu XML with the Office namespace and no items, so the menu opens empty.
        /// </summary>
        public string getSeriesLabelsItems(Microsoft.Office.Core.IRibbonControl control)
        {
            

            System.Text.StringBuilder result = new System.Text.StringBuilder("<menu xmlns=\"" + OfficeCustomUINameSpace + "\" >");

            result.Append("</menu>");

            return result.ToString();
        }
        //Legend
        public string getLegendLabel(Microsoft.Office.Core.IRibbonControl control)
        {
            Wizard2004.IChartPolicy policy = Wizard2004.Session.ChartPolicy;
            if (policy is Wizard2004.ILegend && (policy as Wizard2004.ILegend).Legend.Visible)
                return Wizard2004.Resources.Hide;
            else return Wizard2004.Resources.Show;
        }

        public string getPMLabel(Microsoft.Office.Core.IRibbonControl control)
        {
            return Wizard2004.Resources.Apply_PM_Settings;
        }

        public string getPMDesc(Microsoft.Office.Core.IRibbonControl control)
        {             
            return Wizard2004.Resources.Apply_Preference_Manager_Setti;
        }
        //Labels
        public string FormatBarsSeriesText(Microsoft.Office.Core.IRibbonControl control)
        {
            if (MainAddIn.chartEditor.PriravioForm == null )
                return Wizard2004.Resources.Format_Bars_and_Series;

            var policy = Wizard2004.Session.ChartPolicy;
            if (policy is Wizard2004.IFormatBars && policy is Wizard2004.ISeriesChart)
                return Wizard2004.Resources.Format_Bars_and_Series;
            else return Wizard2004.Resources.Format_Series;
        }

        /// <summary>
        /// Same rule as FormatBarsSeriesText, giving the short label that goes with that text.
        /// </summary>
        public string FormatBarsSeriesLabel(Microsoft.Office.Core.IRibbonControl control)
        {
            if (MainAddIn.chartEditor.PriravioForm == null)
                return Wizard2004.Resources.Bars_and_Series;

            var policy = Wizard2004.Session.ChartPolicy;
            if (policy is Wizard2004.IFormatBars && policy is Wizard2004.ISeriesChart)
                return Wizard2004.Resources.Bars_and_Series;
            else return Wizard2004.Resources.Series;
        }

        /// <summary>
        /// Picks the bars-and-series or series-only image by the same interface test as the text
        /// and label callbacks, but returns null while the form is missing or hidden, unlike those
        /// two.
        /// </summary>
        public System.Drawing.Bitmap FormatBarsSeriesImage(Microsoft.Office.Core.IRibbonControl control)
        {
            System.Drawing.Bitmap bitmap = null;
            if (MainAddIn.chartEditor.PriravioForm == null || !MainAddIn.chartEditor.PriravioForm.Visible)
                return bitmap;

            var policy = Wizard2004.Session.ChartPolicy;

            if (policy is Wizard2004.IFormatBars && policy is Wizard2004.ISeriesChart)
                bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Format_Bars_Series");
            else bitmap = (System.Drawing.Bitmap)WizardAddin.Properties.Resources.ResourceManager.GetObject("Format_Series1");
            return bitmap;
        }
                

        /// <summary>
        /// Item count for the language dropdown, read straight from the spell checker's display
        /// language list.
        /// </summary>
        public long GetLanguagesCount(Microsoft.Office.Core.IRibbonControl control)
        {
            return Wizard2004.SpellChecker.DisplayLanguages.Count;
        }
    }
}
