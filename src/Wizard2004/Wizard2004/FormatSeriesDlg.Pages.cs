/*
 * Holds the page logic of the series formatting dialog. Each *_Init method checks whether
 * chartPolicy implements the interface its page needs. If it does not, the method removes that
 * tab; otherwise it fills the page's controls and binds a preview to chartPolicy. Handlers on the
 * styles page copy the marker, line, pattern and color option controls into every style selected
 * in styleGridCtrl, then repaint the grid. Handlers on the other pages write the changed value
 * into chartPolicy, call RecalculatePreviewChart, then call RefreshChart on that page's preview.
 * While controls are being filled, the loadingControls flag and the detaching of event handlers
 * keep the policy from being written back.
 */
using System;
using System.Windows.Forms;
using RenreTra;

namespace Wizard2004
{
    public partial class FormatSeriesDlg : Wizard2004.WizardFormatDialog
    {
        #region STYLES PAGE

        /// <summary>
        /// Copies the marker button's state into each selected style. If the button is not custom,
        /// the style returns to its automatic marker, and the button is reset to show the resulting
        /// type and size without marking it custom. Otherwise the button's type and size are stored
        /// on the style as a custom marker.
        /// </summary>
        private void MarkerStyleOptionsRefreshed(object sender, System.EventArgs e)
        {
            int idx;

            // The method sets loadingControls itself for the whole loop. Any nested call raised
            // while the loop runs therefore returns here at once.
            if (loadingControls)
            {
                return;
            }
            loadingControls = true;
            // SelectedItems returns grid indices. Each index is turned into a key with ItemKey,
            // and StyleFromControlItem resolves that key to the style object.
            int[] itemIndicesToSelect = styleGridCtrl.SelectedItems();
            for (int i = 0; i < itemIndicesToSelect.Length; i++)
            {
                idx = itemIndicesToSelect[i];

                string itemKey = styleGridCtrl.ItemKey(idx);
                IStyle style = StyleFromControlItem(itemKey);
                if (style is ISeriesLineStyle)
                {
                    ISeriesLineStyle sls = (ISeriesLineStyle)style;

                    if (!markerButton.IsCustom)
                    {
                        sls.SeriesStyle.SetAutoMarker();
                        markerButton.RefreshSettings(sls.SeriesStyle.MarkerType,
                            sls.SeriesStyle.MarkerSize, false);
                    }
                    else
                    {
                        sls.SetMarker(markerButton.MarkerType,
                            markerButton.MarkerSize, true);
                    }
                }

                // Runs for every selected index, including styles that are not line styles and
                // were left unchanged.
                UpdateItemCheck(idx);
            }
            loadingControls = false;
            // The grid is repainted once, after the flag is cleared, so the previews show the new
            // markers.
            styleGridCtrl.Refresh();
        }


        /// <summary>
        /// Does for dash style and line weight what MarkerStyleOptionsRefreshed does for markers.
        /// An automatic line resets lineButton to the style's resulting DashStyle and LineWidth; a
        /// custom line stores the button's values.
        /// </summary>
        private void LineStyleOptionsRefreshed(object sender, System.EventArgs e)
        {
            if (loadingControls)
            {
                return;
            }
            loadingControls = true;
            int[] itemIndicesToSelect = styleGridCtrl.SelectedItems();

            for (int i = 0; i < itemIndicesToSelect.Length; i++)
            {
                int indexToSelect = itemIndicesToSelect[i];

                string itemKey = styleGridCtrl.ItemKey(indexToSelect);
                IStyle style = StyleFromControlItem(itemKey);
                // Styles that are not line styles keep their line settings, but their check state
                // is still refreshed before moving on.
                if (!(style is ISeriesLineStyle))
                {
                    UpdateItemCheck(indexToSelect);
                    continue;
                }

                ISeriesLineStyle sls = (ISeriesLineStyle)style;
                if (!lineButton.IsCustom)
                {
                    sls.SetAutoLine();
                    lineButton.RefreshSettings(sls.SeriesStyle.DashStyle,
                        sls.SeriesStyle.LineWidth, false);
                }
                else
                {
                    sls.SetLine(lineButton.DashStyle,
                        lineButton.Weight, true);
                }

                UpdateItemCheck(indexToSelect);
            }
            loadingControls = false;
            styleGridCtrl.Refresh();
        }


