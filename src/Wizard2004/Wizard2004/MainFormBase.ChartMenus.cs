/*
 * Drives the chart-related menus, ribbon tabs and context menus of the main form from the current
 * chart policy. Most visibility decisions test which chart interfaces `chartPolicy` implements,
 * and `IsVisible` turns each test into a bar item visibility. `buildMainFormMenu` and
 * `updateMenus` group their updates between `ToolbarSuppressEvents` and `ToolbarResumeEvents`. The
 * palette submenu is rebuilt from the palette XML files, and a palette item click loads the theme
 * file whose name matches the item caption, then recomputes colors and the chart.
 * `WizardToolBarManager_OnPrepareContextMenu` stores the menu being opened in `pmenu`, which
 * `SetLabelMenu` later reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SYROREL.Utils.Debugging;
using SYROREL.Charts;
using DevExpress.Utils;
using Wizard2004;
using RenreTra;

namespace Wizard2004
{
    public partial class MainFormBase
    {
        #region Tools

        /// <summary>
        /// Paints each color or pattern tool's swatch with the most recently used value, keyed by a
        /// menu item's Name. The BorderStyleAll items are keyed by the matching BorderColor item's
        /// name, so the combined dropdown shows the last border color chosen.
        /// </summary>
        public void InitColorMenus()
        {
            // Init chart features colors
            ToolBarManager.SetImageColor(menuReferenceBubbleBorderStyleAll, ToolBarManager.GetMRUColorFor(menuReferenceBubbleBorderColor.Name));
            // Bubble fill color and pattern use their own item names as keys, unlike the border
            // swatch above.
            ToolBarManager.SetImageColor(menuReferenceBubbleColor, ToolBarManager.GetMRUColorFor(menuReferenceBubbleColor.Name));
            ToolBarManager.SetImagePattern(menuReferenceBubblePattern, ToolBarManager.GetMRUPatternFor(menuReferenceBubblePattern.Name));

            ToolBarManager.SetImageColor(menuSegmentColor, ToolBarManager.GetMRUColorFor(menuSegmentColor.Name));
            ToolBarManager.SetImagePattern(menuSegmentPattern, ToolBarManager.GetMRUPatternFor(menuSegmentPattern.Name));
            // When the combined border-style item exists it carries the swatch; otherwise the
            // plain border color item does. Both branches read the same MRU key.
            if (menuSegmentBorderStyleAll != null)
                ToolBarManager.SetImageColor(menuSegmentBorderStyleAll, ToolBarManager.GetMRUColorFor(menuSegmentBorderColor.Name));
            else
                ToolBarManager.SetImageColor(menuSegmentBorderColor, ToolBarManager.GetMRUColorFor(menuSegmentBorderColor.Name));

            // Series swatches follow the same layout as the segment ones: color, pattern, then
            // border, with the same fallback to the plain border item.
            ToolBarManager.SetImageColor(menuSeriesColor, ToolBarManager.GetMRUColorFor(menuSeriesColor.Name));
            ToolBarManager.SetImagePattern(menuSeriesPattern, ToolBarManager.GetMRUPatternFor(menuSeriesPattern.Name));
            if (menuSeriesBorderStyleAll != null)
                ToolBarManager.SetImageColor(menuSeriesBorderStyleAll, ToolBarManager.GetMRUColorFor(menuSeriesBorderColor.Name));
            else
                ToolBarManager.SetImageColor(menuSeriesBorderColor, ToolBarManager.GetMRUColorFor(menuSeriesBorderColor.Name));

            ToolBarManager.SetImageColor(menuBarColor, ToolBarManager.GetMRUColorFor(menuBarColor.Name));
            ToolBarManager.SetImagePattern(menuBarPattern, ToolBarManager.GetMRUPatternFor(menuBarPattern.Name));

            ToolBarManager.SetImageColor(menuFontColor, ToolBarManager.GetMRUColorFor(menuFontColor.Name));
            ToolBarManager.SetImageColor(menuLFontColor, ToolBarManager.GetMRUColorFor(menuLFontColor.Name));

            ToolBarManager.SetImageColor(menuSelectedLineSeriesColor, ToolBarManager.GetMRUColorFor(menuSelectedLineSeriesColor.Name));
            ToolBarManager.SetImageColor(menuScatterLineColor, ToolBarManager.GetMRUColorFor(menuScatterLineColor.Name));
            ToolBarManager.SetImageColor(menuScatterRegressionColor, ToolBarManager.GetMRUColorFor(menuScatterRegressionColor.Name));
            ToolBarManager.SetImageColor(menuTLColor, ToolBarManager.GetMRUColorFor(menuTLColor.Name));

            // These overlay and axis line tools use the single-argument helper rather than an
            // explicit lookup by name.
            ToolBarManager.SetImageColorFromMRU(menuGrowthLineColor);
            ToolBarManager.SetImageColorFromMRU(menuAverageLineColor);
            ToolBarManager.SetImageColorFromMRU(menuBCLineColor);
            ToolBarManager.SetImageColorFromMRU(menuAxisColor);
            ToolBarManager.SetImageColorFromMRU(menuSegmentLinkColor);
            ToolBarManager.SetImageColorFromMRU(menuVerticalLineColor);
        }

        /// <summary>
        /// Only a boxed bool true gives Always. Null, false and any non-bool value give Never; for
        /// example a boxed int 1 fails Equals(true) and hides the item.
        /// </summary>
        public static DevExpress.XtraBars.BarItemVisibility IsVisible(object visible)
        {
            if (visible == null || !visible.Equals(true))
                return DevExpress.XtraBars.BarItemVisibility.Never;
            return DevExpress.XtraBars.BarItemVisibility.Always;
        }

        #endregion

        #region Chart menu related

        /// <summary>
        /// Builds all chart menus for the current policy. The policy's menus are merged before
        /// ConfigureChartMenu and InitRibbonMenues set visibility on them. Any new initialization
        /// step belongs between the suppress and resume calls so it stays part of the same batch.
        /// </summary>
        private void buildMainFormMenu()
        {
            // The About item is enabled and shown before suppression starts, whatever the chart
            // type.
            ToolBarManager.SetToolVisibleEnable("menuAbout", true, true);
            
            ToolBarManager.ToolbarSuppressEvents();
            
            // Shows the policy's current zoom in the combo.
            UpdateZoomPercentCombo(chartPolicy.ZoomPercentage);
            InitLabelFormatToolbar();
            EnableDisableUndoOptions();
            // Init 'hosted' for visibility ribbon menu items.  
            InitViewMenuItems();
            chartPolicy.MergeMenus();
            ConfigureChartMenu();
            //Init Menu: This is redundant with other main menu (but used for the ribbon control)
            InitRibbonMenues();
            ToolBarManager.ToolbarResumeEvents();
        }

        /// <summary>
        /// Refreshes menu state after the chart or selection changes, in the same suppress/resume
        /// batch that buildMainFormMenu uses.
        /// </summary>
        private void updateMenus()
        {
            ToolBarManager.ToolbarSuppressEvents();
            chartPolicy.UpdateMenus();
            chartPolicy.LabelManager.UpdateUIDisplay();
            CP.Controller.SetSelectedNonLabelItemMenus();
            // The start-angle editor only holds a value for pie charts; for other policies it
            // keeps its previous value and InitRibbonMenues hides it.
            if (chartPolicy is IPieChart)
                menuStartAngle.EditValue = (chartPolicy as IPieChart).StartAngle;
            CP.Controller.SetAxisVisibilityMenus();
            CP.Controller.initFormatSeriesMenus();
            CP.Controller.initFormatBarsMenus();
            ToolBarManager.ToolbarResumeEvents();
        }

        //this menu is not related with the old main menu so it is not necessary
        //to wrap it with ToolbarSuppressEvents()/ToolbarResumeEvents and call
        //chartPolicy.UpdateMenus() to update the ribbon control.
        internal void InitRibbonMenues()
        {
            // Subscribers to OnInitRibbonMenue run before any tab visibility below is set, so
            // visibility they assign can be overwritten here.
            if (OnInitRibbonMenue != null) OnInitRibbonMenue();

            # region Tab: (ChartColor)
            // Each tab is shown only when the policy implements the interface that tab edits. For
            // example, a policy that is neither ISegmentLinks nor ILineChart hides the ChartLines
            // tab.
            mnu_ChartColor.Visibility = IsVisible(chartPolicy is IChartStyle);
            # endregion

            # region Tab: (ChartLines)
            mnu_ChartLines.Visibility = IsVisible(chartPolicy is ISegmentLinks || chartPolicy is ILineChart);
            # endregion

            # region Tab: (AddElements)

            // Some items are null-checked before use and others are not; keep the checks on the
            // items that have them.
            if (menuAnnotation != null)
                menuAnnotation.Visibility = IsVisible(!(chartPolicy is SYROREL.Charts.Gantt.GanttChartPolicy));
            
            // Gantt charts hide both annotation and bar-label commands.
            menuShowLabelsBars.Visibility = IsVisible(!(chartPolicy is SYROREL.Charts.Gantt.GanttChartPolicy));
            # endregion

            # region Tab: (Formatting) & Tab: (SeriesView)

            if (menuFormatChartRegressionLines != null)
                menuFormatChartRegressionLines.Visibility = IsVisible(chartPolicy is IRegressionLines);

            if (menuFormatChartQuadrantLines != null)
                menuFormatChartQuadrantLines.Visibility = IsVisible(chartPolicy is IQuadrantLines);

            if (menuFormatChartNormativeBand != null)
                menuFormatChartNormativeBand.Visibility = IsVisible(chartPolicy is INormativeBand);

            if (menuFormatGrowthShareLines != null)
                menuFormatGrowthShareLines.Visibility = IsVisible(chartPolicy is IGrowthShare);

            // Initialize menus relative to Selected Element.
            CP.Controller.initFormatSeriesMenus();
            // The selected-element format menus are initialized before the bar widths are applied
            // to the tools.
            CP.Controller.initFormatBarsMenus();
            SetBarUserWidths();
            # endregion

            # region Tab: (CreateOverlay)

            // Average lines need a linear Y or Y2 axis; either one is enough.
            mnuAvgLines.Visibility = IsVisible(chartPolicy is ILinearYAxis || chartPolicy is ILinearY2Axis);
            // The chained assignment gives both growth-line items the same visibility.
            menuGrowthLineInsert.Visibility = mnuGrwLines.Visibility = IsVisible(chartPolicy is IGrowthLines);
            // Marimekko charts hide bar-comparison lines even when the policy implements
            // IBarComparisonLines.
            mnBCLines.Visibility = menuBCLineInsertChartMenu.Visibility = IsVisible(chartPolicy is IBarComparisonLines && !(chartPolicy is MarimekkoChartPolicy));
            // Outside labels are offered for pie and area charts.
            menuLabelsShowOutside.Visibility = IsVisible(chartPolicy is IPieChart || chartPolicy is IAreaSeries);
            menuStartAngle.Visibility = IsVisible(chartPolicy is IPieChart);

            // Both display-mode items follow ISeriesDisplay together.
            menuShowAsBar.Visibility = menuShowAsLine.Visibility = IsVisible(chartPolicy is ISeriesDisplay);

            menuFormatSeriesLink.Visibility = IsVisible(chartPolicy is ISeriesComparisonLines);

            menuIncludeNetLineValues.Visibility = IsVisible(chartPolicy is ISeriesAsNetLine);
            // Show-as-bar for a series appears for either net-line or series-display policies,
            // while the net-line items need ISeriesAsNetLine.
            menuSeriesShowAsBar.Visibility = IsVisible(chartPolicy is ISeriesAsNetLine || chartPolicy is ISeriesDisplay);
            menuSeriesShowAsNetLine.Visibility = IsVisible(chartPolicy is ISeriesAsNetLine);

            menuShowBarAsDataColumn.SetVisibility(chartPolicy is IDataTable);
            menuShowSeriesAsDataRow.SetVisibility(chartPolicy is IDataTable);
            // The cast is reached only after the `is` test passes, because && short-circuits. Bars
            // can be shown as a data column only on horizontal data-table charts.
            menuShowBarAs.SetVisibility(chartPolicy is IDataTable && (chartPolicy as IDataTable).ChartOrientation == ChartOrientation.Horizontal);
            menuShowSeriesAs.SetVisibility(chartPolicy is IDataTable);

            menuBubbleOrder.SetVisibility(chartPolicy is IBubbleChart);

            // The axis break item is null-checked before it is set.
            if (menuAxisBreakInsert != null)
                menuAxisBreakInsert.Visibility = IsVisible(chartPolicy is IAxisBreak);
            # endregion

            // Initialize selected element menus
            CP.Controller.InitSelectedSeriesMenu();
            // Runs before the loop below, so the loop sees whatever child visibility these
            // initializers leave.
            CP.Controller.InitSelectedBarsMenu();

            // If at least one collection has at least one element, show, otherwise hide the show series text menus
            bool anyVisible = false;
            // The parent submenu is shown when at least one child item has Visibility Always. If
            // every child is Never, the parent is hidden too. Each link is cast to BarItemLink.
            foreach (object o in menuShowSegmentText.ItemLinks)
            {
                if (((BarItemLink)o).Item.Visibility == BarItemVisibility.Always)
                {
                    anyVisible = true;
                    break;
                }
            }
            // anyVisible stays false when the submenu has no links, which hides it.
            menuShowSegmentText.Visibility = IsVisible(anyVisible);

            // Edit current chart file
            Shell.Window["menuEditInWizard"].Enabled = Settings.Current.EnableLegacyEditor;
        }

        /// <summary>
        /// Forwards the clicked item's caption as the palette name. Captions are the palette file
        /// names without extension, as set in AddSubMenuItem, so changing a caption changes which
        /// file is loaded.
        /// </summary>
        public void subMenuPaletteTheme_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarItem barItem = e.Item;
            subMenuPaletteTheme_RibbonItemClick(barItem.Caption);
        }

        /// <summary>
        /// Forces the MultiColor style and resets PaletteName to "Default" before loading. A
        /// missing file or a failed load therefore leaves the chart on "Default". After either
        /// outcome the color state is rebuilt from Settings, and the chart is recalculated.
        /// </summary>
        public void subMenuPaletteTheme_RibbonItemClick(string shadeName)
        {
            if (this.ChartPolicy.ChartStyle != FormatChartStyleEnum.MultiColor)
                MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
            // Sets the MultiColor submenu icon by image index.
            ToolBarManager.SetSubMenuImage("subMenuChartStyleMultiColor", 114);
            this.ChartPolicy.PaletteName = "Default";
            //Refresh settings if topic/palette no longer defines color scheme.
            this.ucColor.SetReloadColorsFlag();
            string paletteFile = Settings.Current.InstallationPath + "Palettes";
            // Takes the first palette file whose name without extension equals shadeName, compared
            // with == so case must match. "Ocean.xml" matches "Ocean"; "ocean" finds nothing and
            // yields null.
            string paletteFilePath =
                Settings.Current.XMLPaletteFiles
                .Where(f => Path.GetFileNameWithoutExtension(f.Name) == shadeName)
                .Select(x => x.FullName)
                .FirstOrDefault();
            
            // LoadTheme is called only when a path was found; its bool result decides whether the
            // palette name is adopted.
            if (paletteFilePath != null &&
                ChartFactory.ChartXmlConverter.LoadTheme(paletteFilePath, chartPolicy, true))
            {
                this.ucColor.SetReloadColorsFlag();
                this.ChartPolicy.PaletteName = shadeName;
            }
            else
            {
                // The message names the file as shadeName plus ".xml", even when the file existed
                // but LoadTheme returned false.
                Logger.LogInfo("Load Theme", "Palette file '" + shadeName + ".xml' not found");
            }

            (chartPolicy as ChartPolicy).ChartAppearance.ChartLines = Settings.Current.ChartAppearance.ChartLines.Clone();
            // Custom colors are updated first, after chart lines are reset from a clone of the
            // settings. The default border colors are recomputed after this.
            chartPolicy.UpdateCustomColors();
            (this.ChartPolicy as ChartPolicy).DefaultCharBorderColor = (chartPolicy as ChartPolicy).GetDefaultChartBorderColor();
            (chartPolicy as ChartPolicy).DefaultSegmentBorderColor = (chartPolicy as ChartPolicy).GetDefaultBorderColor();
            // The segment border color is reset to the recomputed default, replacing any border
            // color set earlier.
            chartPolicy.SegmentBorderColor = (chartPolicy as ChartPolicy).DefaultSegmentBorderColor;

            // Only one branch runs. A policy that is both a BarChartPolicy and an XYChartPolicy
            // gets only UpdateColors.
            if (chartPolicy is BarChartPolicy)
                (chartPolicy as BarChartPolicy).UpdateColors();
            else if (chartPolicy is XYChartPolicy)
                (chartPolicy as XYChartPolicy).UpdateBordersColors();
            // Recalculation comes after all color changes so labels are colored and refreshed
            // against the new layout.
            chartPolicy.RecalculateChart();
            chartPolicy.ApplyColorsForLabels();
            chartPolicy.LabelManager.RefreshAllLabelsCollection();
        }

        /// <summary>
        /// Returns to the default theme. Defaults are reloaded, and the default theme file, if
        /// configured, is loaded with a null policy. When the presentation has a template, that
        /// template's theme replaces the default and gives the palette its name. The color refresh
        /// that follows matches the palette click.
        /// </summary>
        public void subMenuPaletteDefaultTheme_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no policy there is nothing to recolor, so the click does nothing.
            if (this.ChartPolicy == null)
                return;
            if (this.ChartPolicy.ChartStyle != FormatChartStyleEnum.MultiColor)
                MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
            ToolBarManager.SetSubMenuImage("subMenuChartStyleMultiColor", 114);
            // Reset stream
            Session.ReloadDefaults(false);
            
            //refresh theme
            if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null);
            this.ChartPolicy.PaletteName = "Default";
            //Refresh settings if topic/palette no longer defines color scheme.
            this.ucColor.SetReloadColorsFlag();
            // An empty or null template skips this block, leaving PaletteName as "Default".
            if (!string.IsNullOrEmpty(Session.Presentation.Template))	// if template is set then use the theme defined by the template
            {
                if (ChartFactory.ChartXmlConverter.LoadThemeForTemplate(chartPolicy))
                {
                    this.ucColor.SetReloadColorsFlag();
                    this.ChartPolicy.PaletteName = Session.Presentation.Template;
                }
                else
                {
                    // The log message names the file as the template name plus ".xml".
                    Logger.LogInfo("Load Theme", "Template file '" + Session.Presentation.Template + ".xml' not found");
                }            
            }
            // Checks the default palette item.
            ToolBarManager.SetToolChecked("subMenuColorStyle_DefaultMultiColor", true);

            (chartPolicy as ChartPolicy).ChartAppearance.ChartLines = Settings.Current.ChartAppearance.ChartLines.Clone();
            // From here the steps repeat subMenuPaletteTheme_RibbonItemClick: chart lines, custom
            // colors, default borders, type-specific color updates, recalculation, then labels.
            chartPolicy.UpdateCustomColors();
            (this.ChartPolicy as ChartPolicy).DefaultCharBorderColor = (chartPolicy as ChartPolicy).GetDefaultChartBorderColor();
            (chartPolicy as ChartPolicy).DefaultSegmentBorderColor = (chartPolicy as ChartPolicy).GetDefaultBorderColor();
            chartPolicy.SegmentBorderColor = (chartPolicy as ChartPolicy).DefaultSegmentBorderColor;

            if (chartPolicy is BarChartPolicy)
                (chartPolicy as BarChartPolicy).UpdateColors();
            else if (chartPolicy is XYChartPolicy)
                (chartPolicy as XYChartPolicy).UpdateBordersColors();
            chartPolicy.RecalculateChart();
            chartPolicy.ApplyColorsForLabels();
            chartPolicy.LabelManager.RefreshAllLabelsCollection();
        }

        /// <summary>
        /// Applies the current settings to the chart. The main window is notified of the palette
        /// name only when ApplyPMSettings returns true and the window is an IChartForm.
        /// </summary>
        public void menuApplyTheme_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Refresh settings if topic/palette no longer defines color scheme.
            this.ucColor.SetReloadColorsFlag();

            if (CP.Controller.ApplyPMSettings())
            {
                IChartForm form = SessionUI.MainWindow as IChartForm;
                if (form != null) form.OnThemeApplied(ChartPolicy.PaletteName);
            }

            // The Asian font combo is shown and enabled together, following the policy's
            // EnableAsianFont flag.
            var isAsianChartPolicy = chartPolicy.EnableAsianFont;
            ToolBarManager.SetToolVisibleEnable("cmbAsianFontName", isAsianChartPolicy, isAsianChartPolicy);

            long nThemeData = 0;
            long nAnnotationData = 0;
            byte[] themeByteArray = new byte[1];
            byte[] annotationByteArray = new byte[1];
            // UpdateChart receives WriteChart as a delegate and fills the four out values with
            // theme and annotation sizes and bytes. The initial values assigned above are replaced
            // by these out values.
            SaveUpdate.UpdateChart(chartPolicy, out nThemeData, out themeByteArray, out nAnnotationData, out annotationByteArray,
                ChartFactory.ChartXmlConverter.WriteChart, true);

            // Menus are refreshed and the chart view is told that the selection changed to null,
            // after the chart update.
            Session.AppWindow.UpdateMenus();
            SessionUI.ChartView.OnSelectedObjectChanged(null);
        }

        #endregion

        #region Shaders

        /// <summary>
        /// Reads Settings.Current.XMLPaletteFiles again on each access, with no copy kept here. A
        /// caller that loops over it reads it again for every use.
        /// </summary>
        public System.IO.FileInfo[] palettes
        {
            get
            {
                // Note: we wouldn't have to perform these checks over and over again if we were keeping close track of changes to the xml folder.
                return Settings.Current.XMLPaletteFiles;
            }
        }

        /// <summary>
        /// Get Palette name for display to user
        /// </summary>
        /// <returns></returns>
        public string getPaletteNameForDisplay()
        {
            // A null policy counts as "Default". The "Default" name and any name with no matching
            // palette file both return the localized default label. A matching name is returned
            // with its spaces removed, so "Deep Blue" gives "DeepBlue". Any exception returns an
            // empty string.
            try
            {
                string currentPaletteName = (chartPolicy == null ? "Default" : chartPolicy.PaletteName);
                if (currentPaletteName == "Default")
                    return Resources.Default_Palette;

                foreach (FileInfo file in palettes)
                {
                    // Compared the same way as the palette click lookup: the file name without
                    // extension, case-sensitive.
                    if (currentPaletteName == Path.GetFileNameWithoutExtension(file.Name))
                        return currentPaletteName.Replace(" ", string.Empty);
                }
                return Resources.Default_Palette;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Sets chart-style and line-tool visibility for the policy. `visible` first means the
        /// policy implements IChartStyle, and is later reused for ISegmentLinks.
        /// </summary>
        internal void ConfigureChartMenu()
        {
            bool visible = chartPolicy is IChartStyle;
            ToolBarManager.SetToolVisibleEnable("menuChartStyleBlackAndWhite", visible, visible);
            try
            {
                // With palette files, IChartStyle policies get the palette submenu and others get
                // the single MultiColor item. Without palette files the roles swap: the plain item
                // follows `visible` and the submenu the opposite.
                if (palettes != null && palettes.Length > 0)
                {
                    ToolBarManager.SetToolVisibleEnable("menuChartStyleMultiColor", !visible, !visible);
                    ToolBarManager.SetToolVisibleEnable("subMenuChartStyleMultiColor", visible, visible);
                    // The submenu is emptied before items are added, so repeated calls from
                    // buildMainFormMenu do not duplicate entries.
                    ToolBarManager.ClearSubMenuItem("subMenuChartStyleMultiColor");
                    string menuPalette;
                    string newPalette;
                    foreach (System.IO.FileInfo file in palettes)
                    {
                        menuPalette = System.IO.Path.GetFileNameWithoutExtension(file.Name);
                        AddSubMenuItem(menuPalette, file.DirectoryName, out newPalette);
                        // The item is checked only when MultiColor is active and its name matches
                        // the current palette.
                        if (chartPolicy.ChartStyle == FormatChartStyleEnum.MultiColor && chartPolicy.PaletteName == menuPalette)
                            ToolBarManager.SetToolChecked(newPalette, true);
                    }
                    // The second test covers palette names that match no file, because
                    // getPaletteNameForDisplay falls back to the default label for them. For
                    // example, PaletteName "Old" with no "Old.xml" checks the default item. An
                    // empty result from an exception does not match.
                    if ((chartPolicy.PaletteName == "Default" || getPaletteNameForDisplay() == Resources.Default_Palette) &&
                        chartPolicy.ChartStyle == FormatChartStyleEnum.MultiColor)
                        ToolBarManager.SetToolChecked("subMenuColorStyle_DefaultMultiColor", true);
                }
                else
                {
                    ToolBarManager.SetToolVisibleEnable("menuChartStyleMultiColor", visible, visible);
                    ToolBarManager.SetToolVisibleEnable("subMenuChartStyleMultiColor", !visible, !visible);
                }
            }
            catch(Exception ex)
            {
                // Errors while listing palettes are logged, and the shading and line tools below
                // are still configured.
                SYROREL.Utils.Debugging.Logger.LogError("GetPalettesFiles error", ex);
            }

            // Chart Shading
            ToolBarManager.SetToolVisibleEnable("menuChartStyleNoShading", visible, visible);

            // Line Charts and Links
            visible = chartPolicy is ISegmentLinks;
            // From here `visible` means the policy supports segment links.
            ToolBarManager.SetToolVisibleEnable("mnu_ChartLines", visible, visible);
            ToolBarManager.SetToolVisibleEnable("menuActivateSegmentLinkMode", visible, visible);
            ToolBarManager.SetToolVisibleEnable("menuRemoveAllSegmentLinks", visible, visible);
            ToolBarManager.SetToolVisibleEnable("menuSegmentLinksRemove", visible, visible);
            ToolBarManager.SetToolVisibleEnable("menuUseLineStyles", chartPolicy is ILineChart, chartPolicy is ILineChart);
            // The background item is always shown but enabled only when ChartBackgroundColor is
            // not null.
            ToolBarManager.SetToolVisibleEnable("menuUseBackground", true, chartPolicy.ChartBackgroundColor != null);
            ToolBarManager.SetToolVisibleEnable("menuLinkSeriesComparisonLines", chartPolicy is ISeriesComparisonLines, chartPolicy is ISeriesComparisonLines);
        }

        /// <summary>
        /// Adds one checkable palette item to the MultiColor submenu and returns its name through
        /// the out parameter. newSubItemName stays "" when the submenu is null or adding fails.
        /// </summary>
        public void AddSubMenuItem(string toolName, string paletteDirectory, out string newSubItemName)
        {
            newSubItemName = "";
            try
            {
                BarSubItem menu = this.subMenuChartStyleMultiColor;
                if (menu != null)
                {
                    BarCheckItem barItem = new BarCheckItem();
                    barItem.Caption = toolName;
                    barItem.Visibility = BarItemVisibility.Always;
                    barItem.ItemClick += new ItemClickEventHandler(subMenuPaletteTheme_ItemClick);
                    // ConfigureChartMenu checks items by this name, so the "subMenuColorStyle_"
                    // prefix must stay in step with its calls and with
                    // "subMenuColorStyle_DefaultMultiColor".
                    barItem.Name = "subMenuColorStyle_" + toolName;
                    barItem.Checked = false;
                    // Palette items share group 21, so in DevExpress checking one unchecks the
                    // others.
                    barItem.GroupIndex = 21;
                    // The directory goes into Tag, but the click handler finds the file by
                    // caption, not by Tag.
                    barItem.Tag = paletteDirectory;
                    menu.AddItem(barItem);
                    newSubItemName = barItem.Name;
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("AddSubMenuCheckItem [" + toolName + "]", ex);
            }
        }

        #region Context Menus   

        /// <summary>
        /// Hides all templates in a menu/submenu only showing the visible list.
        /// </summary>
        /// <param name="visibleItems">The list of visible templates.</param>
        private void SetLabelMenu(params BarItem[] visibleItems)
        {
            // Acts on pmenu, which must already be set by
            // WizardToolBarManager_OnPrepareContextMenu. A null argument becomes an empty list, so
            // only children tagged "Visible" can stay shown. Only links with ActAsButtonGroup set
            // are changed.
            List<BarItem> toShow = visibleItems == null
                ? new List<BarItem>()
                : visibleItems.ToList();
            object lastTag = null;

            foreach (BarItemLink link in pmenu.ItemLinks)
            {
                if (link.ActAsButtonGroup)
                {
                    // A listed submenu is shown as it is, and its children are not touched. An
                    // unlisted one has each child filtered and is shown only if a filtered-in
                    // child also has Visibility Always.
                    if (link.Item is BarSubItem)
                    {
                        //Check for our preselected items (for menus like Format Objects that should always be visible).
                        if (toShow.Contains(link.Item))
                        {
                            link.Visible = true;
                        }
                        else
                        {
                            //If this is a sub-menu containing special labels then show it and all subitems (i.e. Text Options > Show Text)
                            bool containsSpecialLabels = false;
                            foreach (BarItemLink itemLink in (link.Item as BarSubItem).ItemLinks)
                            {
                                // Children whose Tag is the string "Visible" stay shown even when
                                // they are not in the list.
                                itemLink.Visible = "Visible".Equals(itemLink.Item.Tag) || toShow.Contains(itemLink.Item);
                                if (itemLink.Visible && itemLink.Item.Visibility == BarItemVisibility.Always)
                                    containsSpecialLabels = true;
                            }
                            link.Visible = containsSpecialLabels;
                        }
                    }
                    // Else just check the list.
                    else
                    {
                        // Plain items are shown exactly when they are in the list.
                        link.Visible = toShow.Contains(link.Item);
                    }
                    // A group separator starts wherever KeyTip changes from the previous processed
                    // link, including hidden links, unless the KeyTip is "NOBEGINGROUP". With
                    // KeyTips "A","A","B", the first A and the B begin groups, and the second A
                    // keeps its current BeginGroup.
                    if (!object.Equals(lastTag, link.KeyTip))
                    {
                        lastTag = link.KeyTip;
                        link.BeginGroup = link.KeyTip != "NOBEGINGROUP";
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the context menu for the object that was clicked. The order of the type tests
        /// matters because the first match wins. Labels in edit mode keep the incoming menu. For
        /// other labels, the owning line or bubble is recorded as selected on the policy before its
        /// menu is chosen.
        /// </summary>
        public void WizardToolBarManager_OnPrepareContextMenu(object sender, ToolBarManager.PrepareContextMenuEventArgs e)
        {
            //It is necessary to make this sub global, since the LinkPopupMenu event,
            //which was the original method, returns the MenuManager as the sender.
            pmenu = e.Menu;
            menuSource = sender;
            // Bar segments and pie, bubble and area series all share the label menu.
            if (menuSource is BarSegment)
            {
                e.Menu = pMenuLabel;
            }
            else if (menuSource is PieSeries)
            {
                e.Menu = pMenuLabel;
            }
            else if (menuSource is BubbleSeries)
            {
                e.Menu = pMenuLabel;
            }
            else if (menuSource is AreaSeries)
            {
                e.Menu = pMenuLabel;
            }
            else if (menuSource is LineSeries)
            {
                // Line series keep the incoming menu and only get the line-series ribbon toolbar.
                e.Menu.RibbonToolbar = tLineSeries;

                bool netLine = menuSource is NetLineSeries;
                // Marker items are hidden for net-line series and shown for other line series.
                menuSelectedLineSeriesMarkerWeight.Visibility = menuSelectedLineSeriesMarker.Visibility = IsVisible(!netLine);

                // The icon shows net-line values only when the policy supports them and
                // IncludeNetLineValues is true.
                ToolBarManager.SetIconForNetLineValues(chartPolicy is ISeriesAsNetLine && (chartPolicy as ISeriesAsNetLine).IncludeNetLineValues);
            }
            else if (menuSource is WizLabel)
            {
                WizLabel label = menuSource as WizLabel;
                // A label being edited keeps the incoming menu unchanged.
                if (!label.EditMode)
                {
                    // Each label type switches menus only when its Parent has the matching type.
                    // Otherwise the incoming menu stays.
                    if (label.LabelType == LabelTypeEnum.SegmentComparisonLine)
                    {
                        if (label.Parent is SegmentComparisonLine)
                        {
                            SegmentComparisonLine line = label.Parent as SegmentComparisonLine;
                            (ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine = line;
                            e.Menu = pMenuSegmentComparisonLine;
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.GrowthLine)
                    {
                        if (label.Parent is WizardGrowthLine)
                        {
                            WizardGrowthLine line = label.Parent as WizardGrowthLine;
                            (ChartPolicy as IGrowthLines).SelectedGrowthLine = line;
                            e.Menu = pMenuGrwLine;
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.ReferenceBubble)
                    {
                        if (label.Parent is ReferenceBubble)
                        {
                            ReferenceBubble bubble = label.Parent as ReferenceBubble;
                            IBubbleChart chart = chartPolicy as IBubbleChart;
                            // The caption shows the opposite of the reference bubble label's
                            // current state: a visible label gives the Hide text.
                            menuToggleRefBubbleLabel.Caption = string.Format(Resources._0_Reference_Bubble_Label, chart.ReferenceBubbleLabel.Visible ? Resources.Hide : Resources.Show);
                            e.Menu = pMenuRefBubble;
                            // Initialize menus relative to Selected Element.
                            CP.Controller.SetSelectedReferenceBubbleMenuItems();
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.AverageLine)
                    {
                        if (label.Parent is AverageLine)
                        {
                            AverageLine averageLine = label.Parent as AverageLine;
                            (ChartPolicy as IAverageLines).selectedAverageLine = averageLine;
                            e.Menu = pMenuAverageLine;
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.VerticalLine)
                    {
                        if (label.Parent is VerticalLine)
                        {
                            VerticalLine line = label.Parent as VerticalLine;
                            (ChartPolicy as IVerticalLines).SelectedVerticalLine = line;
                            e.Menu = pMenuVerticalLine;
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.BarComparisonLine)
                    {
                        if (label.Parent is BarComparisonLine)
                        {
                            BarComparisonLine line = label.Parent as BarComparisonLine;
                            (ChartPolicy as IBarComparisonLines).SelectedBarComparisonLine = line;
                            e.Menu = pMenuBarComparisonLine;
                        }
                    }
                    else if(ChartPolicy is BarBubbleScatterChartPolicy
                        && (ChartPolicy as BarBubbleScatterChartPolicy).Legend.newLegend
                        && label.LabelType == LabelTypeEnum.Total
                        && label.Parent is Wizard2004.Legend.LegendItem)
                    {
                        Wizard2004.Legend.LegendItem item = label.Parent as Wizard2004.Legend.LegendItem;
                        // Legend total labels get their own menu, but only on bar-bubble-scatter
                        // charts using the new legend.
                        e.Menu= pMenuLegendLabel;
                    }
                }
            }
            // pmenu is updated to the menu actually chosen, so SetLabelMenu filters that menu
            // rather than the one passed in.
            this.pmenu = e.Menu;
        }
        #endregion

        /// <summary>
        /// The axis items group and the axis title item always share one visibility.
        /// </summary>
        private void SetAxisCommandsVisibility(bool visible)
        {
            grAxisItemsVisibility.Visibility =
                menuAxisTitle.Visibility = IsVisible(visible);
        }
    }
}
