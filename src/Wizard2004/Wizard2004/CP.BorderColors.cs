/*
 * Applies colors and dash patterns chosen in a picker to whichever chart element is selected: line
 * series, growth, bar-comparison and segment-comparison lines, average and vertical lines, axes,
 * scatter data and regression lines, and reference bubbles. Most handlers find their target by
 * casting chartPolicy to a capability interface or by calling a selection getter, and they return
 * quietly when there is none. They turn the picker input into a WizColor through ClearColor and
 * usually finish with RecalculateAndPushIntoUndoStack. The value Resources.auto switches an
 * element back to automatic or default state instead of storing a custom color. The bubble menu
 * methods copy bubble state into toolbar check states, and CP itself is a singleton reached
 * through Controller.
 */
using System;
using System.Windows.Forms;
using Wizard2004.Properties;
using System.Drawing;

namespace Wizard2004
{
    public partial class CP
    {
        /// <summary>
        /// A null color resets the border. Otherwise IsCustom is set before the color is assigned,
        /// so the border never holds a custom color while still flagged as non-custom.
        /// </summary>
        private void SelectShadingPatternBorderColor(AreaStyleMuliselect shadingPatternStyle, WizColor color)
        {
            if (color == null)
                shadingPatternStyle.Border.Reset();
            else
            {
                shadingPatternStyle.Border.IsCustom = true;
                shadingPatternStyle.Border.Color = color;
            }
        }

        private void SelectAnyLineSerie_BorderColor(string strColor, object value)
        {
            // ClearColor runs even for the auto value, but the auto branch ignores its result.
            // Only ColorIsCustom is cleared, and the Color already stored stays in the style.
            WizColor selectedcolor = ClearColor(strColor, value);

            if (Resources.auto.Equals(value))
            {
                selectedLineSeriesStyle.ColorIsCustom = false;
            }
            else
            {
                selectedLineSeriesStyle.Color = selectedcolor;
                selectedLineSeriesStyle.ColorIsCustom = true;
            }

            // Update the border color.
            ChangeColorForSelectedLineSerie();
        }

        private void SelectTheGrowthLine_BorderColor(string strColor, object value)
        {
            // The as-cast gives null when the current policy has no growth lines, and that makes
            // the call a no-op. The same holds when no growth line is selected, and in both cases
            // no undo entry is recorded.
            IGrowthLines TolGrowthPolicy = chartPolicy as IGrowthLines;

            if (TolGrowthPolicy == null)
                return;
            if (TolGrowthPolicy.SelectedGrowthLine == null)
                return;
            WizColor selectedcolor = ClearColor(strColor, value);
            if (!Resources.auto.Equals(value))
            {
                // The clone keeps the line's style from sharing an instance with ClearColor's
                // result. Status Modified marks the line as user-colored, while the auto branch
                // leaves the stored color as it is and only flips the status to Automatic.
                TolGrowthPolicy.SelectedGrowthLine.Style.Color.Value = (WizColor)selectedcolor.Clone();
                TolGrowthPolicy.SelectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;
            }
            else
            {
                TolGrowthPolicy.SelectedGrowthLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Growth_Line_Color);
        }

        /// <summary>
        /// Follows the same steps as the growth-line handler, but for the selected bar comparison
        /// line and with its own undo operation.
        /// </summary>
        private void SelectTheBarComparisonLine_BorderColor(string strColor, object value)
        {
            IBarComparisonLines TolBarComparisonPolicy = chartPolicy as IBarComparisonLines;

            if (TolBarComparisonPolicy == null)
                return;

            if (TolBarComparisonPolicy.SelectedBarComparisonLine == null)
                return;

            WizColor selectedcolor = ClearColor(strColor, value);

            if (!Resources.auto.Equals(value))
            {
                TolBarComparisonPolicy.SelectedBarComparisonLine.Style.Color.Value = (WizColor)selectedcolor.Clone();
                TolBarComparisonPolicy.SelectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;
            }
            else
            {
                TolBarComparisonPolicy.SelectedBarComparisonLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Bar_Comparison_Line_Color);
        }