        /// <summary>
        /// Paints one grid cell by resolving its key to a style. Line styles draw through
        /// SeriesStyle with an extra argument of 1, and custom styles draw through Style. A style
        /// of any other kind leaves the cell blank.
        /// </summary>
        private void StyleGridCtrl_DrawPreview(object sender, Controls.StyleGridCtrl.DrawPreviewEventArgs e)
        {
            IStyle style;
            style = StyleFromControlItem(e.ItemKey);

            ISeriesLineStyle sls = style as ISeriesLineStyle;
            if (sls != null)
            {
                sls.SeriesStyle.DrawPreview(e.Graphics, e.DrawingRect, 1);
                return;
            }

            ICustomStyle ps = style as ICustomStyle;
            if (ps != null)
            {
                ps.Style.DrawPreview(e.Graphics, e.DrawingRect);
            }
        }


        /// <summary>
        /// Applies the pattern choice to each selected custom style, and the state of chkEffect3D
        /// picks the branch. When it is unchecked, the style's pattern is marked custom. When it is
        /// checked, the style returns to its automatic pattern and patternButton shows that
        /// pattern.
        /// </summary>
        private void patternOptionsCtrl_PatternRefreshed(object sender, System.EventArgs e)
        {
            int[] itemIndicesToSelect;
            int indexToSelect;

            itemIndicesToSelect = styleGridCtrl.SelectedItems();

            IStyle style;
            for (int i = 0; i < itemIndicesToSelect.Length; i++)
            {
                indexToSelect = itemIndicesToSelect[i];
                string itemKey = styleGridCtrl.ItemKey(indexToSelect);
                style = StyleFromControlItem(itemKey);
                if (style is ICustomStyle)
                {
                    ICustomStyle ps = (ICustomStyle)style;
                    // Example: two custom styles are selected and the box is checked. Both get
                    // automatic patterns, and patternButton ends up showing the pattern of the
                    // second one processed.
                    if (!chkEffect3D.Checked)
                    {
                        ps.Style.IsPatternCustom = true;
                    }
                    else
                    {
                        ps.Style.SetAutoPattern();
                        patternButton.SetSelection(ps.Style.Pattern);
                    }
                }
                UpdateItemCheck(indexToSelect);
            }
            styleGridCtrl.Refresh();
        }


        /// <summary>
        /// Sets the color mode of each selected style, with chkMarkerComb deciding. When it is
        /// checked, the style takes its automatic color and markerColorButton shows it. When it is
        /// unchecked, the current color is marked custom. Both custom styles and line styles are
        /// handled.
        /// </summary>
        private void colorOptionsCtrl_ColorRefreshed(object sender, System.EventArgs e)
        {
            int[] itemIndicesToSelect;
            int indexToSelect;

            itemIndicesToSelect = styleGridCtrl.SelectedItems();

            foreach (int idx in itemIndicesToSelect)
            {
                indexToSelect = idx;
                string itemKey = styleGridCtrl.ItemKey(indexToSelect);
                IStyle style = StyleFromControlItem(itemKey);
                if (style is ICustomStyle)
                {
                    if (chkMarkerComb.Checked)
                    {
                        ((ICustomStyle)style).Style.SetAutoColor();
                        markerColorButton.SetSelection(((ICustomStyle)style).Style.Color);
                    }
                    else
                    {
                        ((ICustomStyle)style).Style.IsColorCustom = true;
                    }
                }
                else if (style is ISeriesLineStyle)
                {
                    // To reach SetAutoColor, the automatic branch casts SeriesStyle to the
                    // concrete SeriesLineStyle class.
                    if (!chkMarkerComb.Checked)
                    {
                        ((ISeriesLineStyle)style).SeriesStyle.IsColorCustom = true;
                    }
                    else
                    {
                        ((SeriesLineStyle)((ISeriesLineStyle)style).SeriesStyle).SetAutoColor();
                        markerColorButton.SetSelection(((ISeriesLineStyle)style).SeriesStyle.Color);
                    }
                }
                UpdateItemCheck(indexToSelect);
            }
            styleGridCtrl.Refresh();
            // These lines run after the loop, so the swatches on the pattern, line and marker
            // buttons take markerColorButton's final color. When several automatic styles are
            // selected, that is the color of the last one processed.
            patternButton.PatternForeColor = markerColorButton.Color;
            lineButton.DisplayColor = markerColorButton.Color;
            markerButton.DisplayColor = markerColorButton.Color;
        }

