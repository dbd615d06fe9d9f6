/*
 * Task-pane panel that edits a bar chart's sort order, and for a BarMekkoChartPolicy also its
 * bar-width sort, through the policy held in fb read as IBarSorting. SetControls loads the radio
 * groups from that policy and relabels the first four sort options by chart dimension; SaveChanges
 * writes the choices back. Clicking the popup edit fills the custom-sort control from the policy,
 * and a custom-sort change selects the fifth option. The expander checkbox resizes the panel to
 * show or hide its other children.
 */
using Wizard2004.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Linq;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Bars
{
  public partial class SortBars : BaseValueChangedControl
  {
    /// <summary>
    /// Null when fb does not implement IBarSorting, in which case SetControls and SaveChanges
    /// return false.
    /// </summary>
    private IBarSorting barsSorting
    {
      get { return this.fb as IBarSorting; }
    }

    [DefaultValue("Sort"), Browsable(true)]
    public string Caption
    {
      get { return pnlSort.Text; }
      set { pnlSort.Text = value; }
    }

    public SortBars()
    {
      InitializeComponent();

      this.uxBarsSort.EditValueChanged += new EventHandler(OnEditValueChanged);
      this.uxBarsSortByTW.EditValueChanged += new EventHandler(OnEditValueChanged);
      this.ucCustomSort1.CustomSortChanged += new EventHandler<EventArgs>(OnCustomSort);

    }

    protected override bool SetControls()
    {
      if (this.barsSorting == null)
      {
        return false;
      }

      if (!this.barsSorting.BarSortingAvailable)
      {
        return false;
      }

      this.uxBarsSortByTW.Visible = this.fb is BarMekkoChartPolicy;

      IBarChartPolicy barChartPolicy = this.barsSorting;
      // Along X the labels read top/bottom; otherwise left/right. The fifth item keeps its
      // resource text.
      if (barChartPolicy.Dimension == DimensionEnum.X)
      {
        this.uxBarsSort.Properties.Items[0].Description = Resources.Biggest_on_Top1;
        this.uxBarsSort.Properties.Items[1].Description = Resources.Biggest_on_Bottom1;
        this.uxBarsSort.Properties.Items[2].Description = Resources.First_on_Bottom;
        this.uxBarsSort.Properties.Items[3].Description = Resources.First_on_Top;
      }
      else
      {
        this.uxBarsSort.Properties.Items[0].Description = Resources.Biggest_on_Right1;
        this.uxBarsSort.Properties.Items[1].Description = Resources.Biggest_on_Left1;
        this.uxBarsSort.Properties.Items[2].Description = Resources.First_on_Left;
        this.uxBarsSort.Properties.Items[3].Description = Resources.First_on_Right;
      }


      this.uxBarsSort.EditValue = barsSorting.BarSortOrder;
      if (this.fb is BarMekkoChartPolicy)
      {
        this.uxBarsSortByTW.EditValue = (this.fb as BarMekkoChartPolicy).BarWidthType;
        this.EnableBarsSortByTW();
      }

      return true;
    }

    protected override bool SaveChanges()
    {
      if (this.barsSorting == null)
      {
        return false;
     }

      barsSorting.BarSortOrder = (Wizard2004.SortTypeEnum)this.uxBarsSort.EditValue;

      // The enabled state tested here was set by the previous SetControls or SaveChanges call, so
      // it reflects the order saved before this one.
      if (this.fb is BarMekkoChartPolicy && this.uxBarsSortByTW.Enabled)
      {
        (this.fb as BarMekkoChartPolicy).BarWidthType = (BarWidthTypeEnum)this.uxBarsSortByTW.EditValue;
      }

      // Runs after the new sort order is written, so the width-type group's enabled state follows
      // the order just saved.
      this.EnableBarsSortByTW();
      return true;
    }

    private void popupContainerEditCustomSort_Click(object sender, EventArgs e)
    {
      this.ucCustomSort1.FillDataSet(this.barsSorting);
    }

    protected void OnCustomSort(object sender, EventArgs e)
    {
      // Item 4 stands for the custom-sort choice; raising OnValueChanged with uxBarsSort as sender
      // reports the change as if the user picked it.
      this.uxBarsSort.EditValue = this.uxBarsSort.Properties.Items[4].Value;
      OnValueChanged(this.uxBarsSort, e);
    }


    protected void EnableBarsSortByTW()
    {
      if (this.fb is BarMekkoChartPolicy)
      {
        // Width-type sorting does not apply to clustering-only or custom orders, so the group is
        // disabled for them.
        if (this.barsSorting.BarSortOrder == Wizard2004.SortTypeEnum.OnlyClusteringValue ||
          this.barsSorting.BarSortOrder == Wizard2004.SortTypeEnum.CustomSettings)
        {
          this.uxBarsSortByTW.Enabled = false;
        }
        else
        {
          this.uxBarsSortByTW.Enabled = true;
        }
      }
    }

    private void uxExpand_CheckedChanged(object sender, EventArgs e)
    {
      var controls = new List<Control>();
      foreach (Control child in this.pnlSort.Controls)
      {
        controls.Add(child);
      }

      // With no visible child besides the expander there is no height to compute, so the size is
      // left unchanged.
      if (!controls.Any(c => c.Visible && c != uxExpand))
        return;
      // Collapsed height keeps only the area above the topmost visible child; expanded adds all
      // visible heights. Example: children at top 20 with heights 40 and 60 give 20 collapsed and
      // 120 expanded.
      var totalHeight = controls
            .Where(c => c.Visible && c != uxExpand)
            .Select(c => c.Height).Sum();
      var top = controls
            .Where(c => c.Visible && c != uxExpand)
            .Select(c => c.Top).Min();
      if (!uxExpand.Checked)
        this.Height = top;
      else
        this.Height = top + totalHeight;

    }


    public int ExpanderWidth
    {
      get { return this.uxExpand.Width; }
      set { this.uxExpand.Width = value; }
    }

    [DefaultValue(true)]
    public bool Expanded { 
      get { return this.uxExpand.Checked; }
      set { this.uxExpand.Checked = value; }
    }

    [DefaultValue(true)]
    public bool ExpanderVisible
    {
      get { return this.uxExpand.Visible; }
      set { this.uxExpand.Visible = value; }
    }
  }
}