        /// <summary>
        /// Follows the same steps as the growth-line handler, but for the selected segment
        /// comparison line.
        /// </summary>
        private void SelectTheSegmentComparisonLine_BorderColor(string strColor, object value)
        {
            ISegmentComparisonLines TolSegmentPolicy = chartPolicy as ISegmentComparisonLines;

            if (TolSegmentPolicy == null)
                return;
            if (TolSegmentPolicy.SelectedSegmentComparisonLine == null)
                return;
            WizColor selectedcolor = ClearColor(strColor, value);
            if (!Resources.auto.Equals(value))
            {
                TolSegmentPolicy.SelectedSegmentComparisonLine.Style.Color.Value = (WizColor)selectedcolor.Clone();
                TolSegmentPolicy.SelectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;
            }
            else
            {
                TolSegmentPolicy.SelectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Segment_Comparison_Line_Color);
        }

        private void SelectAnyAverageLine_BorderColor(string strColor, object value)
        {
            IAverageLines plotpolicy = chartPolicy as IAverageLines;
            // if there's no chart policy, we can't set averageLine border directly,

            if (plotpolicy == null)
            {
                return;
            }

            AverageLine averageLine = plotpolicy.selectedAverageLine;
            // if there's no Average Line selected, we also can't set averageLine border directly,
            if (averageLine == null)
            {
                return;
            }

            // No auto branch here: whatever ClearColor returns, including for the auto value, is
            // stored directly and without a clone.
            averageLine.Style.Color.Value = ClearColor(strColor, value);
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Average_Line_Color);
        }

