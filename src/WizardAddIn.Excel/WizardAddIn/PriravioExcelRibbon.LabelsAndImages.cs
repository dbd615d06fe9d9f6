/*
 * Implements the ribbon callbacks through which the Excel add-in's chart editor reads and changes
 * the current chart. The setters cover spelling language, Latin and Asian fonts, font size and
 * timeline formats. The getters fill galleries and menus with counts, labels, ids, images and the
 * selected item. The font, size and timeline setters return early unless the editor form is
 * visible, then change Session.Chart, recalculate it and add an undo entry. Gallery getters work
 * by index, so the chart-type lists rely on PriravioChartNames and PriravioChartTypes sharing
 * numbers, and the colour list relies on SessionUI.chartColorStyles keys of the form prefix%name.
 * The chart-type getters and getRibbonItemImage catch every exception and fall back to null, empty
 * or zero, while the colour and palette getters do not.
 */
using Microsoft.Office.Core;
using Wizard2004;
using System.Drawing;
using WizardAddin;
using System.Linq;
using System.Xml.Linq;
using System;

namespace WizardAddin
{
    public partial class PriravioExcelRibbon : IRibbonExtensibility
    {
        public void UpdateChartFromPPTDo(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.IsFormOpened())
                return;

            if (bRunAlready)
            {
                return;
            }

        }

        /// <summary>
        /// Dropdown callback for the spelling language. The selected index is looked up in
        /// SpellChecker.DisplayLanguages, so the dropdown items must be listed in that same order.
        /// The chosen language becomes SpellChecker.CurrentLanguage and, through its ID, the
        /// language of the session's spell checker.
        /// </summary>
        public void SetSpellingLanguage(
                IRibbonControl control,
                string selectedId, int selecteIndex)
        {
            try
            {
                // A choice made while the chart form is missing or hidden is ignored, so no
                // language changes.
                if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                    return;


                // Any exception thrown by the lookup, the conversion or the later steps goes to
                // the catch below. The catch logs it and shows the invalid-language message
                // instead of letting the ribbon call fail.
                SpellChecker.SpellCheckLanguage l = SpellChecker.DisplayLanguages.GetByIndex(selecteIndex).To<SpellChecker.SpellCheckLanguage>();
                SpellChecker.CurrentLanguage = l;

                Session.SpellChecker.SetLanguage(l.ID);

                // Only a Gantt chart policy is recalculated after the language change; any other
                // policy is left as it is.
                IGanttChartPolicy gantt = Session.ChartPolicy as IGanttChartPolicy;

                if (gantt != null)
                {
                    gantt.RecalculateChart();
                }

            }
            catch (Exception exp)
            { 
                SYROREL.Utils.Debugging.Logger.LogError("Set Spelling Language", exp);
                Wizard2004.SessionUI.SysMessage.DisplayUserMessage(Resources.Invalid_Language, Resources.Priravio_Graphics);
            }
        }

        /// <summary>
        /// Dropdown callback for the Latin font. The selected index picks a name from
        /// ChartLatinFonts, so that list and the dropdown items must share the same order. There is
        /// no try/catch here, so an index outside the list throws to the caller.
        /// </summary>
        public void SetChartFont(
                        IRibbonControl control,
                        string selectedId, int selecteIndex)
        {
            // The font callbacks check PriravioForm, while the spelling and image callbacks check
            // ChartForm.
            if (Globals.MainExcelAddIn.chartEditor.PriravioForm == null || !Globals.MainExcelAddIn.chartEditor.PriravioForm.Visible)
                return;

            Session.Chart.DefaultFontName = ChartLatinFonts[selecteIndex];
            Session.Chart.FontIsCustom = true;
            // The chart is recalculated before the undo entry is added, so Session.UndoStack gets
            // the chart once the new font is in place.
            Session.Chart.RecalculateChart();
            Session.UndoStack.Add(Session.Chart, UndoOperationEnum.ChangeChartFont);
        }

