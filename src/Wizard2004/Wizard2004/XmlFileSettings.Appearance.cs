/*
 * Reads appearance and configuration values from the application's registry area into this
 * settings object and into shared color statics on WizColor. Three getters each read one named
 * value from the Security subkey under REGISTRY_PATH. LoadAppearance runs the appearance load in
 * order: fonts if requested, the general color table, the chart colors, then the chart options.
 * Axis title settings start each axis from its Init defaults and apply the valid values found in
 * the presentation-specific registry key. The result also sets the left and right title margin
 * flags.
 */
namespace Wizard2004
{
    using System;
    using System.Collections.Generic;

    public partial class XmlFileSettings : Settings
    {
        private string GetDllDirectory()
        {
            string result;
            // The resource string is both the default passed to aKeyGetValue and the value
            // returned from the catch. A missing key or value and a thrown exception therefore end
            // the same way.
            string valueName = WizardResourceManager.String("/_fhuVjWg96U=");
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + "\\Security", false, false);
                result = (string)Settings.WizardPath.aKeyGetValue(registryKey, "DLLDirectory", valueName);
            }
            catch
            {
                // Any failure while opening the key or reading or casting the value lands here, so
                // callers never see an exception from this getter.
                result = valueName;
            }
            return result;
        }
        /// <summary>
        /// Same pattern as GetDllDirectory, reading the Schema value from the Security subkey with
        /// its own resource default.
        /// </summary>
        private string GetSchema()
        {
            string result;
            string valueName = WizardResourceManager.String("cMgOeA6wDVUEitmraD4nAke+vqXlvSkRo+uM");
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + "\\Security", false, false);
                result = (string)Settings.WizardPath.aKeyGetValue(registryKey, "Schema", valueName);
            }
            catch
            {
                result = valueName;
            }
            return result;
        }
        /// <summary>
        /// Same pattern again, for the LESchema value. Only the value name and the resource default
        /// differ from GetSchema.
        /// </summary>
        private string GetLESchema()
        {
            string result;
            string valueName = WizardResourceManager.String("BJZyQLRCuxjswSMxkS0oHODjmpm5xdxKvGid");
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + "\\Security", false, false);
                result = (string)Settings.WizardPath.aKeyGetValue(registryKey, "LESchema", valueName);
            }
            catch
            {
                result = valueName;
            }
            return result;
        }
        /// <summary>
        /// Overwrites WizColor statics and the Gantt appearance colors from the registry. Every
        /// call passes the color's current value as the default argument. The two-string overload
        /// names a registry branch and a value within it, and the single-string overload names only
        /// the value.
        /// </summary>
        private void LoadChartColors()
        {
            WizColor.NoShadingColor = this.WizardRegistryColor("NoShadingColor", WizColor.NoShadingColor);
            WizColor.BubblesNoShadingColor = this.WizardRegistryColor("BubblesNoShadingColor", WizColor.BubblesNoShadingColor);
            // chartAppearance is a local alias for ChartAppearance.Gantt, so the assignments below
            // change the Gantt appearance on this object.
            NewGantt.ChartAppearances chartAppearance = this.ChartAppearance.Gantt;
            WizColor.GanttBorderAndLinesColor = this.WizardRegistryColor("DarkChartsGantt", "BorderColor", WizColor.GanttBorderAndLinesColor);
            chartAppearance.Header.BackColor = this.WizardRegistryColor("DarkChartsHeader", "BackgroundColor", chartAppearance.Header.BackColor);
            chartAppearance.TaskZebra.BackColor = this.WizardRegistryColor("DarkChartsTaskZebra", "BackgroundColor", chartAppearance.TaskZebra.BackColor);
            chartAppearance.TaskZebra.BorderColor = this.WizardRegistryColor("DarkChartsTaskZebra", "BorderColor", chartAppearance.TaskZebra.BorderColor);
            chartAppearance.Task.BackColor = this.WizardRegistryColor("DarkChartsTasks", "BackgroundColor", chartAppearance.Task.BackColor);
            chartAppearance.Task.BorderColor = this.WizardRegistryColor("DarkChartsTasks", "BorderColor", chartAppearance.Task.BorderColor);
            chartAppearance.PeriodZebra.BackColor = this.WizardRegistryColor("DarkChartsPeriodZebra", "BackgroundColor", chartAppearance.PeriodZebra.BackColor);
            chartAppearance.PeriodZebra.BorderColor = this.WizardRegistryColor("DarkChartsPeriodZebra", "BorderColor", chartAppearance.PeriodZebra.BorderColor);
            chartAppearance.Line.BackColor = this.WizardRegistryColor("DarkChartsLines", "BackgroundColor", chartAppearance.Line.BackColor);
            chartAppearance.LineAlt.BackColor = this.WizardRegistryColor("DarkChartsLinesAlt", "BackgroundColor", chartAppearance.LineAlt.BackColor);
            // The bracket colors take the line and alternate line colors (read just above) as
            // their defaults, not their own current values. A registry with no bracket entries
            // therefore gives brackets the same colors as lines.
            chartAppearance.Bracket.BackColor = this.WizardRegistryColor("DarkChartsBrackets", "BackgroundColor", chartAppearance.Line.BackColor);
            chartAppearance.BracketAlt.BackColor = this.WizardRegistryColor("DarkChartsBracketsAlt", "BackgroundColor", chartAppearance.LineAlt.BackColor);
            chartAppearance.DateLine.BackColor = this.WizardRegistryColor("DarkChartsDateLines", "BackgroundColor", chartAppearance.DateLine.BackColor);
            chartAppearance.DateLineAlt.BackColor = this.WizardRegistryColor("DarkChartsDateLinesAlt", "BackgroundColor", chartAppearance.DateLineAlt.BackColor);
            chartAppearance.Milestone.BackColor = this.WizardRegistryColor("DarkChartsMilestones", "BackgroundColor", chartAppearance.Milestone.BackColor);
            chartAppearance.MilestoneAlt.BackColor = this.WizardRegistryColor("DarkChartsMilestonesAlt", "BackgroundColor", chartAppearance.MilestoneAlt.BackColor);
            chartAppearance.Process.BackColor = this.WizardRegistryColor("DarkChartsProcesses", "BackgroundColor", chartAppearance.Process.BackColor);
            chartAppearance.Process.BorderColor = this.WizardRegistryColor("DarkChartsProcesses", "BorderColor", chartAppearance.Process.BorderColor);
            chartAppearance.ProcessAlt.BackColor = this.WizardRegistryColor("DarkChartsProcessesAlt", "BackgroundColor", chartAppearance.ProcessAlt.BackColor);
            chartAppearance.ProcessAlt.BorderColor = this.WizardRegistryColor("DarkChartsProcessesAlt", "BorderColor", chartAppearance.ProcessAlt.BorderColor);
            chartAppearance.Bar.BackColor = this.WizardRegistryColor("DarkChartsBars", "BackgroundColor", chartAppearance.Bar.BackColor);
            chartAppearance.Bar.BorderColor = this.WizardRegistryColor("DarkChartsBars", "BorderColor", chartAppearance.Bar.BorderColor);
            chartAppearance.BarAlt.BackColor = this.WizardRegistryColor("DarkChartsBarsAlt", "BackgroundColor", chartAppearance.BarAlt.BackColor);
            chartAppearance.BarAlt.BorderColor = this.WizardRegistryColor("DarkChartsBarsAlt", "BorderColor", chartAppearance.BarAlt.BorderColor);
            chartAppearance.DateShading.BackColor = this.WizardRegistryColor("DarkChartsDateShading", "BackgroundColor", chartAppearance.DateShading.BackColor);
            chartAppearance.DateShadingAlt.BackColor = this.WizardRegistryColor("DarkChartsDateShadingAlt", "BackgroundColor", chartAppearance.DateShadingAlt.BackColor);
            chartAppearance.DateShading.BorderColor = this.WizardRegistryColor("DarkChartsDateShading", "BorderColor", chartAppearance.DateShading.BorderColor);
            chartAppearance.DateShadingAlt.BorderColor = this.WizardRegistryColor("DarkChartsDateShadingAlt", "BorderColor", chartAppearance.DateShadingAlt.BorderColor);
            WizColor.DataSetsNoShadingColor = this.WizardRegistryColor("DataSetsNoShadingColor", WizColor.DataSetsNoShadingColor);
            // Resolves the DarkCharts location for the current presentation type, region and
            // office, then hands that key to ChartLinesController. The "as" cast yields null
            // rather than throwing when the indexer's result is not a RegistryKey.
            string firstInheritedBranch = this.FindRegistryPath(this.presentationType, this.chartRegion, this.chartOffice, "DarkCharts", RegistryBranchEnum.Presentation);
            ChartLinesController.LoadColors(this.ChartAppearance.ChartLines, Registry.LocalMachine[firstInheritedBranch] as RegistryKey);
            WizColor.BubblesScattersChartBackgroundColor = this.WizardRegistryColor("DarkPresentationChartsColors", "BubblesScattersChartBackgroundColor", WizColor.BubblesScattersChartBackgroundColor);
        }
        /// <summary>
        /// Pass loadFonts as false to refresh the colors and chart options while keeping the fonts
        /// already loaded.
        /// </summary>
        private void LoadAppearance(bool loadFonts = true)
        {
            if (loadFonts)
            {
                this.GetFonts();
            }
            // When LoadColors returns null, the existing WizColor.WizardColors table is kept
            // rather than cleared.
            WizColor.WizardColors = this.LoadColors() ?? WizColor.WizardColors;
            this.LoadChartColors();
            this.GetChartOptions();
        }
        /// <summary>
        /// Builds one AxisTitleSetting per axis. The Y and Y2 entries are read from the YAxisTitle
        /// and Y2AxisTitle registry paths. X gets only its InitForXAxis defaults and no registry
        /// read.
        /// </summary>
        private Dictionary<DimensionEnum, AxisTitleSetting> GetAxisTitleSettings()
        {
            Dictionary<DimensionEnum, AxisTitleSetting> result = new Dictionary<DimensionEnum, AxisTitleSetting>();
            // The setting is passed by ref into LoadAxisTitleSetting, which changes only the
            // fields it finds valid values for, so the Init call must come first to supply the
            // defaults.
            AxisTitleSetting value = default(AxisTitleSetting);
            value.InitForYAxis();
            this.LoadAxisTitleSetting("YAxisTitle", ref value);
            result.Add(DimensionEnum.Y, value);
            AxisTitleSetting value2 = default(AxisTitleSetting);
            value2.InitForY2Axis();
            this.LoadAxisTitleSetting("Y2AxisTitle", ref value2);
            result.Add(DimensionEnum.Y2, value2);
            AxisTitleSetting value3 = default(AxisTitleSetting);
            value3.InitForXAxis();
            result.Add(DimensionEnum.X, value3);
            // The margin flags follow the loaded orientation. For example, a YAxisTitle key with
            // Orientation "Horizontal" leaves showLeftTitleMargin false, while "Vertical" or an
            // unrecognised value that keeps the Init orientation decides it from that value.
            this.showLeftTitleMargin = (value.Orientation == OrientationEnum.Vertical);
            this.showRightTitleMargin = (value2.Orientation == OrientationEnum.Vertical);
            return result;
        }
        /// <summary>
        /// Applies the value names in the registry key for regPath onto axis. Unrecognised value
        /// names are ignored. An empty path from FindRegistryPath skips the read, and axis keeps
        /// whatever it held on entry.
        /// </summary>
        private void LoadAxisTitleSetting(string regPath, ref AxisTitleSetting axis)
        {
            string verticalAlignment = "";
            string horizontalAlignment = "";
            bool hasVerticalAlignment = false;
            bool hasHorizontalAlignment = false;
            bool hasTextAlignment = false;
            bool hasOrientation = false;
            try
            {
                string location = this.FindRegistryPath(this.presentationType, this.chartRegion, this.chartOffice, regPath, RegistryBranchEnum.Presentation);
                if (location != "")
                {
                    RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(location, false, false);
                    if (registryKey != null && registryKey.GetSubKeyNames() != null)
                    {
                        string[] valueNames = registryKey.GetValueNames();
                        // GetUpperBound(0) is the last index, so the inclusive bound visits each
                        // value name once.
                        for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
                        {
                            // A value stored as a non-string type makes this cast throw. That
                            // exits the loop into the empty catch, so values after it are not
                            // read, but the alignment step at the end still runs with what was
                            // gathered.
                            string value = (string)Settings.WizardPath.aKeyGetValue(registryKey, valueNames[i], null);
                            string valueName = valueNames[i];
                            if (valueName == "HomeVerticalAlignment")
                            {
                                hasVerticalAlignment = true;
                                if (value == "Top" || value == "Middle" || value == "Bottom")
                                {
                                    verticalAlignment = value;
                                }
                                else
                                {
                                    // The vertical flag stays true after an invalid value, and
                                    // verticalAlignment stays as the empty string it started as.
                                    Shell.Logger.LogError("Invalid value", "Invalid value; defaulting; Key is " + location);
                                }
                            }
                            else if (valueName == "HomeHorizontalAlignment")
                            {
                                hasHorizontalAlignment = true;
                                if (value == "Right" || value == "Left" || value == "Center")
                                {
                                    horizontalAlignment = value;
                                }
                                else
                                {
                                    // An invalid horizontal value clears its flag, so it counts as
                                    // missing both in the check below and for the home alignment
                                    // step.
                                    hasHorizontalAlignment = false;
                                    Shell.Logger.LogError("Invalid value", "Invalid value; defaulting to 0,0; Key is " + location);
                                }
                            }
                            else if (valueName == "TextAlignment")
                            {
                                hasTextAlignment = true;
                                if (value == "Right")
                                {
                                    axis.TextAlignment = TextAlignment.Right;
                                }
                                else if (value == "Left")
                                {
                                    axis.TextAlignment = TextAlignment.Left;
                                }
                                else if (value == "Center")
                                {
                                    axis.TextAlignment = TextAlignment.Center;
                                }
                                else
                                {
                                    // Clearing the flag makes an invalid text alignment count as
                                    // missing, while axis.TextAlignment keeps its prior value.
                                    hasTextAlignment = false;
                                    Shell.Logger.LogError("Invalid value", "Invalid value; defaulting to Right; Key is " + location);
                                }
                            }
                            else if (valueName == "Orientation")
                            {
                                hasOrientation = true;
                                if (value == "Horizontal")
                                {
                                    axis.Orientation = OrientationEnum.Horizontal;
                                }
                                else if (value == "Vertical")
                                {
                                    axis.Orientation = OrientationEnum.Vertical;
                                }
                                else if (value == "Top Tick Label")
                                {
                                    axis.Orientation = OrientationEnum.TopTickLabel;
                                }
                                else
                                {
                                    // On an invalid value axis.Orientation is left as it was, but
                                    // hasOrientation stays true.
                                    Shell.Logger.LogError("Invalid value", "Invalid value; defaulting to Vertical; Key is " + location);
                                }
                            }
                        }
                        // The non-short-circuit & evaluates all four flags. One error is logged
                        // when any of them is false, whether the value was absent or, for the
                        // horizontal and text alignments, invalid.
                        if (!(hasVerticalAlignment & hasHorizontalAlignment & hasTextAlignment & hasOrientation))
                        {
                            Shell.Logger.LogError("Missing values", "Error retrieving settings; Axis is " + location);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // The home rectangle alignment needs both parts, so it is set only when a horizontal
            // and a vertical alignment were both recorded. It runs after the try block, so it also
            // uses values read before an exception.
            if (hasVerticalAlignment & hasHorizontalAlignment)
            {
                axis.SetHomeRectAlignment(horizontalAlignment, verticalAlignment);
            }
        }
    }
}