        private void SelectTheVerticalLineStyle_BorderColor(string strColor, object value)
        {
            IVerticalLines plotpolicy = chartPolicy as IVerticalLines;
            // if there's no chart policy, we can't set line box border directly,
            if (plotpolicy == null)
            {
                return;
            }

            VerticalLine selectedLine = plotpolicy.SelectedVerticalLine;
            // if there's no Vertical Line selected, we also can't set line border directly,
            if (selectedLine == null)
            {
                return;
            }

            // As with average lines, the ClearColor result is stored for every value, with no
            // clone and no separate automatic state.
            selectedLine.Style.Color.Value = ClearColor(strColor, value);
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Vertical_LineColor);
        }

        private void SelectTheAxis_BorderColor(string strColor, object value)
        {
            Axis selectedAxis = GetSelectedAxis();

            if (selectedAxis == null)
                return;

            // The axis keeps an IsDefault flag next to its color. For auto, only the flag is set
            // and the previous Value is left in place, so clearing the flag later would bring that
            // color back.
            if (!Resources.auto.Equals(value))
            {
                selectedAxis.AxisLineStyle.Color.IsDefault = false;
                selectedAxis.AxisLineStyle.Color.Value = ClearColor(strColor, value);
            }
            else
            {
                selectedAxis.AxisLineStyle.Color.IsDefault = true;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
        }

        private void SelectTheCategory_BorderColor(string strColor, object value)
        {
            // The color is cloned so the style does not share its instance with the picker's
            // result.
            WizColor selectedcolor = (WizColor)ClearColor(strColor, value).Clone();
            // The cloned color replaces the series color. It is then pushed to the scatter data
            // line with UseColor and recorded under Apply_Color.
            selectedDataSetSegmentsStyle.Series.Color = selectedcolor;
            ApplyStyleToScatterDataLine(Controller.selectedDataSetSegmentsStyle, ApplyStyleOptions.UseColor, UndoOperationEnum.Apply_Color, false);
        }

        private void SelectTheRegression_InnerBorderColor(string strColor, object value)
        {
            // A data-set segment style takes priority over a standalone regression style, so if
            // both are set only the data set's regression line changes. If neither is set, nothing
            // happens and the clone is discarded.
            WizColor selectedcolor = (WizColor)ClearColor(strColor, value).Clone();
            if (selectedDataSetSegmentsStyle != null)
            {
                selectedDataSetSegmentsStyle.RegressionLine.Color = selectedcolor;
                ApplyStyleToScatterRegressionLine(Controller.selectedDataSetSegmentsStyle.RegressionLine, ApplyStyleOptions.UseColor, UndoOperationEnum.Apply_Color, null, null, false);
            }
            else if (selectedRegressionLineStyle != null)
            {
                selectedRegressionLineStyle.Color = selectedcolor;
                ApplyStyleToScatterRegressionLine(Controller.selectedRegressionLineStyle, ApplyStyleOptions.UseColor, UndoOperationEnum.Apply_Color, null, null, false);
            }
        }

        public void SetSelectedReferenceBubbleMenuItems()
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();
            if (selectedBubble == null)
                return;

            // The auto-border item is checked when the border is not custom. The reset tool is
            // checked only when the border is both visible and custom, the invisible tool is
            // checked when the border is hidden, and the style item receives the dash style as an
            // int.
            Shell.Window[Resources.uniqueIDAutoBubbleBorderColor].Checked = !selectedBubble.IsBubbleBorderCustom();
            (Shell.Window.Tools[Resources.refResetBubbleStyleTool] as UIToolItem).Checked = selectedBubble.IsBorderVisible == true && selectedBubble.IsBubbleBorderCustom() == true;
            (Shell.Window.Tools[Resources.refBorderInvisibleTool] as UIToolItem).Checked = selectedBubble.IsBorderVisible == false;
            Shell.Window[Resources.uniqueIDBubbleBorderStyle].Value = (int)selectedBubble.bubble.Style.Border.Style;
        }

        #region Border Color Functions

        private void SelectReferenceBubble_BorderColor(string strColor, object value)
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();
            if (selectedBubble == null)
                return;

            // autoColor stays true only for the auto value. Its negation is passed to
            // SetBubbleColor as the custom flag, so the default color is stored with false and a
            // picked color with true.
            bool autoColor = true;

            WizColor selectedColor;
            if (!Resources.auto.Equals(value))
            {
                autoColor = false;
                selectedColor = (WizColor)ClearColor(strColor, value).Clone();
            }
            else
            {
                selectedColor = selectedBubble.DefaultBubbleColor;
            }

            selectedBubble.SetBubbleColor(selectedColor, !autoColor);
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Reference_Bubble_Style_Changed);
        }

        private void SelectReferenceBubble_Border_Pattern(string strStyle, object value)
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();
            if (selectedBubble == null)
                return;

            bool autoPattern = true;

            PatternStyle pattern;
            if (!Resources.auto.Equals(value))
            {
                autoPattern = false;
                // Same scheme as the color handler: the auto value uses the bubble's
                // DefaultPattern as non-custom, and any other value uses a clone of the SetPattern
                // result as custom.
                pattern = (PatternStyle)SetPattern(strStyle, value).Clone();
            }
            else
            {
                pattern = selectedBubble.DefaultPattern;
            }

            selectedBubble.SetBubblePattern(pattern, !autoPattern);
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Reference_Bubble_Style_Changed);
        }
        #endregion

        #region Menu functions
        private void ReferenceBubbleBorderColor(string strColor, object value)
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();

            if (selectedBubble != null)
            {
                // set the selected color to selected bubble border
                WizColor selectedColor;
                // For the auto value the work goes to ReferenceBubbleBorderAuto, which records its
                // own undo entry. The early return keeps a second entry from being pushed.
                if (!Resources.auto.Equals(value))
                {
                    selectedColor = (WizColor)ClearColor(strColor, value).Clone();
                }
                else
                {
                    // Reset the value to default
                    ReferenceBubbleBorderAuto();
                    return;
                }
                selectedBubble.SetBubbleBorderColor(selectedColor, true);
                // A picked color means the border is no longer automatic, so the auto-border item
                // is unchecked to match SetBubbleBorderColor's custom flag.
                Shell.Window[Resources.uniqueIDAutoBubbleBorderColor].Checked = false;
                RecalculateAndPushIntoUndoStack(UndoOperationEnum.Reference_Bubble_Style_Changed);
            }
        }

        public void ReferenceBubbleBorderAuto(bool reset = true)
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();

            if (selectedBubble != null)
            {
                // With reset false, the reset tool's check state is left unchanged and only the
                // border-reset steps below run.
                if (reset)
                    (Shell.Window.Tools[Resources.refResetBubbleStyleTool] as UIToolItem).Checked = true;
                // The border itself is reset only while the invisible-border tool is unchecked;
                // otherwise this call changes the reset tool's check state and records an undo
                // entry.
                if (!(Shell.Window.Tools[Resources.refBorderInvisibleTool] as UIToolItem).Checked)
                {
                    // The style and black-border items are unchecked before ResetBubbleBorder
                    // runs.
                    Shell.Window[Resources.uniqueIDBubbleBorderStyle].Checked = false;
                    Shell.Window[Resources.uniqueIDBlackBorder].Checked = false;
                    selectedBubble.ResetBubbleBorder();
                }

                RecalculateAndPushIntoUndoStack(UndoOperationEnum.Reference_Bubble_Style_Changed);
            }
        }

        public void ReferenceBubbleBorderVisible(bool visible)
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();

            if (selectedBubble != null)
            {
                // The auto-border item is cleared on both paths. Showing the border disables the
                // style item and checks the black-border item, while hiding it unchecks the
                // blue-border item and checks the style item.
                Shell.Window[Resources.uniqueIDAutoBubbleBorderColor].Checked = false;
                if (visible)
                {
                    Shell.Window[Resources.uniqueIDBubbleBorderStyle].Enabled = false;
                    Shell.Window[Resources.uniqueIDBlackBorder].Checked = true;
                }
                else
                {
                    Shell.Window[Resources.uniqueIDBlueBorder].Checked = false;
                    Shell.Window[Resources.uniqueIDBubbleBorderStyle].Checked = true;
                }
                selectedBubble.SetBorderToVisible(visible);
                RecalculateAndPushIntoUndoStack(UndoOperationEnum.Reference_Bubble_Style_Changed);
            }
        }

        public void ReferenceBubbleBorderStyleChanged()
        {
            ReferenceBubble selectedBubble = GetSelectedRefBubble();

            if (selectedBubble == null)
                return;

            // A null Value means no dash style is chosen in the toolbar, so nothing is applied or
            // recorded.
            if (Shell.Window[Resources.uniqueIDBubbleBorderStyle].Value == null)
                return;

            // The value is read back as a DashStyle, the same enum that
            // SetSelectedReferenceBubbleMenuItems writes into this item as an int.
            var borderStyle = (System.Drawing.Drawing2D.DashStyle)Shell.Window[Resources.uniqueIDBubbleBorderStyle].Value;

            // If the chosen style equals the current one, nothing changes and no undo entry is
            // recorded. For example, reselecting Dash on a dashed border does nothing.
            if (selectedBubble.bubble.Style.Border.Style != borderStyle)
            {
                selectedBubble.SetBubbleBorder(borderStyle, true);
                // Re-applies the toolbar state for the bubble's current visibility, because
                // setting a new dash style may change which border items should be checked or
                // enabled.
                // This call also records the single undo entry for the change.
                ReferenceBubbleBorderVisible(selectedBubble.IsBorderVisible);
            }
        }

        #endregion

        /// <summary>
        /// Every caller, including handlers that pass Controller's own fields, reaches the single
        /// instance created in the static constructor.
        /// </summary>
        public static CP Controller
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The private constructor stops other code from creating more controllers, so instance
        /// stays the only one.
        /// </summary>
        private CP()
        {
        }

        static CP()
        {
            // The static constructor runs once, before Controller is first read, so instance is
            // set before any access.
            instance = new CP();
        }

        /// <summary>
        /// The handlers above read the policy from Session through this property, not through the
        /// public ChartPolicy below.
        /// </summary>
        protected IChartPolicy chartPolicy
        {
            get
            {
                return Session.ChartPolicy;
            }
        }

        public IChartPolicy ChartPolicy
        {
            get
            {
                // The as-cast returns null when the active project does not implement
                // IChartPolicy.
                return Shell.ActiveProject as IChartPolicy;
            }
        }

        /// <summary>
        /// A direct cast, so an InvalidCastException is thrown if Shell.Window is not an
        /// EngineToolbarManager.
        /// </summary>
        private EngineToolbarManager authManager
        {
            get
            {
                return (EngineToolbarManager)Shell.Window;
            }
        }

        /// <summary>
        /// Returns the same window through the same direct cast as authManager.
        /// </summary>
        private EngineToolbarManager tolMgr
        {
            get
            {
                return (EngineToolbarManager)Shell.Window;
            }
        }
    }
}
