/*
 * Sets up and maintains the main form's format view and ribbon. On load, it sizes the status
 * panels, builds the view menu items, shows the format panel and restores each colour or pattern
 * item's remembered swatch. Menu clicks and the Previous button are passed to mainFormBase. When
 * the format panel resizes, the chart panel is refitted and centred at the chart policy's aspect
 * ratio. UpdateRibbonPages shows, hides or renames ribbon pages, groups and items according to
 * which interfaces the current chart policy implements.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Wizard2004
{
  public partial class MainForm : RibbonForm, IMainForm, ITerminateWizard, IAppWindow
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MainForm_Load(object sender, EventArgs e)
    {
      ((BarItem) this.statusBarFunctionPanel).Width = 150;
      this.statusBarStatusPanel.Width = 250;
      this.mainFormBase.InitViewMenuItems();
      ((Control) this.panelFormatView).Visible = true;
      // Each swatch is looked up by the item's Name, so that Name is the key tying the item to its
      // remembered colour or pattern.
      ToolBarManager.SetImageColor((BarItem) this.menuSegmentColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuSegmentColor).Name));
      ToolBarManager.SetImagePattern((BarItem) this.menuSegmentPattern, ToolBarManager.GetMRUPatternFor(((BarItem) this.menuSegmentPattern).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuSegmentBorderColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuSegmentBorderColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuSeriesColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuSeriesColor).Name));
      ToolBarManager.SetImagePattern((BarItem) this.menuSeriesPattern, ToolBarManager.GetMRUPatternFor(((BarItem) this.menuSeriesPattern).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuSeriesBorderColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuSeriesBorderColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuFontColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuFontColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuSelectedLineSeriesColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuSelectedLineSeriesColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuScatterLineColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuScatterLineColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuScatterRegressionColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuScatterRegressionColor).Name));
      ToolBarManager.SetImageColor((BarItem) this.menuTLColor, ToolBarManager.GetMRUColorFor(((BarItem) this.menuTLColor).Name));
    }

    /// <summary>
    /// The cast to ItemClickEventArgs throws if e has any other type, so this handler only works
    /// when wired to bar item click events.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleMenuCommand(object sender, EventArgs e) => this.mainFormBase.ItemClick(sender, (ItemClickEventArgs) e);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FormatPanelResize()
    {
      Rectangle bounds = ((Control) this.panelFormatView).Bounds;
      // Inflate(-4, -4) removes 4 pixels from every side, so a 600x400 panel leaves a 592x392 area
      // for the chart.
      bounds.Inflate(-4, -4);
      // With no chart policy, the method returns before anything is resized or invalidated.
      if (this.ChartPolicy == null)
        return;
      this.panelChart.Size = Presentation.CalculateChartSize(bounds.Size, this.ChartPolicy.AspectRatio);
      // The 4 restores the inset, and half the spare room centres the chart: a 300-pixel chart in
      // 392 pixels gets Top = 4 + 92 / 2 = 50.
      this.panelChart.Top = 4 + (bounds.Height - this.panelChart.Height) / 2;
      this.panelChart.Left = 4 + (bounds.Width - this.panelChart.Width) / 2;
      this.chartDisplay.Invalidate();
      ((Control) this.panelFormatView).Invalidate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void panelFormatView_Resize(object sender, EventArgs e)
    {
      // The chart display handles the resize first, then the chart panel is refitted to the new
      // panel size.
      this.chartDisplay.HandleResize(sender, e);
      this.FormatPanelResize();
    }

    /// <summary>
    /// Going back is done by cancelling the current step with the Previous result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PreviousClick(object sender, EventArgs e) => this.mainFormBase.Cancel(WizardResultEnum.Previous);

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateRibbonPages()
    {
      // The data set page is only for scatter policies, and the Gantt page is only for Gantt
      // policies.
      this.rpageDataSet.Visible = this.GetChartPolicy() is IScatterChart;
      this.rpageGantt.Visible = this.GetChartPolicy() is IGanttChartPolicy;
      ((BarItem) this.mnuFormatChartHeaders).Visibility = ((BarItem) this.mnuFormatChartGridLines).Visibility = this.BoolToItemVisibility((object) (this.GetChartPolicy() is IGanttChartPolicy));
      // Segments is the fallback page, so this line must come after the two visibility assignments
      // above.
      this.rpageSegments.Visible = !this.rpageDataSet.Visible && !this.rpageGantt.Visible;
      this.rpageSegments.Text = Wizard2004.Properties.Resources.Format_Segments;
      // For bubble charts, the segments page keeps the same role but is captioned as bubbles.
      if (this.GetChartPolicy() is IBubbleChart)
        this.rpageSegments.Text = Wizard2004.Properties.Resources.Format_Bubbles;
      ((BarItem) this.menuFormatSeriesNetLine).Visibility = this.BoolToItemVisibility((object) (this.GetChartPolicy() is ISeriesAsNetLine));
      // The net-line caption is used only for net-line policies that are not also series displays;
      // every other policy gets LineSeriesCaption().
      this.pgrLineSeries.Text = this.GetChartPolicy() is ISeriesAsNetLine && !(this.GetChartPolicy() is ISeriesDisplay) ? Wizard2004.Properties.Resources.Net_Line_Series : this.LineSeriesCaption();
      this.pgroupLegend.Visible = this.GetChartPolicy() is ILegend;
      // Cluster and stacked bar policies switch the label item's caption and both supertips from
      // the series wording to the bar wording.
      bool showBars = this.GetChartPolicy() is IClusterBars || this.GetChartPolicy() is IStackedBars;
      ToolBarManager.SetToolCaption(this.menuShowLabelsBars.Name, showBars ? Wizard2004.Properties.Resources.Bars1 : Wizard2004.Properties.Resources.Series);
      this.menuShowLabelsBars.SuperTip = showBars ? this.barLabelsSuperToolTip : this.superToolTip11;
      this.menuSeriesFormatRows.SuperTip = showBars ? this.barRowsSuperToolTip : this.superToolTip1;
    }
  }
}
