/*
 * Switches the current chart's colour palette and style, and reapplies presentation-wide settings
 * to the current chart policy. SetTheme branches on Settings.Current.PPTVersion: when it is set,
 * the method forces multi-colour style, loads a matching JSON theme file, then re-derives border
 * colours, per-chart-type colours and label text colours; otherwise it hands off to
 * SetDefaultTheme. ChangeChartStyle maps a menu string to a style value and routes through
 * MenuChangeChartStyle, which acts only when the policy implements IChartStyle. ApplyPMSettings
 * copies colouring mode, template theme, line styles, fonts, axis title orientation and line
 * defaults from Settings.Current into the policy. SetTheme and ApplyPMSettings cast chartPolicy to
 * ChartPolicy without checking, so both expect that type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

using System.Runtime.CompilerServices;


namespace Wizard2004
{
    public partial class CP
    {
        /// <summary>
        /// change the chart palette
        /// </summary>
        /// <param name="shadeName">the selected palette name (should be exactly as given in the Wizard.xml file)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTheme(string shadeName)
        {
            string _shadeName = shadeName;

            // When PPTVersion is false, none of the palette logic below runs and shadeName is
            // ignored; SetDefaultTheme handles the whole change.
            if (Settings.Current.PPTVersion)
            {
                // Choosing the default palette only ensures multi-colour style and updates the
                // submenu image; PaletteName keeps its previous value and no theme file is loaded.
                if (_shadeName == Resources.Default_Palette)
                {
                    // The style is changed only when needed, passing true for enableUndoOp so the
                    // change goes through the undoable path.
                    if (ChartPolicy.ChartStyle != FormatChartStyleEnum.MultiColor)
                    {
                        MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
                        Shell.Window.SetSubMenuImage(Resources.Default_Palette, 114);
                    }
                }
                else
                {
                    // A named palette is also applied on multi-colour style, so a black-and-white
                    // or no-shading chart is switched first.
                    if (ChartPolicy.ChartStyle != FormatChartStyleEnum.MultiColor)
                    {
                        MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
                    }
                    Shell.Window.SetSubMenuImage(_shadeName, 114);
                    // PaletteName is assigned before the theme file is looked up, so it changes
                    // even when no matching file exists and only the log branch runs.
                    this.ChartPolicy.PaletteName = _shadeName;
                    string XMLPalettename = Settings.Current.InstallationPath + "\\Charts\\" + _shadeName + ".xml";
                    // The match is an exact, case-sensitive comparison of the file name with the
                    // palette name plus ".json"; for example, "Ocean" finds "Ocean.json" but not
                    // "ocean.json". FirstOrDefault gives null when nothing matches.
                    string themePath = Settings.Current.Themes.VisibleThemeFiles.Where(x => x.Name.Equals(_shadeName + ".json")).Select(x => x.FullName).FirstOrDefault();

                    if (themePath != null)
                    {
                        // The theme is loaded from the full path into the policy, and then the
                        // policy is told that its appearance changed under the palette name.
                        ChartFactory.ChartXmlConverter.LoadTheme(themePath, chartPolicy, true);
                        ((ChartPolicy)chartPolicy).ChartAppearanceChanged(_shadeName);
                    }
                    else
                    {
                        // A missing theme is only logged. The chart keeps its current theme
                        // colours but still goes through the border, colour and label refresh
                        // below.
                        Shell.Logger.LogInfo(Resources.Error_Loading_Selected_Color_Palatte, "Could not find color paltte '" + _shadeName + "'. Loading Default Palette Colors");
                    }
                }

                ((ChartPolicy)chartPolicy).ChartAppearance.ChartLines = Settings.Current.ChartAppearance.ChartLines.Clone();
                // Chart lines have just been replaced from the global settings. Custom colours are
                // then updated, and the default chart and segment border colours are recomputed
                // from the new appearance.
                chartPolicy.UpdateCustomColors();
                ((ChartPolicy)this.ChartPolicy).DefaultCharBorderColor = ((ChartPolicy)chartPolicy).GetDefaultChartBorderColor();
                ((ChartPolicy)chartPolicy).DefaultSegmentBorderColor = ((ChartPolicy)chartPolicy).GetDefaultBorderColor();
                // Assigning the freshly computed default discards any segment border colour
                // previously set on the chart.
                chartPolicy.SegmentBorderColor = ((ChartPolicy)chartPolicy).DefaultSegmentBorderColor;

                // Bar charts recolour their segments. XY charts refresh border colours, and bubble
                // charts first take the reference-bubble border style from the settings. Other
                // chart types get neither step.
                if (chartPolicy is BarChartPolicy)
                {
                    ((BarChartPolicy)chartPolicy).UpdateColors();
                }
                else if (chartPolicy is XYChartPolicy)
                {
                    if (chartPolicy is BubbleChartPolicy)
                    {
                        ((BubbleChartPolicy)chartPolicy).ReferenceBubble.DefaultBorderStyle = Settings.Current.ChartAppearance.ChartLines.ReferenceBubbleBorder.Clone();
                    }
                    ((XYChartPolicy)chartPolicy).UpdateBordersColors();
                }
                // We need to refresh all labels that have custom color currently set to gray - since we changed the shade.
                chartPolicy.RecalculateChart();
                // Label text colours are updated after the recalculation. The menu tool is then
                // checked by PaletteName, which in the default-palette branch is whatever name the
                // policy already held.
                chartPolicy.LabelManager.UpdateLabelTextColor();
                Shell.Window.SetToolChecked(this.ChartPolicy.PaletteName, true);
            }
            else
            {
                SetDefaultTheme();
            }
        }
        /// <summary>
        /// Change the chart style
        /// </summary>
        /// <param name="chartStyle">the style name (should be exactly as given in the Wizard.xml file)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeChartStyle(string chartStyle)
        {
            // The mapping is: Default_Palette gives MultiColor, Black_and_White gives
            // BlackAndWhite, and any other string, including a palette name, gives NoShading.
            // Every case records undo.
            if (chartStyle == Resources.Default_Palette)
            {
                MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
            }
            else if (chartStyle == Resources.Black_and_White)
            {
                MenuChangeChartStyle(FormatChartStyleEnum.BlackAndWhite, true);
            }
            else
            {
                MenuChangeChartStyle(FormatChartStyleEnum.NoShading, true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Change the chart style with undo
        /// </summary>
        /// <param name="style">The chart style</param>
        public void MenuChangeChartStyle(FormatChartStyleEnum style, bool enableUndoOp)
        {
            // Policies that do not implement IChartStyle ignore the request with no error. The
            // style change itself, and use of the undo flag, are left to the policy.
            IChartStyle colorContainer = chartPolicy as IChartStyle;
            if (colorContainer != null)
            {
                colorContainer.ChangeChartStyle(style, enableUndoOp);
            }
        }
        /// <summary>
        /// Gets a list of PaletteFiles
        /// </summary>
        public FileInfo[] palettes
        {
            // Each read returns the current Settings.Current.XMLPaletteFiles array; nothing is
            // cached here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Settings.Current.XMLPaletteFiles; }
        }
        /// <summary>
        /// This function uses the files in the Program_Files\Wizard 2004\Charts directory 
        /// to determine what are the current available palettes, and to gete the suitable 
        /// palette name corresponding to the palette of the current chart
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getPaletteNameForDisplay()
        {
            string paletteName;
            try
            {
                // With no chart policy, the default palette name is used for the lookup.
                string colorPalatte = (ChartPolicy == null) ? Resources.Default_Palette : ChartPolicy.PaletteName;
                // A palette counts as available when some file name with every ".xml" removed
                // equals it; for example, "Wizard Blue.xml" matches "Wizard Blue". Black-and-white
                // charts always report the default palette, whatever their PaletteName.
                if (palettes.Any(e => colorPalatte == e.Name.Replace(".xml", string.Empty)) &&
                    ChartPolicy.ChartStyle != FormatChartStyleEnum.BlackAndWhite)
                {
                    // Every occurrence of "Wizard " is removed for display, so "Wizard Blue" is
                    // shown as "Blue".
                    paletteName = colorPalatte.Replace("Wizard ", string.Empty);
                }
                else
                {
                    // The fallback is used for palettes with no matching XML file, which includes
                    // JSON-only themes chosen in SetTheme.
                    paletteName = Resources.Default_Palette;
                }
            }
            catch
            {
                // Any exception raised while reading the policy or the palette list gives an empty
                // string rather than the default name.
                paletteName = "";
            }

            return paletteName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ApplyPMSettings()
        {
            bool updated = false;

            // Menu state is updated only for multi-colour charts.
            if (this.ChartPolicy.ChartStyle == FormatChartStyleEnum.MultiColor)
            {
                Shell.Window.SetToolChecked(Resources.Default_Palette, true);
                Shell.Window.SetSubMenuImage(this.ChartPolicy.PaletteName, 114);
            }

            // The colouring mode is copied before the template theme loads, so the theme loader
            // sees the current mode.
            this.ChartPolicy.ColoringMode = Settings.Current.ColoringMode;
            
            // The theme is loaded only when Template differs from string.Empty; a null Template
            // also passes this check.
            if (Session.Presentation.Template != string.Empty)
            {
                // On failure, the message is logged and processing continues with the chart's
                // existing theme colours.
                bool success = ChartFactory.ChartXmlConverter.LoadThemeForTemplate(this.chartPolicy);
                if (success)
                {
                    ((ChartPolicy)this.ChartPolicy).ChartAppearanceChanged(Session.Presentation.Template);
                }
                else
                {
                    Shell.Logger.LogInfo(Resources.Error_Loading_Selected_Color_Palatte, "Could not find color paltte '" + Session.Presentation.Template + "'. Loading Default Palette Colors");
                }
            }
            
            ((ChartPolicy)chartPolicy).ChartAppearance.ChartLines = Settings.Current.ChartAppearance.ChartLines.Clone();
            ((ChartPolicy)this.ChartPolicy).DefaultCharBorderColor = ((ChartPolicy)chartPolicy).GetDefaultChartBorderColor();
            ((ChartPolicy)chartPolicy).DefaultSegmentBorderColor = ((ChartPolicy)chartPolicy).GetDefaultBorderColor();
            this.ChartPolicy.DefaultSegmentBorderColor = ((ChartPolicy)chartPolicy).GetDefaultBorderColor();

            // Here custom colours are updated after the border defaults are recomputed, which is
            // the reverse of the order in SetTheme.
            chartPolicy.UpdateCustomColors();

            if (chartPolicy is BarChartPolicy)
            {
                ((BarChartPolicy)chartPolicy).UpdateColors();
            }
            else if (chartPolicy is XYChartPolicy)
            {
                if (chartPolicy is BubbleChartPolicy)
                {
                    ((BubbleChartPolicy)chartPolicy).ReferenceBubble.DefaultBorderStyle = Settings.Current.ChartAppearance.ChartLines.ReferenceBubbleBorder.Clone();
                }
                ((XYChartPolicy)chartPolicy).UpdateBordersColors();
            }
            // Labels are refreshed as a collection; unlike SetTheme, the chart is not recalculated
            // here.
            chartPolicy.LabelManager.RefreshAllLabelsCollection();

            // Clearing FontIsCustom makes the chart follow the output font from settings again.
            // Labels get the same family, with an empty second argument.
            chartPolicy.FontIsCustom = false;
            chartPolicy.DefaultFontName = Settings.Current.OutputFontName;
            chartPolicy.LabelManager.SetDefaultFontFamily(chartPolicy.DefaultFontName, "");

            // The Asian font is reset the same way and takes its name from the far-east output
            // font setting.
            chartPolicy.AsianFontIsCustom = false;
            chartPolicy.DefaultAsianFontName = Settings.Current.FarEastOutputFontName;
            chartPolicy.LabelManager.SetDefaultAsianFontFamily(chartPolicy.DefaultAsianFontName);

            // Whether Asian fonts are used at all, and whether Asian characters are rotated and
            // flipped, also come directly from settings.
            chartPolicy.EnableAsianFont = Settings.Current.FarEastFontDefined;
            chartPolicy.RotateAndFlipAsianCharacters = Settings.Current.RotateAndFlipEnabled;

            if (chartPolicy is ILegend)
            {
                ((ILegend)chartPolicy).Legend.ResetFontFamily(chartPolicy.DefaultFontName);
                ((ILegend)chartPolicy).Legend.ResetCJKVFontFamily(chartPolicy.DefaultAsianFontName);
            }

            bool labelsMoved = false;
            // A Y-axis label with status Moved means orientation must go through
            // SetVerticalAxisTitleOrientation instead of the plain property setter. Charts without
            // a Y axis use the setter.
            if (chartPolicy != null && chartPolicy is ILinearYAxis && ((ILinearYAxis)chartPolicy).YAxis != null && ((ILinearYAxis)chartPolicy).YAxis.Label.Status == LabelStatusEnum.Moved)
            {
                labelsMoved = true;
            }

            if (!labelsMoved)
            {
                chartPolicy.VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
            }
            else
            {
                chartPolicy.SetVerticalAxisTitleOrientation(Settings.Current.VerticalAxisTitleOrientation);
            }

            // This setting is copied from the feature list to every chart type.
            chartPolicy.FormatOuterTicLabelsOnly = Settings.Current.FeaturesList.FormatOuterTicLabelsOnly;

            // Policies deriving from BarBubbleScatterChartPolicy get full line-style defaults
            // below; all other policies take the else branch, which only resets borders, axes and
            // border widths.
            BarBubbleScatterChartPolicy barChart = chartPolicy as BarBubbleScatterChartPolicy;
            if (barChart != null)
            {
                ChartLines chartLines = barChart.ChartAppearance.ChartLines;
                if (Settings.Current.ResizeLineWidth)
                {
                    // Widths in the chart's own ChartLines, which were just taken from settings,
                    // are scaled by CHART_SCALE_WIDTH_FACTOR only when ResizeLineWidth is on.
                    ChartLinesController.UpdateLineWidth(chartLines, WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR);
                }

                // For each existing axis, the Width and Style IsDefault flags are set and
                // SetDefaults receives the dark-colour substitute of the global grid or break-line
                // style. On the X axis, the grid flags are set after SetDefaults, further down.
                if (barChart is ILinearXAxis && ((ILinearXAxis)barChart).XAxis != null)
                {
                ((ILinearXAxis)barChart).XAxis.GridLinesStyle.SetDefaults(chartLines.GridLines.GetDarkColorSubstitute());
                ((ILinearXAxis)barChart).XAxis.AxisBreakLinesStyle.Width.IsDefault = true;
                ((ILinearXAxis)barChart).XAxis.AxisBreakLinesStyle.Style.IsDefault = true;
                ((ILinearXAxis)barChart).XAxis.AxisBreakLinesStyle.SetDefaults(chartLines.AxisBreakLines.GetDarkColorSubstitute());
                }

                // The Y axis follows the same pattern, with its flags set before SetDefaults.
                if (barChart is ILinearYAxis && ((ILinearYAxis)barChart).YAxis != null)
                {
                    ((ILinearYAxis)barChart).YAxis.GridLinesStyle.Width.IsDefault = true;
                    ((ILinearYAxis)barChart).YAxis.GridLinesStyle.Style.IsDefault = true;
                    ((ILinearYAxis)barChart).YAxis.GridLinesStyle.SetDefaults(chartLines.GridLines.GetDarkColorSubstitute());
                    ((ILinearYAxis)barChart).YAxis.AxisBreakLinesStyle.Width.IsDefault = true;
                    ((ILinearYAxis)barChart).YAxis.AxisBreakLinesStyle.Style.IsDefault = true;
                    ((ILinearYAxis)barChart).YAxis.AxisBreakLinesStyle.SetDefaults(chartLines.AxisBreakLines.GetDarkColorSubstitute());
                }

                // The secondary Y axis is handled identically to the Y axis.
                if (barChart is ILinearY2Axis && ((ILinearY2Axis)barChart).Y2Axis != null)
                {
                    ((ILinearY2Axis)barChart).Y2Axis.GridLinesStyle.Width.IsDefault = true;
                    ((ILinearY2Axis)barChart).Y2Axis.GridLinesStyle.Style.IsDefault = true;
                    ((ILinearY2Axis)barChart).Y2Axis.GridLinesStyle.SetDefaults(chartLines.GridLines.GetDarkColorSubstitute());
                    ((ILinearY2Axis)barChart).Y2Axis.AxisBreakLinesStyle.Width.IsDefault = true;
                    ((ILinearY2Axis)barChart).Y2Axis.AxisBreakLinesStyle.Style.IsDefault = true;
                    ((ILinearY2Axis)barChart).Y2Axis.AxisBreakLinesStyle.SetDefaults(chartLines.AxisBreakLines.GetDarkColorSubstitute());
                }
                if (barChart is ILinearXAxis && ((ILinearXAxis)barChart).XAxis != null)
                {
                    ((ILinearXAxis)barChart).XAxis.GridLinesStyle.Width.IsDefault = true;
                    ((ILinearXAxis)barChart).XAxis.GridLinesStyle.Style.IsDefault = true;
                }
                // The chart-level segment-link style is reset to DefaultSegmentLinkStyle. Then
                // each link whose width or style is still default takes the chart-level value,
                // while custom link values are left as they are.
                if (barChart is ISegmentLinks && barChart is BarChartPolicy)
                {
                    ((BarChartPolicy)barChart).SegmentLinksLineStyle.Width.IsDefault = true;
                    ((BarChartPolicy)barChart).SegmentLinksLineStyle.Width.DefaultValue = ((BarChartPolicy)barChart).DefaultSegmentLinkStyle().Width.Value;
                    ((BarChartPolicy)barChart).SegmentLinksLineStyle.Style.IsDefault = true;
                    ((BarChartPolicy)barChart).SegmentLinksLineStyle.Style.DefaultValue = ((BarChartPolicy)barChart).DefaultSegmentLinkStyle().Style.Value;
                 
                    foreach (SegmentLink segment in ((BarChartPolicy)barChart).SegmentLinks)
                    {
                        if (segment.SegmentLinkStyle.Width.IsDefault)
                            segment.SegmentLinkStyle.Width.DefaultValue = ((BarChartPolicy)barChart).SegmentLinksLineStyle.Width.Value;
                        if (segment.SegmentLinkStyle.Style.IsDefault)
                            segment.SegmentLinkStyle.Style.DefaultValue = ((BarChartPolicy)barChart).SegmentLinksLineStyle.Style.Value;
                    }
                    
                }

                // Quadrant lines take their default width and dash from the net-line-series style.
                if (barChart is IQuadrantLines)
                {
                    IQuadrantLines quadrantChart = ((IQuadrantLines)barChart);
                    quadrantChart.QuadrantLinesStyle.Width.IsDefault = true;
                    quadrantChart.QuadrantLinesStyle.Width.DefaultValue = chartLines.NetLineSeries.Width;
                    quadrantChart.QuadrantLinesStyle.Style.IsDefault = true;
                    quadrantChart.QuadrantLinesStyle.Style.DefaultValue = chartLines.NetLineSeries.DashStyle;
                }

                // Each adornment type maps to its own ChartLines entry, and an unmatched type
                // leaves chartLineStyle null and is skipped. Segment comparison lines also get a
                // default width for their projecting lines.
                foreach (WizardAdornmentLine adornment in barChart.GetAdornmentLines())
                {
                    ChartLineStyle chartLineStyle = null;
                    if (adornment is AverageLine)
                        chartLineStyle = chartLines.AverageLines;
                    else if (adornment is VerticalLine)
                        chartLineStyle = chartLines.VerticalLines;
                    else if (adornment is SegmentComparisonLine) //comparison lines
                    {
                        chartLineStyle = chartLines.SegmentComparisonLines;
                        ((SegmentComparisonLine)adornment).ProjectingLineStyle.Width.DefaultValue = chartLines.SegmentComparisonProjectingLines.Width;
                    }
                    else if (adornment is BarComparisonLine)
                        chartLineStyle = chartLines.BarComparisonLines;
                    else if (adornment is WizardGrowthLine)
                        chartLineStyle = chartLines.GrowthLines;

                    if (chartLineStyle != null)
                    {
                        // Only the default values change, so adornments with their own width or
                        // dash keep them.
                        adornment.Style.Width.DefaultValue = chartLineStyle.Width;
                        adornment.Style.Style.DefaultValue = chartLineStyle.DashStyle;
                    }
                }
                if (barChart != null && barChart.Series != null && barChart.Series.Count > 0)
                {
                    foreach (Series series in barChart.Series.Values)
                    {
                      // Net line series use the net-line style and every other series uses the
                      // line-series style, both with the dark-colour substitute applied.
                      ChartLineStyle chartStyle = (series is NetLineSeries) ? chartLines.NetLineSeries.GetDarkColorSubstitute():chartLines.LineSeries.GetDarkColorSubstitute();

                      ISeriesLineStyle chartLine = series as ISeriesLineStyle;
                        // Only series that implement ISeriesLineStyle and have no custom line
                        // style get their width, dash and colour overwritten.
                        if (chartLine != null && !chartLine.SeriesStyle.IsLineStyleCustom)
                        {
                            chartLine.SeriesStyle.LineWidth = chartStyle.Width;
                            chartLine.SeriesStyle.LineDashStyle = chartStyle.DashStyle;
                            chartLine.SeriesStyle.Color = chartStyle.Color;
                        }
                    }
                }
            }

            else
            {
                // update backward-compatibility properties, to use in the native PPT charts
                if (chartPolicy.ChartBorder != null)
                {
                    // The non-bar branch keeps the older properties, which native PPT charts use,
                    // in step with the settings.
                    chartPolicy.ChartBorder.Reset();                    
                }
                chartPolicy.DefaultAxisLineStyle.Width.IsDefault = true;
                chartPolicy.DefaultAxisLineStyle.Style.IsDefault = true;

                // Axis styles are refreshed after both IsDefault flags are set, so the defaults
                // apply.
                chartPolicy.UpdateAxesDefaultStyle(true);

                if (chartPolicy is BarChartPolicy)
                {
                    BarChartPolicy barPolicy = chartPolicy as BarChartPolicy;
                    // Bar segment borders and bubble borders both take their width from the global
                    // segment-border setting.
                    barPolicy.SegmentBorderWidth = Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Width;
                    // The borders are shown unless the default border style is -1 (no border).
                    barPolicy.DrawSegmentBorders = (WizBorder.defaultBorderStyle == -1) == false;
                }
                else if (chartPolicy is BubbleChartPolicy)
                {
                    BubbleChartPolicy bubblePolicy = chartPolicy as BubbleChartPolicy;
                    bubblePolicy.BubbleBorderWidth = Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Width;
                }
            }

            return updated;
        }
        /// <summary>
        /// Reset the custom color of the current chart
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetChartCustomColors()
        {
            // Custom colours are reset first, then the chart is recalculated and the change is
            // pushed onto the undo stack as Apply_Chart_Color.
            chartPolicy.ResetCustomColors();
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Chart_Color);
        }
    }
}
