using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Wizard2004.TaskPane.BarsSeries
{
	/// <summary>
	/// Task Pane panel that contains the control for formatting charts' series and bars
	/// </summary>
	public partial class FormatBarsSeries : BaseTaskPaneControl, IChartEditorTaskPaneControlEx
	{
		protected bool setFocus;

		/// <summary>
		/// Default constructor. Performs control intialitzation.
		/// </summary>
		public FormatBarsSeries()
		{
			InitializeComponent();

			//To propagate "OnValueChanged" events from the embedded fomratting controls
			ucFormatBars.ValueChanged += new EventHandler<EventArgs>(ValueChanged);
			ucFormatSeries.ValueChanged += new EventHandler<EventArgs>(ValueChanged);
			DevExExtender.ApplyStyle(this);
			base.SetEnterEventHandler(this);
			// Makes the first paint take focus; see OnPaint.
			setFocus = true;

		}
		#region Event Handler hooks
		public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;
		#region Context menu handlers
		//----------
		//Added context menu for convenient keyboard navigation
		private void mnuNextPanel_Click(object sender, EventArgs e)
		{
			MoveToPanel(true);
		}

		private void mnuPrevPanel_Click(object sender, EventArgs e)
		{
			MoveToPanel(false);
		}

		protected void MoveToPanel(bool next)
		{
			if (this.MoveToTaskPaneRequest != null)
			{
				// True moves forward, false moves back. The request is raised only if something
				// subscribes.
				MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(next));
			}
		}

		private void mnuNextTab_Click(object sender, EventArgs e)
		{
			// In series-only mode ucFormatSeries sits directly on this control, so tab cycling
			// goes through its own tabs instead of uxTabControl.
			if (this.Controls.Contains(ucFormatSeries))
			{
				DevExExtender.SelectNextTab(ucFormatSeries, 1);
				return;
			}
			DevExExtender.SelectNextTab(this, 1);
		}

		private void mnuPrevTab_Click(object sender, EventArgs e)
		{
			if (this.Controls.Contains(ucFormatSeries))
			{
				DevExExtender.SelectNextTab(ucFormatSeries, -1);
				return;
			}
			DevExExtender.SelectNextTab(this, -1);
		}
		#endregion
		#endregion

		protected override UndoOperationEnum UndoOperation
		{
			// Groups every edit made from this panel under one undo kind.
			get { return UndoOperationEnum.SeriesBarsChange; }
		}

		#region IChartEditorTaskPaneControl Members

		#region IChartEditorTaskPaneControl Members

		/// <summary>
		/// Sets control's context chart and check whether Format Bars/Series for this chart is available.
		/// </summary>
		/// <param name="cp"></param>
		/// <returns></returns>
		public bool SetChartPolicy(object cp, TaskPaneEnum pane)
		{
			Int32 selpage = -1;
			// Tabs are rebuilt only when the policy object changes (this is a reference
			// comparison). The old tab index is kept so it can be reselected.
			if (chartPolicy != cp as IChartPolicy)
			{
				chartPolicy = cp as IChartPolicy;
				//store currently selected page
				//we need them to restore after we re-add the tabs
				if (uxTabControl.TabPages.Count > 0)
					selpage = (Int32)uxTabControl.SelectedTabPageIndex;

				//remove the tabs from the tab control until we check with the control 
				uxTabControl.TabPages.Clear();
				//also need to remove the series tab from the control's controls if it is there
				if (this.Controls.IndexOf(this.ucFormatSeries) != -1)
				{
					this.Controls.Remove(this.ucFormatSeries);
					this.tabSeries.Controls.Add(this.ucFormatSeries);
				}
			}

			// The saved index is reused only if it is still in range. For example, if index 1 was
			// saved but only one tab is re-added, the requested pane decides instead.
			if (chartPolicy is IFormatBars && chartPolicy is ISeriesChart)
			{
				uxTabControl.Visible = true;
				DevExExtender.AddOrRemoveTab(uxTabControl, tabBars, ucFormatBars.SetChartPolicy(chartPolicy));
				DevExExtender.AddOrRemoveTab(uxTabControl, tabSeries, ucFormatSeries.SetChartPolicy(chartPolicy));
				//retore selected page
				if (selpage != -1 && selpage < uxTabControl.TabPages.Count)
					uxTabControl.SelectedTabPage = uxTabControl.TabPages[selpage];
				else if (pane == TaskPaneEnum.BarsFormat || pane == TaskPaneEnum.SeriesFormat)
					uxTabControl.SelectedTabPage = pane == TaskPaneEnum.BarsFormat ? tabBars : tabSeries;
				return true;
			}
			else
			{
				//International 2005 doesn't have bars, just series, so UI has no tabs
				if (chartPolicy is ISeriesChart)
				{
					uxTabControl.TabPages.Clear();
					uxTabControl.Visible = false;

					ucFormatSeries.SetChartPolicy(chartPolicy);
					// Adding it here moves ucFormatSeries out of tabSeries. The block at the top
					// of this method moves it back out of this control when the policy changes.
					this.Controls.Add(ucFormatSeries);
					return true;
				}
				else
				{
					uxTabControl.TabPages.Clear();
					return false;
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Public method sets control's focus so user don't have to click on control panel to scroll the cotents.
		/// </summary>
		public void SetFocus()
		{
			// Focus is deferred to the next paint; OnPaint takes it once and then clears the flag.
			this.setFocus = true;
			this.Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.setFocus)
			{
				this.Focus();
				this.setFocus = false;
			}
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.setFocus = true;
			this.Invalidate();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape asks for the pane to close but is still passed to the base class, so the key
			// is not consumed here.
			if (keyData == Keys.Escape)
			{
				//----------
				//Added method to hook into parent SideBySideTaskPaneManager's
				//ProcessCmdKeyChildToParent() method for Escape key command
				//
				this.OnCloseTaskPaneRequest();
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

	}//public partial class FormatBarsSeries
}//namespace Wizard2004.TaskPane.BarsSeries
