/*
 * A task-pane control that edits the segment comparison line currently selected in a chart policy.
 * SetChartPolicy loads that line into the child editors while refreshingControls is raised, so
 * their ValueChanged events are ignored during loading. After that, each handler copies editor
 * values onto the line, marks it UserChanged and Selected where relevant, and calls
 * SaveAndRecalculate. The position handler resolves the start and end bars and segments from the
 * picker's combo values, moves the line to the end of the policy's collection, and recomputes its
 * direction flags. Restore resets the line, refreshes the two format boxes, saves, and then
 * reloads every editor through SetChartPolicy.
 */
using System;

namespace Wizard2004.TaskPane.AdornmentLines
{
	public class FormatSegmentComparisonLine : BaseTaskPaneControl, IChartEditorTaskPaneControl
	{
		/// <summary>
		/// The line being edited, assigned only in SetChartPolicy. The handlers dereference it
		/// directly, so they depend on an earlier successful SetChartPolicy call.
		/// </summary>
		SegmentComparisonLine _segmentComparisonLine;
		/// <summary>
		/// True while code pushes values into the editors, so that the ValueChanged handlers skip
		/// writing those same values back onto the line.
		/// </summary>
		bool refreshingControls;

		/// <summary>
		/// Designer component container, disposed in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LineAppearance _lineAppearance;
		private LinePosition lineLabelDisplay1;
		private DevExpress.XtraEditors.LabelControl _lineNumberLabel;
		private NumberFormatComboBox _lineNumberFormat;
		private DevExpress.XtraEditors.LabelControl _percentLabel;
		private NumberFormatComboBox _percentNumberFormat;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private LineLabelDisplay _lineLabelDisplay;
		private DevExpress.XtraEditors.SimpleButton _restoreBtn;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private NumberFormatComboBox numberFormatComboBox1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private NumberFormatComboBox numberFormatComboBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.PanelControlEx panelControlEx1;
		private DevExpress.XtraEditors.PanelControlEx panelControlEx2;
		private DevExpress.XtraEditors.XtraScrollableControlEx xtraScrollableControlEx1;

		protected override UndoOperationEnum UndoOperation
		{
			get { return UndoOperationEnum.FormatSegmentComparisonLine; }
		}

		#region Set Chart Policy
		/// <summary> Display the chart policy object. </summary>
		public bool SetChartPolicy(object cp, TaskPaneEnum pane)
		{
            // chartPolicy is replaced even when the method goes on to return false. If cp is not
            // an IChartPolicy, this yields null, the is-check fails, and the method returns false.
            chartPolicy = cp as IChartPolicy;

            if ( chartPolicy is ISegmentComparisonLines 
                && ((ISegmentComparisonLines)chartPolicy).SelectedSegmentComparisonLine != null ) 
            {
                _segmentComparisonLine = ((ISegmentComparisonLines)chartPolicy).SelectedSegmentComparisonLine;

                // Raised before the Init calls so that any ValueChanged events they fire do not
                // count as user edits.
                refreshingControls = true;
                lineLabelDisplay1.InitLinePosition( _segmentComparisonLine, chartPolicy );
                _lineAppearance.InitLineAppearance( _segmentComparisonLine);
                _lineLabelDisplay.InitLineLabelDisplay( _segmentComparisonLine, false);
                _percentNumberFormat.InitNumberFormat(_segmentComparisonLine.PercentNumberFormat, false, true, true);
                _lineNumberFormat.InitNumberFormat(_segmentComparisonLine.ValueNumberFormat, false, false, true);
                refreshingControls = false;

                return true;
            }

			// Returned when there is no segment-comparison policy or no selected line. In that
			// case _segmentComparisonLine keeps whatever line it held before.
			return false;
		}
		#endregion

		/// <summary> _lineAppearance_ValueChanged. </summary>
		private void _lineAppearance_ValueChanged(object sender, EventArgs e)
		{
			if (!refreshingControls)
			{
				_segmentComparisonLine.LineWidth = _lineAppearance.LineWidth;
				_segmentComparisonLine.ArrowSize = _lineAppearance.ArrowWidth;
				_segmentComparisonLine.Color = _lineAppearance.LineColor;
				_segmentComparisonLine.LineDashStyle = _lineAppearance.LineStyle;
				// Every edit marks the line UserChanged and Selected before saving. This pattern
				// repeats in each handler that follows.
				_segmentComparisonLine.LineStatus = AdornmentLineStatus.UserChanged;
				_segmentComparisonLine.Selected = true;

				SaveAndRecalculate();
			}
		}

