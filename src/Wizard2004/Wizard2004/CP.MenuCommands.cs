using System.Collections.Generic;

namespace Wizard2004
{
    public partial class CP
    {
        /// <summary>
        /// Command name of the "show as bar" item; any other name shows the series as a net line.
        /// </summary>
        private const string SH_AS_BAR = "SH_AS_BAR";

        /// <summary>
        /// Names of the series whose display changed since the last recalculation.
        /// </summary>
        private readonly HashSet<string> potentiallyAffectedSeries = new HashSet<string>();

        private void MarkPotentiallyAffected(string seriesName)
        {
            potentiallyAffectedSeries.Add(seriesName);
        }

        /// <summary>
        /// Line style items of the selected series (line and net line series).
        /// </summary>
        public void SetSelectedLineStyleMenuItems()
        {
            if (chartPolicy is ICustomSeriesStyle && chartPolicy.SelectedSeries.Count > 0)
                SetAllLineStyleValues(chartPolicy.GetSelectedSeriesStyle() as SeriesLineStyleMultiselect);
        }

        public void EnableSeriesStyleMenuItems(bool enable)
        {
            EnableAreaSeriesStyleMenuItems(enable);
            EnableLineSeriesStyleMenuItems(enable);
        }

        /// <summary>
        /// Brings the menus in line with the chart and its selection.
        /// </summary>
        public void ChangeMenuStatus()
        {
            UpdateMenus();
        }