        /// <summary>
        /// Follows the same steps as SetChartFont, but for the Asian font, using ChartAsianFonts
        /// and the AsianFontIsCustom flag. The undo entry uses the same ChangeChartFont operation,
        /// so both font changes are recorded alike.
        /// </summary>
        public void SetChartAsianFont(
            IRibbonControl control,
            string selectedId, int selecteIndex)
        {
            if (Globals.MainExcelAddIn.chartEditor.PriravioForm == null || !Globals.MainExcelAddIn.chartEditor.PriravioForm.Visible)
                return;

            Session.Chart.DefaultAsianFontName = ChartAsianFonts[selecteIndex];
            Session.Chart.AsianFontIsCustom = true;
            Session.Chart.RecalculateChart();
            Session.UndoStack.Add(Session.Chart, UndoOperationEnum.ChangeChartFont);
        }

        /// <summary>
        /// Dropdown callback for the font size. The selected entry of ChartFontSizes is a string
        /// that is parsed as an integer. That one value is then written to the header, timeline
        /// area and task list sizes of the Gantt style controller.
        /// </summary>
        public void SetChartFontSize(
                        IRibbonControl control,
                        string selectedId, int selecteIndex)
        {
            if (Globals.MainExcelAddIn.chartEditor.PriravioForm == null || !Globals.MainExcelAddIn.chartEditor.PriravioForm.Visible)
                return;

            // The "as" cast returns null for any non-Gantt chart, and then the size is not
            // applied.
            NewGantt.AbsoluteGantChartPolicy_New chart = Session.Chart as NewGantt.AbsoluteGantChartPolicy_New;
            if (chart == null)
                return;
            int fontSize;
            // If the entry is not a whole number, TryParse fails and nothing changes: there is no
            // recalculation and no undo entry. For an entry "12", all three sizes become 12, the
            // chart is recalculated and one undo entry is added.
            if (Int32.TryParse(ChartFontSizes[selecteIndex], out fontSize))
            {
                chart.StyleController.HeaderFontSize = chart.StyleController.TimelinesAreaFontSize = chart.StyleController.TasksListFontSize = fontSize;
                chart.RecalculateChart();
                Session.UndoStack.Add(chart, UndoOperationEnum.ChangeChartFont);
            }
        }

        /// <summary>
        /// Dropdown callback for timeline header formats, shared by several dropdowns. The
        /// control's Tag names the interval, and the selected index picks a format string from the
        /// matching years, quarters, months, weeks or days list. Each dropdown must therefore list
        /// formats in the order GetAvailableFormats returns them.
        /// </summary>
        public void SetTimelineFormat(
                IRibbonControl control,
                string selectedId, int selecteIndex)
        {
            if (Globals.MainExcelAddIn.chartEditor.PriravioForm == null || !Globals.MainExcelAddIn.chartEditor.PriravioForm.Visible)
                return;

            NewGantt.AbsoluteGantChartPolicy_New chart = Session.Chart as NewGantt.AbsoluteGantChartPolicy_New;
            if (chart == null)
                return;

            // A tag that matches none of the five cases sets no format, but the chart is still
            // recalculated and a ChangeTimelineFormat undo entry is still added below.
            switch (control.Tag.ToString())
            {
                case "years":
                    // Example: with Tag "years" and index 2, the third string from
                    // years.GetAvailableFormats() becomes the FormatString of the year row of
                    // TimelinesHeader.
                    chart.TimelinesHeader[NewGantt.IntervalType.Year].FormatString = years.GetAvailableFormats()[selecteIndex];
                    break;
                case "quarters":
                    chart.TimelinesHeader[NewGantt.IntervalType.Quarter].FormatString = quarters.GetAvailableFormats()[selecteIndex];
                    break;
                case "months":
                    chart.TimelinesHeader[NewGantt.IntervalType.Month].FormatString = months.GetAvailableFormats()[selecteIndex];
                    break;
                case "weeks":
                    chart.TimelinesHeader[NewGantt.IntervalType.Week].FormatString = weeks.GetAvailableFormats()[selecteIndex];
                    break;
                case "days":
                    chart.TimelinesHeader[NewGantt.IntervalType.Day].FormatString = days.GetAvailableFormats()[selecteIndex];
                    break;
            }
            chart.RecalculateChart();
            Session.UndoStack.Add(chart, UndoOperationEnum.ChangeTimelineFormat);
        }