		/// <summary> _lineLabelDisplay_ValueChanged. </summary>
		private void _lineLabelDisplay_ValueChanged(object sender, EventArgs e)
		{
			if (!refreshingControls)
			{
				// Copies all five label settings at once, whichever one actually changed.
				_segmentComparisonLine.TitleInLabelText = _lineLabelDisplay.TitleInLabel;
				_segmentComparisonLine.ValueInLabelText = _lineLabelDisplay.ValueInLabel;
				_segmentComparisonLine.ShowNumberCalculation = _lineLabelDisplay.ShowNumberCalculation;
				_segmentComparisonLine.ShowPercentCalculation = _lineLabelDisplay.ShowPercentCalculation;
				_segmentComparisonLine.Title = _lineLabelDisplay.LabelTitle;
				_segmentComparisonLine.LineStatus = AdornmentLineStatus.UserChanged;
				_segmentComparisonLine.Selected = true;

				SaveAndRecalculate();
			}
		}

		/// <summary> lineLabelDisplay1_ValueChanged. </summary>
		private void lineLabelDisplay1_ValueChanged(object sender, EventArgs e)
		{
			if (refreshingControls)
				return;
			// isStacked decides which combo value type Start and End must hold. A mismatch makes
			// the casts throw InvalidCastException. An index past VisibleDataPointSegments also
			// throws.
			if (_segmentComparisonLine.isStacked)		// Stacked bars.
			{
				BarSegmentComboValues startComboValues = (BarSegmentComboValues)lineLabelDisplay1.Start;
				BarSegmentComboValues endComboValues = (BarSegmentComboValues)lineLabelDisplay1.End;

				// The stacked branch fills StartBarSegment and EndBarSegment. The cluster branch
				// fills StartSegment and EndSegment instead, which are different properties.
				_segmentComparisonLine.StartBar = _segmentComparisonLine.GetBar(startComboValues.barColumnIndex, ((IBarChartPolicy)chartPolicy).BarsDisplayOrder);
				_segmentComparisonLine.EndBar = (Bar)_segmentComparisonLine.GetBar(endComboValues.barColumnIndex, ((IBarChartPolicy)chartPolicy).BarsDisplayOrder);

				_segmentComparisonLine.StartBarSegment = (DataPointSegment)(BarSegment)
					((StackedBar)_segmentComparisonLine.StartBar).VisibleDataPointSegments[startComboValues.segIndexInsideBar];
				_segmentComparisonLine.EndBarSegment = (DataPointSegment)(BarSegment)
					((StackedBar)_segmentComparisonLine.EndBar).VisibleDataPointSegments[endComboValues.segIndexInsideBar];
			}
			else	// Cluster bars.
			{
				ClusterBarSegmentComboValues startComboValues = (ClusterBarSegmentComboValues)lineLabelDisplay1.Start;
				ClusterBarSegmentComboValues endComboValues = (ClusterBarSegmentComboValues)lineLabelDisplay1.End;

				// The cluster branch reads display order through IClusterBars, but the code after
				// both branches casts to IBarChartPolicy. The policy must therefore implement both
				// interfaces for cluster charts.
				_segmentComparisonLine.StartBar = _segmentComparisonLine.GetBar(startComboValues.barColumnIndex, ((IClusterBars)chartPolicy).BarsDisplayOrder);
				_segmentComparisonLine.EndBar = _segmentComparisonLine.GetBar(endComboValues.barColumnIndex, ((IClusterBars)chartPolicy).BarsDisplayOrder);

				_segmentComparisonLine.StartSegment = (ClusterBarSegment)
					((ClusterBar)_segmentComparisonLine.StartBar).VisibleDataPointSegments[startComboValues.segIndexInsideBar];
				_segmentComparisonLine.EndSegment = (DataPointSegment)(ClusterBarSegment)
					((ClusterBar)_segmentComparisonLine.EndBar).VisibleDataPointSegments[endComboValues.segIndexInsideBar];
			}

			// First remove the line and then add it on the top of every other line to make it hi-lite.
			((ISegmentComparisonLines)chartPolicy).SegmentComparisonLines.Remove(_segmentComparisonLine);
			((ISegmentComparisonLines)chartPolicy).SegmentComparisonLines.Add(_segmentComparisonLine);

			// Example: with LineFromBeginToEnd true, a start bar at DisplayOrder 3 and an end bar
			// at 1 give AllowBackward true. A start at 1 and an end at 3 give false.
			_segmentComparisonLine.Selected = true;
			_segmentComparisonLine.LineFromBeginToEnd = _segmentComparisonLine.FromStartToEnd(((IBarChartPolicy)chartPolicy).BarsDisplayOrder);

			// If LineFromBeginToEnd is false then the backline is not allowed.
			if (_segmentComparisonLine.LineFromBeginToEnd)
			{
				// True when the start bar is at right of end bar.
				_segmentComparisonLine.AllowBackward = _segmentComparisonLine.StartBar.DisplayOrder > _segmentComparisonLine.EndBar.DisplayOrder;
			}
			else
				_segmentComparisonLine.AllowBackward = false;

			// Saves only after the bars, segments, collection order and direction flags are all
			// set, so the recalculation sees the final state.
			SaveAndRecalculate();
		}

