/*
 * Answers the Office ribbon's callback queries for a chart editor add-in and runs one multi-chart
 * command. Dropdowns for spell-check languages, Latin and Asian fonts, font sizes, timeline date
 * formats and zoom are served by matching count, ID, label and selected-ID callbacks; the ribbon
 * matches the selected ID against the item IDs, so each group must build IDs with the same prefix
 * and space-to-underscore form. Enabled, visible and pressed states are chosen by switching on
 * control.Tag and testing the type and interfaces of Session.Chart, mostly after checking that the
 * chart editor form is shown. SetScale copies the axis scale of the first selected chart shape
 * onto the other selected chart shapes. Shared state comes from Session, SessionUI and
 * MainAddIn.chartEditor, plus the fontSizes cache, the zoomList/selectedZoom pair and the
 * bRunAlready re-entry flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using System.Drawing;

using DevExpress.XtraBars;

using Wizard2004;
using SYROREL.Utils.Debugging;
using NewGantt;

using IRibbonControl = Microsoft.Office.Core.IRibbonControl;
using IRibbonExtensibility = Microsoft.Office.Core.IRibbonExtensibility;


using DevExpress.XtraEditors;

using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using SupportedOrientation = Wizard2004.ChartOrientation;


using Microsoft.Win32;





namespace WizardAddin
{
    public partial class WizardRibbon : IRibbonExtensibility
    {
        #region Ribbon Callbacks

        #region Spell-Languages
        /// <summary>
        /// Item ID for the spelling language at itemIndex in SpellChecker.DisplayLanguages, in the
        /// form languageID_&lt;ID&gt;, which is the same form GetSelectedLanguage returns so the
        /// current language shows as selected.
        /// </summary>
        public string GetLanguagesID(IRibbonControl control, int itemIndex)
        {
            SpellChecker.SpellCheckLanguage item = SpellChecker.DisplayLanguages.GetByIndex(itemIndex).To<SpellChecker.SpellCheckLanguage>();
            return String.Format("languageID_{0}", item.ID);
        }

        /// <summary>
        /// Display text for the same index uses the language's local name, so ID and label for one
        /// index always refer to the same entry.
        /// </summary>
        public string GetLanguagesLabel(IRibbonControl control, int itemIndex)
        {
            SpellChecker.SpellCheckLanguage item = SpellChecker.DisplayLanguages.GetByIndex(itemIndex).To<SpellChecker.SpellCheckLanguage>();
            return item.NameLocal;
        }

        

        public string GetCheckSpellingLabel(IRibbonControl control)
        {
            return Wizard2004.Resources.Check_Spelling;
        }
        /// <summary>
        /// Builds the selected ID from SpellChecker.CurrentLanguage in the languageID_ form used by
        /// GetLanguagesID.
        /// </summary>
        public string GetSelectedLanguage(IRibbonControl control)
        {
            return String.Format("languageID_{0}", SpellChecker.CurrentLanguage.ID);
        }
        #endregion


        #region Gantt Style

        // FONTS
        #region Fonts , Font-Size , Timeline

        protected AbsoluteGantChartPolicy_New gantt
        {
            get
            {
                // Null whenever the current chart is not the new Gantt policy, because the as-cast
                // yields null for any other chart type.
                return Session.Chart as AbsoluteGantChartPolicy_New;
            }
        }

        // Font selection
        protected List<string> ChartLatinFonts
        {
            get
            {
                // Latin font names come from the chart form's own list; the count, ID and label
                // callbacks below all index into this list.
                return MainAddIn.chartEditor.ChartForm.ChartLatinFonts;
            }
        }

        //Font Size selection
        protected List<string> ChartAsianFonts
        {
            get
            {
                return MainAddIn.chartEditor.ChartForm.ChartAsianFonts;
            }
        }
        protected List<string> ChartFontSizes
        {
            get
            {
                // Fills the fontSizes list once, on first access while it is empty, and reuses it
                // on every later call. The bounds come from WizLabel; the upper bound is never
                // added because the loop test uses less-than.
                if (fontSizes.Count == 0)
                {
                    
                    // The extra increments inside the body widen the step: below 12 the step is 1,
                    // from 12 it is 2, and from 20 it is 4. For a range starting at 10 the list
                    // reads 10, 11, 12, 14, 16, 18, 20, 24, 28 and so on: at 20 the value becomes
                    // 21, then 23, and the loop increment gives 24.
                    for (int i = (int)Wizard2004.WizLabel.MinimumFontSize; i < (int)Wizard2004.WizLabel.MaximumFontSize; i++)
                    {
                        fontSizes.Add(i.ToString());
                        if (i >= 12)
                            i += 1;
                        if (i >= 20)
                            i += 2;
                    }
                }
                return fontSizes;
            }
        }

        /// <summary>
        /// Returns 0 unless the chart is the new Gantt policy, so the dropdown shows no items and
        /// the index callbacks are not asked for items of other charts.
        /// </summary>
        public long GetLatinFontsCount(IRibbonControl control) { return Session.Chart is AbsoluteGantChartPolicy_New ? ChartLatinFonts.Count : 0; }


        public string GetFontsID(IRibbonControl control, int itemIndex)
        {
            // Spaces become underscores, so a font named "Times New Roman" gets the ID
            // latinFontID_Times_New_Roman; GetSelectedFont applies the same replacement so the two
            // match.
            return String.Format("latinFontID_{0}", ChartLatinFonts[itemIndex].Replace(" ", "_"));
        }


        public string GetFontsLabel(IRibbonControl control, int itemIndex)
        {
            return ChartLatinFonts[itemIndex];
        }


        public string GetSelectedFont(IRibbonControl control)
        {
            // Reads the chart's default font name and turns it into the latinFontID_ form built by
            // GetFontsID.
            return String.Format("latinFontID_{0}", Session.Chart.DefaultFontName.Replace(" ", "_"));
        }

        /// <summary>
        /// Same rule as the Latin font count: items exist only for the new Gantt policy.
        /// </summary>
        public long GetAsianFontsCount(IRibbonControl control) { return Session.Chart is AbsoluteGantChartPolicy_New ? ChartAsianFonts.Count : 0; }


        public string GetAsianFontsID(IRibbonControl control, int itemIndex)
        {
            // Asian font IDs use their own asianFontID_ prefix, so an Asian font and a Latin font
            // with the same name do not share an ID.
            return String.Format("asianFontID_{0}", ChartAsianFonts[itemIndex].Replace(" ", "_"));
        }


        public string GetAsianFontsLabel(IRibbonControl control, int itemIndex)
        {
            return ChartAsianFonts[itemIndex];
        }

        public string GetSelectedAsianFont(IRibbonControl control)
        {
            // Matches GetAsianFontsID by using the chart's default Asian font name with the same
            // prefix and underscore replacement.
            return String.Format("asianFontID_{0}", Session.Chart.DefaultAsianFontName.Replace(" ", "_"));
        }

        /// <summary>
        /// The count comes from the cached ChartFontSizes list and is 0 for any chart that is not
        /// the new Gantt policy.
        /// </summary>
        public long GetFontSizeCount(IRibbonControl control){ return Session.Chart is AbsoluteGantChartPolicy_New ? ChartFontSizes.Count : 0; }

        public string GetFontSizeID(IRibbonControl control, int itemIndex)
        {
            // The size text needs no replacement because the cached entries are plain integers.
            return String.Format("FontSizeID_{0}", ChartFontSizes[itemIndex]);
        }

        public string GetFontSizeLabel(IRibbonControl control, int itemIndex)
        {
            return ChartFontSizes[itemIndex];
        }

        public string GetSelectedFontSize(IRibbonControl control)
        {
            // Selection follows the header font size of the Gantt style controller. The as-cast
            // needs the chart to be the new Gantt policy; for any other chart the count callback
            // has already returned 0.
            return String.Format("FontSizeID_{0}", (Session.Chart as AbsoluteGantChartPolicy_New).StyleController.HeaderFontSize);
        }

        /// <summary>
        /// control.Tag names the timeline interval (years, quarters, months, weeks or days) and
        /// picks the matching interval field. With no Gantt chart policy in the session, the
        /// dropdown gets no items.
        /// </summary>
        public long GetFormatsCount(IRibbonControl control)
        {
            if (Session.ganttChartPolicy == null)
                return 0;

            // An unknown tag gives 0 items, so the ID, label and selected callbacks for it return
            // an empty string and are never asked for a real index.
            switch (control.Tag.ToString())
            {
                case "years": return years.GetAvailableFormats().Length;
                case "quarters": return quarters.GetAvailableFormats().Length;
                case "months": return months.GetAvailableFormats().Length;
                case "weeks": return weeks.GetAvailableFormats().Length;
                case "days": return days.GetAvailableFormats().Length;
                default: return 0;
            }
        }

        /// <summary>
        /// The ID is the format pattern itself with spaces turned into underscores, in the
        /// formatID_ form that GetSelectedFormat also builds.
        /// </summary>
        public string GetFormatsID(IRibbonControl control, int itemIndex)
        {
            switch (control.Tag.ToString())
            {
                case "years": return String.Format("formatID_{0}", years.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "quarters": return String.Format("formatID_{0}", quarters.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "months": return String.Format("formatID_{0}", months.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "weeks": return String.Format("formatID_{0}", weeks.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                case "days": return String.Format("formatID_{0}", days.GetAvailableFormats()[itemIndex].Replace(" ", "_"));
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Each label shows a sample and the pattern: the interval's range start date rendered with
        /// the pattern, followed by the pattern in parentheses. A pattern P is shown as "&lt;start
        /// date in P&gt; (P)".
        /// </summary>
        public string GetFormatsLabel(IRibbonControl control, int itemIndex)
        {
            switch (control.Tag.ToString())
            {
                case "years": return String.Format("{0} ({1})", years.Format(years.Range.StartDate, years.GetAvailableFormats()[itemIndex]), years.GetAvailableFormats()[itemIndex]);
                case "quarters": return String.Format("{0} ({1})", quarters.Format(quarters.Range.StartDate, quarters.GetAvailableFormats()[itemIndex]), quarters.GetAvailableFormats()[itemIndex]);
                case "months": return String.Format("{0} ({1})", months.Format(months.Range.StartDate, months.GetAvailableFormats()[itemIndex]), months.GetAvailableFormats()[itemIndex]);
                case "weeks": return String.Format("{0} ({1})", weeks.Format(weeks.Range.StartDate, weeks.GetAvailableFormats()[itemIndex]), weeks.GetAvailableFormats()[itemIndex]);
                case "days": return String.Format("{0} ({1})", days.Format(days.Range.StartDate, days.GetAvailableFormats()[itemIndex]), days.GetAvailableFormats()[itemIndex]);
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Selected ID comes from the interval's current FormatString, so it matches the item built
        /// by GetFormatsID from the same pattern.
        /// </summary>
        public string GetSelectedFormat(IRibbonControl control)
        {
            switch (control.Tag.ToString())
            {
                case "years": return String.Format("formatID_{0}", years.FormatString.Replace(" ", "_"));
                case "quarters": return String.Format("formatID_{0}", quarters.FormatString.Replace(" ", "_"));
                case "months": return String.Format("formatID_{0}", months.FormatString.Replace(" ", "_"));
                case "weeks": return String.Format("formatID_{0}", weeks.FormatString.Replace(" ", "_"));
                case "days": return String.Format("formatID_{0}", days.FormatString.Replace(" ", "_"));
                default: return String.Empty;
            }
        }
        #endregion

        #region Misc
        public long GetZoomCount(IRibbonControl control)
        {
            // zoomList feeds the zoom dropdown; the label is the list entry itself.
            return zoomList.Count;
        }


        public string GetZoomLabel(IRibbonControl control, int itemIndex)
        {
            return zoomList[itemIndex];
        }


        /// <summary>
        /// Stores the chosen entry and sends it to the chart form as a command string, so choosing
        /// "150%" sends "Zoom%150%". selectedZoom is also overwritten by GetSelectedZoom.
        /// </summary>
        public void SetSelectedZoom(IRibbonControl control, string selectedId, int itemIndex)
        {
            selectedZoom = zoomList[itemIndex];
            MainAddIn.chartEditor.ChartForm.PriravioChartRibbonCommands("Zoom%" + selectedZoom, false);
        }


        public string GetSelectedZoom(IRibbonControl control)
        {
            // With the chart form missing or hidden, the zoom text falls back to 100%.
            if (Globals.MainAddIn.chartEditor.PriravioForm == null || (!Globals.MainAddIn.chartEditor.PriravioForm.Visible))
            {
                selectedZoom = "100%";
            }
            else 
            {
                double zoom = SessionUI.ChartControlZoomPercentage;
                // The percentage is a fraction scaled by 100 and rounded with no decimals, so 1.25
                // gives "125%". N0 uses the current culture, which can add a group separator above
                // 999.
                selectedZoom = (zoom * 100).ToString("N0") + "%";
            }

            return selectedZoom;
            
        }
        #endregion

        #endregion

        /// <summary>
        /// Enabled state for ribbon items by tag. Returns false while the chart form is missing or
        /// hidden, and false if reading the chart throws, because the catch returns the default.
        /// </summary>
        public bool EnableDisableRibbonItems(IRibbonControl control)
        {
            bool bIsVisible = false;

            //verifies that the Priravio Chart is visible
            if (MainAddIn.chartEditor.PriravioForm == null || (!MainAddIn.chartEditor.PriravioForm.Visible))
            {
                return bIsVisible;
            }

            try
            {
                IChartPolicyBase cpb = Session.Chart;
                switch (control.Tag)
                {
                    case "FormatLegend":
                        // The legend entry is enabled only for charts with a legend that is
                        // currently shown.
                        bIsVisible = cpb is ILegend && (cpb as ILegend).Legend.Visible; break;
                    case "FormatLegendKey":
                        bIsVisible = cpb is ILegend && (cpb as ILegend).Legend.LegendItemsSelected; break;
                    case "Undo":
                        bIsVisible = true; break;
                    case "Redo":
                        bIsVisible = true; break;
                    case "ResetMargins":
                        bIsVisible = SessionUI.ChartView != null && SessionUI.ChartView.ResizeMode; break;
                    case "RestoreAllGrowthLines":
                        // Enabled when at least one growth line has a line status or label status
                        // other than None; the loop stops at the first such line. With no growth
                        // lines, or a chart without them, it is disabled.
                        if (cpb is IGrowthLines && (cpb as IGrowthLines).GrowthLines.Count > 0)
                        {
                            bool isdeleted = false;
                            foreach (WizardGrowthLine wg in (cpb as IGrowthLines).GrowthLines)
                            {
                                if (wg.LineStatus != AdornmentLineStatus.None || wg.Label.Status != LabelStatusEnum.None)
                                {
                                    isdeleted = true;
                                    break;
                                }
                            }
                            if (isdeleted)
                            {
                                bIsVisible = true;
                            }
                            else
                            {
                                bIsVisible = false;
                            }
                        }
                        else
                        {
                            bIsVisible = false; 
                        }
                        break;
                    case "RemoveAllGrowthLines":
                        bIsVisible = cpb is IGrowthLines && (cpb as IGrowthLines).GrowthLines.Count > 0; break; 
                    case "RunFitTest":
                        // Enabled only while the chart's labels are locked.
                        bIsVisible = cpb.LabelsLocked; break;

                    // All label-content options are disabled while the "menuLabelsHideAll" tool is
                    // checked.
                    case "ShowSeriesText":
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
                        bIsVisible = !ToolBarManager.IsToolChecked("menuLabelsHideAll"); break;
                    // Timeline format dropdowns are enabled only when that interval's header is
                    // shown on the new Gantt chart. These cases return directly instead of
                    // breaking to the shared return.
                    case "years": return (cpb is AbsoluteGantChartPolicy_New) && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Years].Visible;
                    case "quarters": return (cpb is AbsoluteGantChartPolicy_New) && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Quarters].Visible;
                    case "months": return (cpb is AbsoluteGantChartPolicy_New) && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Months].Visible;
                    case "weeks": return (cpb is AbsoluteGantChartPolicy_New) && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Weeks].Visible;
                    case "days": return (cpb is AbsoluteGantChartPolicy_New) && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Days].Visible;
                    case "TransposeChart":
                        // Transposing is disabled for bubble, scatter and both kinds of Gantt
                        // chart; any other chart type enables it.
                        bIsVisible = !(cpb is IBubbleChart || cpb is IScatterChart || cpb is IGanttChartPolicy || cpb is AbsoluteGantChartPolicy_New); break;
                    default:
                        break;
                }

                return bIsVisible;
            }
            catch
            {
                return bIsVisible;
            }

        }


        /// <summary>
        /// Visibility for ribbon items by tag, decided from the chart type. Returns false while the
        /// chart form is hidden and for any tag not listed. This method has no try/catch, so an
        /// exception from a property read reaches the caller.
        /// </summary>
        public bool IsRibbonItemVisible(IRibbonControl control)
        {
            //verifies that the Priravio Chart is visible
            if (MainAddIn.chartEditor.PriravioForm == null || (!MainAddIn.chartEditor.PriravioForm.Visible))
            {
                return false;
            }

            IChartPolicyBase cpb = Session.Chart;
            switch (control.Tag)
            {
                  case "AxesLayout":
                  return (cpb as IChartAxesLayout != null);
                // SupportedOrientations is tested as a set of flags, so a chart that supports both
                // orientations shows both the vertical and the horizontal entry.
                case "AxesLayoutVertical": return (cpb as IChartAxesLayout != null && ((cpb as IChartAxesLayout).SupportedOrientations & SupportedOrientation.Vertical) == SupportedOrientation.Vertical);
                case "AxesLayoutHorizontal": return (cpb as IChartAxesLayout != null && ((cpb as IChartAxesLayout).SupportedOrientations & SupportedOrientation.Horizontal) == SupportedOrientation.Horizontal);
                case "AxesLayoutSwapYAxis": return (cpb as IChartAxesLayout != null && (cpb as IChartAxesLayout).SupportYaxisSidesSwap == true);
                case "AxesLayoutReverseXAxis": return cpb as IChartAxesLayout != null && (cpb as IChartAxesLayout).SupportCategoricalReverse == true;

                case "ColorsFromSpreadsheet":
                    // Only bar, bubble and scatter type policies show this entry; line, pie, area
                    // and XY policies are excluded even where they derive from the same base.
                    return (cpb as BarBubbleScatterChartPolicy != null && !(cpb is LineChartPolicy) && !(cpb is PieChartPolicy) && !(cpb is AreaChartPolicy) && !(cpb is XYChartPolicy));
                case "UseLineStyles":
                    return (cpb as ILineChart != null);
                case "UseChartBackground":
                    // Shown only when the chart policy has a background color set.
                    return ((cpb as IChartPolicy != null) && ((cpb as IChartPolicy).ChartBackgroundColor) != null);

                case "LabelsShowFirstBarOnly":
                case "LabelsShowLastBarOnly":
                    return cpb is IClusterBars || cpb is IStackedBars;
                case "LabelsShowOutside":
                    return cpb is IPieChart || cpb is IAreaSeries;
                
                case "ShowSeriesText":
                case "ShowValueAndText":
                case "ShowValues":
                case "ShowValueOnly":
                case "ShowValueAndPercent":
                case "ShowPercentOnly":
                case "NumberOnly":
                case "PercentOnly":
                case "NumberAndPercent":
                    // Segment label options are shown for charts with segment values, but not for
                    // line charts, which use the ShowLines variants below.
                    return cpb is ISegmentValues && (!(cpb is LineChartPolicy));
                case "ShowLinesSeriesText":
                case "ShowLinesValueAndText":
                case "ShowLinesValues":
                    return cpb is LineChartPolicy;
                
                case "ShowHideLegend":
                case "FormatLegend":
                    return (cpb is ILegend);
                case "FormatAxes":
                    return (cpb is IFormatAxes);
                case "NormativeBand":
                    return (cpb is INormativeBand);
                case "RegressionLines":
                    return (cpb is IRegressionLines);
                case "GrowthShare":
                    return (cpb is IGrowthShare);
                case "QuadrantLines":
                    // Quadrant lines are hidden on charts that offer regression lines or
                    // growth-growth layouts, even when they also support quadrant lines.
                    return !(cpb is IRegressionLines) && !(cpb is IGrowthGrowth) && (cpb is IQuadrantLines);
                case "AverageLines":
                    return (cpb is ILinearYAxis || cpb is ILinearY2Axis);
                case "VerticalLines":
                    return cpb is IVerticalLines && (cpb as IVerticalLines).VerticalLinesAvailable;
                case "BarComparisonLines":
                    return cpb is IBarComparisonLines && (!(cpb is MarimekkoChartPolicy));
                case "SegmentComparisonLines":
                    return cpb is ISegmentComparisonLines;
                case "GrowthLines":
                    return cpb is IGrowthLines;
                case "GroupInsert":
                    // The Insert group is shown when the chart supports at least one kind of line
                    // that the group inserts.
                    return (cpb is IGrowthLines || cpb is ILinearYAxis || cpb is ILinearY2Axis || 
                        cpb is IBarComparisonLines || cpb is IVerticalLines || cpb is ISegmentComparisonLines);
                case "ChartStyle":
                case "GroupData":
                    return !(cpb is AbsoluteGantChartPolicy_New);
                case "FormatBars":
                    return (cpb is IFormatBars);

                case "FormatSeries":
                case "FormatNumbers":
                    // Series and number formatting are hidden for both kinds of Gantt chart.
                    return !(cpb is IGanttChartPolicy) && !(cpb is AbsoluteGantChartPolicy_New);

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
                    // These items belong to the older Gantt policy only and are hidden for the new
                    // Gantt policy.
                    return cpb is IGanttChartPolicy && (!(cpb is AbsoluteGantChartPolicy_New));

                case "MulticolorShades":
                    // The two multicolor entries take turns: exactly one is visible, depending on
                    // whether palettes are loaded.
                    return SessionUI.Palettes != null;
                case "MulticolorChartStyle":
                    return SessionUI.Palettes == null;

                case "ShowLineSegmentValues":
                    return (cpb is IClusterBars || cpb is IStackedBars) && cpb is ILineChart;

                case "ShowNetLineSegmentValues":
                    return cpb is ISeriesAsNetLine;

                case "ChartSegmentLinks":
                    return (cpb is ISegmentLinks);

                case "OpenFullEditor":
                    {
                        // With no current settings the legacy editor entry stays hidden.
                        if (Settings.Current == null)
                            return false;
                        return Settings.Current.EnableLegacyEditor;
                    }

                // gantt
                case "HideShowMargins":
                case "MarginsLayout":
                case "ChartZoom":
                case "SplitLabelManager":
                case "GroupFormatChart":
                case "FormatChart":
                case "ChartProperties":
                    return !(cpb is AbsoluteGantChartPolicy_New);
                // The "2" variants and the Gantt groups replace the entries above for the new
                // Gantt policy, so for any chart only one member of each pair is visible.
                case "ChartZoom2":
                case "HideShowMargins2":
                case "ResetMargins":
                case "GanttTasks":
                case "GanttExtraColumns":
                case "GanttCalendar":
                case "GanttFonts":
                case "GanttTimeline":
                case "FormatChart2":
                case "GroupInsertGantt":
                    return cpb is AbsoluteGantChartPolicy_New;

                case "Convert":
                    {
                        // Shown only when settings allow it and the chart is not the new Gantt
                        // policy. Unlike OpenFullEditor, Settings.Current is read here without a
                        // null test.
                        return Settings.Current.EnableApplyPMandRunFitTest && !(cpb is AbsoluteGantChartPolicy_New);
                    }

                default:
                    break;
            }

            return false;
        }


        //check if the item to be shown allready contains the check sign
        public bool IsItemPressed(IRibbonControl control)
        {
            //verifies that the Priravio Chart is visible
            if (MainAddIn.chartEditor.PriravioForm == null || (!MainAddIn.chartEditor.PriravioForm.Visible))
            {
                // Nothing shows as pressed while the chart form is missing or hidden.
                return false;
            }

            IChartPolicyBase cpb = Session.Chart;
            switch (control.Tag)
            {
                
                // The vertical and horizontal entries compare the chart's current orientation, so
                // at most one of them is pressed.
                case "AxesLayoutVertical": return cpb.ChartOrientation == ChartOrientation.Vertical;
                case "AxesLayoutHorizontal": return cpb.ChartOrientation == ChartOrientation.Horizontal;
                // Swap and reverse show as pressed only when the chart supports the option and has
                // it switched on.
                case "AxesLayoutSwapYAxis": return (cpb is IChartAxesLayout && (cpb as IChartAxesLayout).SupportYaxisSidesSwap == true && (cpb as IChartAxesLayout).YaxisSidesSwap == true);
                case "AxesLayoutReverseXAxis": return cpb is IChartAxesLayout && (cpb as IChartAxesLayout).SupportCategoricalReverse == true && (cpb as IChartAxesLayout).CategoricalIsReverse == true;
                case "HideShowMargins":
                case "HideShowMargins2":
                    // Both margin toggles reflect whether the chart view is in resize mode.
                    return (SessionUI.ChartView != null && SessionUI.ChartView.ResizeMode); 
                case "ShowHideLegend":
                    return (cpb is ILegend && (cpb as ILegend).Legend.Visible);
                case "LockUnlockFitTest":
                    // This toggle is pressed while the labels are unlocked, the inverse of
                    // LabelsLocked.
                    return !cpb.LabelsLocked;
                case "ShowLineSegmentValues":
                    return (cpb is ISegmentValues && (cpb as ISegmentValues).ShowLineSegmentValues);
                case "ShowNetLineSegmentValues":
                    return (cpb is ISeriesAsNetLine && ((cpb as ISeriesAsNetLine).IncludeNetLineValues));
                case "ShowAutomaticSegmentLinks":
                    return cpb is ISeriesComparisonLines && ((cpb as ISeriesComparisonLines).ShowComparisonLines);

                // gantt
                case "StyleBulleted": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel == 1;
                case "StyleMixed": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel == 2;
                // The three task list styles read FirstBulletedLevel: 1 is bulleted, 2 is mixed
                // and any other value is boxes, so exactly one of them is pressed for the new
                // Gantt chart.
                case "StyleBoxes": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel != 1 && (cpb as AbsoluteGantChartPolicy_New).TasksListArea.FirstBulletedLevel != 2;
                // The three header styles compare TasksHeader.Style with distinct values, so at
                // most one is pressed.
                case "HeaderNoColumns": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksHeader.Style == TaskColumnHeaderStyle.NoneVisible;
                case "HeaderOneColumn": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksHeader.Style == TaskColumnHeaderStyle.OnlyFirstVisible;
                case "HeaderAllColumns": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TasksHeader.Style == TaskColumnHeaderStyle.AllVisible;
                case "ShowColumn1": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).ExtraColumn1Header.ColumnVisible;
                case "ShowColumn2": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).ExtraColumn2Header.ColumnVisible;
                // Right and left placement read the same flag with opposite sense, so for the new
                // Gantt chart exactly one is pressed.
                case "ShowColumnsRight": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).Layout.ExtraColumnsOnTheRight;
                case "ShowColumnsLeft": return cpb is AbsoluteGantChartPolicy_New && !(cpb as AbsoluteGantChartPolicy_New).Layout.ExtraColumnsOnTheRight;
                // Each timeline entry shows as pressed when that interval's header row is visible.
                case "ShowYears": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Years].Visible;
                case "ShowQuarters": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Quarters].Visible;
                case "ShowMonths": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Months].Visible;
                case "ShowWeeks": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Weeks].Visible;
                case "ShowDays": return cpb is AbsoluteGantChartPolicy_New && (cpb as AbsoluteGantChartPolicy_New).TimelinesHeader[NewGantt.IntervalType.Days].Visible;


                default:
                    break;
            }

            return false;
        }


        public bool IsSpellingEnable(IRibbonControl control)
        {
            // Spelling is enabled whenever at least one display language is available.
            return SpellChecker.DisplayLanguages.Count > 0;
        }

        //Labels Placing
        public bool EnableDisableLabelItems(IRibbonControl control)
        {
            // Label placement items are disabled while the chart form is hidden or no chart policy
            // is in the session.
            if (MainAddIn.chartEditor.PriravioForm == null || (!MainAddIn.chartEditor.PriravioForm.Visible))
            {
                return false;
            }

            IChartPolicy cp;
            if ((cp = Session.ChartPolicy) == null)
            {
                return false;
            }
            switch (control.Tag)
            {
                case "SmartPlaceAllUnplaced":
                    // Each placement command asks the chart's label manager whether it can run
                    // now; unknown tags are disabled.
                    return cp.LabelManager.EnableSmartPlaceAll();
                case "AnnotateAllUnplaced":
                    return cp.LabelManager.EnableAnnotateAll();
                case "PlaceAllManual":
                    return cp.LabelManager.EnablePlaceAllManual();
                default:
                    return false;
            }
        }

        public bool IsSeriesLabelsVisible(IRibbonControl control)
        {
            try
            {
                IChartPolicy cp = Session.ChartPolicy;
                // Series label entries are shown for charts with segment values and for the older
                // Gantt policy; any exception reading the session hides them.
                return ((cp as ISegmentValues) != null) || (cp is IGanttChartPolicy); 
            }
            catch
            {
                return false;
            }
        }

        public bool IsBarsLabelsVisible(IRibbonControl control)
        {
            try
            {
                // Bar label entries are hidden for both kinds of Gantt chart.
                return !(Session.Chart is IGanttChartPolicy) && !(Session.Chart is AbsoluteGantChartPolicy_New);
            }
            catch
            {
                return false;
            }
        }

        public bool IsGanttLabelsVisible(IRibbonControl control)
        {
            try
            {
                // Gantt label entries appear only for the older Gantt policy, not the new one.
                return (Session.Chart is IGanttChartPolicy) && !(Session.Chart is AbsoluteGantChartPolicy_New); 
            }
            catch
            {
                return false;
            }
        }

        //check if the charte is allready linked with the file
        public bool enableLinkToExcel(IRibbonControl control)
        {
            // Enabled state for the Excel link commands: linking is always offered, linking a
            // range only when no link exists yet, and the remaining link commands only once a link
            // exists.
            IChartPolicy chart = Session.ChartPolicy;
            switch (control.Tag)
            {
                case "LinkToExcel":
                    return true;
                case "LinkToExcelRange":
                    return !chart.HasLinkToExcel;
                case "RemoveLink":
                case "RefreshLink":
                case "OpenLinkedFile":
                case "ExcelAutoUpdate":
                    return chart.HasLinkToExcel;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Is the node checked?
        /// </summary>
        /// <param name="control">IRibbonControl</param>
        /// <returns>true or false</returns>
        public bool IsChartAutoUpdated(IRibbonControl control)
        {
            // Pressed when the chart's Excel data source updates itself automatically;
            // IsChartNotAutoUpdated returns the opposite, so exactly one of the two shows as
            // pressed.
            return Session.ChartPolicy.ExcelDataSourceAutoUpdate;
        }

        public bool IsChartNotAutoUpdated(IRibbonControl control)
        {
                return !Session.ChartPolicy.ExcelDataSourceAutoUpdate;
        }

        #region Multichart

         public void SetScale(IRibbonControl control)
         {
             // Runs SetScaleDo through UndoEntry.ExecuteMethod, passing the ribbon control along.
             UndoEntry.ExecuteMethod(SetScaleDo, control);
         }

         public void SetScaleDo(IRibbonControl control)
         {
             // The command does nothing while the chart editor has a form open, or while a
             // previous run is still in progress.
             if (MainAddIn.chartEditor.IsFormOpened())
                 return;


             if (bRunAlready)
                 return;

             // Needs at least two selected shapes, all of them charts; otherwise a warning is
             // shown and nothing changes. These early returns come before the flag is set.
             if (!IsPriravioChartMultiselect())
             {
                 MessageBox.Show(Wizard2004.Resources.Select_Multiple_Charts, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 return;
             }

             try
             {
                 // Set inside the try so the finally block clears it on every later exit,
                 // including the early return when a conversion is not possible.
                 bRunAlready = true;
                 PowerPoint.Selection slctn = MainAddIn.ap.ActiveWindow.Selection;
                 List<PowerPoint.Shape> listOfShapes = new List<PowerPoint.Shape>(slctn.ShapeRange.Count);
                 // ShapeRange is indexed from 1, following the PowerPoint object model.
                 for (int i = 1; i <= slctn.ShapeRange.Count; i++)
                 {
                     PowerPoint.Shape shp = slctn.ShapeRange[i];
                     // Only shapes whose "Priravio" tag ends with "PriravioChart" take part. Other
                     // selected shapes are skipped.
                     if (shp.Tags["Priravio"].EndsWith("PriravioChart"))
                         listOfShapes.Add(shp);
                 }
                 // The first chart in selection order is the source of the scale and every other
                 // chart is a target.
                 if (listOfShapes.Count >= 2)
                 {
                     PowerPoint.Shape original = listOfShapes[0];
                     
                     // Each target is checked before anything is copied, so one incompatible
                     // target cancels the whole operation and no chart is changed.
                     for (int i = 1; i <= listOfShapes.Count - 1; i++)
                     {
                         if (!MainAddIn.chartEditor.IsScaleConversionPossible(original, listOfShapes[i]))
                         {
                             MessageBox.Show(Wizard2004.Resources.Invalid_Axis_Scale_Conversion, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                             return;
                         }
                     }
                     // The source is removed so CopyScale receives only the targets.
                     listOfShapes.RemoveAt(0);
                     List<PowerPoint.Shape> listPowerPoints = MainAddIn.chartEditor.CopyScale(original, listOfShapes);
                     foreach (PowerPoint.Shape powerPoint in listPowerPoints)
                     {
                         // msoFalse adds each returned shape to the current selection instead of
                         // replacing it; null entries are skipped.
                         if (powerPoint != null) powerPoint.Select(Microsoft.Office.Core.MsoTriState.msoFalse);
                     }
                 }
             }
             catch (Exception exc)
             {
                 // Failures are logged and not rethrown, so the ribbon callback returns normally.
                 Logger.LogError("Set Scale", exc);
               
             }
             finally
             {

                 bRunAlready = false;
             }

         }



         public bool IsPriravioChartMultiselect()
         {
             // Overload for code callers without a ribbon control; it passes null to the callback
             // form.
             return IsPriravioChartMultiselect(null);
         }

         public bool IsPriravioChartMultiselect(IRibbonControl control)
         {
             PowerPoint.Selection slctn = MainAddIn.ap.ActiveWindow.Selection;
             // A selection of text or slides, or no selection, never counts as a chart
             // multiselect.
             if (slctn.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
                 return false;

             int count = 0;
             for (int i = 1; i <= slctn.ShapeRange.Count; i++)
             {
                 PowerPoint.Shape shp = slctn.ShapeRange[i];
                 if (shp.Tags["Priravio"].EndsWith("PriravioChart"))
                     count++;
             }
             // True only when at least two shapes are selected and every one of them is tagged as
             // a chart. For example, three selected shapes with two charts give count 2 against 3,
             // so the result is false.
             if (count >= 2 && count == slctn.ShapeRange.Count)
                 return true;

             return false;
         }

       

        
        #endregion



      
        #endregion
    }
}
