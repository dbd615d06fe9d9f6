using System;
using System.Collections;
using System.Collections.Generic;
using Graphics = System.Drawing.Graphics;
using System.Drawing;
using System.Windows;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
#if Ignite
using Wizard2012;
#else
using Wizard2004;
#endif

namespace Wizard2004
{
    public abstract partial class ChartPolicy : IFitTestParameters
    {
        /// <summary>
        /// Return true if the given label can have its color changed
        /// </summary>
        #region IChartPolicyBase members

        public bool IsColorChangeEnable(IWizLabel label)
        {
            bool isColorChange = true;
            string dataSetKey;
            if (label.Parent is LineSegment && (label.Parent as LineSegment).Series.CustomFont.FontColor != null)
            {
                isColorChange = false;
            }
            if (label.Parent is DataPointSegment && (label.Parent as DataPointSegment).Series.CustomFont.FontColor != null)
            {
                isColorChange = false;
            }
            if (label.Parent is DataPointSeries)
            {
                dataSetKey = (label.Parent as DataPointSeries).DataSetKey;

                foreach (DataSets.DataSet dataSet in (this as XYChartPolicy).dataSets)
                {
                    if(dataSet.Name == dataSetKey)
                    { 
                        if (dataSet.CustomFont.FontColor != null)
                        {
                            isColorChange = false;
                        }
                        break;
                    }


                }

            }
            if (label.Parent is Series && (label.Parent as Series).CustomFont.FontColor != null)
            {
                isColorChange = false;
            }
            return isColorChange;
        }

