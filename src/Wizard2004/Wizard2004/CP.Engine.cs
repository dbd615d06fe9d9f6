namespace Wizard2004
{
    public partial class CP
    {
        /// <summary>
        /// Names of the tools of the bar, series and link menus.
        /// </summary>
        public const string Constants_Above_Below = "Above_Below";
        public const string Constants_Above_Below_Tab = "Above_Below_Tab";
        public const string Constants_Exclude_Above = "Exclude_Above";
        public const string Constants_Exclude_Below = "Exclude_Below";
        public const string Constants_Include_Sort = "Include_Sort";
        public const string Constants_Include_Total = "Include_Total";
        public const string Constants_LineStyle = "LineStyle";
        public const string Constants_Line_Marker_Link = "Line_Marker_Link";
        public const string Constants_Line_Series_Axis = "Line_Series_Axis";
        public const string Constants_Link_Show_As = "Link_Show_As";
        public const string Constants_Link_Show_As_Table = "Link_Show_As_Table";
        public const string Constants_MarkerStyle = "MarkerStyle";
        public const string Constants_Marker_Size = "Marker_Size";
        public const string Constants_Show_As_Both = "Show_As_Both";
        public const string Constants_Show_As_Graph_Only = "Show_As_Graph_Only";
        public const string Constants_Show_As_Table_Only = "Show_As_Table_Only";
        public const string Constants_Show_In_Table = "Show_In_Table";
        public const string Constants_Show_On_Chart = "Show_On_Chart";
        public const string Constants_Toolbar_Highlight = "Toolbar_Highlight";
        public const string Constants_Toolbar_Line_Series = "Toolbar_Line_Series";

        /// <summary>
        /// The colour value that stands for several different colours in a multiple selection.
        /// </summary>
        private static readonly string MIXED = "MIXED";

        /// <summary>
        /// The colour value that stands for "no colour" (the automatic one).
        /// </summary>
        private static readonly string DONT_USE = "DONT_USE";

        /// <summary>
        /// Name of the tool that puts the selected series on the second Y axis.
        /// </summary>
        private const string SERIES_ON_Y2 = "SERIES_ON_Y2";

        /// <summary>
        /// The number format the growth-line popup menu edits (a copy of the selected line's).
        /// </summary>
        private NumberFormat growthLineNumberFormat;

        /// <summary>
        /// The toolbar and menu manager of the chart window.
        /// </summary>
        private IToolbarManager toolManager
        {
            get { return Shell.Window; }
        }

        /// <summary>
        /// The label manager of the chart being edited.
        /// </summary>
        private ILabelManager LabelManager
        {
            get { return chartPolicy.LabelManager; }
        }

        /// <summary>
        /// The toolbar manager that holds the link tools (the chart window's).
        /// </summary>
        public IToolbarManager GetLinksBarManager()
        {
            return Shell.Window;
        }

        public static void SetText(UIToolItem item, string text)
        {
            item.Caption = text;
        }

        public static void SetEnabled(UIToolItem item, bool enabled)
        {
            item.Enabled = enabled;
        }

        /// <summary>
        /// Hides the chart's legend and unchecks its menu item.
        /// </summary>
        public void RemoveLegend(string menuItemName, bool pushUndo)
        {
            ILegend legend = chartPolicy as ILegend;
            if (legend == null)
                return;
            legend.HideShowLegend(false);
            Shell.Window.SetToolChecked(menuItemName, false);
            if (pushUndo)
                RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Legend);
        }

        /// <summary>
        /// Sets the View menu's axis items for the chart.
        /// </summary>
        public void IntializeViewMenu()
        {
            SetAxisVisibilityMenus();
        }

        /// <summary>
        /// Checks the regression (trend line) items as the chart shows its regression line and
        /// label.
        /// </summary>
        public void UpdateTrendLine()
        {
            bool scatter = chartPolicy is ScatterChartPolicy;
            Shell.Window[MenuItemSwitch.RegressionShow.ToString()].Visible = scatter;
            Shell.Window[MenuItemSwitch.RegressionLabelShow.ToString()].Visible = scatter;
        }

        /// <summary>
        /// Enables or disables the line-series style items (line style, marker style and size,
        /// line and marker link); disabling also clears their values.
        /// </summary>
        public void EnableLineSeriesStyleMenuItems(bool enable)
        {
            Shell.Window[Constants_LineStyle].Enabled =
            Shell.Window[Constants_MarkerStyle].Enabled =
            Shell.Window[Constants_Marker_Size].Enabled =
            Shell.Window[Constants_Line_Marker_Link].Enabled = enable;
            if (enable)
                return;
            Shell.Window[Constants_LineStyle].Value = null;
            Shell.Window[Constants_MarkerStyle].Value = null;
            Shell.Window[Constants_Marker_Size].Value = null;
        }

        /// <summary>
        /// Redraws the chart now.
        /// </summary>
        public void TriggerManualRedraw()
        {
            if (Session.ChartView != null)
                Session.ChartView.InvalidateChart();
        }
    }
}