        /// <summary>
        /// Runs the command of the given menu item; false when the item is not a command of the
        /// chart controller.
        /// </summary>
        private bool DoExecute(string menuItemName, object value)
        {
            IChartAxesLayout axesLayout = chartPolicy as IChartAxesLayout;
            switch (menuItemName)
            {
                case "menuChartAxesOrientationToggle":
                    chartPolicy.ChartOrientation = chartPolicy.ChartOrientation == ChartOrientation.Vertical ? ChartOrientation.Horizontal : ChartOrientation.Vertical;
                    break;
                case "menuChartAxesOrientationVertical":
                    chartPolicy.ChartOrientation = ChartOrientation.Vertical;
                    break;
                case "menuChartAxesOrientationHorizontal":
                    chartPolicy.ChartOrientation = ChartOrientation.Horizontal;
                    break;
                case "menuYAxisSideSwap":
                    if (axesLayout == null || !axesLayout.SupportYaxisSidesSwap)
                        return false;
                    axesLayout.YaxisSidesSwap = !axesLayout.YaxisSidesSwap;
                    break;
                case "menuReverseXAxis":
                    if (axesLayout == null || !axesLayout.SupportCategoricalReverse)
                        return false;
                    axesLayout.CategoricalIsReverse = !axesLayout.CategoricalIsReverse;
                    break;
                case MenuItems.NET_LINE_SEGMENT_VALUES:
                    IncludeNetLineValues();
                    return true;
                case LabelManagerMenuItems.SMARTPLACE_ALL_UNPLACED:
                    chartPolicy.SmartPlaceAllUnplacedLabels();
                    return true;
                case "menuAnnotateAllUnplaced":
                    chartPolicy.AnnotateAllUnplacedLabels();
                    return true;
                case "menuPlaceAllManual":
                    chartPolicy.PlaceAllManualLabels();
                    return true;
                case "menuSelectAllLabels":
                    chartPolicy.SelectAllVisibleLabels();
                    return true;
                case "menuAvrgLineTitle":
                    SetSelectedAverageLineTitle((string)value);
                    return true;
                case "menuGrowhtLineTitle":
                    SetSelectedGrowthLineTitle((string)value);
                    return true;
                case "menuBCLineTitle":
                    SetSelectedBCLineTitle((string)value);
                    return true;
                case "menuSgmtLineTitle":
                    SetSelectedSgmtLineTitle((string)value);
                    return true;
                case "menuVerticalLineTitle":
                    SetSelectedVerticalLineTitle((string)value);
                    return true;
                case "menuRemoveAllGrowthLines":
                    return MenuRemoveGrowthLines(true);
                case "menuRestoreAllGrowthLines":
                    MenuRestoreGrowthLines(true);
                    return true;
                case "menuRestoreAllSegmentComparisonLines":
                    MenuRestoreSgmtLines(true);
                    return true;
                case "menuRemoveAllManualSegmentLinks":
                    MenuRemoveAllSegmentLinks();
                    return true;
                case "menuRestoreSegmentLinkFormatting":
                    MenuResetSegmentLink(false);
                    return true;
                case "menuSegmentLinkColor":
                    MenuSetSegmentPropertiesColor(menuItemName, value);
                    return true;
                case "menuRemoveAllAverageLines":
                    if (!(chartPolicy is IAverageLines) || !((IAverageLines)chartPolicy).RemoveAverageLines(true))
                        return false;
                    break;
                case "menuRestoreAllAverageLines":
                    if (!(chartPolicy is IAverageLines))
                        return false;
                    ((IAverageLines)chartPolicy).RestoreAverageLines(true);
                    break;
                case "menuRemoveAllBarComparisonLines":
                    if (!(chartPolicy is IBarComparisonLines) || !((IBarComparisonLines)chartPolicy).RemoveBarComparisonLines(true))
                        return false;
                    break;
                case "menuRestoreAllBarComparisonLines":
                    if (!(chartPolicy is IBarComparisonLines))
                        return false;
                    ((IBarComparisonLines)chartPolicy).RestoreBarComparisonLines(true);
                    break;
                case "menuRemoveAllSegmentComparisonLines":
                    if (!(chartPolicy is ISegmentComparisonLines) || !((ISegmentComparisonLines)chartPolicy).RemoveSegmentComparisonLines(true))
                        return false;
                    break;
                case "menuRemoveAllVerticalLinesContext":
                    if (!(chartPolicy is IVerticalLines) || !((IVerticalLines)chartPolicy).RemoveVerticalLines(true))
                        return false;
                    break;
                case "menuRestoreAllVerticalLinesContext":
                    if (!(chartPolicy is IVerticalLines))
                        return false;
                    ((IVerticalLines)chartPolicy).RestoreVerticalLines(true);
                    break;
                case WIZARD_RESOURCE_MANAGER.WIZARD_TOP:
                case WIZARD_RESOURCE_MANAGER.WIZARD_LEFT:
                case WIZARD_RESOURCE_MANAGER.WIZARD_LEFT1:
                case WIZARD_RESOURCE_MANAGER.WIZARD_BOTTOM:
                case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT:
                case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT1:
                case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT2:
                case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT3:
                case WIZARD_RESOURCE_MANAGER.WIZARD_CAGR:
                    SetLegendPosition(menuItemName);
                    return true;
                case MenuItems.LEGEND_RESET:
                    ResetLegendPosition();
                    return true;
                default:
                    return false;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Chart);
            return true;
        }

        /// <summary>
        /// The number format change of the menus, applied to each selected format.
        /// </summary>
        private class NumberFormatUpdate
        {
            public NumberFormatMerged format;
            public NumberFormatUpdateOption option;

            public void Apply(NForDTE item)
            {
                item.NF.Update(format, option);
            }
        }

        /// <summary>
        /// Tells whether a number format is the data table's own.
        /// </summary>
        private class DataTableFormatMatch
        {
            public BarChartPolicy bcp;

            public bool IsMatch(NumberFormat numberFormat)
            {
                return ReferenceEquals(numberFormat, bcp.DataTableNumberFormat);
            }
        }

        /// <summary>
        /// Writes a chart to XML and reads it back (the equality check of saved charts).
        /// </summary>
        public static class ChartPolicyDesserialize
        {
            public static void SaveEqChartToXmlWinMin(ChartPolicy chart, string fileName)
            {
                ChartPolicyFactory.WriteChartToXml(chart, fileName);
            }
        }
    }
}
