/*
 * Menu handlers that act on the current chart policy. Most of them cast `chartPolicy` to a
 * capability interface and do nothing when the chart lacks that capability. The insert handlers
 * build a line from the policy and insert it only if it is visible; otherwise they throw a
 * resource message, which their own catch shows as an error dialog. The restore and direction
 * handlers change the chart, recalculate it, then push an undo entry, in that order.
 * `SetMenusItemEnabled` sets view menu visibility from type tests on the policy, and `Execute`
 * wraps `DoExecute` with a reentrancy flag, error display and logging.
 */
using System;
using SYROREL.Charts.Gantt;

namespace Wizard2004
{
  public partial class CP
  {
    /// <summary>
    /// Handles Insert growth line.
    /// </summary>
    public void MenuInsertGrowthLines()
    {
      // Any exception here, including the two thrown for a hidden line, ends in the catch below,
      // so the menu caller never sees it.
      try
      {
        // `as` gives null when the policy lacks growth line support, and then the method silently
        // does nothing.
        IGrowthLines growthLines = this.chartPolicy as IGrowthLines;

        if (growthLines != null)
        {
          // The line is constructed from the policy itself, and its `Visible` and `IsStacked`
          // flags decide what happens next.
          WizardGrowthLine gl = new WizardGrowthLine(this.chartPolicy);
          // Only a visible line is inserted; for a hidden one the stacked case is tested first,
          // and each branch throws with a different resource key.
          if (gl.Visible)
            growthLines.InsertGrowthLine(gl, true);
          else if (gl.IsStacked)
            throw new Exception(WizardResourceManager.String(""));
          else
            throw new Exception(WizardResourceManager.String("12003"));
        }
      }
      catch (Exception ex)
      {
        // Only the message text reaches the user; unlike `Execute`, nothing is logged here.
        Shell.SysMessage.DisplayErrorMessage(ex.Message);
      }
    }

    /// <summary>
    /// Handles Insert barComparison line.
    /// </summary>
    public void MenuInsertBarComparisonLines()
    {
      try
      {
        // The same pattern as growth lines: no bar comparison support means no action and no
        // message.
        IBarComparisonLines comparisonLines = this.chartPolicy as IBarComparisonLines;
        if (comparisonLines != null)
        {
          BarComparisonLine BarComparisonLine = new BarComparisonLine(this.chartPolicy);
          // A hidden line is never inserted; both hidden branches throw and land in the catch
          // below.
          if (BarComparisonLine.Visible)
            comparisonLines.InsertBarComparisonLine(BarComparisonLine, true);
          else if (BarComparisonLine.IsStacked)
            throw new Exception(WizardResourceManager.String(""));
          else
            throw new Exception(WizardResourceManager.String(""));
        }
      }
      catch (Exception ex)
      {
        Shell.SysMessage.DisplayErrorMessage(ex.Message);
      }
    }

    /// <summary>
    /// Handles Restore growth Line.
    /// </summary>
    public void MenuRestoreGrowthLines(bool restoreAll)
    {
      // Without growth line support nothing happens, not even an undo entry.
      if (this.chartPolicy is IGrowthLines)
      {
        (this.chartPolicy as IGrowthLines).RestoreGrowthLines(restoreAll);
        // Recalculation comes after the restore and before the undo entry is recorded.
        chartPolicy.RecalculateChart();
        // `restoreAll` chooses which undo operation kind is recorded, so the undo history names
        // the action actually taken.
        Session.UndoStack.Add(this.chartPolicy, (restoreAll) ? UndoOperationEnum.Restore_All_Growth_Lines : UndoOperationEnum.Restore_Growth_Lines, null);
      }
    }

    /// <summary>
    /// Handles insert SegmentComparison menu.
    /// </summary>
    public void MenuInsertSegmentComparisonLines()
    {
      try
      {
        // Policies without segment comparison support are skipped without any message.
        ISegmentComparisonLines segmentComparisonLines = this.chartPolicy as ISegmentComparisonLines;
        if (segmentComparisonLines != null)
        {
          SegmentComparisonLine SegmentComparisonLine = new SegmentComparisonLine(this.chartPolicy);
          // As with the other insert handlers, only a visible line is inserted and the hidden
          // cases throw.
          if (SegmentComparisonLine.Visible)
          {
            segmentComparisonLines.InsertSegmentComparisonLine(SegmentComparisonLine, true);
          }
          else if (SegmentComparisonLine.IsStacked)
          {
            throw new Exception(WizardResourceManager.String(""));
          }
          else
          {
            throw new Exception(WizardResourceManager.String(""));
          }
        }
      }
      catch (Exception ex)
      {
        Shell.SysMessage.DisplayErrorMessage(ex.Message);
      }
    }