        /// <summary>
        /// Label callback for the undo and redo buttons. Both the "Undo" tag and any other tag give
        /// an empty string, so no operation description is shown.
        /// </summary>
        public string getUndoRedoOpDescription(IRibbonControl control)
        {
            if (control.Tag == "Undo")
            {
                return string.Empty;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Item count for the colour style gallery, read from SessionUI.chartColorStyles. A null
        /// list gives 0, which means an empty gallery.
        /// </summary>
        public long getChartSchemesCount(IRibbonControl control)
        {
            if (SessionUI.chartColorStyles != null)
                return SessionUI.chartColorStyles.Count;
            else
                return 0;
        }

        /// <summary>
        /// Label for the colour gallery item at index. The entry's first key has the form
        /// prefix%name, and the label is the part after the first '%', so "ColorStyle%Dark Blue"
        /// gives "Dark Blue". A key without '%' splits into one part and indexing [1] throws, with
        /// no catch here.
        /// </summary>
        public string getChartColorLabel(IRibbonControl control, int index)
        {
            if (SessionUI.chartColorStyles != null)
                return SessionUI.chartColorStyles[index].Keys[0].Split('%')[1];
            else
                return string.Empty;
        }

        /// <summary>
        /// Item id for the colour gallery: the whole first key with every space removed, so
        /// "ColorStyle%Dark Blue" becomes "ColorStyle%DarkBlue". getCurrentChartColor strips spaces
        /// the same way, which lets the ribbon match the selected id against these item ids.
        /// </summary>
        public string getChartColorItemID(
                IRibbonControl control,
                int itemIndex)
        {
            // Stays empty when the colour style list is null.
            string strReturn = string.Empty;

            if (SessionUI.chartColorStyles != null)
                strReturn = SessionUI.chartColorStyles[itemIndex].Keys[0].Replace(" ", string.Empty);

            return strReturn;
        }

        /// <summary>
        /// Selected-item callback for the colour gallery. It rebuilds an item id from the chart's
        /// ChartStyle, using the same prefix%name form and space stripping as getChartColorItemID.
        /// The selection therefore shows only when a key in SessionUI.chartColorStyles has the same
        /// text.
        /// </summary>
        public string getCurrentChartColor(IRibbonControl control)
        {
            // The starting value is the no-shading id. None, and every style not listed below, end
            // with this same id.
            string selected = "ColorStyle%" + Resources.No_Shading;

            switch (Session.Chart.ChartStyle)
            {
                case FormatChartStyleEnum.Multicolor:
                    // For Multicolor with a loaded palette list, the id names the palette shown by
                    // the chart form, under the ShadesPalettes prefix. For example, "Warm Tones"
                    // ends as "ShadesPalettes%WarmTones". Without palettes, the default-palette
                    // entry under the ColorStyle prefix is chosen instead.
                    if (SessionUI.Palettes != null)
                    {
                        selected = "ShadesPalettes%" + Globals.MainExcelAddIn.chartEditor.ChartForm.paletteForDisplay;
                    }
                    else
                    {
                        selected = "ColorStyle%" + Resources.Default_Palette;
                    }
                    break;
                case FormatChartStyleEnum.None:
                    selected = "ColorStyle%" + Resources.No_Shading;
                    break;
                case FormatChartStyleEnum.BW:
                    selected = "ColorStyle%" + Resources.Black_and_White;
                    break;
                default:
                    selected = "ColorStyle%" + Resources.No_Shading;
                    break;
            }
            return selected.Replace(" ", string.Empty);

        }

        /// <summary>
        /// Image for the colour gallery item at index: the first value, paired with the first key
        /// that also gives the label and id. A null list gives null, which means no image.
        /// </summary>
        public Bitmap getChartColorImage(
                IRibbonControl control,
                int index)
        {

            if (SessionUI.chartColorStyles != null)
                return SessionUI.chartColorStyles[index].Values[0];
            else
                return null;
        }

        /// <summary>
        /// Item id for the chart type gallery. The index becomes a PriravioChartNames value, which
        /// is mapped to the GeneralizedType name that getCurrentChartTypeName reports. This lets
        /// the gallery mark the current chart's type as selected.
        /// </summary>
        public string getChartTypeName(
                IRibbonControl control,
                int itemIndex)
        {
            string strReturn = null;
            try
            {
                // Enum.Parse with a numeric string accepts any number, even one with no named
                // member. Such a value matches no case below, so null is returned. The empty catch
                // also leaves null for any exception.
                PriravioChartNames enumPriravioName  = (PriravioChartNames)System.Enum.Parse(typeof(PriravioChartNames), itemIndex.ToString());
                switch (enumPriravioName)
                {
                    case PriravioChartNames.Marimekko:
                        // The Marimekko entry reports the generalized type named Priravio rather
                        // than a Marimekko name. This string is what getCurrentChartTypeName
                        // returns for that chart, so the two sides stay in step only if they use
                        // the same mapping.
                        strReturn = GeneralizedType.Priravio.ToString();
                        break;
                    case PriravioChartNames.BarPriravio:
                        strReturn = GeneralizedType.BarPriravio.ToString();
                        break;
                    case PriravioChartNames.StackedBar:
                        strReturn = GeneralizedType.StackedBar.ToString();
                        break;
                    case PriravioChartNames.Stacked100:
                        strReturn = GeneralizedType.Stacked100.ToString();
                        break;
                    case PriravioChartNames.ClusterBar:
                        strReturn = GeneralizedType.ClusterBar.ToString();
                        break;
                    case PriravioChartNames.CascadeBridge:
                        strReturn = GeneralizedType.CascadeBridge.ToString();
                        break;
                    case PriravioChartNames.Area:
                        strReturn = GeneralizedType.Area.ToString();
                        break;
                    case PriravioChartNames.AreaStacked:
                        strReturn = GeneralizedType.AreaStacked.ToString();
                        break;
                    case PriravioChartNames.Pie:
                        strReturn = GeneralizedType.Pie.ToString();
                        break;
                    case PriravioChartNames.Line:
                        strReturn = GeneralizedType.Line.ToString();
                        break;
                    case PriravioChartNames.Bubble:
                        strReturn = GeneralizedType.Bubble.ToString();
                        break;
                    case PriravioChartNames.GrowthGrowth:
                        strReturn = GeneralizedType.BubbleGrowthGrowth.ToString();
                        break;
                    case PriravioChartNames.GrowthShare:
                        strReturn = GeneralizedType.BubbleGrowthShare.ToString();
                        break;
                    case PriravioChartNames.ROS_ROA_RMS:
                        strReturn = GeneralizedType.BubbleROSvsRMS.ToString();
                        break;
                    case PriravioChartNames.Scatter:
                        strReturn = GeneralizedType.BubbleScatter.ToString();
                        break;
                }
            }
            catch
            { }
            return strReturn;
        }

        /// <summary>
        /// Selected-item callback for the chart type gallery: the GeneralizedType of the current
        /// policy as text. A null policy, or one that is not a ChartPolicy, throws inside the try
        /// and gives an empty string, so no item is selected.
        /// </summary>
        public string getCurrentChartTypeName(IRibbonControl control)
        {
            try
            {
                GeneralizedType currentType = ((ChartPolicy)Session.ChartPolicy).GeneralizedType;
                return currentType.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Image for the chart type gallery item at index. This lookup uses PriravioChartTypes
        /// rather than PriravioChartNames, and the enum member's name serves as the resource key.
        /// </summary>
        public System.Drawing.Bitmap getChartTypeImage(
                IRibbonControl control,
                int itemIndex)
        {
            System.Drawing.Bitmap imgReturn = null;
            try
            {
                // fetch the matching image
                PriravioChartTypes ePriravioType = (PriravioChartTypes)System.Enum.Parse(typeof(PriravioChartTypes), itemIndex.ToString());

                // ResourceManager.GetObject returns null for a key with no resource, such as the
                // digits of an undefined enum value, and the cast then gives a null image. A
                // resource of another type makes the cast throw, and the catch returns null for
                // that too.
                imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject(ePriravioType.ToString()));

            }
            catch
            {
            }
            return imgReturn;
        }

        /// <summary>
        /// Image callback shared by many toggle-style controls. The control's Tag selects which
        /// chart setting to test. A Check_Mark bitmap is returned when the setting is on and null
        /// when it is off, so the image itself shows the checked state.
        /// </summary>
        public System.Drawing.Bitmap getRibbonItemImage(
                IRibbonControl control)
        {
            System.Drawing.Bitmap imgReturn = null;
            // With no visible chart form, every control shows no image.
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                return imgReturn;


            // The chart is held as object so each case can test it against the interface that owns
            // the setting. A chart that does not implement that interface shows as unchecked.
            object policy = Session.Chart;

            try
            {
                string ctrlTag = control.Tag;

                switch (ctrlTag)
                {
                    case "ColorsFromSpreadsheet":
                        BarBubbleScatterChartPolicy scatter = policy as BarBubbleScatterChartPolicy;
                        if (scatter != null && scatter.UseColorsFromSpreadsheet ==  true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "UseLineStyles":
                        ILineChart lineChart = policy as ILineChart;
                        if (lineChart != null && lineChart.UseLineStyles ==  true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "UseChartBackground":
                        if ( (policy is IChartPolicy) && (policy as IChartPolicy).UseBackgroundColor ==  true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "BWChartStyle":
                        // The style is read through IChartPolicy or IChartPolicyBase, whichever
                        // the chart implements, so a chart that implements only one of them is
                        // still checked correctly.
                        if (((policy is IChartPolicy) && (policy as IChartPolicy).ChartStyle == FormatChartStyleEnum.BW) ||
                            ((policy is IChartPolicyBase) && (policy as IChartPolicyBase).ChartStyle == FormatChartStyleEnum.BW))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "NoShadingChartStyle":
                        if (((policy is IChartPolicy) && (policy as IChartPolicy).ChartStyle == FormatChartStyleEnum.None) ||
                            ((policy is IChartPolicyBase) && (policy as IChartPolicyBase).ChartStyle == FormatChartStyleEnum.None))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "MulticolorChartStyle":
                    case "MulticolorShades":
                        if (((policy is IChartPolicy) && (policy as IChartPolicy).ChartStyle == FormatChartStyleEnum.Multicolor) ||
                            ((policy is IChartPolicyBase) && (policy as IChartPolicyBase).ChartStyle == FormatChartStyleEnum.Multicolor))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LabelsShowAll":
                        // The label visibility menus take their state from ToolBarManager's check
                        // state under the matching menu name, not from the chart itself.
                        if (ToolBarManager.IsToolChecked("menuLabelsShowAll"))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LabelsHideAll":
                        if (ToolBarManager.IsToolChecked("menuLabelsHideAll"))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LabelsShowFirstBarOnly":
                        if (ToolBarManager.IsToolChecked("menuLabelsShowFirstBarOnly"))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LabelsShowLastBarOnly":
                        if (ToolBarManager.IsToolChecked("menuLabelsShowLastBarOnly"))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LabelsShowOutside":
                        if (ToolBarManager.IsToolChecked("menuLabelsShowOutside"))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "LockUnlockFitTest":
                        // This case always returns an image: Lock_Fit_Test when labels are locked
                        // on either interface, Unlock_Fit_Test otherwise. The button therefore
                        // swaps icons instead of showing a check.
                        if (((policy is IChartPolicy) && (policy as IChartPolicy).LabelsLocked == true) ||
                            ((policy is IChartPolicyBase) && (policy as IChartPolicyBase).LabelsLocked == true))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Lock_Fit_Test"));
                        }
                        else
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Unlock_Fit_Test"));
                        }
                        break;
                    case "ShowLinesSeriesText":
                    case "ShowSeriesText":
                        // The three series label options are combinations of two flags: text only,
                        // text and value, or value only. When both flags are false, none of the
                        // three shows a check. Each Lines tag shares its case with the plain tag.
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowSeriesTextLabels == true && (policy as ISegmentValues).ShowValueLabels == false)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowLinesValueAndText":
                    case "ShowValueAndText":
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowSeriesTextLabels == true && (policy as ISegmentValues).ShowValueLabels == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowLinesValues":
                    case "ShowValues":
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowSeriesTextLabels == false && (policy as ISegmentValues).ShowValueLabels == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowValueOnly":
                    case "NumberOnly":
                        // The value and percent parts follow the same pattern: value only, percent
                        // only, or both. With neither part on, no item is checked.
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowPercentPartLabels == false && (policy as ISegmentValues).ShowValuePartLabels == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowPercentOnly":
                    case "PercentOnly":
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowPercentPartLabels == true && (policy as ISegmentValues).ShowValuePartLabels == false)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowValueAndPercent":
                    case "NumberAndPercent":
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowPercentPartLabels == true && (policy as ISegmentValues).ShowValuePartLabels == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowLineSegmentValues":
                        if ((policy is ISegmentValues) && (policy as ISegmentValues).ShowLineSegmentValues == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowNetLineSegmentValues":
                        if ((policy is ISeriesAsNetLine) && (policy as ISeriesAsNetLine).IncludeNetLineValues == true)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowMSCustomLabel":
                        // Each Gantt label option asks the Gantt policy whether its label type is
                        // shown. ShowGanttAll and HideGanttAll instead compare the whole
                        // LabelsDisplayMask with All or None, so a partial mask checks neither.
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttMilestoneLabel))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowMSDate":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttMilestoneDate))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowTLCustomLabel":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttTimelineLabel))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowTLDuration":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttTimelineDuration))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowTLEndDate":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttTimelineEndDate))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowTLStartDate":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).ShowLabel(LabelTypeEnum.GanttTimelineStartDate))
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ShowGanttAll":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).LabelsDisplayMask == GanttLabelDisplayEnum.All)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "HideGanttAll":
                        if ((policy is IGanttChartPolicy) && (policy as IGanttChartPolicy).LabelsDisplayMask == GanttLabelDisplayEnum.None)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "SetNarrowMargins":
                        // The margin presets show as checked only while the layout is not custom.
                        // After a manual layout change, neither Narrow nor Default is marked.
                        if ((policy is IChartLayout) && (policy as IChartLayout).ChartLayout.CustomLayout == false &&
                            (policy as IChartLayout).ChartLayout.MarginsLayout == MarginsLayoutEnum.Narrow)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "ResetMargins":
                        if ((policy is IChartLayout) && (policy as IChartLayout).ChartLayout.CustomLayout == false &&
                            (policy as IChartLayout).ChartLayout.MarginsLayout == MarginsLayoutEnum.Default)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    case "HideShowManualLinksConnector":
                        // Here the check means the connectors are hidden: it shows when
                        // ShowManualLinkConnectors is false. A null ChartView gives no check.
                        if (SessionUI.ChartView != null && SessionUI.ChartView.ShowManualLinkConnectors == false)
                        {
                            imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        }
                        break;
                    default:
                        // Any tag not listed above gets the check mark whatever the chart's state.
                        imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
                        break;
                }
            }
            catch
            { }

            // Exceptions are swallowed. Each image is assigned as the last step of its case, so a
            // failure returns null.
            return imgReturn;
        }

        /// <summary>
        /// Description text for the chart type gallery item, read from WizardResourceManager with a
        /// fixed key for each chart name.
        /// </summary>
        public string getChartTypeDescription(
                IRibbonControl control,
                int itemIndex)
        {
            string strReturn = null;

            try
            {
                PriravioChartNames ePriravioName = (PriravioChartNames)System.Enum.Parse(typeof(PriravioChartNames), itemIndex.ToString());
                switch (ePriravioName)
                {
                    case PriravioChartNames.Marimekko:
                        return WizardResourceManager.String("chartSubTypeMarimekkoDesc");
                    case PriravioChartNames.BarPriravio:
                        return WizardResourceManager.String("chartSubTypeBarPriravioDesc");
                    case PriravioChartNames.CascadeBridge:
                        return WizardResourceManager.String("chartSubTypeCascadeDesc");
                    case PriravioChartNames.ClusterBar:
                        return WizardResourceManager.String("chartSubTypeClusterBarDesc");
                    case PriravioChartNames.StackedBar:
                        return WizardResourceManager.String("chartSubTypeStackedBarDesc");
                    case PriravioChartNames.Stacked100:
                        return WizardResourceManager.String("chartSubTypeHundredPercentStackedBarDesc");
                    case PriravioChartNames.Area:
                        return WizardResourceManager.String("chartSubTypeAreaDesc");
                    case PriravioChartNames.AreaStacked:
                        return WizardResourceManager.String("chartSubTypeHundredPercentAreaDesc");
                    case PriravioChartNames.Line:
                        return WizardResourceManager.String("chartSubTypeLineDesc");
                    case PriravioChartNames.Pie:
                        return WizardResourceManager.String("chartSubTypePieChartDesc");
                    case PriravioChartNames.Bubble:
                        return WizardResourceManager.String("chartSubTypeBubbleXYLinearDesc");
                    case PriravioChartNames.GrowthGrowth:
                        return WizardResourceManager.String("chartSubTypeBubbleGrowthGrowthDesc");
                    case PriravioChartNames.GrowthShare:
                        return WizardResourceManager.String("chartSubTypeBubbleGrowthShareDesc");
                    case PriravioChartNames.ROS_ROA_RMS:
                        return WizardResourceManager.String("chartSubTypeBubbleROSvsRMSDesc");
                    case PriravioChartNames.Scatter:
                        return WizardResourceManager.String("chartSubTypeScatterXYLinearDesc");
                    // Unlike getChartLabel and getChartTypeName, an index that matches no chart
                    // name falls back to the Marimekko description instead of null. strReturn
                    // stays null only when an exception is thrown.
                    default:
                        return WizardResourceManager.String("chartSubTypeMarimekkoDesc");
                }
            }
            catch
            { }

            return strReturn;
        }

        /// <summary>
        /// Item count for the chart type gallery: the number of member names in PriravioChartTypes.
        /// The fallback on an exception is 0.
        /// </summary>
        public long getChartsCount(IRibbonControl control)
        {
            try
            {
                // The gallery size comes from PriravioChartTypes, but labels, ids and descriptions
                // are resolved through PriravioChartNames. Both enums need the same numeric range
                // for every item to get text.
                return System.Enum.GetNames(typeof(PriravioChartTypes)).Count();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Label for the chart type gallery item. The index is parsed as a PriravioChartNames value
        /// and mapped to a localized resource string. An undefined value or an exception leaves
        /// null.
        /// </summary>
        public string getChartLabel(IRibbonControl control, int index)
        {
            string strReturn = null;
            try
            {
                PriravioChartNames ePriravioName = (PriravioChartNames)System.Enum.Parse(typeof(PriravioChartNames), index.ToString());
                switch (ePriravioName)
                {
                    case PriravioChartNames.Marimekko:
                        strReturn = Resources.Marimekko0;
                        break;
                    case PriravioChartNames.BarPriravio:
                        strReturn = Resources.Bar_Priravio0;
                        break;
                    case PriravioChartNames.StackedBar:
                        strReturn = Resources.Stacked_Bar0;
                        break;
                    case PriravioChartNames.Stacked100:
                        strReturn = Resources._100_Stacked_Bar;
                        break;
                    case PriravioChartNames.ClusterBar:
                        strReturn = Resources.Cluster_Bar0;
                        break;
                    case PriravioChartNames.CascadeBridge:
                        strReturn = Resources.Cascade0;
                        break;
                    case PriravioChartNames.Area:
                        strReturn = Resources.Area0;
                        break;
                    case PriravioChartNames.AreaStacked:
                        strReturn = Resources._100_Area;
                        break;
                    case PriravioChartNames.Pie:
                        strReturn = Resources.Pie0;
                        break;
                    case PriravioChartNames.Line:
                        strReturn = Resources.Line0;
                        break;
                    case PriravioChartNames.Bubble:
                        strReturn = Resources.Bubble;
                        break;
                    case PriravioChartNames.GrowthGrowth:
                        strReturn = Resources.Growth_Growth0;
                        break;
                    case PriravioChartNames.GrowthShare:
                        strReturn = Resources.Growth_Share0;
                        break;
                    case PriravioChartNames.ROS_ROA_RMS:
                        strReturn = Resources.ROS_ROA_vs_RMS0;
                        break;
                    case PriravioChartNames.Scatter:
                        strReturn = Resources.Scatter;
                        break;
                }
            }
            catch
            { }

            return strReturn;
        }

        /// <summary>
        /// Content callback for the shade palettes dynamic menu. It returns the menu as XML text in
        /// the Office custom UI namespace. A Default button comes first, then, when
        /// SessionUI.Palettes is loaded, a separator and one button for each palette file.
        /// </summary>
        public string getShadePalettesItems(IRibbonControl control)
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder("<menu xmlns=\"" + OfficeCustomUINameSpace + "\" >");
            //default button
            strReturn.Append(
                "<button id=\"btnDefault\" label=\"Default\" tag=\"Default\" " +
                "getImage=\"getShadePalettesItemsImage\" onAction=\"ChadesPalettesItemClick\" />");

            if (SessionUI.Palettes != null)
            {
                // Ids are numbered from 1 in list order, as btnShade1, btnShade2 and so on, which
                // keeps them unique within the menu.
                int index = 1;
                string paletteName = "";

                strReturn.Append("<menuSeparator id=\"defaultSeparator\"/>");

                foreach (System.IO.FileInfo fInfo in SessionUI.Palettes)
                {
                    // The palette name is the file name with its last four characters dropped, so
                    // "Warm.pal" gives "Warm". A name shorter than four characters makes Remove
                    // throw, and there is no catch here.
                    paletteName = fInfo.Name.Remove(fInfo.Name.Length - 4, 4);
                    // The palette name serves as both label and tag, and
                    // getShadePalettesItemsImage compares that tag with the chart's PaletteName.
                    // The Default button and every palette button use the same image and click
                    // callbacks.
                    strReturn.Append("<button id=\"btnShade" + (index++) + "\" label=\"" + paletteName + "\" tag=\"" + paletteName + "\" " +
                                       "getImage=\"getShadePalettesItemsImage\" onAction=\"ChadesPalettesItemClick\" />");
                }
            }
            strReturn.Append("</menu>");

            return strReturn.ToString();
        }

        /// <summary>
        /// Image for each shade palette menu button: a check mark when the chart is multicolor and
        /// its PaletteName equals the button's tag, otherwise null. The Default button, whose tag
        /// is "Default", is checked only when the palette name is exactly that text.
        /// </summary>
        public System.Drawing.Bitmap getShadePalettesItemsImage(
                            IRibbonControl control)
        {
            System.Drawing.Bitmap imgReturn = null;
            // With no visible chart form, no palette button is checked.
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null || !Globals.MainExcelAddIn.chartEditor.ChartForm.Visible)
                return imgReturn;

            IChartPolicy policy = Session.ChartPolicy;
            if (policy.ChartStyle == FormatChartStyleEnum.Multicolor &&
               control.Tag == policy.PaletteName)
            {
                imgReturn = (Bitmap)(WizardAddIn.Properties.Resources.ResourceManager.GetObject("Check_Mark"));
            }

            return imgReturn;
        }

    }
}
