/*
 * Enables, disables, shows and hides toolbar and menu tools on Shell.Window to match the current
 * label selection, and keeps the static selectedLabels list in step with the selection flags of
 * the labels in allLabels. UpdateToolsForSelection makes one pass over a label list to gather
 * counts and flags, then derives every tool state from them. EnableAlignmentButtonsForLegendItems
 * does the same for selected legend items, but only while no labels are selected. The other
 * helpers either clear flags and rebuild selectedLabels, or re-match old selections by LabelID.
 * OnLabelChanged reruns the chart's fit test and repaint when auto recalculation is on and a
 * change is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Linq;

namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        /// <summary>
        /// Acts only when selectedLabels is empty, so legend-item counts drive the alignment tools
        /// only when there is no label selection. With 2 selected legend items, the horizontal
        /// group is enabled and the vertical group is not; with 3, both are enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnableAlignmentButtonsForLegendItems(IChartPolicy chartP)
        {
            int selectedLabelCnt = 0;
            bool doAlignmentHorz, doAlignmentVert;

            if (selectedLabels.Count > 0)
                return;

            // A chart that is not an ILegend gives a null legend, so the count falls back to 0 and
            // every count-driven tool below is disabled.
            ILegend legend = chartP as ILegend;

            selectedLabelCnt = legend?.Legend.LegendItemsSelectedCount ?? 0;

            // Despite its name, doAlignmentHorz also gates several vertical tools below, while
            // doAlignmentVert gates only the 20-gap and justify tools. Those need at least three
            // items.
            doAlignmentHorz = selectedLabelCnt > 1;
            doAlignmentVert = selectedLabelCnt > 2;
            Shell.Window.SetToolVisibleEnable("mnuLabelSheet_Align", true, true);
            Shell.Window.SetToolVisibleEnable("btnAlignRight", true, true);
            Shell.Window.SetToolEnabled("alignHorizontalMake40EqualGaps", doAlignmentHorz);
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("alignHorizontalMakeEqualGaps", doAlignmentHorz);
            Shell.Window.SetToolEnabled("mnuLabelSheet_AlignHorizontalMakeHorzAlignment", doAlignmentHorz);
            Shell.Window.SetToolEnabled("toolbar_align_to_vertical", doAlignmentHorz);
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("alignVerticalMake45EqualGaps", doAlignmentHorz);
            Shell.Window.SetToolEnabled("alignVerticalMakeEqualGaps", doAlignmentHorz);
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("mnuLabelSheet_AlignVerticalMakeVertAlignment", doAlignmentHorz);
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("alignVerticalMake20EqualGaps", doAlignmentVert);
            // When the main window is the main form, the justify tools stay visible but are
            // enabled only with three or more selected items.
            Shell.Window.SetToolVisibleEnable("alignJustifyHorizontally", doAlignmentVert || Session.MainWindowIsMainForm, doAlignmentVert);
            Shell.Window.SetToolVisibleEnable("alignJustifyVertically", doAlignmentVert || Session.MainWindowIsMainForm, doAlignmentVert);
            // Increasing or decreasing gaps needs just one selected item.
            Shell.Window.SetToolEnabled("toolbar_align_decrease_gaps_horizontal", selectedLabelCnt > 0);
            Shell.Window.SetToolEnabled("toolbar_align_increase_gaps_horizontal", selectedLabelCnt > 0);
        }

        /// <summary>
        /// Walks the labels once, collecting counts and flags, and then sets each tool from them.
        /// The hidden check runs before the visibility filter, so hidden labels whose visibility is
        /// not locked count even when invisible. Every later flag counts only visible labels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateToolsForSelection(ArrayList labels)
        {
            int selectableCount = 0;
            int legendSelectedCount = 0;
            // Selected legend items add to the multi and triple thresholds below, but not to
            // hasSelection.
            if (chart is ILegend)
            {
                legendSelectedCount = ((ILegend)chart).Legend.LegendItemsSelectedCount;
            }
            // Starts true and is only ever cleared, so with no visible labels it stays true;
            // hasSelection is then false, which keeps the best-fit tools off.
            bool onlyAnnotationLines = true;
            bool hasPieOrBubbleLines = false;
            bool hasLegendItems = false;
            bool hasMovedLabels = false;
            bool hasUnplacedLabels = false;
            bool canAutoAnnotate = false;
            bool hasHiddenLabels = false;
            bool hasPlacedLabels = false;
            bool supportsAutoAnnotation = SupportsAutomaticAnnotation(chart);
            IWizLabel label;

            for (int s = 0; s < labels.Count; s++)
            {
                label = (IWizLabel)labels[s];
                if (label.Status == LabelStatusEnum.Hidden && !label.IsVisibilityLocked)
                    hasHiddenLabels = true;

                if (!label.Visible)
                    continue;

                if (label.IsSelectable)
                    ++selectableCount;

                // Accumulates with |=, so a single qualifying visible label is enough to enable
                // automatic annotation.
                canAutoAnnotate |= LabelManager.CanAnnotateAutomatically(chart, label);
                // Any status other than Hidden, In_Other or Unplaced counts as placed, including
                // Moved and Annotated.
                if (!(label.Status == LabelStatusEnum.Hidden || label.Status == LabelStatusEnum.In_Other || label.Status == LabelStatusEnum.Unplaced))
                    hasPlacedLabels = true;

                if (!(label.Parent is IAnnotationLine))
                    onlyAnnotationLines = false;
                if (label.Parent is IPieAnnotationLine || label.Parent is IBubbleAnnotationLine)
                    hasPieOrBubbleLines = true;
                if (label.Parent is Legend.LegendItem)
                {
                    hasLegendItems = true;
                }
                if (label.Status == LabelStatusEnum.Moved)
                    hasMovedLabels = true;
                // An Annotated label also counts as placed, so it sets both this flag and
                // hasPlacedLabels.
                if (label.Status == LabelStatusEnum.Unplaced || label.Status == LabelStatusEnum.Annotated)
                    hasUnplacedLabels = true;
            }

            bool hasSelection = selectableCount > 0;
            bool multiSelection, tripleSelection;
            // For example, one selectable label plus two selected legend items makes
            // multiSelection true and tripleSelection true.
            multiSelection = selectableCount > 1 || legendSelectedCount > 1;
            tripleSelection = selectableCount > 2 || legendSelectedCount > 2;
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("btnFontStyle", hasSelection);
            Shell.Window.SetToolEnabled("btnFontSize", hasSelection);
            Shell.Window.SetToolEnabled("btnFontColour", hasSelection);
            Shell.Window.SetToolEnabled("btnFontLogoColour", true);
            Shell.Window.SetToolEnabled("btnDefinePhraseBook", hasSelection);
            Shell.Window.SetToolEnabled("btnDefinePhraseBook", hasSelection);
            Shell.Window.SetToolEnabled("mnuLabelSheet_Rename", hasSelection);
            Shell.Window.SetToolEnabled("menu_LabelOptionsLeaderLinesCustomLength", hasSelection);
            Shell.Window.SetToolEnabled("actn_RemoveDotsTiesAsRequired", hasSelection);
            Shell.Window.SetToolEnabled("action_LineManager.MoveSelectedLeaderLines2", hasSelection);
            Shell.Window.SetToolEnabled("action_LineManager.MoveSelectedLeaderLines1", hasSelection);
            Shell.Window.SetToolEnabled("action_LineManager.MoveSelectedLeaderLines0", hasSelection);
            Shell.Window.SetToolEnabled("menu_BestFit", hasSelection);
            Shell.Window.SetToolEnabled("menu_BestFit", hasSelection);
            // & and | bind tighter than &&, so this reads (!hasLegendItems & hasSelection) &&
            // (onlyAnnotationLines | hasPieOrBubbleLines). For example, one selectable label on a
            // bubble annotation line, with no legend items, gives true.
            bool canBestFit = !hasLegendItems & hasSelection && onlyAnnotationLines | hasPieOrBubbleLines;
            Shell.Window.SetToolEnabled("menu_BestFit", canBestFit);
            Shell.Window.SetToolEnabled("actn_BestFit2", !hasLegendItems & hasSelection && onlyAnnotationLines | hasPieOrBubbleLines);
            ((EngineToolbarManager)Shell.Window).SetToolEnabled("actn_BestFit1", !hasLegendItems & hasSelection & onlyAnnotationLines && !hasPieOrBubbleLines);
            Shell.Window.SetToolEnabled("actn_BestFit0", !hasLegendItems & hasSelection & onlyAnnotationLines && !hasPieOrBubbleLines);
            Shell.Window.SetToolEnabled("actn_BestFit", !hasLegendItems & hasSelection & onlyAnnotationLines && !hasPieOrBubbleLines);
            // Paragraph tools need at least two selected items and no legend-item labels; these
            // two are hidden as well as disabled otherwise.
            Shell.Window.SetToolVisibleEnable("actn_ParagraphAlignRight", !hasLegendItems & multiSelection, !hasLegendItems & multiSelection);
            Shell.Window.SetToolVisibleEnable("actn_ParagraphAlignLeft", !hasLegendItems & multiSelection, !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphAlignJustify", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphAlignCenter", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphIncreaseIndent", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphDecreaseIndent", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphIncreaseSpacing", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphDecreaseSpacing", !hasLegendItems & multiSelection);
            Shell.Window.SetToolEnabled("actn_ParagraphResetIndent", !hasLegendItems & multiSelection);
            // Spacing correction and the paragraph indent tools need at least three selected
            // items.
            Shell.Window.SetToolEnabled("toolbar_correctspacing", !hasLegendItems & tripleSelection);
            ((EngineToolbarManager)Shell.Window).SetToolVisibleEnable("toolbar_parindent_firstline", !hasLegendItems & tripleSelection || Session.MainWindowIsMainForm, !hasLegendItems & tripleSelection);
            Shell.Window.SetToolVisibleEnable("toolbar_parindent_hanging", !hasLegendItems & tripleSelection || Session.MainWindowIsMainForm, !hasLegendItems & tripleSelection);
            Shell.Window.SetToolEnabled("menu_CreateUnplacedLabel", hasSelection);
            // Caret insertion also needs a chart that enables Asian fonts; the null check keeps a
            // missing chart from throwing.
            Shell.Window.SetToolEnabled("actn_InsertCaret", hasSelection && chart != null && chart.EnableAsianFont);
            Shell.Window.SetToolEnabled("menu_CustomInsert", hasSelection);
            Shell.Window.SetToolEnabled("menu_CustomInsertSuperscript", hasSelection);
            Shell.Window.SetToolEnabled("menu_CustomInsertSubscript", hasSelection);

            // Counts every label passed in, including invisible ones.
            Shell.Window.SetToolEnabled("mi_b", labels.Count > 0);
            Shell.Window.SetToolEnabled("actn_RemoveEllipsis", hasHiddenLabels);
            Shell.Window.SetToolEnabled("actn_ToggleMargins", hasPlacedLabels);
            ((EngineToolbarManager)Shell.Window)["ita"].Enabled = hasPlacedLabels;

            Shell.Window.SetToolVisibleEnable("menu_ReformatCustomText", hasMovedLabels, hasMovedLabels);
            // Checked only when some visible label is placed and no unlocked label is hidden.
            Shell.Window["ita"].Checked = hasPlacedLabels && !hasHiddenLabels;
            // Shown only if the chart supports automatic annotation. It is enabled when any
            // visible label qualifies.
            Shell.Window.SetToolVisibleEnable("mi_a", supportsAutoAnnotation & canAutoAnnotate, canAutoAnnotate);
            // Shown and enabled only when some visible label is Unplaced or Annotated.
            Shell.Window.SetToolVisibleEnable("mit", hasUnplacedLabels, hasUnplacedLabels);
        }

        /// <summary>
        /// False when the chart does not implement ISupportAutomaticAnnotation; the as cast also
        /// turns a null chart into false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool SupportsAutomaticAnnotation(IChartPolicy chartPolicy)
        {
            ISupportAutomaticAnnotation isa = chartPolicy as ISupportAutomaticAnnotation;
            return isa != null && isa.SupportAutomaticAnnotation();
        }

        /// <summary>
        /// True only for a Normal_Label whose parent is a bar segment, whose status is Unplaced or
        /// SmartPlaced, and whose chart supports automatic annotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CanAnnotateAutomatically(IChartPolicy chartPolicy, IWizLabel label)
        {
            if (!LabelManager.SupportsAutomaticAnnotation(chartPolicy) || !(label.Parent is IBarSegment))
                return false;
            switch (label.LabelType)
            {
                case LabelTypeEnum.Normal_Label:
                    if (label.Status == LabelStatusEnum.Unplaced)
                        return true;
                    return label.Status == LabelStatusEnum.SmartPlaced;
            }
            return false;
        }

        /// <summary>
        /// Gathers the distinct font-size strings of the selected labels that are selectable and
        /// not empty, and fills the font-size combo only when exactly one distinct size remains.
        /// Otherwise the combo is set to an empty string, which includes the case with no
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateFontSizeCombo()
        {
            SortedList sortedList = new SortedList();
            string text = "";
            if (LabelManager.SelectedLabels.Count > 0)
            {
                foreach (IWizLabel selectedLabel in LabelManager.SelectedLabels)
                {
                    if (!selectedLabel.IsSelectable || selectedLabel.IsLabelEmpty)
                    {
                        continue;
                    }
                    // A NaN size leaves text as it was, so that label adds the previous label's
                    // size string, or the empty string if none came before. For sizes 10 then NaN,
                    // the list holds only "10".
                    if (!selectedLabel.FontSize.Equals(float.NaN))
                    {
                        text = selectedLabel.FontSize.ToString();
                    }
                    // The SortedList only serves to remove duplicates; its keys are the sizes
                    // converted with the current culture.
                    if (!sortedList.Contains(text))
                    {
                        sortedList.Add(text, text);
                    }
                }
            }
            string value = "";
            if (sortedList.Count == 1)
            {
                // With one distinct entry, the last text added is that entry.
                value = text;
            }
            Shell.Window.SetComboSelectedValue("fontsize", value);
        }

        /// <summary>
        /// With exceptLegends set, legend-item labels whose LegendItem is selected keep their
        /// flags, and every other label is cleared of both Selected and IsHomeRectSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeselectAllLabelsInCollection(bool exceptLegends = false)
        {
            bool legendLabelKept = false;
            foreach (IWizLabel allLabel in LabelManager.allLabels)
            {
                if (exceptLegends && allLabel.LabelType == LabelTypeEnum.Legend_Item_Label && (allLabel.Parent as Legend.LegendItem).Selected)
                {
                    legendLabelKept = true;
                }
                else
                {
                    allLabel.Selected = false;
                    allLabel.IsHomeRectSelected = false;
                }
            }
            // Kept legend labels must stay in selectedLabels, so the list is rebuilt from the
            // flags. Otherwise nothing remains selected, and a fresh empty list is enough.
            if (legendLabelKept)
            {
                RefreshSelectedLabelsCollection();
            }
            else
            {
                LabelManager.selectedLabels = new ArrayList();
            }
        }

        /// <summary>
        /// Makes every empty label unplaced, whether or not it is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnplaceEmpyLabels()
        {
            foreach (IWizLabel allLabel in LabelManager.allLabels)
            {
                if (allLabel.IsLabelEmpty)
                {
                    allLabel.MakeUnplaced();
                }
            }
        }

        /// <summary>
        /// Builds a new list of every label that has Selected or IsHomeRectSelected set, in
        /// allLabels order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RefreshSelectedLabelsCollection()
        {
            LabelManager.selectedLabels = new ArrayList();
            foreach (IWizLabel allLabel in LabelManager.allLabels)
            {
                if (allLabel.Selected || allLabel.IsHomeRectSelected)
                {
                    LabelManager.selectedLabels.Add(allLabel);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RetainSelectedLabels()
        {
            RetainSelectedLabelsCollection();
        }

        /// <summary>
        /// Maps each previously selected label onto the entry in allLabels with the same LabelID,
        /// sets Selected on it, and makes the matches the new selectedLabels. This lets a selection
        /// survive when allLabels holds new label objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RetainSelectedLabelsCollection()
        {
            ArrayList arrayList = new ArrayList();
            foreach (IWizLabel selectedLabel in LabelManager.selectedLabels)
            {
                foreach (IWizLabel allLabel in LabelManager.allLabels)
                {
                    // Only the first match is taken, and a selected label with no match in
                    // allLabels drops out of the selection. The result keeps the order of the old
                    // selection.
                    if (selectedLabel.LabelID == allLabel.LabelID)
                    {
                        allLabel.Selected = true;
                        arrayList.Add(allLabel);
                        break;
                    }
                }
            }
            LabelManager.selectedLabels = arrayList;
            // Refreshes the toolbars so that tool states reflect the rebuilt selection.
            LabelManager.UpdateToolBars();
        }

        /// <summary>
        /// Does nothing unless auto recalculation is enabled for the chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLabelChanged(object sender, EventArgs e)
        {
            if (IsAutoRecalcEnabled(chart))
            {
                // A label sender is checked on its own; any other sender causes every label to be
                // checked through HasChangedLabels.
                if (sender is IWizLabel)
                {
                    if (HasChangedLabel((IWizLabel)sender))
                    {
                        // Recalculates the full fit, not just the label fit, before doing a full
                        // repaint.
                        chart.AutoRecalcFitTest(recalcLabelFitOnly: false);
                        chart.Repaint(tempRepaint: false);
                    }
                }
                else if (HasChangedLabels())
                {
                    chart.AutoRecalcFitTest(recalcLabelFitOnly: false);
                    chart.Repaint(tempRepaint: false);
                }
            }
        }
    }
}