        #endregion STYLES PAGE

        #region BAR CHART ORDER PAGE

        /// <summary>
        /// Removes tabPageApply when chartPolicy cannot sort series. Otherwise it labels and tags
        /// the three radio buttons and checks the one matching the stored order. The handlers are
        /// detached first, so setting Checked here does not write the order back or recalculate the
        /// preview.
        /// </summary>
        private void bo_Init()
        {
            ISeriesSorting cp;
            if (chartPolicy is ISeriesSorting)
            {
                cp = (ISeriesSorting)chartPolicy;
            }
            else
            {
                cp = null;
            }

            if (cp == null)
            {
                this.tabControl.TabPages.Remove(this.tabPageApply);
                return;
            }

            radioAll.CheckedChanged -= new System.EventHandler(rbOrder_CheckedChanged);
            radioPoints.CheckedChanged -= new System.EventHandler(rbOrder_CheckedChanged);
            radioSeries.CheckedChanged -= new System.EventHandler(rbOrder_CheckedChanged);

            // Example: for Dimension X, radioPoints reads "biggest on right" and carries
            // SortTypeEnum.Right. For any other dimension, the same button reads "biggest on top"
            // and still carries Right.
            if (cp.Dimension == DimensionEnum.X)
            {
                radioPoints.Text = Resources.Biggest_on_Right1;
                radioSeries.Text = Resources.Biggest_on_Left1;
            }
            else
            {
                radioPoints.Text = Resources.Biggest_on_Top1;
                radioSeries.Text = Resources.Biggest_on_Bottom1;
            }

            // The Tag is the only link between a radio button and its sort type.
            // rbOrder_CheckedChanged reads it back.
            radioPoints.Tag = SortTypeEnum.Right;
            radioSeries.Tag = SortTypeEnum.Left;
            radioAll.Tag = SortTypeEnum.Top;

            // A stored order other than Right, Left or Top leaves every radio button as it was.
            switch (cp.SeriesSortOrder)
            {
                case SortTypeEnum.Right:
                    radioPoints.Checked = true;
                    break;
                case SortTypeEnum.Left:
                    radioSeries.Checked = true;
                    break;
                case SortTypeEnum.Top:
                    radioAll.Checked = true;
                    break;
            }

            radioAll.CheckedChanged += new System.EventHandler(rbOrder_CheckedChanged);
            radioPoints.CheckedChanged += new System.EventHandler(rbOrder_CheckedChanged);
            radioSeries.CheckedChanged += new System.EventHandler(rbOrder_CheckedChanged);
            applyPreview.InitChartPreview(chartPolicy);
        }


        /// <summary>
        /// Reads the sort type from the sender's Tag. It only recalculates and refreshes the
        /// preview when that type differs from the policy's current order, so a repeated event for
        /// the same type does nothing.
        /// </summary>
        private void rbOrder_CheckedChanged(object sender, System.EventArgs e)
        {
            ISeriesSorting cp;
            if (chartPolicy is ISeriesSorting)
            {
                cp = (ISeriesSorting)chartPolicy;
            }
            else
            {
                cp = null;
            }

            SortTypeEnum sortType = (SortTypeEnum)(((RadioButton)sender).Tag);
            if (cp.SeriesSortOrder != sortType)
            {
                cp.SeriesSortOrder = sortType;
                chartPolicy.RecalculatePreviewChart();
                applyPreview.RefreshChart();
            }
        }

