/*
 * Implements the Gantt chart policy's font fitting, selection editing, theme loading and label
 * gathering. Fit-test limits live in fields. They are filled either from a FitTestParameters
 * object, which also marks them custom so SetMinimumAndMaximum stops applying session defaults, or
 * through the properties. FitTestLabels and GetLabelsForSpellCheck walk the same label groups in
 * the same order: task labels, extra columns, column headers, visible timeline header rows,
 * timeline area labels, then milestones and datelines. SetTheme and ApplyPMSettings reload
 * defaults, load a theme, reapply settings and clear custom styles before RecalculateChart.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Drawing;
using System;
using Wizard2004;

namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New : IChartPolicyBase, IFitTestParameters, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        #region  fit test parameter

        /// <summary>
        /// Copies every value from fitParams and raises customFitTestParameters. PointSizeBegin
        /// becomes the maximum and PointSizeEnd the minimum, so fitting starts large and steps down
        /// by PointSizeDecrement.
        /// </summary>
        public void SetCustomFitTestParameters(FitTestParameters fitParams)
        {
            customFitTestParameters = true;
            fitTestMaximumFontSize = fitParams.PointSizeBegin;
            fitTestMinimumFontSize = fitParams.PointSizeEnd;
            fitTestFontSizeSpread = fitParams.PointSizeRange;
            fitTestFontSizeDecrement = fitParams.PointSizeDecrement;
            fitTestSmartPlaceMinimumFontSize = fitParams.MinimumSmartPlacePointSize;
            fitTestQuotient = fitParams.Quotient;
            // MaximumFontPoint restarts at the new fit-test maximum, though its own setter lets it
            // diverge later.
            maximumFontPoint = fitTestMaximumFontSize;
            fitTestIncludeBarTotalLabels = fitParams.IncludeBarTotalLabels;
        }

        /// <summary>
        /// Sets the smallest and largest font sizes label fitting may use: the session defaults,
        /// unless the chart carries its own.
        /// </summary>
        public void SetMinimumAndMaximum()
        {
            // Nothing in this part of the class clears the flag, so once custom parameters are
            // set, session defaults are not applied to this chart again.
            if (!customFitTestParameters)
                Session.SetDefaultFitTest(this);
        }

        public int FitTestMaximumFontSize
        {
            get { return fitTestMaximumFontSize; }
            set { fitTestMaximumFontSize = value; }
        }

        public int FitTestMinimumFontSize
        {
            get { return fitTestMinimumFontSize; }
            set { fitTestMinimumFontSize = value; }
        }

        public int FitTestFontSizeSpread
        {
            get { return fitTestFontSizeSpread; }
            set { fitTestFontSizeSpread = value; }
        }

        public int FitTestFontSizeDecrement
        {
            get { return fitTestFontSizeDecrement; }
            set { fitTestFontSizeDecrement = value; }
        }

        public int FitTestSmartPlaceMinimumFontSize
        {
            get { return fitTestSmartPlaceMinimumFontSize; }
            set { fitTestSmartPlaceMinimumFontSize = value; }
        }

        public double FitTestQuotient
        {
            get { return fitTestQuotient; }
            set { fitTestQuotient = value; }
        }

        /// <summary>
        /// Read-only here; in this part of the class it changes only through
        /// SetCustomFitTestParameters.
        /// </summary>
        public bool FitTestIncludeBarTotalLabels
        {
            get { return fitTestIncludeBarTotalLabels; }
        }

        public int MaximumFontPoint
        {
            get { return maximumFontPoint; }
            set { maximumFontPoint = value; }
        }
        #endregion


        public virtual GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.GanttChart; }
        }

        public virtual ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.Bar_Gantt; }
        }

        #region ILayeredChart interface implementation

        /// <summary>
        /// Refits just the changed label, passing its current font size truncated to an int as the
        /// size for PlaceLabels; a 10.5 pt label passes 10.
        /// </summary>
        public void OnLabelsChanged(IWizLabel label)
        {
            List<IWizLabel> labelsToFit = new List<IWizLabel>();
            labelsToFit.Add(label);
            PlaceLabels(labelsToFit, (int)label.FontSize);
        }
        #endregion

        public void SetFontFamily(string westernFont)
        {
        }

        public void SetAsianFontFamily(string asianFont)
        {
        }

        /// <summary>
        /// Each label group is fitted with its own area's font size. Task list and extra-column
        /// labels use TasksListFontSize, column headers and header rows use HeaderFontSize, and
        /// timeline area labels, milestones and datelines use TimelinesAreaFontSize.
        /// </summary>
        public void FitTestLabels()
        {
            int minFontPt;

            minFontPt = StyleController.TasksListFontSize;
            PlaceLabels(TasksListArea.TasksRoot.GetTasksLabels(), minFontPt);

            PlaceLabels(TimelinesArea.GetExtraColumnsLabels(), minFontPt);

            minFontPt = StyleController.HeaderFontSize;
            PlaceLabels(GetColumnHeadersLabels(false), minFontPt);

            foreach (TimelinesHeaderRow row in TimelinesHeader.Rows)
            {
                // Hidden header rows are skipped, so their labels keep whatever size they had.
                if (row.Visible)
                {
                    PlaceTimelineHeaderRowLabels(row, minFontPt);
                }
            }

            minFontPt = StyleController.TimelinesAreaFontSize;
            PlaceLabels(TimelinesArea.GetLabels(), minFontPt);

            List<IWizLabel> dayLines = TimelinesArea.GetMilestonesAndDatelinesLabels();
            // Milestone and dateline labels go through FitMilestoneLabels, bounded by the
            // timelines area rectangle rather than by PlaceLabels.
            FitMilestoneLabels(dayLines, minFontPt, TimelinesArea.Rect);
        }

        public bool ChartHasDrawableData()
        {
            return true;
        }

        #region Selection

        /// <summary>
        /// Each object is unmarked before the collection is emptied, so none keeps Selected set
        /// after it leaves the selection.
        /// </summary>
        public void ClearSelectedObjects()
        {
            foreach (var hSelectable in SelectedObjects)
            {
                hSelectable.Selected = false;
            }
            SelectedObjects.Clear();
        }

        /// <summary>
        /// The row comes from the start point alone, and only the X coordinates become dates; a
        /// start point over no row adds nothing.
        /// </summary>
        public void AddTimeLine(PointF startLoc, PointF endLoc)
        {
            var row = TimelinesArea.GetRowAt(startLoc);
            if (row == null)
                return;
            var startDate = TimelinesHeader.GetDate(startLoc.X);
            var endDate = TimelinesHeader.GetDate(endLoc.X);

            ITimelineRowItem newItem;
            // Equal dates, such as a click with no horizontal movement across a date boundary,
            // produce a Milestone. Otherwise a Timeline with the default timeline style is built
            // from the two dates as given.
            if (startDate != endDate)
            {
                newItem = new Timeline(startDate, endDate, StyleController.DefaultTimeline, this.StyleController);
            }
            else
            {
                newItem = new Milestone(startDate, this.StyleController);
            }

            row.Add(newItem);
            // The new item replaces any previous selection.
            SelectSingleObject(newItem);
        }

        public bool IsMultiSelect
        {
            get
            {
                // True only for two or more selected objects.
                return SelectedObjects.Count() > 1;
            }
        }

        /// <summary>
        /// Stops at the first selected WizLabel that is not movable and returns false. Other
        /// selected objects are never checked, so an empty selection or one without labels returns
        /// true.
        /// </summary>
        public bool TimeLineLabelsSelected()
        {
            bool allNonTimelineLabelsSelected = true;
            foreach (WizLabel wizLabel in SelectedObjects.Where(so => so is WizLabel))
            {
                if (!wizLabel.IsMovable)
                {
                    allNonTimelineLabelsSelected = false;
                    break;
                }
            }
            return allNonTimelineLabelsSelected;
        }


        #endregion
        /// <summary>
        /// Records the usage, then asks the session to redraw; any exception is logged and
        /// swallowed, so callers never see a failed invalidate.
        /// </summary>
        public virtual void Invalidate()
        {
            try{
                Session.CountFunctionUsage();
                Session.InvalidateChart();
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Invalidate", ex);
            }
        }

        internal void ControlerDataChanged()
        { }
        public ArrayList GetConversionHistory()
        {
            return new ArrayList();
        }

        /// <summary>
        /// Collects the groups FitTestLabels fits, in the same order, so spell checking sees
        /// exactly the fitted labels.
        /// </summary>
        public List<IWizLabel> GetLabelsForSpellCheck()
        {
            var lst = new List<IWizLabel>();
            lst.AddRange(TasksListArea.TasksRoot.GetTasksLabels());
            lst.AddRange(TimelinesArea.GetExtraColumnsLabels());
            lst.AddRange(GetColumnHeadersLabels(false));
            // As in FitTestLabels, hidden header rows are left out.
            this.TimelinesHeader.Rows.Where(r => r.Visible).ForEach(row => lst.AddRange(row.GetLabels()));
            lst.AddRange(TimelinesArea.GetLabels());
            lst.AddRange(TimelinesArea.GetMilestonesAndDatelinesLabels());
            return lst;
        }

        /// <summary>
        /// Set specific chart theme with colors and fonts.
        /// </summary>
        /// <param name="shadeName">Theme to set. If theme was not found then Default theme is set</param>
        public void SetTheme(string shadeName)
        {
            // For the default palette, session defaults are reloaded. The configured default theme
            // file, if any, is loaded with null where the other branch passes this.
            if (shadeName == Resources.Default_Palette)
            {
                Session.ReloadDefaults(false);
                if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                {
                    GanttChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
                }
                PaletteName = Resources.Default_Palette;
            }
            else
            {
                PaletteName = shadeName;
                string currentFilePath = Settings.Current.GanttShellStyle +
                                         Resources.THEME_PATH;
                // Takes the first visible theme file whose theme name equals shadeName exactly;
                // with no match themeFile is null.
                var themeFile = Settings.Current.Themes.VisibleThemeFiles.Where(
                    ( fi)=>
                    {
                        return shadeName == fi.GetThemeName();
                    }).Select(fi=>fi.FullName).FirstOrDefault();
                // The && keeps LoadTheme from running without a file; a missing file and a false
                // load both end in an info log rather than an exception.
                if (themeFile != null && GanttChartXmlConverter.LoadTheme(themeFile, this, true))
                {
                    PaletteName = shadeName;
                }
                else
                {
                    Shell.Logger.LogInfo("SetTheme",
                        "Cannot load theme file for theme name " + shadeName + ". Default theme is set.");
                }
            }
            // Both branches end here: settings are reapplied and custom styles cleared so the
            // theme's styles take effect, then the chart is recalculated.
            ApplySettings(Settings.Current);

            StyleController.Appearances.ResetCustomStyle();

            RecalculateChart();
        }
        /// <summary>
        /// Resets the chart to session and machine defaults, tries the presentation template's
        /// theme, and falls back to the default palette. The fallback sets themeIsLoaded, so every
        /// path returns true.
        /// </summary>
        public bool ApplyPMSettings(bool doNotUpdateMargins)
        {
            bool themeIsLoaded = false;
            Session.ReloadDefaults(true);
            Settings.Current.ReloadMachineDefaults("");
            PaletteName = Resources.Default_Palette;
            // A template theme is tried only when the presentation names a template.
            if (!string.IsNullOrEmpty(Session.Presentation.Template))
            {
                themeIsLoaded = GanttChartXmlConverter.LoadThemeForTemplate(this);
                if (themeIsLoaded)
                {
                    PaletteName = Session.Presentation.Template;
                }
                else
                {
                    Shell.Logger.LogInfo("ApplyPMSettings",
                        "Cannot load theme for template " + Session.Presentation.Template + ". Default theme is set.");
                }
            }
            if (!themeIsLoaded)
            {
                // SetTheme itself applies settings, clears custom styles and recalculates; the
                // steps below repeat this after resetting fonts, bullets and weekend days.
                SetTheme(Resources.Default_Palette);
                themeIsLoaded = true;
            }
            this.StyleController.FontSizetIsCustom = false;
            ApplySettings(Settings.Current);
            StyleController.Appearances.ResetCustomStyle();
            // Margins stay as they are when the caller passes true.
            if (!doNotUpdateMargins)
                Layout.SetMargins(Settings.Current.GanttMargins);
            FontIsCustom = false;
            // Font names are read from the style controller after the theme has loaded, so they
            // follow the theme just applied.
            DefaultFontName = this.StyleController.DefaultFontName;
            AsianFontIsCustom = false;

            DefaultAsianFontName = this.StyleController.DefaultAsianFontName;
            EnableAsianFont = Settings.Current.FarEastFontDefined;
            RotateAndFlipAsianCharacters = Settings.Current.RotateAndFlipEnabled;
            UpdateTimelineLablesText();
            TasksHeader.Style = this.StyleController.TaskColumnHeaderStyle;

            this.StyleController.BulletIndent = StyleController.DefaultBullettIndent;
            this.StyleController.BulletTextIndent = this.StyleController.DefaultBullettTextIndent;
            
            // Only bullet levels 1 and 2 are reset; each receives a Clone of the matching default
            // instead of the shared default instance.
            this.StyleController.Bullets[1].IsCustom = false;
            this.StyleController.Bullets[1] = StyleController.DefaultBullets[1].Clone();
            this.StyleController.Bullets[2].IsCustom = false;
            this.StyleController.Bullets[2] = StyleController.DefaultBullets[2].Clone();
            // Weekend days are replaced, not merged: the list is cleared and refilled from the
            // style controller.
            this.TimelinesHeader.WeekendDays.Clear();

            this.TimelinesHeader.WeekendDays.AddRange(this.StyleController.WeekendDays);
            this.TimelinesHeader.FirstDayOfTheWeekIsCustom = false;
            this.TimelinesHeader.FirstDayOfTheWeek = this.StyleController.FirstDayOfTheWeek;
            // Recalculating last lets the layout reflect every reset above.
            RecalculateChart();
            return themeIsLoaded;
        }
        /// <summary>
        /// Applies a text mode to each unique selected object that shows date text; other objects
        /// are skipped. Default and Next are resolved per object, and any other value is applied as
        /// given.
        /// </summary>
        public void SetShowTextForSelectedObject(TextToShow textToShow)
        {
            foreach (var shapeable in SelectedObjects.GetUniqueObjects())
            {
                var showTextObject = shapeable as IShowDateText;
                if (showTextObject == null)
                    continue;
                var position = textToShow;
                if (position == TextToShow.Default)
                {
                    // Default keeps an object's own non-default mode; otherwise single-date
                    // objects get Date and ranges get StartEnd.
                    if (showTextObject.TextToShow != TextToShow.Default)
                    {
                        position = showTextObject.TextToShow;
                    }
                    else
                    {
                        position = (showTextObject is ISingleDate) ? TextToShow.Date :
                                                               TextToShow.StartEnd;
                    }
                }
                else if (position == TextToShow.Next)
                {
                    // Next cycles single-date objects Date to None, and any non-Date mode to Date.
                    // Ranges cycle StartEnd, Duration, Start, End, None, and any other mode goes
                    // to StartEnd.
                    if (showTextObject is ISingleDate)
                    {
                        if(showTextObject.TextToShow == TextToShow.Date)
                        {
                            position = TextToShow.None;
                        }
                        else
                        {
                            position = TextToShow.Date;
                        }
                    }
                    else if (showTextObject.TextToShow == TextToShow.StartEnd)
                    {
                        position = TextToShow.Duration;
                    }
                    else if (showTextObject.TextToShow == TextToShow.Duration)
                    {
                        position = TextToShow.Start;
                    }
                    else if (showTextObject.TextToShow == TextToShow.Start)
                    {
                        position = TextToShow.End;
                    }
                    else if (showTextObject.TextToShow == TextToShow.End)
                    {
                        position = TextToShow.None;
                    }
                    else
                    {
                        position = TextToShow.StartEnd;
                    }
                }
                // The setter runs only when the mode actually changes.
                if (showTextObject.TextToShow == position)
                    continue;
                showTextObject.TextToShow = position;
            }
        }
        
        #region die 

        /// <summary>
        /// Casts v to MarkerStyleEnum and sets it on the marker of each unique selected Milestone;
        /// other objects are skipped. UpdateAllButColorsIsCustom then runs on each changed
        /// appearance.
        /// </summary>
        public void MarkerStyleIsChanged(int v)
        {
            foreach (var shapeable in SelectedObjects.GetUniqueObjects())
            {
                var milestone = shapeable as Milestone;
                if (milestone == null)
                    continue;
                var high = milestone.Appearance as MilestoneAppearance;
                high.Marker.Style = (MarkerStyleEnum)v;
                milestone.Appearance.UpdateAllButColorsIsCustom();
            }
        }
        #endregion
    }
}