		/// <summary> _labelComboBox_ValueChanged. </summary>
		private void _labelComboBox_ValueChanged(object sender, EventArgs e)
		{
			if( refreshingControls == false ) 
			{
				// Clearing the follows-defaults flag keeps the user's choice from being replaced
				// by defaults. The line stores the Clone result, not the combo's own numberFormat
				// object.
				_segmentComparisonLine.NumberFormatFollowsDefaults = false;
				_segmentComparisonLine.ValueNumberFormat = (NumberFormat)_lineNumberFormat.numberFormat.Clone();
				_segmentComparisonLine.LineStatus = AdornmentLineStatus.UserChanged;
				_segmentComparisonLine.Selected = true;

				SaveAndRecalculate();
			}
		}

		/// <summary> _percentComboBox_ValueChanged. </summary>
		private void _percentComboBox_ValueChanged(object sender, EventArgs e)
		{
			if( refreshingControls == false ) 
			{
				// Same pattern as the value format handler, applied to the percent format.
				_segmentComparisonLine.PercentNumberFormatFollowsDefaults = false;
				_segmentComparisonLine.PercentNumberFormat = (NumberFormat)_percentNumberFormat.numberFormat.Clone();
				_segmentComparisonLine.LineStatus = AdornmentLineStatus.UserChanged;
				_segmentComparisonLine.Selected = true;

				SaveAndRecalculate();
			}
		}

		/// <summary> _restoreBtn_Click. </summary>
		private void _restoreBtn_Click(object sender, EventArgs e)
		{
			// The line resets itself against the current policy before any editor is refreshed.
			_segmentComparisonLine.Restore( chartPolicy );

            // Called before SaveAndRecalculate, with the guard raised, so the format boxes show the
            // restored formats straight away and their handlers do not undo the restore.
            refreshingControls = true;
            _lineNumberFormat.InitNumberFormat(_segmentComparisonLine.ValueNumberFormat, true, true, false);
            _percentNumberFormat.InitNumberFormat(_segmentComparisonLine.PercentNumberFormat, true, true, false);
            refreshingControls = false;

            _segmentComparisonLine.Selected = true;
			SaveAndRecalculate();
			// Re-reads the selected line from the policy and re-initialises every editor so the
			// pane matches the restored line. The return value is ignored.
			SetChartPolicy( chartPolicy, TaskPaneEnum.FormatSegmentComparisonLine);
		}

