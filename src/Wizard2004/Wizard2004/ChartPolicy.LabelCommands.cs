using System;
using System.Linq;

namespace Wizard2004
{
    /// <summary>
    /// represents the current chart. It encapsulates axis multilane, maintains the chart's margins, etc.
    /// </summary>
    public abstract partial class ChartPolicy
    {
        /// <summary>
        /// Sets the selected segment.
        /// </summary>
        public virtual void AddSelectedSegmentOrSeries(ISelectable obj)
        {
            // Selecting an item that is already selected still raises the change notification, but
            // the list never gets a duplicate.
            if (SelectedSegments.Contains(obj))
            {
                OnSelectedItemChange();
                return;
            }

            SelectedSegments.Add(obj);

            OnSelectedItemChange();
        }

        /// <summary>
        /// returns true if the count of selected labels is equal or greater than the passed in parameter.
        /// </summary>
        /// <returns></returns>
        private bool ItemsSelectedForFomatting(int minCount)
        {
            // Labels are counted first; legend items are counted only when there are not enough
            // selected labels, and the two counts are never added together.
            if (Wizard2004.LabelManager.SelectedLabels.Count >= minCount)
            {
                return true;
            }
            if (this is ILegend)
            {
                ILegend legend = this as ILegend;
                return legend.Legend.LegendItemsSelectedCount >= minCount;
            }

            return false;
        }

        /// <summary>
        /// call this for all the align buttons.
        /// </summary>
        /// <param name="align"></param>
        public void AlignSelectedItems(AlignTypeEnum align)
        {
            UndoOperationEnum undo;
            // Aligning needs at least two selected items. With fewer, nothing moves and no undo
            // entry is added.
            if (ItemsSelectedForFomatting(2))
            {
                // An align type with no matching case, such as a spacing type, still runs the
                // alignment but records a NoOp undo entry.
                undo = UndoOperationEnum.NoOp;
                switch (align)
                {
                    case AlignTypeEnum.Bottom:
                        undo = UndoOperationEnum.Align_Bottoms;
                        break;
                    case AlignTypeEnum.Centers:
                        undo = UndoOperationEnum.Align_Centers;
                        break;
                    case AlignTypeEnum.Left:
                        undo = UndoOperationEnum.Align_Lefts;
                        break;
                    case AlignTypeEnum.Middles:
                        undo = UndoOperationEnum.Align_Middles;
                        break;
                    case AlignTypeEnum.Right:
                        undo = UndoOperationEnum.Align_Rights;
                        break;
                    case AlignTypeEnum.Top:
                        undo = UndoOperationEnum.Align_Tops;
                        break;
                }
                // Labels are aligned first and then legend items, and only after both is a single
                // undo entry added for the whole command.
                Wizard2004.LabelManager.AlignSelected(align, this);
                if (this is ILegend)
                {
                    ILegend legend = this as ILegend;
                    legend.Legend.AlignSelected(align);
                }
                LabelManager.OnLabelsChanged();
                Session.UndoStack.Add(this, undo);
            } // if ItemsSelectedForFormatting
        } // AlignSelectedItems

        /// <summary>
        /// call this for the space horizontally and vertically buttons.
        /// </summary>
        /// <param name="align"></param>
        public void SpaceSelectedItems(AlignTypeEnum align)
        {
            UndoOperationEnum undo;
            // Equal spacing needs at least three items, because two items have only one gap and
            // nothing to equalise.
            if (ItemsSelectedForFomatting(3))
            {
                // Any align type other than HorizontalSP or VerticalSP is recorded as a NoOp undo
                // entry.
                undo = UndoOperationEnum.NoOp;
                if (align == AlignTypeEnum.HorizontalSP)
                {
                    undo = UndoOperationEnum.Make_Horizontal_Spacing_Equal;
                }
                else if (align == AlignTypeEnum.VerticalSP)
                {
                    undo = UndoOperationEnum.Make_Vertical_Spacing_Equal;
                }
                Wizard2004.LabelManager.SpaceSelected(align, this);
                if (this is ILegend)
                {
                    ILegend legend = this as ILegend;
                    legend.Legend.SpaceSelected(align);
                }
                LabelManager.OnLabelsChanged();
                Session.UndoStack.Add(this, undo);
            }
        }

        /// <summary>
        /// handles the data selection changed and then invalides the chart.
        /// You can put any logic that you want to be called down inside the HandleDataSelectionChanged method.
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="startColIndex"></param>
        /// <param name="endRowIndex"></param>
        /// <param name="endColIndex"></param>
        public virtual void DataSelectionChanged(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            // The chart is invalidated whatever the override returns; the bool result is ignored
            // here.
            HandleDataSelectionChanged(startRowIndex, startColIndex, endRowIndex, endColIndex);
            Invalidate();
        }