    /// <summary>
    /// Handle Change Direction Sgmt Line 
    /// </summary>
    public void MenuChangeDirectionSgmtLine()
    {
      // The steps run in the same order as the restores: change the direction, recalculate, then
      // record the undo entry.
      if (this.chartPolicy is ISegmentComparisonLines)
      {
        (this.chartPolicy as ISegmentComparisonLines).ChangeSegmentComparisonLineDirection();
        this.chartPolicy.RecalculateChart();
        Session.UndoStack.Add(this.chartPolicy, UndoOperationEnum.Change_Direction_Segment_Comparison_Line, null);
      }
    }

    /// <summary>
    /// Handles Restore segment comparison Lines.
    /// </summary>
    public void MenuRestoreSgmtLines(bool restoreAll)
    {
      if (this.chartPolicy is ISegmentComparisonLines)
      {
        (this.chartPolicy as ISegmentComparisonLines).RestoreSegmentComparisonLines(restoreAll);
        this.chartPolicy.RecalculateChart();
        // `restoreAll` true records `Restore_All_Growth_Lines`, and false records
        // `Restore_SegmentComparison_Lines`.
        Session.UndoStack.Add(this.chartPolicy, (restoreAll) ? UndoOperationEnum.Restore_All_Growth_Lines : UndoOperationEnum.Restore_SegmentComparison_Lines, null);
      }
    }

    /// <summary>
    ///  Shows or hides the titles and values of the segment comparison lines.
    /// </summary>
    public void MenuShowSgmtLineTitleAndValue(bool showTitle, bool showValue)
    {
      // This reads the `ChartPolicy` property rather than the field, and no recalculation or undo
      // entry follows the change.
      if (this.ChartPolicy is ISegmentComparisonLines)
      {
        (this.ChartPolicy as ISegmentComparisonLines).ShowSegmentComparisonLineTitleAndValue(showTitle, showValue);
      }
    }

    /// <summary>
    /// Resets legend to the default legend position
    /// </summary>
    void ResetLegendPosition()
    {

      // A chart without a legend capability is left untouched.
      ILegend legend = this.chartPolicy as ILegend;
      if (legend != null)
      {

        legend.ResetLegend();
      }
    }

    /// <summary>
    /// Sets legend to default position.
    /// </summary>
    /// <param name="legendPosition">Specifies position of legend.</param>
    void SetLegendPosition(string legendPosition)
    {

      ILegend legend = this.chartPolicy as ILegend;

      // This initial `Top` is always replaced by the parsed setting below before the switch runs.
      LegendDefaultPositionEnum defaultPositionEnum = LegendDefaultPositionEnum.Top;

      if (legend != null)
      {

        // Automatic position and size are switched on only when the chart has a legend.
        legend.Legend.AutomaticPosition = true;
        legend.Legend.AutomaticLegendSize = true;
      }
      // The configured default becomes the fallback when `legendPosition` matches no case.
      // `Enum.Parse` throws if the setting names no member, and this method has no catch, so that
      // exception reaches the caller.
      defaultPositionEnum = (LegendDefaultPositionEnum)Enum.Parse(typeof(LegendDefaultPositionEnum), Settings.Current.DefaultLegendPoisition);

      // Two constants can map to one position; for example, both `WIZARD_LEFT` and `WIZARD_LEFT1`
      // give `Left`.
      switch (legendPosition)
      {

        case WIZARD_RESOURCE_MANAGER.WIZARD_TOP:
          defaultPositionEnum = LegendDefaultPositionEnum.Top;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_LEFT:
        case WIZARD_RESOURCE_MANAGER.WIZARD_LEFT1:
          defaultPositionEnum = LegendDefaultPositionEnum.Left;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_BOTTOM:
          defaultPositionEnum = LegendDefaultPositionEnum.Bottom;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT:
        case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT1:
          defaultPositionEnum = LegendDefaultPositionEnum.Right;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT2:
          defaultPositionEnum = LegendDefaultPositionEnum.Right2;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_RIGHT3:
          defaultPositionEnum = LegendDefaultPositionEnum.Right1;
          break;
        case WIZARD_RESOURCE_MANAGER.WIZARD_CAGR:
          {
            defaultPositionEnum = LegendDefaultPositionEnum.CAGR;
            break;
          }
        // An unmatched string keeps the value parsed from settings.
        default:
          break;
      }

      // Recalculation and the `Reset_Legend` undo entry run even when the chart has no legend.
      if (legend != null)
        legend.Legend.DefaultPosition = defaultPositionEnum;
      this.chartPolicy.RecalculateChart();

      Session.UndoStack.Add(this.chartPolicy, UndoOperationEnum.Reset_Legend, null);
    }