		/// <summary>
		/// Disposes the designer container, then lets the base class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout. It attaches ValueChanged handlers to _lineAppearance,
		/// lineLabelDisplay1, _lineNumberFormat, _percentNumberFormat and _lineLabelDisplay, and a
		/// Click handler to _restoreBtn. The controls in groupControl2 get no handlers here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatSegmentComparisonLine));
			this._lineAppearance = new LineAppearance();
			this.lineLabelDisplay1 = new LinePosition();
			this._lineNumberLabel = new DevExpress.XtraEditors.LabelControl();
			this._lineNumberFormat = new NumberFormatComboBox();
			this._percentLabel = new DevExpress.XtraEditors.LabelControl();
			this._percentNumberFormat = new NumberFormatComboBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this._lineLabelDisplay = new LineLabelDisplay();
			this._restoreBtn = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.numberFormatComboBox1 = new NumberFormatComboBox();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.numberFormatComboBox2 = new NumberFormatComboBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.panelControlEx1 = new DevExpress.XtraEditors.PanelControlEx();
			this.panelControlEx2 = new DevExpress.XtraEditors.PanelControlEx();
			this.xtraScrollableControlEx1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx1)).BeginInit();
			this.panelControlEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx2)).BeginInit();
			this.panelControlEx2.SuspendLayout();
			this.xtraScrollableControlEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lineAppearance
			// 
			resources.ApplyResources(this._lineAppearance, "_lineAppearance");
			this._lineAppearance.Name = "_lineAppearance";
			this._lineAppearance.ValueChanged += new EventHandler<EventArgs>(this._lineAppearance_ValueChanged);
			// 
			// lineLabelDisplay1
			// 
			resources.ApplyResources(this.lineLabelDisplay1, "lineLabelDisplay1");
			this.lineLabelDisplay1.Name = "lineLabelDisplay1";
			this.lineLabelDisplay1.ValueChanged += new EventHandler<EventArgs>(this.lineLabelDisplay1_ValueChanged);
			// 
			// _lineNumberLabel
			// 
			resources.ApplyResources(this._lineNumberLabel, "_lineNumberLabel");
			this._lineNumberLabel.Name = "_lineNumberLabel";
			// 
			// _lineNumberFormat
			// 
			resources.ApplyResources(this._lineNumberFormat, "_lineNumberFormat");
			this._lineNumberFormat.Name = "_lineNumberFormat";
			this._lineNumberFormat.ValueChanged += new EventHandler<EventArgs>(this._labelComboBox_ValueChanged);
			// 
			// _percentLabel
			// 
			resources.ApplyResources(this._percentLabel, "_percentLabel");
			this._percentLabel.Name = "_percentLabel";
			// 
			// _percentNumberFormat
			// 
			resources.ApplyResources(this._percentNumberFormat, "_percentNumberFormat");
			this._percentNumberFormat.Name = "_percentNumberFormat";
			this._percentNumberFormat.ValueChanged += new EventHandler<EventArgs>(this._percentComboBox_ValueChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._lineNumberLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._lineNumberFormat, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._percentLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._percentNumberFormat, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Name = "groupControl1";
			// 
			// _lineLabelDisplay
			// 
			resources.ApplyResources(this._lineLabelDisplay, "_lineLabelDisplay");
			this._lineLabelDisplay.Name = "_lineLabelDisplay";
			this._lineLabelDisplay.ValueChanged += new EventHandler<EventArgs>(this._lineLabelDisplay_ValueChanged);
			// 
			// _restoreBtn
			// 
			this._restoreBtn.Appearance.Options.UseTextOptions = true;
			this._restoreBtn.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this._restoreBtn, "_restoreBtn");
			this._restoreBtn.Name = "_restoreBtn";
			this._restoreBtn.Click += new EventHandler(this._restoreBtn_Click);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// numberFormatComboBox1
			// 
			resources.ApplyResources(this.numberFormatComboBox1, "numberFormatComboBox1");
			this.numberFormatComboBox1.Name = "numberFormatComboBox1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// numberFormatComboBox2
			// 
			resources.ApplyResources(this.numberFormatComboBox2, "numberFormatComboBox2");
			this.numberFormatComboBox2.Name = "numberFormatComboBox2";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.numberFormatComboBox1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.numberFormatComboBox2, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.tableLayoutPanel2);
			this.groupControl2.Name = "groupControl2";
			// 
			// panelControlEx1
			// 
			this.panelControlEx1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControlEx1.Appearance.BackColor")));
			this.panelControlEx1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelControlEx1, "panelControlEx1");
			this.panelControlEx1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlEx1.Controls.Add(this.groupControl2);
			this.panelControlEx1.Controls.Add(this.panelControlEx2);
			this.panelControlEx1.Controls.Add(this.groupControl1);
			this.panelControlEx1.Controls.Add(this._lineAppearance);
			this.panelControlEx1.Controls.Add(this._lineLabelDisplay);
			this.panelControlEx1.Controls.Add(this.lineLabelDisplay1);
			this.panelControlEx1.Name = "panelControlEx1";
			// 
			// panelControlEx2
			// 
			this.panelControlEx2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControlEx2.Appearance.BackColor")));
			this.panelControlEx2.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelControlEx2, "panelControlEx2");
			this.panelControlEx2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlEx2.Controls.Add(this._restoreBtn);
			this.panelControlEx2.Name = "panelControlEx2";
			// 
			// xtraScrollableControlEx1
			// 
			resources.ApplyResources(this.xtraScrollableControlEx1, "xtraScrollableControlEx1");
			this.xtraScrollableControlEx1.Controls.Add(this.panelControlEx1);
			this.xtraScrollableControlEx1.Name = "xtraScrollableControlEx1";
			// 
			// FormatSegmentComparisonLine
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraScrollableControlEx1);
			this.Name = "FormatSegmentComparisonLine";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx1)).EndInit();
			this.panelControlEx1.ResumeLayout(false);
			this.panelControlEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx2)).EndInit();
			this.panelControlEx2.ResumeLayout(false);
			this.xtraScrollableControlEx1.ResumeLayout(false);
			this.xtraScrollableControlEx1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