        protected virtual bool HandleDataSelectionChanged(int startRowIndex,
                                             int startColIndex,
                                             int endRowIndex,
                                             int endColIndex)
        {
            return false;
        }

        /// <summary>
        /// called when the active item has changed.
        /// </summary>
        public void OnSelectedItemChange()
        {
            Wizard2004.LabelManager.EnableAlignmentButtonsForLegendItems(this);

            // While events are suspended the spreadsheet selection is not synced, but the segment
            // selection event is still raised.
            if (!SuspendEvents)
            {
                UpdateSpreadsheetSelection();
            }

            Session.RaiseSegmentSelectionChanged(this);
        }

        /// <summary>
        /// gets/sets the zoom level of the chart.
        /// </summary>
        public double ZoomPercentage
        {
            get { return zoomPercentage; }
            set { zoomPercentage = value; }
        }

        /// <summary>
        /// call this to perform a best fit font!
        /// </summary>
        public void RunBestFitFont()
        {
            // The fit test needs labels that can move, so the lock is lifted for the calculation
            // and the caller's lock state is put back afterwards; this undo entry is added even
            // when nothing changed.
            bool LabelsLockedFlag = labelsLocked;
            UnlockLabels();
            LabelManager.CalculateLabels();
            MaximumFontPoint = labelManager.FitTestLabels();
            // This restores the field directly instead of calling LockLabels, so a chart that was
            // unlocked before stays unlocked.
            labelsLocked = LabelsLockedFlag;
            Invalidate();

            Session.UndoStack.Add(this, UndoOperationEnum.Best_Fit_Font);

        }

        /// <summary>
        /// calls a fit test on the labels.
        /// </summary>
        public void AutoRecalcFitTest()
        {
            AutoRecalcFitTest(true);
        }

        public void AutoRecalcFitTest(bool addToUndo)
        {
            Shell.Logger.LogDebugMessage("Activating AutoRecalcFitTest");
            if (addToUndo)
            {
                labelsLocked = !labelsLocked;
            }
            else
            {
                labelsLocked = true;
            }
            Shell.Window.SetToolEnabled("AutoMoveOn", labelsLocked);
            Shell.Window.SetToolEnabled("AutoMoveOff", !labelsLocked);
            // Manual mode keeps labels where the user dragged them, so the labels are recalculated
            // and fit-tested only when automatic placement has just been switched on.
            if (labelsLocked==false)
            {
                this.LabelManager.CalculateLabels();
                MaximumFontPoint = labelManager.FitTestLabels();
                Invalidate();
            }
            // Toggle only when undo is wanted; a caller passing false always forces manual mode,
            // so replaying an undo step never flips the state twice.
            if (addToUndo && !Session.IsUndoOperationInProgress)
            {
                Session.UndoStack.Add(this, labelsLocked ? UndoOperationEnum.ManualMove_Mode : UndoOperationEnum.AutoMove_Mode);
            }
        }

        /// <summary>
        /// locks the labels.
        /// </summary>
        public void LockLabels()
        {
            labelsLocked = true;
        }

        /// <summary>
        /// unlocks the labels.
        /// </summary>
        public void UnlockLabels()
        {
            labelsLocked = false;
        }

        public bool LabelsLocked
        {
            get { return labelsLocked; }
            set { labelsLocked = value; }
        }

