/*
 * Keeps the chart's axes and the shell's axis menu items in step in both directions.
 * SetAxisVisibilityMenus and SetAxisMenuItems copy axis state from ChartPolicy into the items'
 * Visible, Enabled and Checked flags. The handlers do the reverse: they read an item's check mark
 * into the axis found by GetSelectedAxis, then recalculate and record an undo step. Axes are
 * reached only through the interfaces ChartPolicy implements, so the linear X interface is checked
 * before the categorical one and a null axis is tolerated. ProcessDeleteForSelectedObjects sends a
 * delete through the removable chart elements in a fixed order.
 */
using cmp = Wizard2004.WizardResourceManager.NameTable;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public partial class CP
	{
		/// <summary>
		/// Shows and enables each axis item only when the policy exposes that axis. The Checked
		/// state is copied only when the axis object itself is available.
		/// </summary>
		public void SetAxisVisibilityMenus()
		{
			string menuItemName = cmp.XAxis;
			// The X item is offered when the policy has either a linear or a categorical X axis,
			// even if the axis object is null. In that case Checked keeps its previous value.
			bool canToggleAxis = ChartPolicy is ILinearXAxis || ChartPolicy is ICategoricalXAxis;
			Shell.Window[menuItemName].Visible = canToggleAxis;
			Shell.Window[menuItemName].Enabled = canToggleAxis;

			if (ChartPolicy is ILinearXAxis && (ChartPolicy as ILinearXAxis).XAxis != null)
			{
				Shell.Window[menuItemName].Checked = (ChartPolicy as ILinearXAxis).XAxis.Visible;
			}
			else if (ChartPolicy is ICategoricalXAxis && (ChartPolicy as ICategoricalXAxis).XAxis != null)
			{
				Shell.Window[menuItemName].Checked = (ChartPolicy as ICategoricalXAxis).XAxis.Visible;
			}

			menuItemName = cmp.YAxis;
			canToggleAxis = ChartPolicy is ILinearYAxis;
			Shell.Window[menuItemName].Visible = canToggleAxis;
			Shell.Window[menuItemName].Enabled = canToggleAxis;

			if (ChartPolicy is ILinearYAxis)
			{
				Shell.Window[menuItemName].Checked = (ChartPolicy as ILinearYAxis).YAxis.Visible;
			}

			menuItemName = cmp.Y2Axis;
			ILinearY2Axis y2Axis = ChartPolicy as ILinearY2Axis;
			// Visibility and enablement come from different flags. The Y2 item appears when the
			// second axis can be hidden, but it can be clicked only when a series is assigned to
			// that axis.
			Shell.Window[menuItemName].Visible = y2Axis != null && y2Axis.Y2Axis.CanHideSecondAxis;
			Shell.Window[menuItemName].Enabled = y2Axis != null && y2Axis.Y2Axis.HasSeriesAssigned;

			if (ChartPolicy is ILinearY2Axis)
			{
				Shell.Window[menuItemName].Checked = (ChartPolicy as ILinearY2Axis).Y2Axis.Visible;
			}
		}

		/// <summary>
		/// Applies a click on one of the three axis menu items. A name matching none of the cmp
		/// entries changes no axis.
		/// </summary>
		public void ToggleAxis(string menuItemName)
		{
			if (menuItemName == cmp.XAxis)
			{
				if (ChartPolicy is ILinearXAxis && (ChartPolicy as ILinearXAxis).XAxis != null)
				{
					(ChartPolicy as ILinearXAxis).XAxis.Visible = Shell.Window[menuItemName].Checked;
				}
				else if (ChartPolicy is ICategoricalXAxis && (ChartPolicy as ICategoricalXAxis).XAxis != null)
				{
					(ChartPolicy as ICategoricalXAxis).XAxis.Visible = Shell.Window[menuItemName].Checked;
				}
			}
			else if (menuItemName == cmp.YAxis)
			{
				// X and Y2 take their new state from the item's Checked flag. The Y axis instead
				// flips its own Visible and then writes the result back to the item.
				if (ChartPolicy is ILinearYAxis)
				{
					(ChartPolicy as ILinearYAxis).YAxis.Visible = !(ChartPolicy as ILinearYAxis).YAxis.Visible;
					Shell.Window[menuItemName].Checked = (ChartPolicy as ILinearYAxis).YAxis.Visible;
				}
			}
			else if (menuItemName == cmp.Y2Axis)
			{
				if (ChartPolicy is ILinearY2Axis)
				{
					(ChartPolicy as ILinearY2Axis).Y2Axis.Visible = Shell.Window[menuItemName].Checked;
				}
			}

			// Runs for every name, including unmatched ones, so an undo step is always pushed.
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		/// <summary>
		/// Returns the first selected axis in X, Y, Y2 order, or null. If the policy has a linear X
		/// axis that is not selected, the categorical X branch is skipped and the search goes on to
		/// Y.
		/// </summary>
		public Axis GetSelectedAxis()
		{
			if (ChartPolicy is ILinearXAxis && (ChartPolicy as ILinearXAxis).XAxis != null)
			{
				if ((ChartPolicy as ILinearXAxis).XAxis.Selected)
				{
					return (ChartPolicy as ILinearXAxis).XAxis;
				}
			}
			else if (ChartPolicy is ICategoricalXAxis &&
					 (ChartPolicy as ICategoricalXAxis).XAxis != null &&
					 (ChartPolicy as ICategoricalXAxis).XAxis.Selected)
			{
				return (ChartPolicy as ICategoricalXAxis).XAxis;
			}

			if (ChartPolicy is ILinearYAxis && (ChartPolicy as ILinearYAxis).YAxis.Selected)
			{
				return (ChartPolicy as ILinearYAxis).YAxis;
			}

			if (ChartPolicy is ILinearY2Axis && (ChartPolicy as ILinearY2Axis).Y2Axis.Selected)
			{
				return (ChartPolicy as ILinearY2Axis).Y2Axis;
			}

			return null;
		}

		/// <summary>
		/// Unlike GetSelectedAxis, ignores selection. Returns the axis of the requested type, or
		/// null when the policy lacks it.
		/// </summary>
		public Axis GetAxis(AxisType axisType)
		{
			if (axisType == AxisType.XAxis)
			{
				if (ChartPolicy is ILinearXAxis && (ChartPolicy as ILinearXAxis).XAxis != null)
				{
					return (ChartPolicy as ILinearXAxis).XAxis;
				}

				if (ChartPolicy is ICategoricalXAxis && (ChartPolicy as ICategoricalXAxis).XAxis != null)
				{
					return (ChartPolicy as ICategoricalXAxis).XAxis;
				}

				return null;
			}

			if (axisType == AxisType.YAxis && ChartPolicy is ILinearYAxis)
			{
				return (ChartPolicy as ILinearYAxis).YAxis;
			}

			if (axisType == AxisType.Y2Axis && ChartPolicy is ILinearY2Axis)
			{
				return (ChartPolicy as ILinearY2Axis).Y2Axis;
			}

			return null;
		}

		public void SetAxisTitle(string title)
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			axis.Title = title;
			// Uses the merge variant, not the push used by the other setters in this class.
			RecalculateAndMergeUndoStack(UndoOperationEnum.Format_Axes);
		}

		public void AxisTitle()
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			// The menu items store "shown" while the axis stores "hidden", so the Checked flag is
			// inverted. For example, unchecking AxisTitleOn sets IsAxisLabelHidden to true.
			axis.IsAxisLabelHidden = !Shell.Window[cmp.AxisTitleOn].Checked;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		public void AxisToggle()
		{
			AxisShow();
		}
		/// <summary>
		/// Returns false when no axis is selected, which lets ProcessDeleteForSelectedObjects fall
		/// through to later handlers. A null argument toggles the current visibility; true or false
		/// forces it.
		/// </summary>
		public bool AxisShow(bool? show = null)
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return false;
			}

			if (!show.HasValue)
			{
				show = !axis.Visible;
			}

			axis.Visible = show.Value;
			// Refreshes the visibility menu so its check marks match the new state before the undo
			// step is recorded.
			SetAxisVisibilityMenus();
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
			return true;
		}

		public void AxisHide()
		{
			AxisShow(false);
		}

		public void AxisTickMarks()
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			axis.AreTickMarksHidden = !Shell.Window[cmp.Ticks].Checked;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		public void AxisLine()
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			axis.IsLineHidden = !Shell.Window[cmp.AxisLineOn].Checked;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		public void AxisLabels()
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			axis.AreLabelsHidden = !Shell.Window[cmp.Labels].Checked;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		/// <summary>
		/// Applies only to linear axes. A selected categorical axis is ignored because the as-cast
		/// yields null.
		/// </summary>
		public void AxisPcnt()
		{
			LinearAxis axis = GetSelectedAxis() as LinearAxis;
			if (axis == null)
			{
				return;
			}

			axis.NumberFormat.ShowAsPercentage = Shell.Window[cmp.Percent].Checked;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		public void SetTitleEditor(string title)
		{
			Shell.Window[cmp.AxisTitle].Value = title;
		}

		/// <summary>
		/// When no axis is selected but exactly one label is, and that label's parent is a tick
		/// mark, the menus describe that tick mark's axis instead.
		/// </summary>
		public void SetSelectedAxisMenuItems()
		{
			Axis axis = GetSelectedAxis();
			if (axis == null && Wizard2004.LabelManager.SelectedLabels.Count == 1)
			{
				WizLabel label = Wizard2004.LabelManager.SelectedLabels[0] as WizLabel;
				if (label.Parent is TickMark)
				{
					switch ((label.Parent as TickMark).AxisType)
					{
						case AxisType.XAxis:
							if (ChartPolicy is ILinearXAxis && (ChartPolicy as ILinearXAxis).XAxis != null)
							{
								axis = (ChartPolicy as ILinearXAxis).XAxis;
							}
							else if (ChartPolicy is ICategoricalXAxis && (ChartPolicy as ICategoricalXAxis).XAxis != null)
							{
								axis = (ChartPolicy as ICategoricalXAxis).XAxis;
							}
							break;
						case AxisType.YAxis:
							if (ChartPolicy is ILinearYAxis)
							{
								axis = (ChartPolicy as ILinearYAxis).YAxis;
							}
							break;
						case AxisType.Y2Axis:
							if (ChartPolicy is ILinearY2Axis)
							{
								axis = (ChartPolicy as ILinearY2Axis).Y2Axis;
							}
							break;
					}
				}
			}

			SetAxisMenuItems(axis);
		}

		public void SetAxisMenuItems(Axis axis)
		{
			if (axis == null)
			{
				return;
			}

			Shell.Window[cmp.Labels].Checked = !axis.AreLabelsHidden;
			Shell.Window[cmp.AxisOn].Checked = axis.Visible;
			Shell.Window[cmp.Show].Checked = axis.Visible;
			Shell.Window[cmp.Ticks].Checked = !axis.AreTickMarksHidden;
			Shell.Window[cmp.AxisLineOn].Checked = !axis.IsLineHidden;

			Shell.Window[cmp.AxisTitleOn].Checked = !axis.IsAxisLabelHidden;
			// The percent items are visible only for linear axes. On a hundred-percent linear
			// axis, the Percent item stays visible but is disabled.
			Shell.Window[cmp.Percent].Visible = Shell.Window[cmp.AxisPcnt].Visible = axis is LinearAxis;
			if (axis is LinearAxis)
			{
				Shell.Window[cmp.Percent].Checked = (axis as LinearAxis).NumberFormat.ShowAsPercentage;
				Shell.Window[cmp.Percent].Enabled = !(axis as LinearAxis).IsHundredPercent;
			}

			// Shows the axis line width in the weight control; the last argument is passed through
			// to SetTLWeightValue.
			SetTLWeightValue(Shell.Window[cmp.AxisWeight], axis.AxisLineStyle.Width.Value, 2);
		}

		/// <summary>
		/// Writes a new line width to the selected axis and does nothing when no axis is selected.
		/// </summary>
		private void SetAxisWeight(float w)
		{
			Axis axis = GetSelectedAxis();
			if (axis == null)
			{
				return;
			}

			axis.AxisLineStyle.Width.Value = w;
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
		}

		/// <summary>
		/// Handles Delete by trying each deletable element in turn and stopping at the first one
		/// that reports a removal. The order therefore sets priority: average lines, axis break,
		/// bar comparison lines, growth lines, segment comparison lines, legend, labels, selected
		/// axis, segment links, then vertical lines. Returns false when nothing was removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ProcessDeleteForSelectedObjects()
        {
			if (ChartPolicy is IAverageLines)
			{
				if ((ChartPolicy as IAverageLines).RemoveAverageLines(false, true))
				{
					return true;
				}
			}
			if (ChartPolicy is IAxisBreak)
			{
				if ((ChartPolicy as IAxisBreak).RemoveSelectedAxisBreak())
				{
					return true;
				}
			}

			if (ChartPolicy is IBarComparisonLines)
			{
				if ((ChartPolicy as IBarComparisonLines).RemoveBarComparisonLines(false, true))
				{
					return true;
				}
			}

			if (ChartPolicy is IGrowthLines)
			{
				if (MenuRemoveGrowthLines(false, true))
				{
					return true;
				}
			}

			if (ChartPolicy is ISegmentComparisonLines)
			{
				if ((ChartPolicy as ISegmentComparisonLines).RemoveSegmentComparisonLines(false, true))
				{
					return true;
				}
			}

			if (ChartPolicy is ILegend)
			{
				ILegend lp = ChartPolicy as ILegend;
				if (lp.Legend.Selected)
				{
					// When legend items are selected, only those items are hidden; otherwise the
					// whole legend is removed.
					if (lp.Legend.LegendItemsSelectedCount > 0)
					{
						lp.HideShowLegendItem();
					}
					else
					{
						CP.Controller.RemoveLegend(cmp.Legend, false);
					}

					return true;
				}
			}

			// Selected labels are hidden rather than deleted. The chart is then recalculated and a
			// Hide_Label undo step is added directly.
			if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
			{
				foreach (IWizLabel label in Wizard2004.LabelManager.SelectedLabels)
				{
					label.Visible = false;
				}
				chartPolicy.RecalculateChart();
				Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Hide_Label);

				return true;
			}

			// A selected axis is hidden, not removed. AxisShow returns false when no axis is
			// selected, so the search continues.
			if (Controller.AxisShow(false))
			{
				return true;
			}

			if (ChartPolicy is ISegmentLinks)
			{
				if ((ChartPolicy as ISegmentLinks).RemoveSelectedSegmentLinks())
				{
					return true;
				}
			}

			if (ChartPolicy is IVerticalLines)
			{
				if ((ChartPolicy as IVerticalLines).RemoveVerticalLines(false, true))
				{
					return true;
				}
			}

			return false;
		}

    }
}