        public bool CancelMoveAction()
        {
            IEnumerator enumerator = Wizard2004.LabelManager.SelectedLabels.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    IWizLabel label = (IWizLabel)enumerator.Current;
                    if (label.IsInGhostMoveMode)
                    {
                        label.EndGhostMoveLabel(true);
                        capture = false;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            if (this is IGrowthLines && (this as IGrowthLines).SelectedGrowthLine != null)
            {
                WizardGrowthLine wizardGrowthLine = (this as IGrowthLines).SelectedGrowthLine;
                if (wizardGrowthLine.LineMovingAction != AdornmentLineActions.None && wizardGrowthLine.LineMovingAction != AdornmentLineActions.InvalidAction)
                {
                    wizardGrowthLine.LineMovingAction = AdornmentLineActions.InvalidAction;
                    wizardGrowthLine.IsInGhostMoveMode = false;
                    return true;
                }

            }
            if (this is IAverageLines && (this as IAverageLines).selectedAverageLine != null)
            {
                AverageLine averageLine = (this as IAverageLines).selectedAverageLine;
                if (averageLine.LineMovingAction != AdornmentLineActions.None && averageLine.LineMovingAction != AdornmentLineActions.InvalidAction)
                {
                    averageLine.LineMovingAction = AdornmentLineActions.InvalidAction;
                    averageLine.IsInGhostMoveMode = false;
                    return true;
                }
            }
            if (this is IBarComparisonLines && (this as IBarComparisonLines).SelectedBarComparisonLine != null)
            {
                BarComparisonLine barComparisonLine = (this as IBarComparisonLines).SelectedBarComparisonLine;
                if (barComparisonLine.LineMovingAction != AdornmentLineActions.None && barComparisonLine.LineMovingAction != AdornmentLineActions.InvalidAction)
                {
                    barComparisonLine.LineMovingAction = AdornmentLineActions.InvalidAction;
                    barComparisonLine.IsInGhostMoveMode = false;
                    return true;
                }

            }
            if (this is ISegmentComparisonLines && (this as ISegmentComparisonLines).SelectedSegmentComparisonLine != null)
            {
                SegmentComparisonLine segmentComparisonLine = (this as ISegmentComparisonLines).SelectedSegmentComparisonLine;
                if (segmentComparisonLine.LineMovingAction != AdornmentLineActions.None && segmentComparisonLine.LineMovingAction != AdornmentLineActions.InvalidAction)
                {
                    segmentComparisonLine.LineMovingAction = AdornmentLineActions.InvalidAction;
                    segmentComparisonLine.IsInGhostMoveMode = false;
                    return true;
                }

            }
            BarBubbleScatterChartPolicy barBubblePolicy = this as BarBubbleScatterChartPolicy;
            if (barBubblePolicy != null)
            {
                Axis axis = barBubblePolicy.GetSelectedAxis();
                if (axis is LinearAxis)
                {
                    LinearAxis linear = axis as LinearAxis;
                    if (linear.DragMode != LinearAxis.AxisDragMode.None)
                    {
                        linear.DragMode = LinearAxis.AxisDragMode.None;
                        return true;
                    }
                }
                else if (axis is CategoricalAxis)
                {
                    CategoricalAxis cat = axis as CategoricalAxis;
                    if (cat.CancelMoveAction())
                        return true;
                }
                AxisBreak axisBreak = barBubblePolicy.GetSelectedAxisBreak();
                if (axisBreak != null && axisBreak.ResizeMode != AxisBreak.ResizeModeEnum.None)
                {
                    axisBreak.ResizeMode = AxisBreak.ResizeModeEnum.None;
                    axisBreak.Offset= 0;
                    return true;
                }
            }
            return false;
        }

        protected void HandleLabelsMoved()
        {
            bool hasColorChanged = false;
            IEnumerator enumerator = Wizard2004.LabelManager.SelectedLabels.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    IWizLabel label = (IWizLabel)enumerator.Current;
                    if (label.IsInGhostMoveMode)
                    {
                        if (capture)
                        {
                            PointF labelLocation = WizLabel.CreateColorLocationPoint(label.GhostRect);
                            label.EndGhostMoveLabel(false);
                            if (IsColorChangeEnable(label))
                            {
                                UpdateLabelColorAtLocation(labelLocation, label);
                            }
                            hasColorChanged = true;
                        }
                        else
                        {
                            label.EndGhostMoveLabel(true);
                        }
                        label.MouseOffset = new PointF(0, 0);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            if (hasColorChanged)
            {
                this.LabelManager.OnLabelsChanged();
                Session.UndoStack.Add(this, UndoOperationEnum.Move_Label);
            }
        }

        /// <summary>
        /// Unselect any previously selected labels if shift or ctrl key is not pressed
        /// Otherwise (if shift or ctrl key is pressed) preserve any previous selection state.
        /// </summary>
        private void UnselectLabels()
        {
            if (!ShiftKey && !CtrlKey)
            {
                // clear labels
                Wizard2004.LabelManager.ClearAllSelectedLabelsExceptLegends();
                // raise event
                Session.RaiseLabelSelectionChanged(this);
            }
        }

        /// <summary>
        /// Select the given label (for ghost-moving)
        /// </summary>
        protected void SelectLabel(PointF pt, IWizLabel lbl)
        {
            mouseDown = true;
            lbl.MouseOffset = new PointF(pt.X - lbl.Location.X, pt.Y - lbl.Location.Y);
            if (CtrlKey)
            {
                lbl.Selected = !lbl.Selected;
            }
            else
            {
                lbl.Selected = true;
            }

            // set the mouse offsets of the newly selected objects
            foreach (IWizLabel label in Wizard2004.LabelManager.SelectedLabels)
                label.MouseOffset = new PointF(pt.X - label.Location.X, pt.Y - label.Location.Y);

            // raise event
            Session.RaiseLabelSelectionChanged(this);
        }

        /// <summary>
        /// Hook. For instance, grids and axes could hook this, and use hit testing to see
        /// if the click occured on a line, allowing the moving of that line (BarGridAlpha).
        /// </summary>
        protected virtual bool HitTestChartObjects(PointF pt)
        {
            return false;
        }

        /// <summary>
        /// Hook. For instance, bar charts could hit test for a segment, in which case we
        /// want the click to result in the select of the segment, and not the select of the
        /// legend.
        /// </summary>
        public virtual ISelectable HitTestSegments(PointF pt)
        {
            return null;
        }

        public void UpdateLabelColorAtLocation(PointF location, IWizLabel label)
        {
            AreaStyle backgroundStyle = GetBackgroundByLocation(location, label as WizLabel);
            if (backgroundStyle != null)
            {
                if (!label.IsColorChanged && !(label.LabelType == LabelTypeEnum.Legend_Item_Label && (this as ILegend).Legend.IsColorChanged))
                {
                    label.Color = backgroundStyle.GetContrastColor();
                }
                label.Opaque = backgroundStyle.IsLabelBackgroundOpaque();
            }
            else
            {
                if (!label.IsColorChanged)
                {
                    if (!(label.LabelType == LabelTypeEnum.Legend_Item_Label && (this as ILegend).Legend.IsColorChanged))
                    {
                        label.Color = WizColor.FieldColor;
                    }
                }
                label.Opaque = false;
            }
        }

        /// <summary>
        /// Gets the AreaStyle of the background at the given location.
        /// </summary>
        protected virtual AreaStyle GetBackgroundByLocation(PointF location, WizLabel label)
        {
            return null;
        }

        protected virtual void HandleChartMouseDown(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            if (handled)
                return;

            // hit test the label manager.
            IWizLabel labelHit = null;
            bool selected = labelManager.HitTestLabels(pt, out labelHit);
            int selectedCount = Wizard2004.LabelManager.SelectedLabels.Count;
            IAxisBreak iAxisBreak;

            if (ShiftKey || CtrlKey || (selectedCount > 1 && selected))
            {
                if (selectedCount <= 0 && NonLabelChartObjectsSelected == true)
                {
                    // If no labels are selected then other chart objects may be
                    HitTestChartObjects(pt);
                    handled = true;
                    return;
                }
                if (labelHit == null)
                {
                    if (selectedCount > 0 && (Wizard2004.LabelManager.SelectedLabels[0] as WizLabel).LabelType == LabelTypeEnum.Legend_Item_Label)
                        HitTestChartObjects(pt);
                    handled = true;
                    return;
                }
                ILegend hitLegend = this as ILegend;
                if (hitLegend != null && hitLegend.Legend.newLegend && labelHit.Parent is Legend.LegendItem)
                {
                    if (selectedCount > 0 && (Wizard2004.LabelManager.SelectedLabels[0] as WizLabel).LabelType != LabelTypeEnum.Legend_Item_Label)
                    {
                        handled = true;
                        return;
                    }
                    if (NonLabelAndLegendChartObjectsSelected == true)
                        DeselectAll();
                    SelectLabel(pt, labelHit);
                }
                else
                {
                    if (NonLabelChartObjectsSelected == true)
                        DeselectAll();
                    SelectLabel(pt, labelHit);
                    if (!ShiftKey && !CtrlKey && Wizard2004.LabelManager.SelectedLabels.Count > selectedCount)
                    {
                        DeselectAll();
                        SelectLabel(pt, labelHit);
                    }
                }
                handled = true;
                return;
            }

            ILegend legend = this as ILegend;
            if (legend != null && legend.Legend.Selected && ObjectSelectionGraphics.ResizeBorderCheck(new RectangleF(legend.Legend.Location, legend.Legend.Size), pt) != ResizeBorder.None)
            {
                legend.Legend.MouseDown(pt, false, false);
                handled = true;
                return;
            }
            if (this is IAxisBreak)
            {
                iAxisBreak = this as IAxisBreak;
                if (iAxisBreak.HitTestAxisBreak(pt))
                {
                    AxisBreak axisBreak = iAxisBreak.GetSelectedAxisBreak();
                    DeselectAllChartObjects();
                    axisBreak.Selected = true;
                    axisBreak.ShowResizeHandles = mouseButton == MGMouseButtons.Left;

                    handled = true;
                    return;
                }
            }

            if (mouseButton != MGMouseButtons.Right)
            {
                DeselectAll();
            }
            else if (!ShiftKey && !CtrlKey && (selectedCount == 1 || SelectedSegments.Count == 1 || (labelHit != null && !labelHit.Selected)))
            {
                CancelMoveAction();
                DeselectAll();
            }

            // if we hit a label, make the selection
            if (labelHit != null)
            {
                if (labelHit.LabelType == LabelTypeEnum.Legend_Item_Label && NonLabelAndLegendChartObjectsSelected == true)
                    DeselectAll();
                else if (labelHit.LabelType != LabelTypeEnum.Legend_Item_Label && NonLabelChartObjectsSelected == true)
                    DeselectAll();

                SelectLabel(pt, labelHit);
                handled = true;
                return;
            }

            // unselect any selected labels
            UnselectLabels();
            // if the legend is selected, then dont hit test things.
            if (legend != null && legend.Legend.Selected && mouseButton == MGMouseButtons.Right)
            {
                // hit test legend
                if (new RectangleF(legend.Legend.Location, legend.Legend.Size).Contains(pt))
                {
                    handled = true;
                    if (legend.Legend.LegendItemsSelected)
                    {
                        if (!legend.Legend.newLegend)
                            EngineToolbarManager.Instance.SetContextMenuFor(legend, WizardMenuID.LegendItemsSelected);
                        else
                            Shell.Window.SetContextMenuFor(legend, WizardMenuID.NewLegendItemsSelected);
                    }
                    else if (legend is Legend)
                        Shell.Window.SetContextMenuFor(legend as Legend, WizardMenuID.ActiveSelectedLegend);
                    else
                        EngineToolbarManager.Instance.SetContextMenuFor(legend.Legend, WizardMenuID.EngineSelectedLegend);
                    return;
                }
            }

            // if we clicked on a chart object, lets let that happen first.
            if (HitTestChartObjects(pt))
            {
                handled = true;
                return;
            }

            DeselectAll();
            EngineToolbarManager.Instance.SetContextMenuFor(this, WizardMenuID.EngineNoCursorSelection);
            Session.RaiseNoChartObjectsSelected(this);
            // if we are still here, lets start a lasso.
            StartLasso(pt);
            handled = true;
        }

        #endregion

        #region Lasso 
        private void StartLasso(PointF pt)
        {
            lasso = true;
            lassoStart = pt;
            lassoRect = new RectangleF(lassoStart, new SizeF(0, 0));
        }
        private void MoveLasso(PointF pt)
        {
            float w = System.Math.Abs(lassoStart.X - pt.X);
            float h = System.Math.Abs(lassoStart.Y - pt.Y);
            float left = System.Math.Min(lassoStart.X, pt.X);
            float top = System.Math.Min(lassoStart.Y, pt.Y);
            lassoRect = new RectangleF(left, top, w, h);

            Invalidate();
        }
        private void FinishLasso(PointF pt)
        {
            labelManager.DragRectSelectLabels(lassoRect);
            lasso = false;
        }
        #endregion

        #region IChartPolicy members

        public void ChartMouseDown(PointF pt, MGMouseButtons mouseButton)
        {
            startPoint = pt;


            SuspendEvents = true;
            bool editButtonHandle = false;
            HandleChartMouseDown(pt, mouseButton, ref editButtonHandle);

            SuspendEvents = false;

            OnSelectedItemChange();
            if (editButtonHandle == true)
                Invalidate();
        }
        #endregion
    }
}
