/*
 * Attaches a one-line DevExpress SuperToolTip to each chart menu item on ChartForm. For every item
 * it builds a new SuperToolTip, adds a single ToolTipItem whose Text is the caption, and assigns
 * the tip to the item's SuperTip property. Most captions come straight from Resources. Two are
 * computed instead: one from the form's BarsFormatColumnsText method and one from string.Format.
 * The blocks share no state and each tip object belongs to one menu item. Because the method
 * writes through the form's menu fields, it can only run after those items have been created.
 */
using System;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

namespace Wizard2004
{
    public partial class ChartForm : System.Windows.Forms.Form, IAppWindow
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its caller. The method therefore
        /// keeps its own stack frame and appears by name in a stack trace if one of the assignments
        /// below throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSuperTips()
        {
            // Every block repeats the same five steps: create the tip, create one item, set the
            // item's Text, add the item to the tip's Items, and assign the tip to a menu item's
            // SuperTip. To give a new menu item a tip, copy a block with fresh variable names.
            // Reusing a variable from an earlier block would make a second item point at the first
            // item's tip object.
            SuperToolTip spaceHorizontalTip = new SuperToolTip();
            ToolTipItem spaceHorizontalItem = new ToolTipItem();
            // Text receives the resource string's value when this line runs. A later change to the
            // resource or to the UI culture does not reach the tip unless InitializeSuperTips runs
            // again.
            spaceHorizontalItem.Text = Resources.Make_Horizontal_Spacing_Equal;
            spaceHorizontalTip.Items.Add(spaceHorizontalItem);
            // The menu field must already reference an item at this point. If it is null, the
            // assignment throws NullReferenceException, and every block after it is skipped, so
            // those items are left without tips.
            menuSpaceHorizontal.SuperTip = spaceHorizontalTip;

            // Each tip holds exactly one ToolTipItem and nothing else, so it shows a single line
            // of text with no title or footer section.
            SuperToolTip spaceVerticalTip = new SuperToolTip();
            ToolTipItem spaceVerticalItem = new ToolTipItem();
            spaceVerticalItem.Text = Resources.Make_Vertical_Spacing_Equal;
            spaceVerticalTip.Items.Add(spaceVerticalItem);
            menuSpaceVertical.SuperTip = spaceVerticalTip;

            // The text-direction items (horizontal, slanted, vertical and Asian vertical) each get
            // their own tip with a caption taken from a separate resource.
            SuperToolTip horizontalTip = new SuperToolTip();
            ToolTipItem horizontalItem = new ToolTipItem();
            horizontalItem.Text = Resources.Horizontal;
            horizontalTip.Items.Add(horizontalItem);
            menuHorizontal.SuperTip = horizontalTip;

            SuperToolTip slantedTip = new SuperToolTip();
            ToolTipItem slantedItem = new ToolTipItem();
            slantedItem.Text = Resources.Slanted;
            slantedTip.Items.Add(slantedItem);
            menuSlanted.SuperTip = slantedTip;

            SuperToolTip verticalTip = new SuperToolTip();
            ToolTipItem verticalItem = new ToolTipItem();
            verticalItem.Text = Resources.Vertical;
            verticalTip.Items.Add(verticalItem);
            menuVertical.SuperTip = verticalTip;

            SuperToolTip asianVerticalTip = new SuperToolTip();
            ToolTipItem asianVerticalItem = new ToolTipItem();
            asianVerticalItem.Text = Resources.Asian_Vertical;
            asianVerticalTip.Items.Add(asianVerticalItem);
            menuAsianVertical.SuperTip = asianVerticalTip;

            // Increment and decrement read different resources, so the two captions can be
            // translated or reworded independently of each other.
            SuperToolTip incAnnotationTip = new SuperToolTip();
            ToolTipItem incAnnotationItem = new ToolTipItem();
            incAnnotationItem.Text = Resources.Increment_Annotation;
            incAnnotationTip.Items.Add(incAnnotationItem);
            menuIncAnnotation.SuperTip = incAnnotationTip;

            SuperToolTip decAnnotationTip = new SuperToolTip();
            ToolTipItem decAnnotationItem = new ToolTipItem();
            decAnnotationItem.Text = Resources.Decrement_Annotation;
            decAnnotationTip.Items.Add(decAnnotationItem);
            menuDecAnnotation.SuperTip = decAnnotationTip;

            // Showing or hiding the annotation line and smart-annotating the selected labels are
            // separate menu items, and each gets a separate tip.
            SuperToolTip annotateLabelTip = new SuperToolTip();
            ToolTipItem annotateLabelItem = new ToolTipItem();
            annotateLabelItem.Text = Resources.Show_Hide_Annotation_Line;
            annotateLabelTip.Items.Add(annotateLabelItem);
            menuAnnotateLabel.SuperTip = annotateLabelTip;

            SuperToolTip smartAnnotateTip = new SuperToolTip();
            ToolTipItem smartAnnotateItem = new ToolTipItem();
            smartAnnotateItem.Text = Resources.Smart_Annotate_Selected_Labels;
            smartAnnotateTip.Items.Add(smartAnnotateItem);
            menuSmartAnnotate.SuperTip = smartAnnotateTip;

            // The lock/unlock item and the full fit-test item (next block) have separate captions,
            // so the two commands read differently in their tips.
            SuperToolTip autoRecalcFitTestTip = new SuperToolTip();
            ToolTipItem autoRecalcFitTestItem = new ToolTipItem();
            autoRecalcFitTestItem.Text = Resources.Lock_Unlock_Fit_Test;
            autoRecalcFitTestTip.Items.Add(autoRecalcFitTestItem);
            menuAutoRecalcFitTest.SuperTip = autoRecalcFitTestTip;

            SuperToolTip bestFitFontTip = new SuperToolTip();
            ToolTipItem bestFitFontItem = new ToolTipItem();
            bestFitFontItem.Text = Resources.Run_the_full_Fit_Test;
            bestFitFontTip.Items.Add(bestFitFontItem);
            menuBestFitFont.SuperTip = bestFitFontTip;

            SuperToolTip formatTasksTip = new SuperToolTip();
            ToolTipItem formatTasksItem = new ToolTipItem();
            formatTasksItem.Text = Resources.Format_Tasks_Formats_various_t;
            formatTasksTip.Items.Add(formatTasksItem);
            menuFormatTasks.SuperTip = formatTasksTip;

            SuperToolTip spellCheckTip = new SuperToolTip();
            ToolTipItem spellCheckItem = new ToolTipItem();
            spellCheckItem.Text = Resources.Check_Spelling;
            spellCheckTip.Items.Add(spellCheckItem);
            menuSpellCheck.SuperTip = spellCheckTip;

            // Selecting user-modified labels, restoring the selected ones and restoring all of
            // them use three distinct resources. Each of the three tips names exactly one of these
            // operations.
            SuperToolTip selectModifiedLabelsTip = new SuperToolTip();
            ToolTipItem selectModifiedLabelsItem = new ToolTipItem();
            selectModifiedLabelsItem.Text = Resources.Select_User_Modified_Labels;
            selectModifiedLabelsTip.Items.Add(selectModifiedLabelsItem);
            menuSelectModifiedLabels.SuperTip = selectModifiedLabelsTip;

            SuperToolTip restoreSelectedLabelsTip = new SuperToolTip();
            ToolTipItem restoreSelectedLabelsItem = new ToolTipItem();
            restoreSelectedLabelsItem.Text = Resources.Restore_Selected_Labels;
            restoreSelectedLabelsTip.Items.Add(restoreSelectedLabelsItem);
            menuRestoreSelectedModifiedLabels.SuperTip = restoreSelectedLabelsTip;

            SuperToolTip restoreAllLabelsTip = new SuperToolTip();
            ToolTipItem restoreAllLabelsItem = new ToolTipItem();
            restoreAllLabelsItem.Text = Resources.Restore_All_User_Modified_Labe;
            restoreAllLabelsTip.Items.Add(restoreAllLabelsItem);
            menuRestoreAllModifiedLabels.SuperTip = restoreAllLabelsTip;

            SuperToolTip zoomInTip = new SuperToolTip();
            ToolTipItem zoomInItem = new ToolTipItem();
            zoomInItem.Text = Resources.Zoom_In;
            zoomInTip.Items.Add(zoomInItem);
            menuZoomIn.SuperTip = zoomInTip;

            // Items whose field names start with mnu_ are built the same way as the menu ones; the
            // prefix makes no difference to how the tip is attached.
            SuperToolTip chartLinesTip = new SuperToolTip();
            ToolTipItem chartLinesItem = new ToolTipItem();
            chartLinesItem.Text = Resources.Set_Line_s_Display_Mode;
            chartLinesTip.Items.Add(chartLinesItem);
            mnu_ChartLines.SuperTip = chartLinesTip;

            SuperToolTip fontColorTip = new SuperToolTip();
            ToolTipItem fontColorItem = new ToolTipItem();
            fontColorItem.Text = Resources.Set_Selected_Label_s_color;
            fontColorTip.Items.Add(fontColorItem);
            menuFontColor.SuperTip = fontColorTip;

            SuperToolTip chartColorTip = new SuperToolTip();
            ToolTipItem chartColorItem = new ToolTipItem();
            chartColorItem.Text = Resources.Set_Chart_Color_Scheme;
            chartColorTip.Items.Add(chartColorItem);
            mnu_ChartColor.SuperTip = chartColorTip;

            SuperToolTip showLegendTip = new SuperToolTip();
            ToolTipItem showLegendItem = new ToolTipItem();
            showLegendItem.Text = Resources.Show_Hide_Legend;
            showLegendTip.Items.Add(showLegendItem);
            menuShowLegend.SuperTip = showLegendTip;

            SuperToolTip formatAxesTip = new SuperToolTip();
            ToolTipItem formatAxesItem = new ToolTipItem();
            formatAxesItem.Text = Resources.Format_Axes_Formats_various_ax;
            formatAxesTip.Items.Add(formatAxesItem);
            menuFormatAxes.SuperTip = formatAxesTip;

            SuperToolTip formatChartTip = new SuperToolTip();
            ToolTipItem formatChartItem = new ToolTipItem();
            formatChartItem.Text = Resources.Format_Chart_Format_various_Ch;
            formatChartTip.Items.Add(formatChartItem);
            menuFormatChart.SuperTip = formatChartTip;

            SuperToolTip formatLegendTip = new SuperToolTip();
            ToolTipItem formatLegendItem = new ToolTipItem();
            formatLegendItem.Text = Resources.Format_Legend_Formats_various_;
            formatLegendTip.Items.Add(formatLegendItem);
            menuFormatLegend.SuperTip = formatLegendTip;

            SuperToolTip formatNumbersTip = new SuperToolTip();
            ToolTipItem formatNumbersItem = new ToolTipItem();
            formatNumbersItem.Text = Resources.Format_Values_Formats_various_;
            formatNumbersTip.Items.Add(formatNumbersItem);
            menuFormatNumbers.SuperTip = formatNumbersTip;

            // menuExcel receives the quick chart format caption. The field name and the tip text
            // are linked only by this assignment, so the caption shown depends on this line, not
            // on the field's name.
            SuperToolTip excelTip = new SuperToolTip();
            ToolTipItem excelItem = new ToolTipItem();
            excelItem.Text = Resources.Format_Quick_Chart_Format;
            excelTip.Items.Add(excelItem);
            menuExcel.SuperTip = excelTip;

            SuperToolTip showLabelsBarsTip = new SuperToolTip();
            ToolTipItem showLabelsBarsItem = new ToolTipItem();
            showLabelsBarsItem.Text = Resources.Hide_Show_Bars_Labels;
            showLabelsBarsTip.Items.Add(showLabelsBarsItem);
            menuShowLabelsBars.SuperTip = showLabelsBarsTip;

            SuperToolTip showSegmentTextTip = new SuperToolTip();
            ToolTipItem showSegmentTextItem = new ToolTipItem();
            showSegmentTextItem.Text = Resources.Display_Series_Values_and_Labe;
            showSegmentTextTip.Items.Add(showSegmentTextItem);
            menuShowSegmentText.SuperTip = showSegmentTextTip;

            SuperToolTip legendItemKeyTip = new SuperToolTip();
            ToolTipItem legendItemKeyItem = new ToolTipItem();
            legendItemKeyItem.Text = Resources.Format_Legend_Key_Item;
            legendItemKeyTip.Items.Add(legendItemKeyItem);
            menuFormatLegendItemKey.SuperTip = legendItemKeyTip;

            // Resources.Set_Color is also used for menuScatterLineColor and
            // menuScatterRegressionColor further down. Each of the three still gets its own
            // SuperToolTip and ToolTipItem, so replacing one item's tip leaves the other two
            // unchanged.
            SuperToolTip segmentColorTip = new SuperToolTip();
            ToolTipItem segmentColorItem = new ToolTipItem();
            segmentColorItem.Text = Resources.Set_Color;
            segmentColorTip.Items.Add(segmentColorItem);
            menuSegmentColor.SuperTip = segmentColorTip;

            SuperToolTip segmentPatternTip = new SuperToolTip();
            ToolTipItem segmentPatternItem = new ToolTipItem();
            segmentPatternItem.Text = Resources.Set_Pattern;
            segmentPatternTip.Items.Add(segmentPatternItem);
            menuSegmentPattern.SuperTip = segmentPatternTip;

            // Segment and series border colour (next block) both read Resources.Set_Border_Color
            // but keep separate tip and item instances.
            SuperToolTip segmentBorderColorTip = new SuperToolTip();
            ToolTipItem segmentBorderColorItem = new ToolTipItem();
            segmentBorderColorItem.Text = Resources.Set_Border_Color;
            segmentBorderColorTip.Items.Add(segmentBorderColorItem);
            menuSegmentBorderColor.SuperTip = segmentBorderColorTip;

            SuperToolTip seriesBorderColorTip = new SuperToolTip();
            ToolTipItem seriesBorderColorItem = new ToolTipItem();
            seriesBorderColorItem.Text = Resources.Set_Border_Color;
            seriesBorderColorTip.Items.Add(seriesBorderColorItem);
            menuSeriesBorderColor.SuperTip = seriesBorderColorTip;

            SuperToolTip seriesStyleTip = new SuperToolTip();
            ToolTipItem seriesStyleItem = new ToolTipItem();
            seriesStyleItem.Text = Resources.Series_Style;
            seriesStyleTip.Items.Add(seriesStyleItem);
            menuSeriesFormatStyle.SuperTip = seriesStyleTip;

            SuperToolTip seriesRowsTip = new SuperToolTip();
            ToolTipItem seriesRowsItem = new ToolTipItem();
            seriesRowsItem.Text = Resources.Hide_Show_Data_Row;
            seriesRowsTip.Items.Add(seriesRowsItem);
            menuSeriesFormatRows.SuperTip = seriesRowsTip;

            SuperToolTip seriesOtherTip = new SuperToolTip();
            ToolTipItem seriesOtherItem = new ToolTipItem();
            seriesOtherItem.Text = Resources.Format_Other_Series;
            seriesOtherTip.Items.Add(seriesOtherItem);
            menuSeriesFormatOther.SuperTip = seriesOtherTip;

            SuperToolTip seriesSortTip = new SuperToolTip();
            ToolTipItem seriesSortItem = new ToolTipItem();
            seriesSortItem.Text = Resources.Sort_Series;
            seriesSortTip.Items.Add(seriesSortItem);
            menuSeriesFormatSort.SuperTip = seriesSortTip;

            SuperToolTip barsPlaceholdersTip = new SuperToolTip();
            ToolTipItem barsPlaceholdersItem = new ToolTipItem();
            barsPlaceholdersItem.Text = Resources.Set_Placeholder_Bar;
            barsPlaceholdersTip.Items.Add(barsPlaceholdersItem);
            menuBarsFormatPlaceholders.SuperTip = barsPlaceholdersTip;

            SuperToolTip barsSortTip = new SuperToolTip();
            ToolTipItem barsSortItem = new ToolTipItem();
            barsSortItem.Text = Resources.Sort_Bars;
            barsSortTip.Items.Add(barsSortItem);
            menuBarsFormatSort.SuperTip = barsSortTip;

            SuperToolTip barsWidthsTip = new SuperToolTip();
            ToolTipItem barsWidthsItem = new ToolTipItem();
            barsWidthsItem.Text = Resources.Set_Bar_Widths;
            barsWidthsTip.Items.Add(barsWidthsItem);
            menuBarsFormatWidths.SuperTip = barsWidthsTip;

            SuperToolTip barsLabelsTip = new SuperToolTip();
            ToolTipItem barsLabelsItem = new ToolTipItem();
            barsLabelsItem.Text = Resources.Format_Bar_Labels;
            barsLabelsTip.Items.Add(barsLabelsItem);
            menuBarsFormatLabels.SuperTip = barsLabelsTip;

            // This caption is the only one taken from a method of the form rather than from
            // Resources. BarsFormatColumnsText is called once, here, and its result is stored as
            // plain text. If the text it would produce changes later, this tip does not change
            // unless the method runs again. If the call throws, no tips are attached from this
            // block onward.
            SuperToolTip barsColumnsTip = new SuperToolTip();
            ToolTipItem barsColumnsItem = new ToolTipItem();
            barsColumnsItem.Text = BarsFormatColumnsText();
            barsColumnsTip.Items.Add(barsColumnsItem);
            menuBarsFormatColumns.SuperTip = barsColumnsTip;

            // The segment and series border-edge items share
            // Resources.Set_Border_Edges_Visibility. Each still receives its own tip object.
            SuperToolTip segmentBorderTip = new SuperToolTip();
            ToolTipItem segmentBorderItem = new ToolTipItem();
            segmentBorderItem.Text = Resources.Set_Border_Edges_Visibility;
            segmentBorderTip.Items.Add(segmentBorderItem);
            menuSegmentBorder.SuperTip = segmentBorderTip;

            SuperToolTip seriesBorderTip = new SuperToolTip();
            ToolTipItem seriesBorderItem = new ToolTipItem();
            seriesBorderItem.Text = Resources.Set_Border_Edges_Visibility;
            seriesBorderTip.Items.Add(seriesBorderItem);
            menuSeriesBorder.SuperTip = seriesBorderTip;

            // The bar totals, cascade totals and bar gaps items come next, each with its own
            // caption resource.
            SuperToolTip barTotalsTip = new SuperToolTip();
            ToolTipItem barTotalsItem = new ToolTipItem();
            barTotalsItem.Text = Resources.Format_Bar_Totals;
            barTotalsTip.Items.Add(barTotalsItem);
            menuBarFormatTotals.SuperTip = barTotalsTip;

            SuperToolTip cascadeTotalsTip = new SuperToolTip();
            ToolTipItem cascadeTotalsItem = new ToolTipItem();
            cascadeTotalsItem.Text = Resources.Open_Total_Cascade_Dialog;
            cascadeTotalsTip.Items.Add(cascadeTotalsItem);
            menuBarFormatCascadeTotals.SuperTip = cascadeTotalsTip;

            SuperToolTip barGapsTip = new SuperToolTip();
            ToolTipItem barGapsItem = new ToolTipItem();
            barGapsItem.Text = Resources.Sets_Bars_Gaps;
            barGapsTip.Items.Add(barGapsItem);
            menuBarFormatGaps.SuperTip = barGapsTip;

            // The TL-prefixed items (color, start date, end date, duration, free form) each get a
            // separate tip. The free-form caption is shared with menuMSFreeForm below.
            SuperToolTip tlColorTip = new SuperToolTip();
            ToolTipItem tlColorItem = new ToolTipItem();
            tlColorItem.Text = Resources.Set_Color_for_selected_Item_s;
            tlColorTip.Items.Add(tlColorItem);
            menuTLColor.SuperTip = tlColorTip;

            SuperToolTip tlStartDateTip = new SuperToolTip();
            ToolTipItem tlStartDateItem = new ToolTipItem();
            tlStartDateItem.Text = Resources.Show_Hide_Start_Date_Label;
            tlStartDateTip.Items.Add(tlStartDateItem);
            menuTLSelectedStartDate.SuperTip = tlStartDateTip;

            SuperToolTip tlEndDateTip = new SuperToolTip();
            ToolTipItem tlEndDateItem = new ToolTipItem();
            tlEndDateItem.Text = Resources.Show_Hide_End_Date_Label;
            tlEndDateTip.Items.Add(tlEndDateItem);
            menuTLSelectedEndDate.SuperTip = tlEndDateTip;

            SuperToolTip tlDurationTip = new SuperToolTip();
            ToolTipItem tlDurationItem = new ToolTipItem();
            tlDurationItem.Text = Resources.Show_Hide_Duration_Label;
            tlDurationTip.Items.Add(tlDurationItem);
            menuTLSelectedDuration.SuperTip = tlDurationTip;

            SuperToolTip tlFreeFormTip = new SuperToolTip();
            ToolTipItem tlFreeFormItem = new ToolTipItem();
            tlFreeFormItem.Text = Resources.Show_Hide_Free_Form_Custom_Lab;
            tlFreeFormTip.Items.Add(tlFreeFormItem);
            menuTLSelectedFreeForm.SuperTip = tlFreeFormTip;

            // The MS date and MS free-form items follow the same pattern. The free-form one reads
            // the same resource as menuTLSelectedFreeForm.
            SuperToolTip msDateTip = new SuperToolTip();
            ToolTipItem msDateItem = new ToolTipItem();
            msDateItem.Text = Resources.Show_Hide_Date_Label;
            msDateTip.Items.Add(msDateItem);
            menuMSDate.SuperTip = msDateTip;

            SuperToolTip msFreeFormTip = new SuperToolTip();
            ToolTipItem msFreeFormItem = new ToolTipItem();
            msFreeFormItem.Text = Resources.Show_Hide_Free_Form_Custom_Lab;
            msFreeFormTip.Items.Add(msFreeFormItem);
            menuMSFreeForm.SuperTip = msFreeFormTip;

            // The field name menuSeriesFormatOtlier is used exactly as declared. Renaming the
            // field means updating this assignment too.
            SuperToolTip seriesOutlierTip = new SuperToolTip();
            ToolTipItem seriesOutlierItem = new ToolTipItem();
            seriesOutlierItem.Text = Resources.Set_Series_as_Outlier;
            seriesOutlierTip.Items.Add(seriesOutlierItem);
            menuSeriesFormatOtlier.SuperTip = seriesOutlierTip;

            SuperToolTip seriesRegressionTip = new SuperToolTip();
            ToolTipItem seriesRegressionItem = new ToolTipItem();
            seriesRegressionItem.Text = Resources.Show_Regression_Lines;
            seriesRegressionTip.Items.Add(seriesRegressionItem);
            menuSeriesFormatRegression.SuperTip = seriesRegressionTip;

            SuperToolTip scatterLineShowTip = new SuperToolTip();
            ToolTipItem scatterLineShowItem = new ToolTipItem();
            scatterLineShowItem.Text = Resources.Show_Hide_Line;
            scatterLineShowTip.Items.Add(scatterLineShowItem);
            menuScatterLineShow.SuperTip = scatterLineShowTip;

            SuperToolTip scatterLineColorTip = new SuperToolTip();
            ToolTipItem scatterLineColorItem = new ToolTipItem();
            scatterLineColorItem.Text = Resources.Set_Color;
            scatterLineColorTip.Items.Add(scatterLineColorItem);
            menuScatterLineColor.SuperTip = scatterLineColorTip;

            // Resources.Restore_Automatic_Style_Settin serves this item, menuSelectedLinearRestore
            // and menuScatterRegressionRestore. menuTLRestore in the next block reads a different
            // resource, Restore_Automatic_Settings, so its caption can differ from the other
            // three.
            SuperToolTip scatterLineRestoreTip = new SuperToolTip();
            ToolTipItem scatterLineRestoreItem = new ToolTipItem();
            scatterLineRestoreItem.Text = Resources.Restore_Automatic_Style_Settin;
            scatterLineRestoreTip.Items.Add(scatterLineRestoreItem);
            menuScatterLineRestore.SuperTip = scatterLineRestoreTip;

            SuperToolTip tlRestoreTip = new SuperToolTip();
            ToolTipItem tlRestoreItem = new ToolTipItem();
            tlRestoreItem.Text = Resources.Restore_Automatic_Settings;
            tlRestoreTip.Items.Add(tlRestoreItem);
            menuTLRestore.SuperTip = tlRestoreTip;

            SuperToolTip linearRestoreTip = new SuperToolTip();
            ToolTipItem linearRestoreItem = new ToolTipItem();
            linearRestoreItem.Text = Resources.Restore_Automatic_Style_Settin;
            linearRestoreTip.Items.Add(linearRestoreItem);
            menuSelectedLinearRestore.SuperTip = linearRestoreTip;

            SuperToolTip lineSeriesColorTip = new SuperToolTip();
            ToolTipItem lineSeriesColorItem = new ToolTipItem();
            lineSeriesColorItem.Text = Resources.Set_Series_Style_Restore_Clear_Se;
            lineSeriesColorTip.Items.Add(lineSeriesColorItem);
            menuSelectedLineSeriesColor.SuperTip = lineSeriesColorTip;

            // The pie-segment and series highlight items use separate resources, so each tip can
            // describe its own chart type.
            SuperToolTip pieHighlightTip = new SuperToolTip();
            ToolTipItem pieHighlightItem = new ToolTipItem();
            pieHighlightItem.Text = Resources.Highlight_Pie_Chart_Segment;
            pieHighlightTip.Items.Add(pieHighlightItem);
            menuPieSeriesHighlight.SuperTip = pieHighlightTip;

            SuperToolTip seriesHighlightTip = new SuperToolTip();
            ToolTipItem seriesHighlightItem = new ToolTipItem();
            seriesHighlightItem.Text = Resources.Highlight_Series;
            seriesHighlightTip.Items.Add(seriesHighlightItem);
            menuFormatSeriesHighlight.SuperTip = seriesHighlightTip;

            SuperToolTip regressionRestoreTip = new SuperToolTip();
            ToolTipItem regressionRestoreItem = new ToolTipItem();
            regressionRestoreItem.Text = Resources.Restore_Automatic_Style_Settin;
            regressionRestoreTip.Items.Add(regressionRestoreItem);
            menuScatterRegressionRestore.SuperTip = regressionRestoreTip;

            // The regression colour caption reuses Resources.Set_Color; see the segment colour
            // block for how the instances are kept separate.
            SuperToolTip regressionColorTip = new SuperToolTip();
            ToolTipItem regressionColorItem = new ToolTipItem();
            regressionColorItem.Text = Resources.Set_Color;
            regressionColorTip.Items.Add(regressionColorItem);
            menuScatterRegressionColor.SuperTip = regressionColorTip;

            SuperToolTip regressionShowTip = new SuperToolTip();
            ToolTipItem regressionShowItem = new ToolTipItem();
            regressionShowItem.Text = Resources.Show_Hide_Regression_Line;
            regressionShowTip.Items.Add(regressionShowItem);
            menuScatterRegressionShow.SuperTip = regressionShowTip;

            SuperToolTip seriesLinkTip = new SuperToolTip();
            ToolTipItem seriesLinkItem = new ToolTipItem();
            seriesLinkItem.Text = Resources.Link_Series_with_Comparision_L;
            seriesLinkTip.Items.Add(seriesLinkItem);
            menuFormatSeriesLink.SuperTip = seriesLinkTip;

            SuperToolTip seriesNetLineTip = new SuperToolTip();
            ToolTipItem seriesNetLineItem = new ToolTipItem();
            seriesNetLineItem.Text = Resources.Format_Series_Net_Lines;
            seriesNetLineTip.Items.Add(seriesNetLineItem);
            menuFormatSeriesNetLine.SuperTip = seriesNetLineTip;

            SuperToolTip startAngleTip = new SuperToolTip();
            ToolTipItem startAngleItem = new ToolTipItem();
            startAngleItem.Text = Resources.Set_Start_Angle_for_Chart_Draw;
            startAngleTip.Items.Add(startAngleItem);
            menuStartAngle.SuperTip = startAngleTip;

            SuperToolTip regressionLabelTip = new SuperToolTip();
            ToolTipItem regressionLabelItem = new ToolTipItem();
            regressionLabelItem.Text = Resources.Format_Series_Labels;
            regressionLabelTip.Items.Add(regressionLabelItem);
            menuSeriesFormatRegressionLabel.SuperTip = regressionLabelTip;

            // The apply-theme caption comes from the resource named
            // Apply_Preference_Manager_Setti0; the name is used exactly as it stands.
            SuperToolTip applyThemeTip = new SuperToolTip();
            ToolTipItem applyThemeItem = new ToolTipItem();
            applyThemeItem.Text = Resources.Apply_Preference_Manager_Setti0;
            applyThemeTip.Items.Add(applyThemeItem);
            menuApplyTheme.SuperTip = applyThemeTip;

            SuperToolTip showLinesTip = new SuperToolTip();
            ToolTipItem showLinesItem = new ToolTipItem();
            showLinesItem.Text = Resources.Show_DataSet_Lines;
            showLinesTip.Items.Add(showLinesItem);
            menuFormatSeriesShowLines.SuperTip = showLinesTip;

            // The average-lines and comparison-lines items are mnu_-style fields and are handled
            // the same way as the menu ones.
            SuperToolTip avgLinesTip = new SuperToolTip();
            ToolTipItem avgLinesItem = new ToolTipItem();
            avgLinesItem.Text = Resources.Format_Average_Lines_Format_va;
            avgLinesTip.Items.Add(avgLinesItem);
            mnuAvgLines.SuperTip = avgLinesTip;

            SuperToolTip grwLinesTip = new SuperToolTip();
            ToolTipItem grwLinesItem = new ToolTipItem();
            grwLinesItem.Text = Resources.Bar_Comparison_Lines_Insert_an;
            grwLinesTip.Items.Add(grwLinesItem);
            mnuGrwLines.SuperTip = grwLinesTip;

            // This is the only caption built with string.Format. The resource acts as a composite
            // format string, and Environment.NewLine is its only argument. Every {0} in the
            // resource becomes the platform line break. For example, a format "Title{0}Click"
            // becomes "Title", a line break, then "Click", which gives a two-line caption. A
            // resource with no {0} passes through unchanged. Malformed braces make string.Format
            // throw FormatException, which would stop the method before the assignment below.
            SuperToolTip axisTitleTip = new SuperToolTip();
            ToolTipItem axisTitleItem = new ToolTipItem();
            axisTitleItem.Text = string.Format(Resources.Axis_title_editor_0_Click_to_e, Environment.NewLine);
            axisTitleTip.Items.Add(axisTitleItem);
            // This is the final assignment. After it, every menu item assigned in this method has
            // its own tip object.
            menuAxisTitle.SuperTip = axisTitleTip;
        }
    }
}