    /// <summary>
    /// Handles Use Line Styles. 
    /// </summary>
    public void MenuUseLineStylesChecked()
    {
      ILineChart lineChartPolicy = this.chartPolicy as ILineChart;
      if (lineChartPolicy != null)
      {
        // The new value is the negation of the current one, so each call flips the setting.
        lineChartPolicy.UpdateUseLineStyles(!lineChartPolicy.UseLineStyles);
      }
    }

    /// <summary>
    /// Handles apply cell colors from spreadsheet.
    /// </summary>
    public void MenuApplyCellColorsFromSpreadsheet()
    {
      BarBubbleScatterChartPolicy bsc = this.chartPolicy as BarBubbleScatterChartPolicy;
      if (bsc != null)
      {
        // A plain toggle; no recalculation or undo entry follows.
        bsc.UseColorsFromSpreadsheet = !bsc.UseColorsFromSpreadsheet;
      }
    }

    /// <summary>
    /// Handles set use background from chart.
    /// </summary>
    public void MenuUseChartBackground()
    {
      // `Invalidate` asks for a repaint after the toggle; no undo entry is recorded.
      this.chartPolicy.UseBackgroundColor = !this.chartPolicy.UseBackgroundColor;
      this.chartPolicy.Invalidate();
    }

    /// <summary>
    /// Handles set transparent background.
    /// </summary>
    public void MenuTransparentBackground()
    {
      // The value is cast to int and compared with 1: anything below 1 becomes 1, and anything
      // else becomes 0. For example, 0 gives 1, and 1 or 5 gives 0.
      this.chartPolicy.BackgroundTransparency = ((int)this.chartPolicy.BackgroundTransparency < 1) ? 1 : 0;
      Session.UndoStack.Add(this.chartPolicy, UndoOperationEnum.Format_Chart, null);
    }

    /// <summary>
    /// Handle scatter regression.
    /// </summary>
    void ScatterHideShowRegression()
    {
      // Charts that are not scatter charts ignore the request.
      if (chartPolicy is IScatterChart)
      {
        (chartPolicy as IScatterChart).HideShowRegressionLine();
      }
    }

