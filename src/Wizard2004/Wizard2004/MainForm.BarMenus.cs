/*
 * Sets up the ribbon's bar-formatting and selected-bar groups from the current chart policy. Which
 * groups and items show depends on the interfaces that policy implements. Each format button opens
 * the format-bars dialog on one tab through mainFormBase. The on-chart, in-data and CAGR check
 * items are kept consistent, then applied to every selected bar's label format and recorded as one
 * undo step.
 */
using System.Collections;
using System.Windows.Forms;

namespace Wizard2004
{
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;

	public partial class MainForm : RibbonForm, IMainForm, ITerminateWizard, IAppWindow
	{
      /// <summary>
      /// Item visibilities are only refreshed when the group is shown, so a hidden group keeps its
      /// items' previous states.
      /// </summary>
      public void InitFormatBarsMenus()
      {
         pgroupFormatBars.Visible = GetChartPolicy() is IFormatBars;
         SetGroupItemsVisibility(pgroupFormatBars);
         if (!pgroupFormatBars.Visible)
            return;

         menuBarFormatTotals.Visibility = BoolToItemVisibility(GetChartPolicy() is IBarTotals);
         menuBarFormatCascadeTotals.Visibility = BoolToItemVisibility(GetChartPolicy() is ICascadeBars);
         menuBarFormatGaps.Visibility = BoolToItemVisibility(GetChartPolicy() is IBarGaps);
      }


		private void BarButtonItemFormTotals(object sender, RibbonPageGroupEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Totals);
		}
		/// <summary>
		/// Every format button handler funnels through here, differing only in the tab passed.
		/// </summary>
		internal void ShowFormatBarsForm(FormatBarTabs nTab)
		{
			mainFormBase.ShowFormatBars(nTab);
		}
		private void BarButtonItemFormGaps(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Gaps);
		}
		private void BarButtonItemFormLabelsProperties(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.LabelsOther);
		}
		private void BarButtonItemFormTextLegend(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Legend);
		}
		private void BarButtonItemFormText(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Text);
		}
		private void BarButtonItemFormatCascadeTotals(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Cascade);
		}
		private void ribbonPageGroupBarSelected_PageGroupActivateChanged(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Bars);
		}

   /// <summary>
   /// Visible only for IFormatBars policies that are neither line, pie nor area charts; the later
   /// checks override the first assignment.
   /// </summary>
   public void InitSelectedBarsMenu()
   {
      pgroupSelectedBar.Visible = GetChartPolicy() is IFormatBars &&
         !(GetChartPolicy() is IAreaSeries);

      if (GetChartPolicy() is LineChartPolicy)
      {
         pgroupSelectedBar.Visible = false;
         return;
      }

      if (GetChartPolicy() is IPieChart)
      {
         pgroupSelectedBar.Visible = false;
         return;
      }

      if (GetChartPolicy() is IAreaSeries)
         pgroupSelectedBar.Visible = false;
   }

		private void BarButtonItemFormBars(object sender, ItemClickEventArgs e)
		{
			ShowFormatBarsForm(FormatBarTabs.Bars);
		}

		/// <summary>
		/// Taken together, the two checks clear CAGR whenever in-data or on-chart is checked.
		/// </summary>
		private void ShowBarDataOrCAGROnChartClick(object sender, ItemClickEventArgs e)
		{
         if (menuBarShowInData.Checked) 
            menuBarShowInCAGR.Checked = false;

         if (menuBarShowOnChart.Checked && !menuBarShowInData.Checked)
            menuBarShowInCAGR.Checked = false;
         
         ChangeBarLabelVisbility();
		}


		/// <summary>
		/// CAGR excludes both other options, so checking it clears them.
		/// </summary>
		private void BarButtonItemFormatBarsInDataChecked(object sender, ItemClickEventArgs e)
		{
         if (menuBarShowInCAGR.Checked) 
            menuBarShowInData.Checked = menuBarShowOnChart.Checked = false;

         ChangeBarLabelVisbility();
		}



      private void ChangeBarLabelVisbility()
      {
         ArrayList selectedItems = GetChartPolicy().SelectedBars;
         // Bars that are not IDataPointBar are skipped unchanged.
         foreach (IBar bar in selectedItems)
         {
            IDataPointBar dataItem = bar as IDataPointBar;
            if (dataItem == null)
               continue;

            // Reset first so a bar hidden earlier reappears when an option is checked again.
            dataItem.Visible = true;

            // CAGR wins over the other flags; e.g. on-chart plus in-data gives ValueAndDataTable,
            // on-chart alone BarToClusterCenter, and none hides the label.
            if (menuBarShowInCAGR.Checked)
               dataItem.DataTableFormat = DataTableFormatEnum.CAGR;
            else
            {
               if (menuBarShowOnChart.Checked && menuBarShowInData.Checked)
                  dataItem.DataTableFormat = DataTableFormatEnum.ValueAndDataTable;
               else if (menuBarShowOnChart.Checked)
                  dataItem.DataTableFormat = DataTableFormatEnum.BarToClusterCenter;
               else if (menuBarShowInData.Checked)
                  dataItem.DataTableFormat = DataTableFormatEnum.DataTableOnly;
               else
                  dataItem.Visible = false;
            }
         }

         // Segment selections are cleared for the whole chart, not only for the selected bars.
         if (!menuBarShowOnChart.Checked)
            GetChartPolicy().ClearAllSelectedSegments();

         // Recorded once, after all bars change, so one undo reverts the whole batch.
         CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Formatting);
      }
	}
}
