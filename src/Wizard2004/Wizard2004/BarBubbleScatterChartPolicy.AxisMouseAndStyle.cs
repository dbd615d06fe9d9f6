/*
 * Handles mouse selection, dragging and release of a chart's axes and axis breaks, and applies
 * default styles, visibility and titles to those axes. A mouse-down either selects an axis or
 * break, or arms a resize on an already selected break. Mouse-moves then drag the selected axis or
 * preview the break resize, and mouse-up commits the change to the undo stack. The shared field
 * startAxisBreakResizing carries the drag origin from mouse-down to move and up. The axes lists
 * are cached in fields and rebuilt from whichever axis interfaces the concrete policy implements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Wizard2004;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Collections.Specialized;using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
    {
        #region Mouse/Key events

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MouseDownAxis(Axis axis, PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            if (axis == null)
                return;
            // Hit-testing is skipped for hidden axes, so an invisible axis can never be selected
            // by a click.
            if (axis.Visible && axis.Contains(pt))
            {
                // A linear axis with no plotted data is not selectable, and returning leaves
                // handled false so the caller goes on to test the next axis.
                if (axis is LinearAxis && !(axis as LinearAxis).HasDataPlotted)
                    return;
                // Clearing every other selection first keeps at most one chart element selected at
                // a time.
                DeselectAll();
                axis.Selected = true;
                handled = true;
                axis.SetContextMenu();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MouseDownAxes(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            // Axes are tested in a fixed order: Y, linear X, Y2, then categorical X. Once one call
            // sets handled, the later tests are skipped, so where axes overlap the first in this
            // order wins the click.
            if (this is ILinearYAxis)
                MouseDownAxis((this as ILinearYAxis).YAxis, pt, mouseButton, ref handled);
            if (!handled)
            {
                if (this is ILinearXAxis && (this as ILinearXAxis).XAxis != null)
                    MouseDownAxis((this as ILinearXAxis).XAxis, pt, mouseButton, ref handled);
                if (!handled && this is ILinearY2Axis)
                    MouseDownAxis((this as ILinearY2Axis).Y2Axis, pt, mouseButton, ref handled);

                if (!handled && this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null)
                    MouseDownAxis((this as ICategoricalXAxis).XAxis, pt, mouseButton, ref handled);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MouseDownAxisBreak(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            if (!(this is IAxisBreak))
                return;
            AxisBreak brk = null;
            // The first phase hit-tests the breaks of each linear axis and selects the first break
            // found under the point.
            foreach (LinearAxis axis in LinearAxes) //Selecting an axis break
            {
                if (axis == null) continue;
                brk = axis.AxisBreaks.HitTestAndSelect(pt);
                if (brk == null) continue;
                DeselectAll();
                brk.Selected = true;
                // Resize handles appear only on a left-button selection, so a right click selects
                // the break without arming a resize.
                brk.ShowResizeHandles = mouseButton == MGMouseButtons.Left;
                handled = true;
                return;
            }

            // The second phase runs only when no break was hit. If a break is already selected,
            // the click is recorded as the drag origin and the resize mode is picked from the
            // handle under the point. The event counts as handled only when a handle was actually
            // grabbed.
            brk = GetSelectedAxisBreak(); //Resizing an axis break
            if (brk != null)
            {
                startAxisBreakResizing = pt;
                if (brk.OverTopHandle(pt))
                    brk.ResizeMode = AxisBreak.ResizeModeEnum.Top;
                else if (brk.OverBottomHandle(pt))
                    brk.ResizeMode = AxisBreak.ResizeModeEnum.Bottom;
                else
                    brk.ResizeMode = AxisBreak.ResizeModeEnum.None;
                handled = brk.ResizeMode != AxisBreak.ResizeModeEnum.None;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HoverResult HandleMouseMoveAxisBreak(PointF pt, MGMouseButtons mouseButton)
        {
            AxisBreak selectedBreak = GetSelectedAxisBreak();
            if (selectedBreak == null)
                return null;
            // Returning null when no resize is armed lets HandleMouseMoveAxis fall through to
            // normal axis dragging.
            if (selectedBreak.ResizeMode == AxisBreak.ResizeModeEnum.None)
                return null;
            // During the drag only Offset is updated as a live delta; Height itself is changed
            // only on mouse-up.
            selectedBreak.Offset = GetDH(pt, selectedBreak);
            Invalidate();
            HoverResult res = new HoverResult();
            res.Cursor = selectedBreak.ResizeCursor;
            // The axis format is cloned so the extra decimal place and the disabled auto-format
            // affect only this tooltip, not the axis labels.
            NumberFormat axisNF = (NumberFormat)selectedBreak.Axis.NumberFormat.Clone();
            axisNF.DecimalPlaces++;
            axisNF.CalculatedDecimalPlaces++;
            axisNF.UseAutoFormat = false;
            res.ToolTipText = string.Format(Resources.Axis_Break_0_1, axisNF.FormattedString(selectedBreak.Min, true), axisNF.FormattedString(selectedBreak.Max, true));
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected float GetDH(PointF pt, AxisBreak brk)
        {
            float dh = 0;
            // Growth is measured along the axis direction. X grows to the right and Y grows
            // upward, since screen Y increases downward.
            if (GetSelectedAxisBreakAxis().Dimension == DimensionEnum.X)
                dh = pt.X - startAxisBreakResizing.X;
            else
                dh = startAxisBreakResizing.Y - pt.Y;
            // The bottom handle grows the break when dragged the opposite way, so the sign flips.
            if (brk.ResizeMode == AxisBreak.ResizeModeEnum.Bottom)
                dh = -dh;
            // Example: a drag from X=100 to X=120 on the bottom handle gives dh=-20, doubled to
            // -40 by this setting. With Height 50 and DefaultHeight 30, newHeight is 10, so dh is
            // clamped to -20.
            if (Settings.Current.AxisBreakResizeMode == false)
                dh *= 2;
            float newHeight = brk.Height + dh;
            // Both clamps test the same unclamped newHeight, keeping the resulting height between
            // DefaultHeight and MaxHeight.
            if (newHeight > brk.MaxHeight)
                dh = brk.MaxHeight - brk.Height;
            if (newHeight < brk.DefaultHeight)
                dh = brk.DefaultHeight - brk.Height;
            return dh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HoverResult HandleMouseMoveAxis(PointF pt, MGMouseButtons mouseButton)
        {
            // An armed break resize takes priority over dragging the selected axis.
            HoverResult hoverAxis = HandleMouseMoveAxisBreak(pt, mouseButton);
            if (hoverAxis != null)
                return hoverAxis;
            Axis selectedAxis = GetSelectedAxis();
            if (selectedAxis != null)
            {
                // Bar charts pass their bar display order to the drag; other policies pass null.
                ArrayList displayOrder = this is IBarChartPolicy ? (this as IBarChartPolicy).BarsDisplayOrder : null;
                hoverAxis = selectedAxis.MouseDrag(pt, mouseButton, displayOrder);
                // The chart is redrawn only when the drag produced a hover result.
                if (hoverAxis != null)
                    Invalidate();
                return hoverAxis;
            }
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MouseUpAxis(PointF pt, MGMouseButtons mouseButton)//Axes/Axis mouseUp
        {
            Axis axis = GetSelectedAxis();
            if (axis == null)
                return;

            // An undo entry is recorded only when the axis reports that a value changed during the
            // drag.
            if (axis.MouseUp(pt, mouseButton)) //axis mouse up returns true if a value changed at the end of the drag
                RecalculateAndAddToUndoStack(UndoOperationEnum.Format_Axes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MouseUpAxisBreak(PointF pt, MGMouseButtons mouseButton)
        {
            AxisBreak brk = GetSelectedAxisBreak();
            if (brk != null)
            {
                if (brk.ResizeMode != AxisBreak.ResizeModeEnum.None)
                {
                    // The final delta is recomputed from the release point and folded into Height.
                    // Offset and the mode are then cleared, so the break is no longer in a resize
                    // state.
                    brk.Offset = GetDH(pt, brk);
                    brk.Height = brk.Height + brk.Offset;
                    brk.Offset = 0;
                    brk.ResizeMode = AxisBreak.ResizeModeEnum.None;
                    RecalculateAndAddToUndoStack(UndoOperationEnum.Resize_Axis_Break);
                }
            }
        }
        #endregion


        #region Axis Style Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void RefreshAxesList()
        {
            // Both caches are cleared together. LinearAxes rebuilds lazily on its next read, while
            // Axes rebuilds on every read regardless.
            axesList = null;
            linearAxesList = null;
        }

        protected List<LinearAxis> LinearAxes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (linearAxesList == null)
                    BuildAxesLists();
                return linearAxesList;
            }
        }

        protected List<Axis> Axes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike LinearAxes, this getter rebuilds on each access, which also refreshes the
                // linear list as a side effect.
                BuildAxesLists();
                return axesList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildAxesLists()
        {
            // Axes lists Y, linear X, categorical X, then Y2. The linear list holds the same
            // entries minus the categorical X axis. X axes are added only when non-null, while Y
            // and Y2 are added as returned.
            axesList = new List<Axis>();
            linearAxesList = new List<LinearAxis>();
            if (this is ILinearYAxis)
            {
                axesList.Add((this as ILinearYAxis).YAxis);
                linearAxesList.Add((this as ILinearYAxis).YAxis);
            }
            if (this is ILinearXAxis && (this as ILinearXAxis).XAxis != null)
            {
                axesList.Add((this as ILinearXAxis).XAxis);
                linearAxesList.Add((this as ILinearXAxis).XAxis);
            }
            if (this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null)
                axesList.Add((this as ICategoricalXAxis).XAxis);
            if (this is ILinearY2Axis)
            {
                axesList.Add((this as ILinearY2Axis).Y2Axis);
                linearAxesList.Add((this as ILinearY2Axis).Y2Axis);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetSelectedAxis() //resets scale
        {
            bool dataChanged = false;
            // A selected linear axis gets its computed scale back. Any other case, including no
            // selection, resets the bar gap type to Computed when the policy supports bar gaps.
            LinearAxis axis = GetSelectedAxis() as LinearAxis;
            if (axis != null)
            {
                if (!axis.IsScaleComputed)
                {
                    axis.IsScaleComputed = true;
                    dataChanged = true;
                }
            }
            else
            {
                IBarGaps ibar = this as IBarGaps;
                if (ibar != null && ibar.BarGapType != BarWidthTypeEnum.Computed)
                {
                    ibar.BarGapType = BarWidthTypeEnum.Computed;
                    dataChanged = true;
                }
            }
            // The chart is recalculated and the undo stack touched only when a setting actually
            // changed, so repeated resets add nothing.
            if (dataChanged)
            {
                RecalculateChart();
                Session.UndoStack.MergeOrAdd(this, UndoOperationEnum.Format_Axes);
            }
        }

        public override WizLineStyle DefaultAxisLineStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defaultAxisLineStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                defaultAxisLineStyle = value;
            }
        }

        public float? AxisLineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return axisLineWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { axisLineWidth = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateAxesDefaultStyle(bool resetDefaults = true)
        {

            // If the default width was set explicitly, or defaults are not being reset, that width
            // is used. Otherwise a single width is shown only when value and categorical axes
            // share one, and null signals that they differ; for example, 1 and 2 give null.
            if (!(DefaultAxisLineStyle.Width.IsDefault & resetDefaults))
            {
                AxisLineWidth = DefaultAxisLineStyle.Width.Value;
            }
            else //width is default and we DO reset    
            {
                AxisLineWidth = (this.ChartAppearance.ChartLines.ValueAxes.Width != this.ChartAppearance.ChartLines.CategoricalAxes.Width) ? null : (float?)this.ChartAppearance.ChartLines.ValueAxes.Width;
            }
            // Null axes are skipped because the built list can contain entries the interfaces
            // returned as null.
            foreach (Axis axis in Axes)
            {
                if (axis != null)
                    UpdateDefaultAxisStyle(axis, resetDefaults);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateDefaultAxisStyle(Axis axis, bool resetDefaults = true)
        {
            if (axis is LinearAxis)
            {
                // The shared default width is switched per axis kind before SetDefaults copies it,
                // so value axes and categorical axes each receive their own appearance width.
                if (DefaultAxisLineStyle.Width.IsDefault & resetDefaults)
                    DefaultAxisLineStyle.Width.DefaultValue = ChartAppearance.ChartLines.ValueAxes.Width;
            }
            else
            {
                if (DefaultAxisLineStyle.Width.IsDefault & resetDefaults)
                    DefaultAxisLineStyle.Width.DefaultValue = ChartAppearance.ChartLines.CategoricalAxes.Width;
            }
            axis.AxisLineStyle.SetDefaults(DefaultAxisLineStyle);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateDefaultAxisColor(Axis axis)
        {
            if (axis is LinearAxis)
            {
                LinearAxis axisLv = (axis as LinearAxis);
                // Grid and axis-break line colors come from the chart appearance and exist only on
                // linear axes; every axis takes its line color from the default style.
                axisLv.GridLinesStyle.SetColor(this.ChartAppearance.ChartLines.GridLines.GetDarkColorSubstitute().Color, true);
                axisLv.AxisBreakLinesStyle.SetColor(this.ChartAppearance.ChartLines.AxisBreakLines.GetDarkColorSubstitute().Color, true);
            }
            axis.AxisLineStyle.SetColor(DefaultAxisLineStyle.Color.Value, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisVisible(AxisType aType, bool visible)
        {
            // These setters silently do nothing when the policy has no axis of the requested type.
            Axis axis = GetAxisFromType(aType);
            if (axis != null)
                axis.Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisTickMarksVisible(AxisType aType, bool visible)
        {
            Axis axis = GetAxisFromType(aType);
            // The axis stores hidden flags, so the visible argument is inverted.
            if (axis != null)
                axis.AreTickMarksHidden = !visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisLabelsVisible(AxisType aType, bool visible)
        {
            Axis axis = GetAxisFromType(aType);
            if (axis != null)
                axis.AreLabelsHidden = !visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisTitleVisible(AxisType aType, bool visible)
        {
            Axis axis = GetAxisFromType(aType);
            if (axis != null)
                axis.IsAxisLabelHidden = !visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisTitle(AxisType aType, string title)
        {
            Axis axis = GetAxisFromType(aType);
            if (axis != null)
                axis.Title = title;
        }
        #endregion
    }
}
