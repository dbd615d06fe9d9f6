using System;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
	/// <summary>
	/// Base of the Gantt settings panels: SetChartPolicy loads the panel from the chart with init
	/// set, so the change handlers neither write back nor report; a user edit writes into the chart
	/// and calls OnChanged, which raises Changed.
	/// </summary>
	public class GanttUserControlBase : UserControl
	{
		protected AbsoluteGantChartPolicy_New chartPolicy;
		protected bool init;

		public event EventHandler<EventArgs> Changed;

		protected StyleController styleController
		{
			get { return chartPolicy.StyleController; }
		}

		protected ChartAppearances appearances
		{
			get { return styleController.Appearances; }
		}

		public void SetChartPolicy(AbsoluteGantChartPolicy_New chartPolicy)
		{
			this.chartPolicy = chartPolicy;
			init = true;
			try
			{
				SetControls();
			}
			finally
			{
				init = false;
			}
		}

		protected virtual void SetControls()
		{
		}

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, new EventArgs());
		}
	}
}