        #endregion BAR CHART ORDER PAGE

        #region OTHER SERIES PAGE

        /// <summary>
        /// Removes tabPageOtherSeries unless chartPolicy implements IOtherSeries. Otherwise
        /// otherSeriesCtrl is handed the policy to initialize itself.
        /// </summary>
        private void os_Init()
        {
            if (!(chartPolicy is IOtherSeries))
            {
                this.tabControl.TabPages.Remove(this.tabPageOtherSeries);
                return;
            }

            otherSeriesCtrl.InitializeOtherSeriesControl((IOtherSeries)chartPolicy);
        }

        #endregion OTHER SERIES PAGE

        #region COMPARISONS PAGE

        /// <summary>
        /// Removes tabPagePreview unless chartPolicy supports comparison lines. Otherwise
        /// chkNameAlternative starts from the policy's ShowComparisonLines, and formattingPreview
        /// is bound to the policy.
        /// </summary>
        private void compare_Init()
        {
            if (!(chartPolicy is ISeriesComparisonLines))
            {
                this.tabControl.TabPages.Remove(this.tabPagePreview);
                return;
            }

            chkNameAlternative.Checked = ((ISeriesComparisonLines)chartPolicy).ShowComparisonLines;

            formattingPreview.InitChartPreview(chartPolicy);
        }


        /// <summary>
        /// Copies chkNameAlternative into ShowComparisonLines, then rebuilds and repaints the
        /// preview.
        /// </summary>
        private void chkComparisonLines_CheckedChanged(object sender, System.EventArgs e)
        {
            ((ISeriesComparisonLines)chartPolicy).ShowComparisonLines = chkNameAlternative.Checked;
            chartPolicy.RecalculatePreviewChart();
            formattingPreview.RefreshChart();
        }

        #endregion COMPARISONS PAGE

        #region MULTIPLE AXES
        /// <summary>
        /// Rebuilds overlayCheckList from the series in display order, checking each series whose
        /// axis dimension is Y2. The ItemCheck handler is detached and BeginUpdate is called inside
        /// a try/finally, so the handler is reattached even if loading throws.
        /// </summary>
        private void mul_LoadSeries()
        {
            ILinearY2Axis mp = chartPolicy as ILinearY2Axis;
            if (mp == null)
            {
                return;
            }

            overlayCheckList.ItemCheck -= new ItemCheckEventHandler(clbSeriesMultiAxis_ItemCheck);
            try
            {
                overlayCheckList.BeginUpdate();
                overlayCheckList.Items.Clear();

                // When RestrictY2AxisToLineSeries is set, only LineSeries instances are listed.
                // Example: with three series of which one is a LineSeries on Y2, the list gets one
                // checked item.
                foreach (ISeriesAxis sd in mp.SeriesDisplayOrder)
                {
                    if (!mp.RestrictY2AxisToLineSeries)
                    {
                        overlayCheckList.Items.Add(sd, (GetSeriesAxis(sd).Dimension == DimensionEnum.Y2));
                    }
                    else
                    {
                        if (sd is LineSeries)
                        {
                            overlayCheckList.Items.Add(sd, (GetSeriesAxis(sd).Dimension == DimensionEnum.Y2));
                        }
                    }
                }
            }
            finally
            {
                overlayCheckList.EndUpdate();
                overlayCheckList.ItemCheck += new ItemCheckEventHandler(clbSeriesMultiAxis_ItemCheck);
            }
        }


        /// <summary>
        /// Removes tabPageOverlay when chartPolicy has no second Y axis. Otherwise the series list
        /// must be loaded before overlayPreview is bound to the policy.
        /// </summary>
        private void mul_Init()
        {
            if (!(chartPolicy is ILinearY2Axis))
            {
                tabControl.TabPages.Remove(tabPageOverlay);
                return;
            }

            mul_LoadSeries();
            overlayPreview.InitChartPreview(chartPolicy);
        }


