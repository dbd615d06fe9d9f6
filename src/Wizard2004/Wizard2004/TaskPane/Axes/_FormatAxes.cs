/*
 * Builds a chart-format task pane with one tab for each axis editor: primary and secondary
 * vertical linear, horizontal linear and categorical. A fifth tab holds the reference-bubble
 * editor. SetChartPolicy decides which tabs exist for the policy it is given. A new policy clears
 * the tab control first. Each axis interface the policy implements then either adds and refreshes
 * its page through InitTab or takes it out through RemoveTab. InitTab also brings forward the tab
 * whose axis, axis label or reference bubble is selected. It remembers the last selected axis in
 * selectedAxis, so repeated refreshes do not jump between tabs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Wizard2004;
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
	public class _FormatAxes : BaseTaskPaneControl, IChartEditorTaskPaneControl
	{
		/// <summary>
		/// Last axis whose tab InitTab brought forward; later calls compare against it before
		/// changing the selected tab.
		/// </summary>
		private Axis selectedAxis;
		private System.ComponentModel.IContainer components;
		private XtraTabControl uxTabControl;
		private XtraTabPage tabLinearAxis1;
		private XtraTabPage tabLinearAxis2;
		private LinearAxisControl YLinearAxisControl;
		private LinearAxisControl Y2LinearAxisControl;
		private XtraTabPage tabCategoricalAxis;
		private XtraTabPage tabReferenceBubble;
		private CategoricalAxisControl categoricalAxisControl;
		private ReferenceBubbleControl referenceBubbleControl;
		private XtraScrollableControlEx xtraScrollableControl1;
		private XtraTabPage tabXLinearAxis;
		private LinearAxisControl XLinearAxisControl;
		private XtraScrollableControl xtraScrollableControl5;
		private XtraScrollableControl xtraScrollableControl2;
		private XtraScrollableControl xtraScrollableControl3;
		private XtraScrollableControl xtraScrollableControl4;

		private System.Collections.SortedList localUnits = new System.Collections.SortedList();
		private System.Collections.SortedList localCurrencies = new System.Collections.SortedList();
		
		/// <summary>
		/// Every child control reports changes through the single ValueChanged handler.
		/// </summary>
		public _FormatAxes()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			YLinearAxisControl.ValueChanged += ValueChanged;
			Y2LinearAxisControl.ValueChanged += ValueChanged;
			XLinearAxisControl.ValueChanged += ValueChanged;
			categoricalAxisControl.ValueChanged += ValueChanged;
			referenceBubbleControl.ValueChanged += ValueChanged;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if( components != null )
					components.Dispose();
			}
			
			// Removed tab pages are no longer children of uxTabControl, so each page is disposed
			// directly.
			this.tabLinearAxis1.Dispose();
			this.tabLinearAxis2.Dispose();
			this.tabXLinearAxis.Dispose();
			this.tabCategoricalAxis.Dispose();
			this.tabReferenceBubble.Dispose();
			base.Dispose( disposing );
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		
		protected override UndoOperationEnum UndoOperation
		{
			get
			{
				return UndoOperationEnum.FormatAxes;
			}
		}

		/// <summary>
		/// Returns true once any branch handles an axis. A vertical-axis policy always sets it,
		/// even when its tab is removed. The secondary axis sets it only when its tab is shown.
		/// </summary>
		public bool SetChartPolicy(Object cp, TaskPaneEnum pane)
		{
			// A different policy clears every tab and rebuilds them; the same policy keeps the
			// existing tabs and only refreshes their contents and selection.
			bool doinit = (this.chartPolicy != cp as IChartPolicy);

			bool rv = false;

			if (doinit)
			{
				this.chartPolicy = cp as IChartPolicy;

				this.uxTabControl.TabPages.Clear();
			}

			// From here this.chartPolicy equals cp as IChartPolicy, so the tests on cp and on
			// chartPolicy agree whenever cp is an IChartPolicy.
			if (cp is ILinearYAxis)
			{
				LinearAxis axis = (cp as ILinearYAxis).YAxis;

				if (this.chartPolicy is IXYChartPolicy)
				{
					// Zero line and reversal are offered only on XY charts, and the zero line only
					// when the axis is not logarithmic.
					this.YLinearAxisControl.AllowZeroLine = !(axis is LogAxis);
					this.YLinearAxisControl.AllowReverse = true;
				}
				else
				{
					this.YLinearAxisControl.AllowZeroLine = false;
					this.YLinearAxisControl.AllowReverse = false;
				}

				// When the chart also has a secondary axis, the primary vertical tab appears only
				// if series are assigned to that axis.
				if (!(this.chartPolicy is ILinearY2Axis) || (this.chartPolicy is ILinearY2Axis && axis.HasSeriesAssigned))
				{
					// addTab is true only while the page is absent, so a page already shown is
					// refreshed in place rather than added again.
					InitTab(this.tabLinearAxis1, !uxTabControl.Contains(this.tabLinearAxis1), axis);

					this.YLinearAxisControl.InitializeLinearAxisFormat(this.chartPolicy, axis, false);
				}
				else
				{
					RemoveTab(this.tabLinearAxis1);
				}

				rv = true;
			}

			// A policy without a horizontal linear axis, or one whose XAxis is null, loses this
			// tab.
			if (this.chartPolicy is ILinearXAxis && (cp as ILinearXAxis).XAxis != null)
			{
				LinearAxis axis = (cp as ILinearXAxis).XAxis;
				if (this.chartPolicy is IXYChartPolicy)
				{
					this.XLinearAxisControl.AllowZeroLine = !(axis is LogAxis);
					this.XLinearAxisControl.AllowReverse = true;
				}
				else
				{
					this.XLinearAxisControl.AllowZeroLine = false;
					this.XLinearAxisControl.AllowReverse = false;
				}
				// The tab is added when absent even if the policy is unchanged, so an axis that
				// appears later still gets its tab.
				InitTab(this.tabXLinearAxis, !uxTabControl.Contains(this.tabXLinearAxis), axis);

				this.XLinearAxisControl.InitializeLinearAxisFormat(this.chartPolicy, axis, true);
				rv = true;
			}
			else
			{
				RemoveTab(this.tabXLinearAxis);
			}

			// A policy without a secondary axis skips this block, so tabLinearAxis2 is not removed
			// here; a new policy has already cleared it with the other tabs.
			if (cp is ILinearY2Axis)
			{
				LinearAxis axis = (cp as ILinearY2Axis).Y2Axis;

				// On XY charts the secondary tab is shown even when no series use that axis.
				if (axis.HasSeriesAssigned || this.chartPolicy is IXYChartPolicy)
				{
					// This passes addTab as true on every call; InitTab's Contains check keeps the
					// page from being added twice.
					InitTab(this.tabLinearAxis2, true, axis);
					this.Y2LinearAxisControl.InitializeLinearAxisFormat(this.chartPolicy, axis, true);
					rv = true;
				}
				else
				{
					RemoveTab(this.tabLinearAxis2);
				}
			}

			// A null categorical axis is treated like an absent one and its tab is removed.
			if (cp is ICategoricalXAxis && (cp as ICategoricalXAxis).XAxis != null)
			{
				CategoricalAxis axis = (cp as ICategoricalXAxis).XAxis;

				InitTab(this.tabCategoricalAxis, !uxTabControl.Contains(this.tabCategoricalAxis), axis);

				this.categoricalAxisControl.InitializeCategoricalAxis(axis, cp as IChartPolicy);
			
				rv = true;
			}
			else
			{
				RemoveTab(this.tabCategoricalAxis);
			}
			
			// No else branch, so a non-bubble policy that keeps the same object leaves an existing
			// bubble tab in place.
			if (cp is IBubbleChart)
			{
				// Only a new policy adds this tab; otherwise the page already present is kept.
				InitTab(this.tabReferenceBubble, doinit, null);

				this.referenceBubbleControl.SetChartPolicy(cp as IChartPolicy);
				this.referenceBubbleControl.SetStyleComboBoxes();
				
				rv = true;
			}

			// The style is applied again after tabs are added or removed.
			Wizard2004.DevExExtender.ApplyStyle(this.uxTabControl);

			return rv;

		}

		/// <summary>
		/// Sets the page title from the axis name, or from the reference-bubble resource when axis
		/// is null, then picks the selected page. For example, with addTab false, the axis still
		/// selected, selectedAxis already equal to it and the page already selected, nothing
		/// changes.
		/// </summary>
		void InitTab(XtraTabPage tabPage, bool addTab, Axis axis = null)
		{
			// While savingData is set, tabs are neither renamed, added nor reselected.
			if (savingData == true)
				return;

			if (axis != null)
			{
				tabPage.Text = axis.Name;
			}
			else
			{
				tabPage.Text = Wizard2004.Properties.Resources.Reference_Bubble;
			}


			if (addTab)
			{
				if (!this.uxTabControl.TabPages.Contains(tabPage))
					this.uxTabControl.TabPages.Add(tabPage);

				// A newly added page is selected at once when its axis or the reference bubble is
				// selected.
				if ((axis != null && axis.Selected) ||
					(this.chartPolicy is IBubbleChart && (this.chartPolicy as IBubbleChart).IsReferenceBubbleSelected == true))
					this.uxTabControl.SelectedTabPage = tabPage;
			}

			if (axis != null && axis.Selected)
			{
				// this is interesting
				// if am already selecting a tab that shows for an axis, 
				// and the axis selection hasn't changed, lets leave it the same
				if (addTab || (this.selectedAxis != axis) || this.uxTabControl.SelectedTabPage != tabPage)
				{
					this.selectedAxis = axis;
					this.uxTabControl.SelectedTabPage = tabPage;
				}
			}
			else if (this.chartPolicy is IBubbleChart && (this.chartPolicy as IBubbleChart).IsReferenceBubbleSelected == true && axis == null)
			{
				this.uxTabControl.SelectedTabPage = tabPage;
			}
			else
			{
				// A selected axis label also brings its axis tab forward.
				if (axis != null && ((ISelectable)axis.Label).Selected)
				{
					this.uxTabControl.SelectedTabPage = tabPage;
				}
			}

		}

		/// <summary>
		/// The page is only detached, not disposed, so it can be added again later; Dispose
		/// releases each page explicitly.
		/// </summary>
		void RemoveTab(XtraTabPage tabPage)
		{
			if (this.uxTabControl.TabPages.Contains(tabPage))
				this.uxTabControl.TabPages.Remove(tabPage);
		}

		/// <summary>
		/// Applies the policy's default axes style and then saves and recalculates. Policies
		/// without IAxesStyle are ignored.
		/// </summary>
		private void uxDefaultLineStyle_ValueChanged(object sender, EventArgs e)
		{
			if (this.chartPolicy is IAxesStyle)
			{
				(this.chartPolicy as IAxesStyle).UpdateAxesDefaultStyle(true);
				SaveAndRecalculate();
			}
		}

		/// <summary>
		/// All five pages start in the tab control; the first SetChartPolicy with a new policy
		/// clears them and adds back only those that apply. The vertical editors use the names and
		/// resource keys linearAxisControl1 and linearAxisControl2, which must stay matched to the
		/// resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormatAxes));
			this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabXLinearAxis = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl5 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.XLinearAxisControl = new LinearAxisControl();
			this.tabLinearAxis1 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
			this.YLinearAxisControl = new LinearAxisControl();
			this.tabLinearAxis2 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.Y2LinearAxisControl = new LinearAxisControl();
			this.tabCategoricalAxis = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.categoricalAxisControl = new CategoricalAxisControl();
			this.tabReferenceBubble = new DevExpress.XtraTab.XtraTabPage();
			this.xtraScrollableControl4 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.referenceBubbleControl = new ReferenceBubbleControl();
			((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
			this.uxTabControl.SuspendLayout();
			this.tabXLinearAxis.SuspendLayout();
			this.xtraScrollableControl5.SuspendLayout();
			this.tabLinearAxis1.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			this.tabLinearAxis2.SuspendLayout();
			this.xtraScrollableControl2.SuspendLayout();
			this.tabCategoricalAxis.SuspendLayout();
			this.xtraScrollableControl3.SuspendLayout();
			this.tabReferenceBubble.SuspendLayout();
			this.xtraScrollableControl4.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxTabControl
			// 
			this.uxTabControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxTabControl.Appearance.BackColor")));
			this.uxTabControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.uxTabControl, "uxTabControl");
			this.uxTabControl.Name = "uxTabControl";
			this.uxTabControl.SelectedTabPage = this.tabXLinearAxis;
			this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabLinearAxis1,
            this.tabLinearAxis2,
            this.tabCategoricalAxis,
            this.tabReferenceBubble,
            this.tabXLinearAxis});
			// 
			// tabXLinearAxis
			// 
			this.tabXLinearAxis.Controls.Add(this.xtraScrollableControl5);
			this.tabXLinearAxis.Name = "tabXLinearAxis";
			resources.ApplyResources(this.tabXLinearAxis, "tabXLinearAxis");
			// 
			// xtraScrollableControl5
			// 
			resources.ApplyResources(this.xtraScrollableControl5, "xtraScrollableControl5");
			this.xtraScrollableControl5.Controls.Add(this.XLinearAxisControl);
			this.xtraScrollableControl5.Name = "xtraScrollableControl5";
			// 
			// XLinearAxisControl
			// 
			this.XLinearAxisControl.AllowReverse = false;
			this.XLinearAxisControl.AllowZeroLine = false;
			resources.ApplyResources(this.XLinearAxisControl, "XLinearAxisControl");
			this.XLinearAxisControl.Name = "XLinearAxisControl";
			// 
			// tabLinearAxis1
			// 
			this.tabLinearAxis1.Controls.Add(this.xtraScrollableControl1);
			this.tabLinearAxis1.Name = "tabLinearAxis1";
			resources.ApplyResources(this.tabLinearAxis1, "tabLinearAxis1");
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraScrollableControl1.Appearance.BackColor")));
			this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
			this.xtraScrollableControl1.Controls.Add(this.YLinearAxisControl);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			// 
			// linearAxisControl1
			// 
			this.YLinearAxisControl.AllowReverse = false;
			this.YLinearAxisControl.AllowZeroLine = false;
			resources.ApplyResources(this.YLinearAxisControl, "linearAxisControl1");
			this.YLinearAxisControl.Name = "linearAxisControl1";
			// 
			// tabLinearAxis2
			// 
			this.tabLinearAxis2.Controls.Add(this.xtraScrollableControl2);
			this.tabLinearAxis2.Name = "tabLinearAxis2";
			resources.ApplyResources(this.tabLinearAxis2, "tabLinearAxis2");
			// 
			// xtraScrollableControl2
			// 
			this.xtraScrollableControl2.Controls.Add(this.Y2LinearAxisControl);
			resources.ApplyResources(this.xtraScrollableControl2, "xtraScrollableControl2");
			this.xtraScrollableControl2.Name = "xtraScrollableControl2";
			// 
			// linearAxisControl2
			// 
			this.Y2LinearAxisControl.AllowReverse = false;
			this.Y2LinearAxisControl.AllowZeroLine = false;
			resources.ApplyResources(this.Y2LinearAxisControl, "linearAxisControl2");
			this.Y2LinearAxisControl.Name = "linearAxisControl2";
			// 
			// tabCategoricalAxis
			// 
			this.tabCategoricalAxis.Controls.Add(this.xtraScrollableControl3);
			this.tabCategoricalAxis.Name = "tabCategoricalAxis";
			resources.ApplyResources(this.tabCategoricalAxis, "tabCategoricalAxis");
			// 
			// xtraScrollableControl3
			// 
			this.xtraScrollableControl3.Controls.Add(this.categoricalAxisControl);
			resources.ApplyResources(this.xtraScrollableControl3, "xtraScrollableControl3");
			this.xtraScrollableControl3.Name = "xtraScrollableControl3";
			// 
			// categoricalAxisControl
			// 
			resources.ApplyResources(this.categoricalAxisControl, "categoricalAxisControl");
			this.categoricalAxisControl.Name = "categoricalAxisControl";
			// 
			// tabReferenceBubble
			// 
			this.tabReferenceBubble.Controls.Add(this.xtraScrollableControl4);
			this.tabReferenceBubble.Name = "tabReferenceBubble";
			resources.ApplyResources(this.tabReferenceBubble, "tabReferenceBubble");
			// 
			// xtraScrollableControl4
			// 
			this.xtraScrollableControl4.Controls.Add(this.referenceBubbleControl);
			resources.ApplyResources(this.xtraScrollableControl4, "xtraScrollableControl4");
			this.xtraScrollableControl4.Name = "xtraScrollableControl4";
			// 
			// referenceBubbleControl
			// 
			resources.ApplyResources(this.referenceBubbleControl, "referenceBubbleControl");
			this.referenceBubbleControl.Name = "referenceBubbleControl";
			// 
			// _FormatAxes
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxTabControl);
			this.Name = "_FormatAxes";
			((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
			this.uxTabControl.ResumeLayout(false);
			this.tabXLinearAxis.ResumeLayout(false);
			this.xtraScrollableControl5.ResumeLayout(false);
			this.xtraScrollableControl5.PerformLayout();
			this.tabLinearAxis1.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			this.xtraScrollableControl1.PerformLayout();
			this.tabLinearAxis2.ResumeLayout(false);
			this.xtraScrollableControl2.ResumeLayout(false);
			this.xtraScrollableControl2.PerformLayout();
			this.tabCategoricalAxis.ResumeLayout(false);
			this.xtraScrollableControl3.ResumeLayout(false);
			this.xtraScrollableControl3.PerformLayout();
			this.tabReferenceBubble.ResumeLayout(false);
			this.xtraScrollableControl4.ResumeLayout(false);
			this.xtraScrollableControl4.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