    /// <summary>
    /// Shows or hides the view menu items according to what the current chart supports.
    /// </summary>
    void SetMenusItemEnabled()
    {
      // Each flag is computed from the policy present at call time, so the menus only match the
      // chart this method last saw.
      Shell.Window[WIZARD_MENU.VIEW__REGRESSION].Visible = (this.chartPolicy is IRegressionLines);
      Shell.Window[WIZARD_MENU.VIEW__QUADRANTS].Visible = (this.chartPolicy is IQuadrantLines);
      Shell.Window[WIZARD_MENU.VIEW__NORMATIVE_BAND].Visible = (this.chartPolicy is INormativeBand);
      Shell.Window[WIZARD_MENU.VIEW__GROWTH_SHARE].Visible = (this.chartPolicy is IGrowthShare);
      // These controller initialisations run between the first visibility checks and the remaining
      // ones.
      Controller.initFormatSeriesMenus();
      Controller.IntializeViewMenu();

      // A chained assignment gives every item in the chain the same value. `VIEW__DATA_MENU` is
      // assigned again at two later lines, so its final value comes from the
      // `ISegmentComparisonLines` test.
      Shell.Window[WIZARD_MENU.VIEW__VERTICAL_AXIS].Visible = Shell.Window[(WIZARD_MENU.VIEW__DATA_MENU)].Visible = (this.chartPolicy is ILinearYAxis || this.chartPolicy is ILinearY2Axis);
      Shell.Window[(WIZARD_MENU.VIEW__AXIS__VERTICAL_LINES)].Visible = (this.chartPolicy is IVerticalLines && (this.chartPolicy as IVerticalLines).VerticalLinesAvailable);
      Shell.Window[(WIZARD_MENU.VIEW__LINES__VERTICAL_LINES)].Visible = Shell.Window[(WIZARD_MENU.VIEW__LINES__SEPARATOR1)].Visible = Shell.Window[(WIZARD_MENU.VIEW__LINES__SEPARATOR2)].Visible = Shell.Window[(WIZARD_MENU.VIEW__LINES__GROWTH)].Visible = (this.chartPolicy is IGrowthLines);

      Shell.Window[(WIZARD_MENU.VIEW__MARKER__SEPARATOR2)].Visible = Shell.Window[(WIZARD_MENU.VIEW__MARKER__SYMBOLS)].Visible = (this.chartPolicy is IGrowthLines);

      // Marimekko charts are excluded here even when they implement `IBarComparisonLines`.
      Shell.Window[(WIZARD_MENU.VIEW__DATA_MENU)].Visible = Shell.Window[WIZARD_MENU.VIEW__COMPARISON].Visible = (this.chartPolicy is IBarComparisonLines && !(this.chartPolicy is MarimekkoChartPolicy));
      Shell.Window[(WIZARD_MENU.VIEW__DATA_MENU)].Visible = Shell.Window[WIZARD_MENU.VIEW__COMPARISON__SEGMENT_COMPARISON].Visible = (this.chartPolicy is ISegmentComparisonLines);

      Shell.Window[(WIZARD_MENU.VIEW__SERIES__SEPARATOR1)].Visible = Shell.Window[(WIZARD_MENU.VIEW__SERIES)].Visible = Shell.Window[(WIZARD_MENU.VIEW__SERIES__SEPARATOR2)].Visible = (this.chartPolicy is IPieChart || this.chartPolicy is IAreaSeries);
      Shell.Window[(WIZARD_MENU.VIEW__SERIES__ITEMS)].Visible = (this.chartPolicy is IPieChart);
      Shell.Window[(WIZARD_MENU.VIEW__SERIES__DISPLAY)].Visible = Shell.Window[(WIZARD_MENU.VIEW__SERIES__AS_NET_LINE)].Visible = (this.chartPolicy is ISeriesDisplay);
      Shell.Window[(WIZARD_MENU.VIEW__SERIES__COMPARISON)].Visible = (this.chartPolicy is ISeriesComparisonLines);
      // This reassigns `VIEW__SERIES__AS_NET_LINE`, replacing the `ISeriesDisplay` result set two
      // lines above.
      Shell.Window[(WIZARD_MENU.VIEW__SERIES__AS_NET_LINE)].Visible = (this.chartPolicy is ISeriesAsNetLine);


      Shell.Window[WIZARD_MENU.VIEW__MARKER__SEPARATOR1].Visible = (this.chartPolicy is ISeriesAsNetLine || this.chartPolicy is ISeriesDisplay);
      Shell.Window[(WIZARD_MENU.VIEW__SERIES__NET_LINE_AXIS)].Visible = this.chartPolicy is ISeriesAsNetLine;
      Shell.Window[(WIZARD_MENU.VIEW__DATA_LABELS)].Visible = (this.chartPolicy is IDataTable);
      Shell.Window[(WIZARD_MENU.VIEW__FORMAT_SELECTED_SERIES)].Visible = Shell.Window[(WIZARD_MENU.VIEW__FORMAT)].Visible = !(this.chartPolicy is GanttChartPolicy);
      Shell.Window[(WIZARD_TOOLBAR.TOOLBAR__DATA_TABLE)].Visible = (this.chartPolicy is IDataTable);
      // `&&` short-circuits, so the `as IDataTable` cast is evaluated only after the type test has
      // passed and cannot be null there.
      Shell.Window[WIZARD_MENU.VIEW__DATA_TABLE].Visible = (this.chartPolicy is IDataTable
        && !(this.chartPolicy is AreaChartPolicy)
        && ((this.chartPolicy as IDataTable).ChartOrientation == ChartOrientation.Vertical));
      Shell.Window[WIZARD_MENU.VIEW__DATA_TABLE_BY_SELECTED_SERIES].Visible = this.chartPolicy is IDataTable;

      Shell.Window[(WIZARD_MENU.VIEW__CHART__AXIS_BREAKS)].Visible = this.chartPolicy is IAxisBreak;
      // The selected series menu and trend line updates run last, after all visibility flags are
      // set.
      Controller.InitSelectedSeriesMenu();
      
      Controller.UpdateTrendLine();
    }

      /// <summary>
      /// Handles Execute.
      /// </summary>
      /// <param name="menuItemName"></param>
      /// <param name="value"></param>
      /// <returns></returns>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool Execute(string menuItemName, object value = null)
      {
          // `updatingMenuValues` is a reentrancy guard: a call made while another `Execute` on
          // this instance is running returns false without doing anything.
          if (updatingMenuValues)
          {
              return false;
          }
          try
          {
              // The flag is set inside `try`, so the `finally` clears it after a normal return and
              // after an exception alike.
              updatingMenuValues = true;
              return DoExecute(menuItemName, value);
          }
          catch (Exception ex)
          {
              // Failures are shown to the user, logged with the menu name, and reported to the
              // caller as false.
              Shell.SysMessage.DisplayErrorMessage(ex, null);
              Shell.Logger.LogError("Failed to execute menu: " + menuItemName, ex);
              return false;
          }
          finally
          {
              updatingMenuValues = false;
          }
      }
  }
}