        /// <summary>
        /// ItemCheck is raised before the check state changes, which is why e.NewValue is used
        /// rather than the list's current state. Checking an item moves the series with that
        /// RowIndex to Y2, and unchecking it moves the series back to Y.
        /// </summary>
        private void clbSeriesMultiAxis_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ILinearY2Axis mp;
            if (chartPolicy is ILinearY2Axis)
            {
                mp = (ILinearY2Axis)chartPolicy;
            }
            else
            {
                mp = null;
            }

            if (mp == null)
            {
                return;
            }

            // The items were added as ISeriesAxis objects in mul_LoadSeries, so this cast matches
            // what the list holds.
            ISeriesAxis sd = (ISeriesAxis)overlayCheckList.Items[e.Index];
            if (sd == null)
            {
                return;
            }

            if (e.NewValue == CheckState.Checked)
            {
                ((ILinearY2Axis)chartPolicy).SetSeriesAxis(sd.RowIndex, DimensionEnum.Y2);
            }
            else
            {
                ((ILinearY2Axis)chartPolicy).SetSeriesAxis(sd.RowIndex, DimensionEnum.Y);
            }

            chartPolicy.RecalculatePreviewChart();
            overlayPreview.RefreshChart();
        }

        #endregion MULTIPLE AXES

        #region MULTIPLE SERIES PIE PAGE
        /// <summary>
        /// Removes tabPageHighlight unless chartPolicy is a pie chart. Otherwise the slice list is
        /// loaded before highlightPreview is bound.
        /// </summary>
        private void pch_Init()
        {
            IPieChart pie = chartPolicy as IPieChart;

            if (pie == null)
            {
                tabControl.TabPages.Remove(tabPageHighlight);
                return;
            }

            pch_LoadSlices();
            highlightPreview.InitChartPreview(chartPolicy);
        }


        /// <summary>
        /// Lists each series of pie.SeriesToDisplay, checked when that series is already
        /// highlighted. The ItemCheck handler is detached while adding, so setting the initial
        /// states does not call HighlightSeries.
        /// </summary>
        private void pch_LoadSlices()
        {
            IPieChart pie = chartPolicy as IPieChart;

            if (pie != null)
            {
                highlightCheckList.ItemCheck -= new ItemCheckEventHandler(checkedListBoxPieSlices_ItemCheck);
                highlightCheckList.Items.Clear();

                // Each element is cast to PieSeries as the loop enumerates it.
                foreach (PieSeries ps in pie.SeriesToDisplay)
                {
                    highlightCheckList.Items.Add(ps, ps.IsHighlighted);
                }
                highlightCheckList.ItemCheck += new ItemCheckEventHandler(checkedListBoxPieSlices_ItemCheck);
            }
        }


        /// <summary>
        /// Reaches the series' RowIndex through the ICellData cast and highlights it when the new
        /// state is Checked, or clears the highlight otherwise. The pie preview is then rebuilt and
        /// repainted.
        /// </summary>
        private void checkedListBoxPieSlices_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            IPieChart pie;
            if (chartPolicy is IPieChart)
            {
                pie = (IPieChart)chartPolicy;
            }
            else
            {
                pie = null;
            }

            if (pie == null)
            {
                return;
            }

            ISeries s = (ISeries)highlightCheckList.Items[e.Index];

            pie.HighlightSeries(((ICellData)s).RowIndex, (e.NewValue == CheckState.Checked));

            chartPolicy.RecalculatePreviewChart();
            highlightPreview.RefreshChart();
        }

        #endregion MULTIPLE SERIES PIE PAGE

        #region SERIES DISPLAY PAGE

        /// <summary>
        /// Removes tabPageSeriesLabels unless chartPolicy implements ISeriesDisplay. Otherwise
        /// FillLineSeries runs before seriesLabelsPreview is bound to the policy.
        /// </summary>
        private void ou_Init()
        {
            if (!(chartPolicy is ISeriesDisplay))
            {
                this.tabControl.TabPages.Remove(this.tabPageSeriesLabels);
                return;
            }

            FillLineSeries();
            seriesLabelsPreview.InitChartPreview(chartPolicy);
        }

        #endregion SERIES DISPLAY PAGE
    }
}
