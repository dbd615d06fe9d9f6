/*
 * Applies rotation, restoration, selection and font changes to the chart's labels, working over
 * the shared selectedLabels and allLabels collections. User actions such as Rotate and most
 * restore variants first change a set of labels. Then, only if at least one label changed, they
 * add a matching undo entry against this.chart. The restore paths share RestoreLabels, which
 * recalculates the chart and refits labels once after anything was restored. Selection methods
 * rebuild or clear selectedLabels, then raise the session's selection-changed event and invalidate
 * the chart so views redraw.
 */
namespace Wizard2004
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        /// <summary>
        /// Rotates each selectable selected label by angle and refits its font. For Y and Y2 axis
        /// titles it also stores the angle on the parent axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rotate(int angle)
        {
            bool rotated = false;
            IFitTestParameters parameters = this.chart;
            foreach (IWizLabel current in selectedLabels)
            {
                if (!current.IsSelectable)
                {
                    continue;
                }
                // For series labels on bubble or scatter charts, the parent series resets its
                // label home rect before rotating. On other chart types, or when the parent is not
                // the matching series type, nothing is reset.
                if (current.LabelType == LabelTypeEnum.Series_Label)
                {
                    if (this.chart is BubbleChartPolicy)
                    {
                        BubbleSeries bubbleSeries = current.Parent as BubbleSeries;
                        if (bubbleSeries != null)
                        {
                            bubbleSeries.ResetLabelHomeRect();
                        }
                    }
                    else if (this.chart is ScatterChartPolicy)
                    {
                        ScatterSeries scatterSeries = current.Parent as ScatterSeries;
                        if (scatterSeries != null)
                        {
                            scatterSeries.ResetLabelHomeRect();
                        }
                    }
                }
                current.Rotate(angle, parameters, true);
                // Font fit limits come from the chart itself, which serves as the
                // IFitTestParameters for both the rotate and the fit call.
                current.FitOrSmartPlace(parameters.MaximumFontPoint, parameters.FitTestMinimumFontSize, parameters.FitTestFontSizeDecrement, parameters.FitTestFontSizeSpread, parameters.FitTestSmartPlaceMinimumFontSize);
                rotated = true;
                if ((current.LabelType == LabelTypeEnum.Y_Axis_Title_Label) || (current.LabelType == LabelTypeEnum.Y2_Axis_Title_Label))
                {
                    Axis axis = current.Parent as Axis;
                    if (axis != null)
                    {
                        axis.AxisLabelRotation = angle;
                    }
                }
            }
            // An empty selection, or one with no selectable labels, leaves rotated false, so no
            // change notification and no undo entry are produced.
            if (rotated)
            {
                this.OnLabelsChanged();
                Wizard2004.Session.UndoStack.Add(this.chart, UndoOperationEnum.Rotate_Label, null);
            }
        }

        /// <summary>
        /// Only shows a localized message to the user; no label is rotated here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateAll()
        {
            Wizard2004.Shell.SysMessage.DisplayUserMessage(GlobalMembers.LocalizedString(0x385e4), null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Restore()
        {
            // Passing false keeps each restored label's selection, so the user's selection
            // survives the restore.
            if (this.RestoreLabels(selectedLabels, false))
            {
                Wizard2004.Session.UndoStack.Add(this.chart, UndoOperationEnum.Restore_Label, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreAll()
        {
            // Restores every label from the list view and deselects them. Unlike the other restore
            // actions, this one checks that the undo stack exists before adding to it.
            if (this.RestoreLabels(GetAllLabelsFromListView(), true) && (Session.UndoStack != null))
            {
                Wizard2004.Session.UndoStack.Add(this.chart, UndoOperationEnum.Restore_All, null);
            }
        }

        /// <summary>
        /// Restores only Edited or Moved labels. Unlike RestoreLabels, it does not recalculate the
        /// chart, refit labels or record undo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreEditedLabels()
        {
            foreach (IWizLabel current in this.GetAllLabels())
            {
                if ((current.Status == LabelStatusEnum.Edited) || (current.Status == LabelStatusEnum.Moved))
                {
                    current.Restore();
                }
            }
        }

        /// <summary>
        /// Returns true when at least one label was restored. Null entries and labels inside Other
        /// are skipped and do not count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RestoreLabels(IList labels, bool deselect)
        {
            bool restored = false;
            foreach (IWizLabel current in labels)
            {
                if ((current == null) || current.IsInOther)
                {
                    continue;
                }
                // Selected is read before Restore and written back afterwards, so when deselect is
                // false the label ends with the selection it had going in.
                bool selected = current.Selected;
                current.Restore();
                if (deselect)
                {
                    current.IsHomeRectSelected = false;
                    current.Selected = false;
                }
                else
                {
                    current.Selected = selected;
                }
                restored = true;
            }
            // Recalculation and refitting run once after the loop rather than per label, and not
            // at all when nothing was restored.
            if (restored)
            {
                this.chart.RecalculateChart();
                this.RefitLabels();
            }
            return restored;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreSelectedModifiedLabels()
        {
            if (this.RestoreLabels(selectedLabels, false))
            {
                Wizard2004.Session.UndoStack.Add(this.chart, UndoOperationEnum.Restore_Selected_User_Modified_Labels, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnselectAllLabels()
        {
            // Only the labels' Selected flags are cleared; the selectedLabels list itself keeps
            // its entries.
            foreach (IWizLabel current in selectedLabels)
            {
                current.Selected = false;
            }
            Session.RaiseLabelSelectionChanged(this.chart);
            this.chart.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectAllLabels()
        {
            // The session's selection is cleared first, then selectedLabels is replaced by a fresh
            // list of all labels, each marked through SetLabelSelected.
            Session.ClearLabelSelection(this.chart);
            selectedLabels = new ArrayList();
            selectedLabels.AddRange(this.GetAllLabels());
            foreach (IWizLabel current in selectedLabels)
            {
                this.SetLabelSelected(current, true);
            }
            Session.RaiseLabelSelectionChanged(this.chart);
            this.chart.Invalidate();
        }

        /// <summary>
        /// Collects user-modified labels not inside Other. When select is true, it marks each one
        /// Selected as a side effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList GetUserModifiedLabels(bool select)
        {
            ArrayList list = new ArrayList();
            foreach (IWizLabel current in allLabels)
            {
                if (!current.IsUserModified || current.IsInOther)
                {
                    continue;
                }
                if (select)
                {
                    current.Selected = true;
                }
                list.Add(current);
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AdjustLabelsToResize(SizeF oldsize, SizeF newSize, int oldMaxFontSize, int newMaxFontSize, bool adjustFontSize)
        {
            // Counts automatic labels: not manual, visible, non-empty and not resized. The ratio
            // of this count to all labels below 0.6 tells AdjustToChartResize its mode. Example: 5
            // automatic of 10 gives 0.5, so true. With no labels, the second loop never runs, so
            // 0/0 is never computed.
            int automaticCount = 0;
            int labelCount = allLabels.Count;
            foreach (IWizLabel current in allLabels)
            {
                if (!current.IsManualLabel && current.Visible && !current.IsLabelEmpty && !current.IsResized)
                {
                    automaticCount++;
                }
            }
            foreach (IWizLabel current in allLabels)
            {
                if (current.Status == LabelStatusEnum.Annotated)
                {
                    continue;
                }
                // Only labels that were resized or moved are adjusted; annotated labels and labels
                // inside Other are left alone.
                if (!current.IsResized && (current.Status != LabelStatusEnum.Moved))
                {
                    continue;
                }
                if (current.IsInOther)
                {
                    continue;
                }
                if (adjustFontSize)
                {
                    current.AdjustToChartResize(oldsize, newSize, oldMaxFontSize, newMaxFontSize, ((((float)automaticCount) / ((float)labelCount)) < 0.6f));
                }
                else
                {
                    current.AdjustLabelPosition(oldsize, newSize);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreAllModifiedLabels()
        {
            // Everything is deselected first. GetUserModifiedLabels(true) then selects just the
            // modified labels, and RestoreLabels(false) keeps that selection, so only the restored
            // labels remain selected.
            DeselectAllLabelsInCollection(false);
            if (this.RestoreLabels(this.GetUserModifiedLabels(true), false))
            {
                Wizard2004.Session.UndoStack.Add(this.chart, UndoOperationEnum.Restore_All_User_Modified_Labels, null);
            }
            Session.RaiseLabelSelectionChanged(this.chart);
            this.chart.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectModifiedLabels()
        {
            // Replaces the selection list with the modified labels. Selected flags on other labels
            // are not cleared here.
            selectedLabels = new ArrayList();
            selectedLabels.AddRange(this.GetUserModifiedLabels(true));
            Session.RaiseLabelSelectionChanged(this.chart);
            this.chart.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDefaultFontFamily(string family, string OldFamily)
        {
            // Hidden labels and all labels get the new family, except labels whose text was
            // changed. An empty OldFamily replaces every family; otherwise only labels still using
            // OldFamily change.
            ArrayList hiddenLabels = this.GetHiddenLabels();
            hiddenLabels.AddRange(allLabels);
            foreach (IWizLabel current in hiddenLabels)
            {
                if (current.IsTextChanged)
                {
                    continue;
                }
                if ((OldFamily == "") || (current.FontFamily == OldFamily))
                {
                    current.SetDefaultFontFamily(family);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDefaultAsianFontFamily(string family)
        {
            foreach (IWizLabel current in allLabels)
            {
                // Labels the user moved, edited or resized keep their current Asian font family.
                if ((current.Status == LabelStatusEnum.Moved) || (current.Status == LabelStatusEnum.Edited) || (current.Status == LabelStatusEnum.Resized))
                {
                    continue;
                }
                current.SetDefaultCJKVFontFamily(family);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SmartPlaceUnplacedLabels(LabelTypeEnum labelType)
        {
            // AddUnplacedLabel decides which labels of the given type join the list, and
            // SmartPlaceLabels then places that list as a group.
            ArrayList list = new ArrayList();
            foreach (IWizLabel current in allLabels)
            {
                if (current.LabelType == labelType)
                {
                    this.AddUnplacedLabel(list, current);
                }
            }
            this.SmartPlaceLabels(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSerializedAsSmartPlaceFlag()
        {
            foreach (IWizLabel current in allLabels)
            {
                current.SerializedAsSmartPlace = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontSize(LabelTypeEnum labelType, float size)
        {
            foreach (IWizLabel current in allLabels)
            {
                // Only selectable labels of the given type receive the new size.
                if ((current.LabelType != labelType) || !current.IsSelectable)
                {
                    continue;
                }
                current.SetFontSize(size);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontFamilyAsian(LabelTypeEnum labelType, string family)
        {
            // As with SetFontSize, only selectable labels of the given type receive the new CJKV
            // font family.
            foreach (IWizLabel current in allLabels)
            {
                if ((current.LabelType != labelType) || !current.IsSelectable)
                {
                    continue;
                }
                current.SetCJKVFontFamily(family);
            }
        }
    }
}