        /// <summary>
        /// designed to ignore case when spell checking.
        /// If the string exists already, it ignores the adding for the one currently
        /// being currently used.
        /// </summary>
        /// <returns></returns>
        protected bool GetSpellCheckStrings(ISpellChecker SpellChecker)
        {
            IBubbleChart bubbleChart;
            ICategoricalXAxis categoricalChart;
            ILinearXAxis linearBBChart;

            if (this is IBubbleChart)
            {
                // Bubble Bar Chart Only
                bubbleChart = (IBubbleChart)this;
                if (bubbleChart.ReferenceBubbleTitle != null)
                    SpellChecker.AddToStringMap(bubbleChart.ReferenceBubbleTitle, bubbleChart);
            }
            if (this is ICategoricalXAxis)
            {
                // Horizontal Chart Only
                categoricalChart = (ICategoricalXAxis)this;

                if (categoricalChart.XAxis != null)
                    SpellChecker.AddToStringMap(categoricalChart.XAxis.Title, categoricalChart.XAxis);
            }
            if (this is ILinearYAxis)
            {
                // Bubble Bar and Scatter
                ILinearYAxis linearYChart = (ILinearYAxis)this;
                SpellChecker.AddToStringMap(((Axis)linearYChart.YAxis).Title, linearYChart.YAxis);

                for (int i = 0; i < linearYChart.YAxis.AverageLines.Count; ++i)
                {
                    AverageLine avgLine = linearYChart.YAxis.AverageLines[i] as AverageLine;
                    SpellChecker.AddToStringMap(avgLine.Title, avgLine);
                }
            }

            if (this is ILinearY2Axis)
            {
                // Bubble Bar and Scatter
                ILinearY2Axis linearY2Chart = (ILinearY2Axis)this;

                SpellChecker.AddToStringMap(((Axis)linearY2Chart.Y2Axis).Title, linearY2Chart.Y2Axis);

                for (int i = 0; i < linearY2Chart.Y2Axis.AverageLines.Count; ++i)
                {
                    AverageLine avgLine = linearY2Chart.Y2Axis.AverageLines[i] as AverageLine;
                    SpellChecker.AddToStringMap(avgLine.Title, avgLine);
                }
            }

            if (this is ILinearXAxis)
            {
                // Bubble Bar, Scatter
                linearBBChart = (ILinearXAxis)this;

                if (linearBBChart.XAxis != null)
                {
                    // Only horizontal bb has xaxis really, but we have to save it first since we aren't saving the interface.
                    SpellChecker.AddToStringMap(((Axis)linearBBChart.XAxis).Title, linearBBChart.XAxis);

                    for (int i = 0; i < linearBBChart.XAxis.AverageLines.Count; ++i)
                    {
                        AverageLine avgLine = linearBBChart.XAxis.AverageLines[i] as AverageLine;
                        SpellChecker.AddToStringMap(avgLine.Title, avgLine);
                    }
                }
            }

            for (int i = 0; i < chartDataArray.RowCount; ++i)
            {
                for (int j = 0; j < chartDataArray.ColumnCount; ++j)
                {
                    DataCell cell = chartDataArray[i, j];
                    if (cell != null)
                    {
                        string stringVal = cell.Value as string;
                        // Cells starting with "=SIGMA" are left out of the check. Non-string and
                        // empty values are skipped, so numeric data is never passed to the spell
                        // checker.
                        if (stringVal != null && stringVal.Length > 0 && !stringVal.StartsWith("=SIGMA") )
                        {
                            // A new Segment only carries the cell's row and column, so a
                            // correction can be written back to the same cell of chartDataArray.
                            Segment sg = new Segment();
                            sg.RowIndex = i;
                            sg.ColumnIndex = j;

                            SpellChecker.AddToStringMap(stringVal, sg);
                        }
                    }
                }
            }
 
            //Add all the labels for the chart.
            foreach (IWizLabel label in Wizard2004.LabelManager.Labels)
            {
                // Only labels whose text the user has edited are checked; generated label text is
                // left out.
                if (label.IsTextChanged)
                {
                    SpellChecker.AddToStringMap(label.Text, label);
                }
            }

            // Returns false when the checker has no words. CheckSpelling then stops without
            // running the check.
            return SpellChecker.StringMap.Count > 0;

        }
        
        /// <summary>
        /// spell checks the labels.
        /// </summary>
        public void CheckSpelling(ISpellChecker spellChecker)
        {
            bool changedCells = false;
            bool modifiedLabels = false;
            try
            {
                //Get all the strings required for a spell check!
                if (!GetSpellCheckStrings(spellChecker))
                {
                    return;
                }

                int misspelled = 0;
                SpellCheckString[] badStrings = spellChecker.RunSpellCheck(out misspelled);

                if (misspelled > 0 && badStrings != null)
                {
                    //loop through each of the modified spell check strings and change the appropriate cells and labels.
                    foreach (SpellCheckString badStr in badStrings)
                    {
                        if (badStr.Modified)
                        {
                            if (badStr.Parent is IWizLabel)
                            {
                                ((IWizLabel)badStr.Parent).SetText(badStr.Text, true);
                                modifiedLabels = true;
                            }

                            if (badStr.Parent is ISegment)
                            {
                                ISegment ib = (ISegment)badStr.Parent;

                                chartDataArray[ib.RowIndex, ib.ColumnIndex].Value = badStr.Text;
                                changedCells = true;
                            }

                            if (badStr.Parent is Axis)
                            {
                                ((Axis)badStr.Parent).Title = badStr.Text;
                                modifiedLabels = true;
                            }

                            if (badStr.Parent is AverageLine)
                            {
                                ((AverageLine)badStr.Parent).Title = badStr.Text;
                                modifiedLabels = true;
                            }

                            // A changed reference bubble title sets neither flag, so it gets no
                            // refresh and no undo entry of its own.
                            if (badStr.Parent is IBubbleChart)
                            {
                                ((IBubbleChart)badStr.Parent).ReferenceBubbleTitle = badStr.Text;
                            }
                        }
                    }
                    // A changed cell rebuilds the spreadsheet and the chart policy, which also
                    // covers changed labels, so the lighter label refresh runs only when no cell
                    // changed.
                    if (changedCells)
                    {
                        UpdateSpreadSheet();
                        UpdateChartPolicy();
                    }
                    else if (modifiedLabels)
                    {
                        RefreshChartLabels();
                    }
                }
            }
            finally
            {
                Invalidate();

                // Cell edits take priority: a run that changed both cells and labels records only
                // the sheet-data undo operation.
                if (changedCells )
                {
                    Session.UndoStack.Add(this, UndoOperationEnum.Sheet_Data_Changed_On_Spell_Check);
                }
                else if (modifiedLabels)
                {
                    Session.UndoStack.Add(this, UndoOperationEnum.Label_Text_Changed_On_Spell_Check);
                }
            }
        }

