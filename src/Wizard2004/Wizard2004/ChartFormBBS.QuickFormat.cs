/*
 * Fills the quick-format popup, as it opens, with an appearance editor for the selected axis.
 * Linear and categorical axes each get a control and presenter created on first use and reused
 * afterwards. The presenter is loaded with the axis and chart policy, and its ValueChanged event
 * recalculates the chart and pushes an undo step. Controls are swapped only when the needed one is
 * not already shown.
 */
using DevExpress.XtraGrid.Views.Grid;
using RenreTra;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;
using Wizard2004.TaskPane.Axes;
using Wizard2004.TaskPane;

namespace Wizard2004
{
    public partial class ChartFormBBS: Form, IAppWindow, IChartForm
    {
        #region quickformat
        private void uxPopQuickFormat_Popup(object sender, EventArgs e)
        {
            Axis temp = CP.Controller.GetSelectedAxis();
           
            // Any other axis kind, or no selection, leaves the popup's contents as they were.
            if (temp is LinearAxis)
            {

                if (linearAxisPresenter == null)
                {
                    uxLinearAxis = new Wizard2004.TaskPane.Axes.ucLinearAxisAppearance();
                    linearAxisPresenter = new LinearAxisAppearancePresenter(uxLinearAxis);
                    // The handler is subscribed only once, inside the null check, so one edit
                    // yields one recalculation and one undo entry.
                    linearAxisPresenter.ValueChanged += (s, v) => { CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.ChangeLegendPosition); };
                }
                linearAxisPresenter.Present(temp as LinearAxis, this.chartPolicy);
                if (!this.uxPopQuickFormat.Controls.Contains(this.uxLinearAxis))
                {
                    // Clear drops the other axis editor, which stays cached in its field for
                    // reuse.
                    this.uxPopQuickFormat.Controls.Clear();
                    this.uxPopQuickFormat.Controls.Add(this.uxLinearAxis);
                    this.uxPopQuickFormat.PerformLayout();
                }
            }
            else if (temp is CategoricalAxis)
            {
                if (categoricalAxisPresenter == null)
                {
                    uxCategoricalAxis = new Wizard2004.TaskPane.Axes.ucCategoricalAxisAppearance();
                    categoricalAxisPresenter = new CategoricalAxisAppearancePresenter(uxCategoricalAxis);
                    categoricalAxisPresenter.ValueChanged += (s, v) => { CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.ChangeLegendPosition); };
                }
                categoricalAxisPresenter.Present(temp as CategoricalAxis,this.chartPolicy);
                if (!this.uxPopQuickFormat.Controls.Contains(this.uxCategoricalAxis))
                {
                    this.uxPopQuickFormat.Controls.Clear();
                    this.uxPopQuickFormat.Controls.Add(this.uxCategoricalAxis);
                    this.uxPopQuickFormat.PerformLayout();
                }
            }
        }
        #endregion
    }
}
