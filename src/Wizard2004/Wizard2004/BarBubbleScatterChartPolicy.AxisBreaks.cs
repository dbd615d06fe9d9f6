/*
 * Copies average and vertical adornment lines from another chart, collects all adornment lines,
 * and handles axis breaks: hit testing, selection, validation, insertion, resizing, style changes
 * and hover tooltips. Most methods check which axis interfaces the chart implements and act only
 * on the axes it has. Break selection is held in each axis's AxisBreaks, and the selected break is
 * found by searching LinearAxes for the first axis that has one. Changes to breaks follow one
 * order: change the collection, call RecalculateChart, then add an undo entry, comparing counts
 * where recalculation may drop breaks.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using Wizard2004.Properties;
using DataSet = Wizard2004.DataSets.DataSet;
using static Wizard2004.DataSets;

namespace Wizard2004 {
	public abstract partial class BarBubbleScatterChartPolicy: ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle {
		#region Methods

		/// <summary>
		/// Clears this chart's Y and Y2 average lines, then copies clones from originalChart only
		/// when both charts fall on the same side of the main-chart test. Vertical lines are
		/// updated afterwards in every case.
		/// </summary>
		public virtual void UpdateAdornmentLines(IChartPolicy originalChart) {
			#region Contract

			#endregion Contract

			if (this is ILinearYAxis) {
				((this as ILinearYAxis).YAxis.GetAverageLines()).Clear();
				// Y2 lines are cleared only inside the Y check, so a chart with Y2 but no linear Y
				// keeps its Y2 lines.
				if (this is ILinearY2Axis) {
					((this as ILinearY2Axis).Y2Axis.GetAverageLines()).Clear();
				}
			}
			// The lines this field could point to were just removed.
			selectedAverageLine = null;
			if (((this is ILinearYAxis) && (originalChart is ILinearYAxis))) {
				var chart = this as ILinearYAxis;
				var originalCastedChart = originalChart as ILinearYAxis;
				bool isThisTypeMainChart = this.ChartType == ChartSubTypeEnum.NA || this.ChartType.ToString().Contains(" ");
				bool isOriginalTypeMainChart = originalChart.ChartType == ChartSubTypeEnum.NA || originalChart.ChartType.ToString().Contains(" ");

				// For example, an NA chart copying from a chart whose type name has a space copies
				// lines, but copying from a chart whose type name has no space copies none and
				// leaves this chart with no average lines.
				if (isThisTypeMainChart == isOriginalTypeMainChart) {
					AverageLine averageLine = null;

					foreach (AverageLine averageLineOrginal in originalCastedChart.YAxis.GetAverageLines()) {

						// Each line is cloned so the two charts do not share line objects, and its
						// ChartType is re-derived for this chart.
						averageLine = (AverageLine)averageLineOrginal.Clone();
						averageLine.ChartType = averageLine.GetChartType(this);
#pragma warning disable 618
						chart.YAxis.GetAverageLines().Add(averageLine);
#pragma warning restore 618
					}

					if ((this is ILinearY2Axis) && (originalChart is ILinearY2Axis)) {
						foreach (AverageLine averageLineOrginalY2 in (originalChart as ILinearY2Axis).Y2Axis.GetAverageLines()) {
							averageLine = (AverageLine)averageLineOrginalY2.Clone();
							averageLine.ChartType = averageLine.GetChartType(this);
							(this as ILinearY2Axis).Y2Axis.GetAverageLines().Add(averageLine);
						}
					}
				}

			}
			UpdateVerticalLines(originalChart);
		}

		/// <summary>
		/// Returns one untyped list in a fixed order: Y, Y2, X average lines, growth, bar
		/// comparison, segment comparison, then vertical lines. Vertical lines are added only for a
		/// categorical chart that also implements IVerticalLines and has at least one.
		/// </summary>
		public ArrayList GetAdornmentLines() {
			var res = new ArrayList();
			if (this is ILinearYAxis) {
				res.AddRange((this as ILinearYAxis).YAxis.AverageLines);
			}
			if (this is ILinearY2Axis) {
				res.AddRange((this as ILinearY2Axis).Y2Axis.AverageLines);
			}
			if (this is ILinearXAxis && (this as ILinearXAxis).XAxis != null) {
				res.AddRange(((this as ILinearXAxis).XAxis.GetAverageLines()));
			}
			if (this is IGrowthLines) {
				res.AddRange((this as IGrowthLines).GrowthLines);
			}
			if (this is IBarComparisonLines) {
				res.AddRange((this as IBarComparisonLines).BarComparisonLines);
			}
			if (this is ISegmentComparisonLines) {
				res.AddRange((this as ISegmentComparisonLines).SegmentComparisonLines);
			}
			if (this is ICategoricalXAxis && this is IVerticalLines && (this as ICategoricalXAxis).XAxis != null && (this as ICategoricalXAxis).XAxis.GetVerticalLines().Count > 0) {
				res.AddRange((this as ICategoricalXAxis).XAxis.GetVerticalLines());
			}

			return res;
		}

		/// <summary>
		/// If either chart is a Mekko chart on a linear X axis, the method returns before clearing,
		/// so this chart's existing vertical lines stay as they are. Otherwise it replaces them
		/// with clones of the original's lines.
		/// </summary>
		public void UpdateVerticalLines(IChartPolicy originalChart) {
			#region Contract

			#endregion Contract

			if (this is BarMekkoChartPolicy && (this as BarMekkoChartPolicy).UseLinearXAxix) {
				return;
			}
			if (originalChart is BarMekkoChartPolicy && (originalChart as BarMekkoChartPolicy).UseLinearXAxix) {
				return;
			}
			if (this is ICategoricalXAxis) {
				(this as ICategoricalXAxis).XAxis.GetVerticalLines().Clear();
			}

			if ((this is ICategoricalXAxis) && (originalChart is ICategoricalXAxis)) {
				
				VerticalLine verticalLine = null;
				foreach (VerticalLine verticalLineOrginal in ((originalChart as ICategoricalXAxis).XAxis.GetVerticalLines())) {
					verticalLine = (VerticalLine)verticalLineOrginal.Clone();
					verticalLine.ChartType = verticalLine.GetChartType(this);
					(this as ICategoricalXAxis).XAxis.GetVerticalLines().Add(verticalLine);
				}
			}
		}
		#endregion Methods

		#region AxisBreak
		/// <summary>
		/// Tests Y, then Y2, then X, and stops at the first axis whose HitTestAndSelect returns a
		/// break, so later axes are not tested.
		/// </summary>
		public bool HitTestAxisBreak(PointF pt) {
			#region Contract

			#endregion Contract

			if (this is ILinearYAxis && (this as ILinearYAxis).YAxis.AxisBreaks.HitTestAndSelect(pt) != null) {
				return true;
			}
			if (this is ILinearY2Axis && (this as ILinearY2Axis).Y2Axis.AxisBreaks.HitTestAndSelect(pt) != null) {
				return true;
			}
			if (this is ILinearXAxis && (this as ILinearXAxis).XAxis != null && (this as ILinearXAxis).XAxis.AxisBreaks.HitTestAndSelect(pt) != null) {
				return true;
			}
			return false;
		}

		public virtual AxisBreak GetSelectedAxisBreak() {
			return LinearAxes.Where(axis => axis.AxisBreaks.GetSelected()!= null).Select(axis => axis.AxisBreaks.GetSelected()).FirstOrDefault();
		}

		public virtual LinearAxis GetSelectedAxisBreakAxis() {
			return LinearAxes.Where(axis => axis.AxisBreaks.GetSelected() != null).FirstOrDefault();
		}
		/// <summary>
		/// Returns false when no axis has a selected break or the removal reports failure. The
		/// chart is recalculated and an undo entry added only after a successful removal.
		/// </summary>
		public bool RemoveSelectedAxisBreak() {
			var axis = GetSelectedAxisBreakAxis();
			#region Contract

			#endregion Contract

			if (axis == null) {
				return false;
			}
			if (!axis.AxisBreaks.RemoveSelected()) {
				return false;
			}
			RecalculateChart();
			Session.UndoStack.Add(this, UndoOperationEnum.Remove_Axis_Break);
			return true;
		}

		/// <summary>
		/// Used whenever an axis's break collection has no Style of its own.
		/// </summary>
		public virtual AxisBreak.StyleEnum GetDefaultAxisBreakStyle() {
			return AxisBreak.StyleEnum.Horizontal;
		}

		public virtual bool SupportsAxisBreakStyles() {
			return false;
		}

		public Axis GetSelectedAxis() {
			foreach (var axis in Axes) {
				if (axis != null && axis.Selected) {
					return axis;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null when a break may be inserted at pt or one already exists there, and
		/// otherwise an error message. The axis is the selected linear axis, or else Y, replaced by
		/// the axis of the first selected series or segment unless that item is a DataSet.
		/// </summary>
		public string ValidateAxisBreak(PointF pt) {
			var axis = GetSelectedAxis() as LinearAxis;
			if (axis == null && this is ILinearYAxis) {
				axis = ((this as ILinearYAxis).YAxis);
			}

			if (SelectedSegments.Count > 0 && !(SelectedSegments[0] is DataSet)) {
				var ser = SelectedSegments[0] as ISeries;
				if (ser != null) {
					var serAxis = ser as ISeriesAxis;
					if (serAxis != null) {
						axis = serAxis.Axis;
					}
				} else {
					var serSeg = SelectedSegments[0] as ISegment;
					if (serSeg != null) {
						var serSegAxis = serSeg.Series as ISeriesAxis;
						if (serSegAxis != null) {
							axis = serSegAxis.Axis;
						}
					}
				}
			}

			if (axis == null || axis.AxisBreaks.Axis == null) {
				return Resources.Can_not_insert_break_at_chart;
			}

			if (axis.AxisBreaks.GetBreakByValue(pt) != null) {
				return null;
			}

			var brk = new AxisBreak(axis, !axis.AxisBreaks.Style.HasValue ? GetDefaultAxisBreakStyle() : axis.AxisBreaks.Style.Value);

			double value = axis.GetValueAt(pt);

			// For example, with MaxValue 100 and Offset 10, a value of 95 is rejected. Unlike
			// InsertAxisBreak, these bounds are checked whatever the sign of MaxValue or MinValue.
			if (value > axis.MaxValue - axis.Offset) {
				return Resources.Axis_Break_can_not_be_inserted;
			}
			if (value < axis.ScaleMinValue) {
				return Resources.Axis_Break_can_not_be_inserted0;
			}

			return null;
		}

		/// <summary>
		/// Chooses the axis the same way as ValidateAxisBreak, reports out-of-range points to the
		/// user, and does nothing if a break already exists at pt.
		/// </summary>
		public void InsertAxisBreak(PointF pt) {
			var axis = GetSelectedAxis() as LinearAxis;
			if (axis == null && this is ILinearYAxis) {
				axis = ((this as ILinearYAxis).YAxis);
			}

			if (SelectedSegments.Count > 0) {
				var ser = SelectedSegments[0] as ISeries;
				if (ser != null) {
					var serAxis = ser as ISeriesAxis;
					if (serAxis != null) {
						axis = serAxis.Axis;
					}
				} else {
					var serSeg = (SelectedSegments[0] as ISegment).Series as ISeriesAxis;
					if (serSeg != null) {
						axis = serSeg.Axis;
					}
				}
			}

			if (axis == null) {
				return;
			}
			if (axis.AxisBreaks.GetBreakByValue(pt) != null) {
				return;
			}

			var brk = new AxisBreak(axis, !axis.AxisBreaks.Style.HasValue ? GetDefaultAxisBreakStyle() : axis.AxisBreaks.Style.Value);

			double value = axis.GetValueAt(pt);

			// The upper bound is enforced only when MaxValue is positive. For example, MaxValue
			// 100, Offset 10 and value 92 shows the message.
			if (axis.MaxValue > 0 && value > axis.MaxValue - axis.Offset) {
				Shell.SysMessage.DisplayInformationMessage(Resources.Axis_Break_can_not_be_inserted);
				return;
			}
			// The lower bound is enforced only when the axis minimum is negative.
			if (axis.MinValue < 0 && value < axis.MinValue) {
				Shell.SysMessage.DisplayInformationMessage(Resources.Axis_Break_can_not_be_inserted0);
				return;
			}

			// A new break starts with zero width at the clicked value.
			brk.Min = brk.Max = value;

			// On X or X2 axes, SetBreakBar must accept the break. The base version clears
			// BarColumnIndex and always accepts.
			if (Ext2.IsXorX2(axis.Dimension) && !SetBreakBar(brk)) {
				Shell.SysMessage.DisplayInformationMessage(Resources.Axis_Break_can_not_be_inserted_X);
				return;
			}

			axis.AxisBreaks.Add(brk);
			// The count is taken after Add. If recalculation lowers it, the break limit was
			// reached: a message is shown and no undo entry is added.
			var count = axis.AxisBreaks.Count;
			RecalculateChart();
			if (count != axis.AxisBreaks.Count) {
				Shell.SysMessage.DisplayInformationMessage(Resources.Axis_Break_max_reached);
				return;
			}
			Session.UndoStack.Add(this, UndoOperationEnum.Insert_Axis_Break);
		}

		protected virtual bool SetBreakBar(AxisBreak brk) {
			brk.BarColumnIndex = null;
			return true;
		}
		#region Resize

		public void IncSelectedBreak() {
			ResizeSelectedBreak(0.05f);
		}

		public void DecSelectedBreak() {
			ResizeSelectedBreak(-0.05f);
		}

		/// <summary>
		/// p is a relative step, so a height of 20 becomes 21 or 19. A growth past MaxHeight is
		/// skipped, yet the chart is still recalculated and an undo entry merged or added.
		/// </summary>
		void ResizeSelectedBreak(float p) {
			var brk = GetSelectedAxisBreak();
			if (brk != null) {
				var newHeight = brk.Height * (1 + (p));
				if (newHeight <= brk.MaxHeight) {
					brk.Height = newHeight;
				}
				RecalculateChart();
				Session.UndoStack.MergeOrAdd(this, UndoOperationEnum.Resize_Axis_Break);
			}
		}
		#endregion
		/// <summary>
		/// Returns true when no break is selected. Otherwise it sets the style for the whole break
		/// collection of that axis and returns false if recalculation dropped breaks; the undo
		/// entry is added either way.
		/// </summary>
		public bool SetStyleSelectedBreak(AxisBreak.StyleEnum Style) {
			var axis = GetSelectedAxisBreakAxis();
			#region Contract

			if (axis == null) {
				return true;
			}
			#endregion Contract

			axis.AxisBreaks.Style = Style;
			var count = axis.AxisBreaks.Count;
			RecalculateChart();
			Session.UndoStack.Add(this, UndoOperationEnum.Set_Axis_Break_Style);
			return count == axis.AxisBreaks.Count;
		}

		/// <summary>
		/// Only the first axis with a selected break is cleared.
		/// </summary>
		public void ClearAllSelectedAxisBreaks() {
			var axis = GetSelectedAxisBreakAxis();
			if (axis != null) {
				axis.AxisBreaks.ClearSelection();
			}
		}

		/// <summary>
		/// Returns null when pt is neither on the selected break's resize handle nor inside any
		/// break. Otherwise it returns the break as Sender with a Min–Max tooltip, plus a cursor
		/// when a handle was hit.
		/// </summary>
		protected HoverResult MouseHoverAxisBreak(PointF pt) {

			var result = new HoverResult(null);
			MGCursor cursor = MGCursor.NotSet;
			AxisBreak aBreak = null;
			NumberFormat fmt;

			// Check if cursor can be a break resizer
			aBreak = null;
			aBreak = GetSelectedAxisBreak();
			if (aBreak != null) {
				cursor = aBreak.GetCursor(pt);
				if (cursor != MGCursor.NotSet) {
					result.Cursor = cursor;
					// The number format is cloned so the axis keeps its own format, and one
					// decimal place is added, e.g. 2 becomes 3.
					fmt = aBreak.Axis.NumberFormat.Clone() as NumberFormat;
					fmt.DecimalPlaces++;
					fmt.CalculatedDecimalPlaces++;
					fmt.UseAutoFormat = false;
					result.ToolTipText = String.Format(Resources.Axis_Break_0_1,
						fmt.FormattedString(aBreak.Min, true),
						fmt.FormattedString(aBreak.Max, true));
				}
			}

			// Check if cursor is in a break
			LinearAxis hitAxis = null;
			if (cursor == MGCursor.NotSet) {
				aBreak = null;
				// When no break is hit, hitAxis is left at the last non-null axis, but the method
				// then returns null.
				foreach (var axis in linearAxesList) {
					if (axis != null) {
						hitAxis = axis;
						aBreak = axis.AxisBreaks.GetBreakByHitPoint(pt);
					}
					if (aBreak != null) {
						break;
					}
				}
			}
			// After a resize-handle hit, hitAxis is still null, so the tooltip from the first
			// branch is kept.
			if (aBreak != null) {
				if (hitAxis != null) {
					var fmt2 = hitAxis.NumberFormat.Clone() as NumberFormat;
					fmt2.DecimalPlaces++;
					fmt2.CalculatedDecimalPlaces++;
					fmt2.UseAutoFormat = false;
					result.ToolTipText = String.Format(Resources.Axis_Break_0_1,
						fmt2.FormattedString(aBreak.Min, true),
						fmt2.FormattedString(aBreak.Max, true));
				}
				result.Sender = aBreak;
			} else {
				return null;
			}

			return result;
		}

		#endregion
	}
}
#pragma warning restore 1591