        /// <summary>
        /// smart places the selected labels.
        /// </summary>
        public void SmartPlaceSelectedLabels()
        {
            LabelManager.SmartPlace();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// smart places all the labels that are not placed yet.
        /// </summary>
        public void SmartPlaceAllUnplacedLabels()
        {
            LabelManager.SmartPlaceAllUnplaced();
        }

        /// <summary>
        /// removes the selected labels from the other group.
        /// </summary>
        public void RemoveSelectedLabelsFromOther()
        {
            labelManager.RemoveFromOther();
            Wizard2004.LabelManager.ClearAllSelectedLabels();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// removes all the labels from the other group.
        /// </summary>
        public void RemoveAllLabelsFromOther()
        {
            // Here the selection is cleared before the labels are removed.
            // RemoveSelectedLabelsFromOther needs the selection while it removes, so it clears
            // afterwards.
            Wizard2004.LabelManager.ClearAllSelectedLabels();
            labelManager.RemoveAllFromOther();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// annotates the selected labels.
        /// </summary>
        public void AnnotateSelectedLabels()
        {
            LabelManager.Annotate();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// annotates all the labels that are not placed yet.
        /// </summary>
        public void AnnotateAllUnplacedLabels()
        {
            labelManager.AnnotateAllUnplaced();
        }

        /// <summary>
        /// places the selected manual labels.
        /// </summary>
        public void PlaceSelectedManualLabels()
        {
            LabelManager.Place();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// places all the manual labels.
        /// </summary>
        public void PlaceAllManualLabels()
        {
            LabelManager.PlaceAllManual();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// restores the selected labels.
        /// </summary>
        public void RestoreSelectedLabels()
        {
            LabelManager.Restore();
            LabelManager.UpdateUIDisplay();
        }

        /// <summary>
        /// restores all the labels.
        /// </summary>
        public void RestoreAllLabels()
        {
            LabelManager.RestoreAll();
        }

        public void SetSelectedLabelsHorizontal()
        {
            // The angle is in degrees: 0 is horizontal, -90 vertical and -45 slanted.
            LabelManager.Rotate(0);
        }

        public void SetSelectedLabelsVertical()
        {
            LabelManager.Rotate(-90);
        }

        public void SetSelectedLabelsSlanted()
        {
            LabelManager.Rotate(-45);
        }

        public void SetSelectedLabelsAsianVertical()
        {
            LabelManager.SetAsianVertical();
        }

        public void SetSelectedLabelsAlignment(TextAlignment alignment)
        {
            LabelManager.SetSelectedLabelsAlignment(alignment);
        }

        public void BoldSelectedLabels(bool add)
        {
            // A style change can widen a label. If a selected label then needs more left margin,
            // the chart is recalculated and an undo entry is added.
            LabelManager.Bold(add);
            RecalculateIfLeftMarginAdjustmentNeeded();
        }

        public void ItalicSelectedLabels(bool add)
        {
            LabelManager.Italic(add);
            RecalculateIfLeftMarginAdjustmentNeeded();
        }

        public void UnderlineSelectedLabels(bool add)
        {
            LabelManager.Underline(add);
            RecalculateIfLeftMarginAdjustmentNeeded();
        }

        public void IncreaseFontSelectedLabels()
        {
            LabelManager.IncreaseFontSize();
            RecalculateIfLeftMarginAdjustmentNeeded();
        }

        public void DecreaseFontSelectedLabels()
        {
            LabelManager.DecreaseFontSize();
            RecalculateIfLeftMarginAdjustmentNeeded();
        }

        /// <summary>
        /// recalculates the chart when one of the selected labels needs the left margin to be adjusted.
        /// </summary>
        public void RecalculateIfLeftMarginAdjustmentNeeded()
        {
            // Only selected items that are IWizLabel are tested. The chart is recalculated at most
            // once, even when several labels need more margin.
            if (Wizard2004.LabelManager.SelectedLabels.OfType<IWizLabel>().Any(label => NeedLeftMarginAdjustmentForLabel(label)))
            {
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Format_Chart);
            }
        }
    }
}
