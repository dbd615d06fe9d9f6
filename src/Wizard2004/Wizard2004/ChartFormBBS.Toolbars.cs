/*
 * Links bar items into chart toolbars and popup menus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Wizard2004
{

    public partial class ChartFormBBS : Form, IAppWindow, IChartForm
    {
        /// <summary>
        /// Items such as cmbFontName are shared across toolbars.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard2004.ChartFormBBS));
            // 
            // tChart
            // 
            this.tChart.ItemLinks.Add(this.staticBarsFormatSort);
            this.tChart.ItemLinks.Add(this.menuSeriesFormatSort);
            this.tChart.ItemLinks.Add(this.menuBarsFormatSort);
            this.tChart.ItemLinks.Add(this.grAxes, true, "", "", false);
            this.tChart.ItemLinks.Add(this.galleryChartColorStyle);
            this.tChart.ItemLinks.Add(this.menuStartAngle);
            this.tChart.ItemLinks.Add(this.cmbLanguage, true);
            this.tChart.ItemLinks.Add(this.menuSpellCheck);
            this.tChart.ItemLinks.Add(this.mnuDevExSpreadsheet, true);
            this.tChart.ParentControl = this.chartDisplay;
            this.tChart.PopupMenu = this.pMenuChart;
            // 
            // pMenuChart
            // 
            this.pMenuChart.ItemLinks.Add(this.menuEditData, true);
            this.pMenuChart.ItemLinks.Add(this.menuShowLabelManager);
            this.pMenuChart.ItemLinks.Add(this.menuChartLabels, true);
            this.pMenuChart.ItemLinks.Add(this.menuSelectAllLabels);
            this.pMenuChart.ItemLinks.Add(this.menuSmartPlaceAllUnplaced);
            this.pMenuChart.ItemLinks.Add(this.menuAnnotateAllUnplaced);
            this.pMenuChart.ItemLinks.Add(this.menuPlaceAllManual);
            this.pMenuChart.ItemLinks.Add(this.menuAverageLineInsert, true);
            this.pMenuChart.ItemLinks.Add(this.menuGrowthLineInsert);
            this.pMenuChart.ItemLinks.Add(this.menuBCLineInsertChartMenu);
            this.pMenuChart.ItemLinks.Add(this.menuSgmtLineInsertChartMenu);
            this.pMenuChart.ItemLinks.Add(this.menuVerticalLineInsert);
            this.pMenuChart.ItemLinks.Add(this.menuLinkSeriesComparisonLines, true);
            this.pMenuChart.ItemLinks.Add(this.menuTransparentBacground);
            this.pMenuChart.ItemLinks.Add(this.galleryChartType, true);
            this.pMenuChart.ItemLinks.Add(this.menuFormatChart);
            this.pMenuChart.MenuCaption = "Format Chart";
            this.pMenuChart.Name = "pMenuChart";
            this.pMenuChart.Ribbon = this.ribbon;
            this.pMenuChart.RibbonToolbar = this.tChart;
            // 
            // tLineSeries
            // 
            this.tLineSeries.AllowShowingWhenPopupIsOpen = true;
            this.tLineSeries.ItemLinks.Add(this.menuSelectedLineSeriesColor, false);
            this.tLineSeries.ItemLinks.Add(this.menuSelectedLineSeriesLineStyle, true);
            this.tLineSeries.ItemLinks.Add(this.menuSelectedLineSeriesMarker, false);
            this.tLineSeries.ItemLinks.Add(this.menuSelectedLineSeriesLineWidth, true);
            this.tLineSeries.ItemLinks.Add(this.menuSelectedLineSeriesMarkerWeight, false);
            this.tLineSeries.ItemLinks.Add(this.menuPlotOn2YAxis, true);
            // 
            // tDataSet
            // 
            this.tDataSet.AllowShowingWhenPopupIsOpen = true;
            this.tDataSet.ItemLinks.Add(this.menuScatterLineShow, true);
            this.tDataSet.ItemLinks.Add(this.menuScatterRegressionShow);
            this.tDataSet.ItemLinks.Add(this.menuScatterLineColor, true);
            this.tDataSet.ItemLinks.Add(this.menuScatterMarkerStyle, true);
            this.tDataSet.ItemLinks.Add(this.menuScatterMarkerWeight, false);
            this.tDataSet.ItemLinks.Add(this.menuScatterLineStyle, false);
            this.tDataSet.ItemLinks.Add(this.menuScatterLineWidth, false);
            this.tDataSet.PopupMenu = this.pMenuDataSet;
            // 
            // pMenuDataSet
            // 
            this.pMenuDataSet.ItemLinks.Add(this.menuScatterLineRestore);
            this.pMenuDataSet.ItemLinks.Add(this.menuFormatStyle, true);
            this.pMenuDataSet.MenuCaption = "Data Sets";
            this.pMenuDataSet.Name = "pMenuDataSet";
            this.pMenuDataSet.Ribbon = this.ribbon;
            this.pMenuDataSet.RibbonToolbar = this.tDataSet;
            // 
            // tRegressionLine
            // 
            this.tRegressionLine.AllowShowingWhenPopupIsOpen = true;
            this.tRegressionLine.ItemLinks.Add(this.menuScatterRegressionColor, true);
            this.tRegressionLine.ItemLinks.Add(this.menuScatterRegressionStyle, true);
            this.tRegressionLine.ItemLinks.Add(this.menuScatterRegressionWidth, true);
            this.tRegressionLine.ItemLinks.Add(this.menuScatterRegressionLabelShow, true);
            this.tRegressionLine.PopupMenu = this.pMenuRegressionLine;
            // 
            // pMenuRegressionLine
            // 
            this.pMenuRegressionLine.ItemLinks.Add(this.menuRegressionLineVisible);
            this.pMenuRegressionLine.ItemLinks.Add(this.menuScatterRegressionRestore);
            this.pMenuRegressionLine.ItemLinks.Add(this.menuFormatRegrassionLinesPopup, true);
            this.pMenuRegressionLine.MenuCaption = "Regression Lines";
            this.pMenuRegressionLine.Name = "pMenuRegressionLine";
            this.pMenuRegressionLine.Ribbon = this.ribbon;
            this.pMenuRegressionLine.RibbonToolbar = this.tRegressionLine;
            // 
            // tTimeline
            // 
            this.tTimeline.AllowShowingWhenPopupIsOpen = true;
            this.tTimeline.ItemLinks.Add(this.menuTimelineStartDate);
            this.tTimeline.ItemLinks.Add(this.menuTimelineEndDate);
            this.tTimeline.ItemLinks.Add(this.menuTimelineDuration);
            this.tTimeline.ItemLinks.Add(this.menuTimelineFreeForm);
            this.tTimeline.ItemLinks.Add(this.menuTLColor, true);
            this.tTimeline.ItemLinks.Add(this.cmbTLLineStyle, true);
            this.tTimeline.ItemLinks.Add(this.menuTLLineWeight, true);
            this.tTimeline.ItemLinks.Add(this.barTxtStart, true);
            this.tTimeline.ItemLinks.Add(this.barTxtEnd);
            this.tTimeline.ItemLinks.Add(this.cmbTLStartMarker, true);
            this.tTimeline.ItemLinks.Add(this.menuTLStartMarkerWeight);
            this.tTimeline.ItemLinks.Add(this.cmbTLEndMarker);
            this.tTimeline.ItemLinks.Add(this.menuTLEndMarkerWeight);
            this.tTimeline.PopupMenu = this.pMenuTimeline;
            // 
            // pMenuTimeline
            // 
            this.pMenuTimeline.ItemLinks.Add(this.menuTLRestore);
            this.pMenuTimeline.MenuCaption = "Menu Timeline";
            this.pMenuTimeline.Name = "pMenuTimeline";
            this.pMenuTimeline.Ribbon = this.ribbon;
            this.pMenuTimeline.RibbonToolbar = this.tTimeline;
            // 
            // tMilestone
            // 
            this.tMilestone.AllowShowingWhenPopupIsOpen = true;
            this.tMilestone.ItemLinks.Add(this.menuMSDate);
            this.tMilestone.ItemLinks.Add(this.menuMSFreeForm);
            this.tMilestone.ItemLinks.Add(this.menuTLColor, true);
            this.tMilestone.ItemLinks.Add(this.cmbMSMarker, true);
            this.tMilestone.ItemLinks.Add(this.menuMSWeight, true);
            this.tMilestone.PopupMenu = this.pMenuMilestone;
            // 
            // pMenuMilestone
            // 
            this.pMenuMilestone.ItemLinks.Add(this.menuTLRestore);
            this.pMenuMilestone.MenuCaption = "Menu Milestone";
            this.pMenuMilestone.Name = "pMenuMilestone";
            this.pMenuMilestone.Ribbon = this.ribbon;
            this.pMenuMilestone.RibbonToolbar = this.tMilestone;
            // 
            // tDateline
            // 
            this.tDateline.AllowShowingWhenPopupIsOpen = true;
            this.tDateline.ItemLinks.Add(this.menuTLColor, false);
            this.tDateline.ItemLinks.Add(this.cmbTLLineStyle, true);
            this.tDateline.ItemLinks.Add(this.menuTLLineWeight, true);
            this.tDateline.ItemLinks.Add(this.barTxtStart, true);
            this.tDateline.ItemLinks.Add(this.barTxtEnd);
            this.tDateline.ItemLinks.Add(this.cmbTLStartMarker, true);
            this.tDateline.ItemLinks.Add(this.menuTLStartMarkerWeight);
            this.tDateline.ItemLinks.Add(this.cmbTLEndMarker);
            this.tDateline.ItemLinks.Add(this.menuTLEndMarkerWeight);
            this.tDateline.PopupMenu = this.pMenuDateLine;
            // 
            // pMenuDateLine
            // 
            this.pMenuDateLine.ItemLinks.Add(this.menuTLRestore);
            this.pMenuDateLine.MenuCaption = "Menu DateLine";
            this.pMenuDateLine.Name = "pMenuDateLine";
            this.pMenuDateLine.Ribbon = this.ribbon;
            this.pMenuDateLine.RibbonToolbar = this.tDateline;
            // 
            // tGrwLine
            // 
            this.tGrwLine.AllowShowingWhenPopupIsOpen = true;
            this.tGrwLine.ItemLinks.Add(this.cmbFontName, true);
            this.tGrwLine.ItemLinks.Add(this.cmbAsianFontName);
            this.tGrwLine.ItemLinks.Add(this.cmbFontSize);
            this.tGrwLine.ItemLinks.Add(this.grIncDec);
            this.tGrwLine.ItemLinks.Add(this.menuLegendBold);
            this.tGrwLine.ItemLinks.Add(this.grJustif);
            this.tGrwLine.ItemLinks.Add(this.grOrient, false, "", "", false);
            this.tGrwLine.ItemLinks.Add(this.menuGrowthLineCAGR);
            this.tGrwLine.ItemLinks.Add(this.menuChangeDirection);
            this.tGrwLine.ItemLinks.Add(this.menuGrowthLineColor);
            this.tGrwLine.ItemLinks.Add(this.menuGrowthLineVisual, false, "", "", false);
            this.tGrwLine.ItemLinks.Add(this.menuGrowthLineVisual2, false, "", "", false);
            this.tGrwLine.PopupMenu = this.pMenuGrwLine;
            // 
            // pMenuGrwLine
            // 
            this.pMenuGrwLine.ItemLinks.Add(this.menuShowLabel);
            this.pMenuGrwLine.ItemLinks.Add(this.menuObjectHideLabel);
            this.pMenuGrwLine.ItemLinks.Add(this.menuRestore);
            this.pMenuGrwLine.ItemLinks.Add(this.menuLineShowTitleOnly, true);
            this.pMenuGrwLine.ItemLinks.Add(this.menuLineShowTitleAndValue);
            this.pMenuGrwLine.ItemLinks.Add(this.menuLineShowValueOnly);
            this.pMenuGrwLine.ItemLinks.Add(this.menuChangeDirection, true);
            this.pMenuGrwLine.ItemLinks.Add(this.menuGrowthLineRestore);
            this.pMenuGrwLine.ItemLinks.Add(this.menuGrowthLineRemove);
            this.pMenuGrwLine.ItemLinks.Add(this.menuFormatGrowthLine, true);
            this.pMenuGrwLine.MenuCaption = "Growth Lines";
            this.pMenuGrwLine.Name = "pMenuGrwLine";
            this.pMenuGrwLine.Ribbon = this.ribbon;
            this.pMenuGrwLine.RibbonToolbar = this.tGrwLine;
            // 
            // tAxis
            // 
            this.tAxis.AllowShowingWhenPopupIsOpen = true;
            this.tAxis.ItemLinks.Add(this.menuAxisTitle, false);
            this.tAxis.ItemLinks.Add(this.menuAxisColor, false);
            this.tAxis.ItemLinks.Add(this.menuAxisLineWidth, false);
            this.tAxis.ItemLinks.Add(this.menuAxisNumberFormat, false);
            this.tAxis.ItemLinks.Add(this.menuQuickFormat, false);
            this.tAxis.PopupMenu = this.pMenuAxis;
            // 
            // pMenuAxis
            // 
            this.pMenuAxis.ItemLinks.Add(this.menuAverageLineInsert);
            this.pMenuAxis.ItemLinks.Add(this.menuAxisBreakInsert);
            this.pMenuAxis.ItemLinks.Add(this.menuAxisReset, true);
            this.pMenuAxis.ItemLinks.Add(this.menuAddBarGap);
            this.pMenuAxis.ItemLinks.Add(this.menuAutomaticBarGaps);
            this.pMenuAxis.ItemLinks.Add(this.menuFormatAxes, true);
            this.pMenuAxis.MenuCaption = "Format Axes";
            this.pMenuAxis.Name = "pMenuAxis";
            this.pMenuAxis.Ribbon = this.ribbon;
            this.pMenuAxis.RibbonToolbar = this.tAxis;
            // 
            // tLabelManager
            // 
            this.tLabelManager.AllowShowingWhenPopupIsOpen = true;
            this.tLabelManager.ItemLinks.Add(this.grAlignH);
            this.tLabelManager.ItemLinks.Add(this.grAlignV);
            this.tLabelManager.ItemLinks.Add(this.cmbFontName, true);
            this.tLabelManager.ItemLinks.Add(this.cmbAsianFontName);
            this.tLabelManager.ItemLinks.Add(this.cmbFontSize);
            this.tLabelManager.ItemLinks.Add(this.grIncDec);
            this.tLabelManager.ItemLinks.Add(this.grJustif);
            this.tLabelManager.ItemLinks.Add(this.grOrient, true);
            this.tLabelManager.ItemLinks.Add(this.grAnnot);
            this.tLabelManager.ItemLinks.Add(this.menuNumberFormat);
            this.tLabelManager.ItemLinks.Add(this.barTxtSeries, true);
            this.tLabelManager.ItemLinks.Add(this.barTxtSegment);
            this.tLabelManager.ItemLinks.Add(this.menuPieSeriesHighlight, false);
            this.tLabelManager.ItemLinks.Add(this.grSeriesStyle);
            this.tLabelManager.ItemLinks.Add(this.grSegmentStyle);
            this.tLabelManager.PopupMenu = this.pMenuLabelManager;
            // 
            // pMenuLabelManager
            // 
            this.pMenuLabelManager.ItemLinks.Add(this.menuAnnotate);
            this.pMenuLabelManager.ItemLinks.Add(this.menuSmartPlace);
            this.pMenuLabelManager.ItemLinks.Add(this.menuRestore);
            this.pMenuLabelManager.ItemLinks.Add(this.menuPlace);
            this.pMenuLabelManager.ItemLinks.Add(this.menuShowLabel);
            this.pMenuLabelManager.ItemLinks.Add(this.menuHideLabel);
            this.pMenuLabelManager.ItemLinks.Add(this.menuHideAllLabelsType);
            this.pMenuLabelManager.ItemLinks.Add(this.menuAddToOther, true);
            this.pMenuLabelManager.ItemLinks.Add(this.menuRemoveFromOther);
            this.pMenuLabelManager.ItemLinks.Add(this.menuSmartPlaceAllUnplaced, true);
            this.pMenuLabelManager.ItemLinks.Add(this.menuAnnotateAllUnplaced);
            this.pMenuLabelManager.ItemLinks.Add(this.menuAddAllUnplacedToOther);
            this.pMenuLabelManager.ItemLinks.Add(this.menuRestoreAll, true);
            this.pMenuLabelManager.ItemLinks.Add(this.menuPlaceAllManual);
            this.pMenuLabelManager.ItemLinks.Add(this.menuLabelsShowAll, true);
            this.pMenuLabelManager.ItemLinks.Add(this.menuLabelsHideAll);
            this.pMenuLabelManager.ItemLinks.Add(this.menuSelectAll, true);
            this.pMenuLabelManager.MenuCaption = "Label Manager";
            this.pMenuLabelManager.Name = "pMenuLabelManager";
            this.pMenuLabelManager.Ribbon = this.ribbon;
            this.pMenuLabelManager.RibbonToolbar = this.tLabelManager;
            // 
            // tLabelManager2
            // 
            this.tLabelManager2.ItemLinks.Add(this.grAlignH);
            this.tLabelManager2.ItemLinks.Add(this.grAlignV);
            this.tLabelManager2.ItemLinks.Add(this.cmbFontName, true);
            this.tLabelManager2.ItemLinks.Add(this.cmbAsianFontName);
            this.tLabelManager2.ItemLinks.Add(this.cmbFontSize);
            this.tLabelManager2.ItemLinks.Add(this.grIncDec);
            this.tLabelManager2.ItemLinks.Add(this.grJustif);
            this.tLabelManager2.ItemLinks.Add(this.grOrient, true);
            this.tLabelManager2.ItemLinks.Add(this.grAnnot);
            this.tLabelManager2.ItemLinks.Add(this.menuNumberFormat);
            this.tLabelManager2.PopupMenu = this.pMenuLabelManager2;
            // 
            // pMenuLabelManager2
            // 
            this.pMenuLabelManager2.ItemLinks.Add(this.menuAnnotate);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuSmartPlace);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuRestore);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuPlace);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuShowLabel);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuHideLabel);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuHideAllLabelsType);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuSmartPlaceAllUnplaced, true);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuRestoreAll, true);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuPlaceAllManual);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuShowAllLMLabels);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuHideAllLMLabels);
            this.pMenuLabelManager2.ItemLinks.Add(this.menuSelectAll, true);
            this.pMenuLabelManager2.MenuCaption = "Label Manager 2";
            this.pMenuLabelManager2.Name = "pMenuLabelManager2";
            this.pMenuLabelManager2.Ribbon = this.ribbon;
            this.pMenuLabelManager2.RibbonToolbar = this.tLabelManager2;
            // 
            // tAxisBreak
            // 
            this.tAxisBreak.AllowShowingWhenPopupIsOpen = true;
            this.tAxisBreak.ItemLinks.Add(this.menuAxisBrkStyleSlanted);
            this.tAxisBreak.ItemLinks.Add(this.menuAxisBrkStyleHoriz);
            this.tAxisBreak.PopupMenu = this.pMenuAxisBreak;
            // 
            // pMenuAxisBreak
            // 
            this.pMenuAxisBreak.ItemLinks.Add(this.menuAxisBreakResize);
            this.pMenuAxisBreak.ItemLinks.Add(this.menuAxisBreakRemove, true);
            this.pMenuAxisBreak.Name = "pMenuAxisBreak";
            this.pMenuAxisBreak.Ribbon = this.ribbon;
            this.pMenuAxisBreak.RibbonToolbar = this.tAxisBreak;
            // 
            // tAverageLine
            // 
            this.tAverageLine.AllowShowingWhenPopupIsOpen = true;
            this.tAverageLine.ItemLinks.Add(this.cmbFontName, true);
            this.tAverageLine.ItemLinks.Add(this.cmbAsianFontName);
            this.tAverageLine.ItemLinks.Add(this.cmbFontSize);
            this.tAverageLine.ItemLinks.Add(this.grIncDec);
            this.tAverageLine.ItemLinks.Add(this.menuLegendBold);
            this.tAverageLine.ItemLinks.Add(this.grJustif);
            this.tAverageLine.ItemLinks.Add(this.grOrient, false, "", "", false);
            this.tAverageLine.ItemLinks.Add(this.staticTextAvrgLines);
            this.tAverageLine.ItemLinks.Add(this.menuAverageLineVisual, true, "", "", false);
            this.tAverageLine.ItemLinks.Add(this.menuAvrgLineTitle);
            this.tAverageLine.PopupMenu = this.pMenuAverageLine;
            // 
            // pMenuAverageLine
            // 
            this.pMenuAverageLine.ItemLinks.Add(this.menuShowLabel);
            this.pMenuAverageLine.ItemLinks.Add(this.menuObjectHideLabel);
            this.pMenuAverageLine.ItemLinks.Add(this.menuSmartPlace);
            this.pMenuAverageLine.ItemLinks.Add(this.menuRestore);
            this.pMenuAverageLine.ItemLinks.Add(this.menuShowTitle, true);
            this.pMenuAverageLine.ItemLinks.Add(this.menuShowTitleAndValue);
            this.pMenuAverageLine.ItemLinks.Add(this.menuShowValue);
            this.pMenuAverageLine.ItemLinks.Add(this.menuAverageLineComputedAverage, true);
            this.pMenuAverageLine.ItemLinks.Add(this.menuRestoreAverageLine);
            this.pMenuAverageLine.ItemLinks.Add(this.menuRemoveAverageLine);
            this.pMenuAverageLine.ItemLinks.Add(this.menuEditAverageLine, true);
            this.pMenuAverageLine.MenuCaption = "Average Lines ";
            this.pMenuAverageLine.Name = "pMenuAverageLine";
            this.pMenuAverageLine.Ribbon = this.ribbon;
            this.pMenuAverageLine.RibbonToolbar = this.tAverageLine;
            // 
            // tBarComparisonLine
            // 
            this.tBarComparisonLine.AllowShowingWhenPopupIsOpen = true;
            this.tBarComparisonLine.ItemLinks.Add(this.cmbFontName, true);
            this.tBarComparisonLine.ItemLinks.Add(this.cmbAsianFontName);
            this.tBarComparisonLine.ItemLinks.Add(this.cmbFontSize);
            this.tBarComparisonLine.ItemLinks.Add(this.grIncDec);
            this.tBarComparisonLine.ItemLinks.Add(this.menuLegendBold);
            this.tBarComparisonLine.ItemLinks.Add(this.grJustif);
            this.tBarComparisonLine.ItemLinks.Add(this.grOrient, false, "", "", false);
            this.tBarComparisonLine.ItemLinks.Add(this.staticTextAvrgLines);
            this.tBarComparisonLine.ItemLinks.Add(this.menuChangeDirection, true);
            this.tBarComparisonLine.ItemLinks.Add(this.menuBCLineColor);
            this.tBarComparisonLine.ItemLinks.Add(this.menuBCLineVisual, false, "", "", false);
            this.tBarComparisonLine.ItemLinks.Add(this.menuBCLineVisual2, false, "", "", false);
            this.tBarComparisonLine.PopupMenu = this.pMenuBarComparisonLine;
            // 
            // pMenuBarComparisonLine
            // 
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuShowLabel);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuObjectHideLabel);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuRestore);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuLineShowTitleOnly, true);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuLineShowTitleAndValue);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuLineShowValueOnly);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuChangeDirection, true);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuRestorebcLine);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuRemovebcLine);
            this.pMenuBarComparisonLine.ItemLinks.Add(this.menuFormatbcLine, true);
            this.pMenuBarComparisonLine.MenuCaption = "Bar Comparison Lines";
            this.pMenuBarComparisonLine.Name = "pMenuBarComparisonLine";
            this.pMenuBarComparisonLine.Ribbon = this.ribbon;
            this.pMenuBarComparisonLine.RibbonToolbar = this.tBarComparisonLine;
            // 
            // tLegendItem
            // 
            this.tLegendItem.AllowShowingWhenPopupIsOpen = true;
            this.tLegendItem.ItemLinks.Add(this.grAlignH);
            this.tLegendItem.ItemLinks.Add(this.grAlignV);
            this.tLegendItem.ItemLinks.Add(this.grLegendItemStyle);
            this.tLegendItem.ItemLinks.Add(this.grLegendItemStyleScatter);
            this.tLegendItem.ItemLinks.Add(this.grLegendItemStyleLine);
            // 
            // tLabelEdit
            // 
            this.tLabelEdit.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tLabelEdit.ItemLinks.Add(this.cmbFontName, true);
            this.tLabelEdit.ItemLinks.Add(this.cmbFontSize);
            this.tLabelEdit.ItemLinks.Add(this.grIncDec);
            this.tLabelEdit.ItemLinks.Add(this.menuLegendBold);
            this.tLabelEdit.ItemLinks.Add(this.grJustEdit);
            this.tLabelEdit.ItemLinks.Add(this.menuSymbols);
            this.tLabelEdit.ParentControl = this.chartDisplay;
            this.tLabelEdit.PopupMenu = this.pMenuLabelEdit;
            // 
            // pMenuLabelEdit
            // 
            this.pMenuLabelEdit.ItemLinks.Add(this.menuTextCopy);
            this.pMenuLabelEdit.ItemLinks.Add(this.menuTextPaste);
            this.pMenuLabelEdit.ItemLinks.Add(this.menuTextCut);
            this.pMenuLabelEdit.ItemLinks.Add(this.menuTextSelectAll);
            this.pMenuLabelEdit.MenuAppearance.AppearanceMenu.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("pMenuLabelEdit.MenuAppearance.AppearanceMenu.Normal.BackColor")));
            this.pMenuLabelEdit.MenuAppearance.AppearanceMenu.Normal.Options.UseBackColor = true;
            this.pMenuLabelEdit.Name = "pMenuLabelEdit";
            this.pMenuLabelEdit.Ribbon = this.ribbon;
            this.pMenuLabelEdit.RibbonToolbar = this.tLabelEdit;
            // 
            // tLegendLabel
            // 
            this.tLegendLabel.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tLegendLabel.AllowShowingWhenPopupIsOpen = true;
            this.tLegendLabel.ItemLinks.Add(this.cmbFontName, true);
            this.tLegendLabel.ItemLinks.Add(this.cmbAsianFontName);
            this.tLegendLabel.ItemLinks.Add(this.cmbFontSize);
            this.tLegendLabel.ItemLinks.Add(this.grIncDec);
            this.tLegendLabel.ItemLinks.Add(this.menuLegendBold);
            this.tLegendLabel.ItemLinks.Add(this.grOrient, true);
            this.tLegendLabel.ItemLinks.Add(this.bartxtLegend);
            this.tLegendLabel.ItemLinks.Add(this.barTxtLegendItem);
            this.tLegendLabel.ItemLinks.Add(this.grLegendItemStyle);
            this.tLegendLabel.ParentControl = this.chartDisplay;
            // 
            // tLegend
            // 
            this.tLegend.AllowShowingWhenPopupIsOpen = true;
            this.tLegend.ItemLinks.Add(this.cmbLFontName, true);
            this.tLegend.ItemLinks.Add(this.cmbLAsianFontName);
            this.tLegend.ItemLinks.Add(this.grLegendIncDecl);
            this.tLegend.ItemLinks.Add(this.grLegendBIU);
            this.tLegend.ItemLinks.Add(this.grLegendHAlign, true);
            this.tLegend.ItemLinks.Add(this.grLegendVAlign);
            this.tLegend.ItemLinks.Add(this.grLegendDisplayOrder);
            this.tLegend.PopupMenu = this.pMenuLegend;
            // 
            // pMenuLegend
            // 
            this.pMenuLegend.ItemLinks.Add(this.menuLegendLowerRight, true);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendUpperRight);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendSpreadRight);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendAlignToCAGR);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendTop);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendBottom);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendLowerLeft);
            this.pMenuLegend.ItemLinks.Add(this.menuLegendReset, true);
            this.pMenuLegend.ItemLinks.Add(this.menuFormatLegendPopup);
            this.pMenuLegend.MenuCaption = "Legend";
            this.pMenuLegend.Name = "pMenuLegend";
            this.pMenuLegend.Ribbon = this.ribbon;
            this.pMenuLegend.RibbonToolbar = this.tLegend;
            // 
            // tLegendItem1
            // 
            this.tLegendItem1.ItemLinks.Add(this.cmbLFontName);
            this.tLegendItem1.ItemLinks.Add(this.cmbLAsianFontName);
            this.tLegendItem1.ItemLinks.Add(this.cmbLFontSize);
            this.tLegendItem1.ItemLinks.Add(this.grLegendBIU);
            this.tLegendItem1.ItemLinks.Add(this.grLegendIncDecl);
            this.tLegendItem1.ItemLinks.Add(this.grLegendHAlign);
            this.tLegendItem1.ItemLinks.Add(this.grLegendVAlign);
            // 
            // tReferenceBubble
            // 
            this.tReferenceBubble.ItemLinks.Add(this.cmbFontName, true);
            this.tReferenceBubble.ItemLinks.Add(this.cmbAsianFontName);
            this.tReferenceBubble.ItemLinks.Add(this.cmbFontSize);
            this.tReferenceBubble.ItemLinks.Add(this.groupFontSize);
            this.tReferenceBubble.ItemLinks.Add(this.groupBIU);
            this.tReferenceBubble.ItemLinks.Add(this.grJustif);
            this.tReferenceBubble.ItemLinks.Add(this.grOrientation, true);
            this.tReferenceBubble.ItemLinks.Add(this.groupAnnotate);
            this.tReferenceBubble.ItemLinks.Add(this.groupReferenceBubbleStyle);
            this.tReferenceBubble.ItemLinks.Add(this.menuNumberFormat);
            this.tReferenceBubble.PopupMenu = this.pMenuRefBubble;
            // 
            // pMenuRefBubble
            // 
            this.pMenuRefBubble.ItemLinks.Add(this.menuToggleRefBubbleLabel);
            this.pMenuRefBubble.ItemLinks.Add(this.menuHideRefBubble);
            this.pMenuRefBubble.ItemLinks.Add(this.menuRestore);
            this.pMenuRefBubble.ItemLinks.Add(this.menuFormatRefBubble, true);
            this.pMenuRefBubble.Name = "pMenuRefBubble";
            this.pMenuRefBubble.Ribbon = this.ribbon;
            this.pMenuRefBubble.RibbonToolbar = this.tReferenceBubble;
            // 
            // tSegmentComparisonLine
            // 
            this.tSegmentComparisonLine.AllowShowingWhenPopupIsOpen = true;
            this.tSegmentComparisonLine.ItemLinks.Add(this.cmbFontName, true);
            this.tSegmentComparisonLine.ItemLinks.Add(this.cmbAsianFontName);
            this.tSegmentComparisonLine.ItemLinks.Add(this.cmbFontSize);
            this.tSegmentComparisonLine.ItemLinks.Add(this.grIncDec);
            this.tSegmentComparisonLine.ItemLinks.Add(this.menuLegendBold);
            this.tSegmentComparisonLine.ItemLinks.Add(this.grJustif);
            this.tSegmentComparisonLine.ItemLinks.Add(this.grOrient, false, "", "", false);
            this.tSegmentComparisonLine.ItemLinks.Add(this.staticTextAvrgLines);
            this.tSegmentComparisonLine.ItemLinks.Add(this.menuChangeDirection, true);
            this.tSegmentComparisonLine.ItemLinks.Add(this.menuSgmtLineColor);
            this.tSegmentComparisonLine.ItemLinks.Add(this.menuSgmtLineVisual, false, "", "", false);
            this.tSegmentComparisonLine.ItemLinks.Add(this.menuSgmtLineVisual2, false, "", "", false);
            this.tSegmentComparisonLine.PopupMenu = this.pMenuSegmentComparisonLine;
            // 
            // pMenuSegmentComparisonLine
            // 
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuShowLabel);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuObjectHideLabel);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuRestore);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuLineShowTitleOnly, true);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuLineShowTitleAndValue);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuLineShowValueOnly);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuChangeDirection, true);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuRestoreSgmtLine);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuRemoveSgmtLine);
            this.pMenuSegmentComparisonLine.ItemLinks.Add(this.menuFormatSgmtLine, true);
            this.pMenuSegmentComparisonLine.MenuCaption = "Segment Comparison Lines";
            this.pMenuSegmentComparisonLine.Name = "pMenuSegmentComparisonLine";
            this.pMenuSegmentComparisonLine.Ribbon = this.ribbon;
            this.pMenuSegmentComparisonLine.RibbonToolbar = this.tSegmentComparisonLine;
            // 
            // tSegmentLink
            // 
            this.tSegmentLink.ItemLinks.Add(this.menuSegmentLinkColor, true);
            this.tSegmentLink.ItemLinks.Add(this.menuSegmentLinkStyle, true);
            this.tSegmentLink.ItemLinks.Add(this.menuSegmentLinkWidth, true);
            this.tSegmentLink.PopupMenu = this.pMenuSegmentLink;
            // 
            // pMenuSegmentLink
            // 
            this.pMenuSegmentLink.ItemLinks.Add(this.menuSegmentLinksRemove);
            this.pMenuSegmentLink.ItemLinks.Add(this.menuResetSegmentLink, true);
            this.pMenuSegmentLink.MenuCaption = "Segment Link";
            this.pMenuSegmentLink.Name = "pMenuSegmentLink";
            this.pMenuSegmentLink.Ribbon = this.ribbon;
            this.pMenuSegmentLink.RibbonToolbar = this.tSegmentLink;
            // 
            // tVerticalLine
            // 
            this.tVerticalLine.AllowShowingWhenPopupIsOpen = true;
            this.tVerticalLine.ItemLinks.Add(this.cmbFontName, true);
            this.tVerticalLine.ItemLinks.Add(this.cmbAsianFontName);
            this.tVerticalLine.ItemLinks.Add(this.cmbFontSize);
            this.tVerticalLine.ItemLinks.Add(this.groupFontSize);
            this.tVerticalLine.ItemLinks.Add(this.groupBIU);
            this.tVerticalLine.ItemLinks.Add(this.grpJustification);
            this.tVerticalLine.ItemLinks.Add(this.grOrientation, false, "", "", false);
            this.tVerticalLine.ItemLinks.Add(this.staticTextVerticalLine);
            this.tVerticalLine.ItemLinks.Add(this.groupVerticaLineStyle, true, "", "", false);
            this.tVerticalLine.ItemLinks.Add(this.menuVerticalLineTitle);
            this.tVerticalLine.PopupMenu = this.pMenuVerticalLine;
            // 
            // pMenuVerticalLine
            // 
            this.pMenuVerticalLine.ItemLinks.Add(this.menuShowLabel);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuObjectHideLabel);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuRestore);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuRestoreVerticalLine, true);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuRemoveVerticalLine);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuFormatVerticalLines, true);
            this.pMenuVerticalLine.ItemLinks.Add(this.barButtonItem3);
            this.pMenuVerticalLine.ItemLinks.Add(this.menuRestoreAllVerticalLines);
            this.pMenuVerticalLine.MenuCaption = "Vertical Lines";
            this.pMenuVerticalLine.Name = "pMenuVerticalLine";
            this.pMenuVerticalLine.Ribbon = this.ribbon;
            this.pMenuVerticalLine.RibbonToolbar = this.tVerticalLine;
            // 
            // tMargin
            // 
            this.tMargin.ItemLinks.Add(this.menuMarginPosition);
            this.tMargin.PopupMenu = this.pmMargin;
            // 
            // pmMargin
            // 
            this.pmMargin.ItemLinks.Add(this.menuAutoAdjustLeftMargin, true);
            this.pmMargin.ItemLinks.Add(this.menuResetMargins, true);
            this.pmMargin.ItemLinks.Add(this.menuResetMarginsNarrow);
            this.pmMargin.Name = "pmMargin";
            this.pmMargin.Ribbon = this.ribbon;
            this.pmMargin.RibbonToolbar = this.tMargin;
            // 
            // rLegendFontName
            // 
            resources.ApplyResources(this.rLegendFontName, "rLegendFontName");
            this.rLegendFontName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rLegendFontName.Buttons"))))});
            this.rLegendFontName.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rLegendFontName.Items"), resources.GetObject("rLegendFontName.Items1"), ((int)(resources.GetObject("rLegendFontName.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rLegendFontName.Items3"), resources.GetObject("rLegendFontName.Items4"), ((int)(resources.GetObject("rLegendFontName.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rLegendFontName.Items6"), resources.GetObject("rLegendFontName.Items7"), ((int)(resources.GetObject("rLegendFontName.Items8"))))});
            this.rLegendFontName.Name = "rLegendFontName";
            this.rLegendFontName.SmallImages = this.imLineStyles;
            // 
            // ricmbBorderStyle
            // 
            resources.ApplyResources(this.ricmbBorderStyle, "ricmbBorderStyle");
            this.ricmbBorderStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricmbBorderStyle.Buttons"))))});
            this.ricmbBorderStyle.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbBorderStyle.Items"), resources.GetObject("ricmbBorderStyle.Items1"), ((int)(resources.GetObject("ricmbBorderStyle.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbBorderStyle.Items3"), resources.GetObject("ricmbBorderStyle.Items4"), ((int)(resources.GetObject("ricmbBorderStyle.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbBorderStyle.Items6"), resources.GetObject("ricmbBorderStyle.Items7"), ((int)(resources.GetObject("ricmbBorderStyle.Items8"))))});
            this.ricmbBorderStyle.Name = "ricmbBorderStyle";
            this.ricmbBorderStyle.SmallImages = this.imLineStyles;
            // 
            // rmeAxisTitle
            // 
            this.rmeAxisTitle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rmeAxisTitle.Buttons"))))});
        }
    }

}
