/*
 * Applies font family, Asian font family, color, rotation, style and alignment changes to labels.
 * Each setter targets either every label of one type in allLabels or the labels in selectedLabels.
 * The same file provides helpers for smart-placing labels, detecting labels the user has changed,
 * and choosing an anchor or spacing when aligning a selection. The selection-based setters refresh
 * and record an entry on Session.UndoStack against the chart only when at least one label actually
 * changed; the type-based setters do neither. GetAnchor and SpaceSelected are static, read the
 * shared selectedLabels collection, and sort a separate ArrayList with LabelPositionComparer, so
 * the selection's own order is left as it was.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing.Printing;
using Microsoft.Win32;
using Wizard2004;

namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        #region ILabelManager Members
        /// <summary>
        /// Sets the family on every selectable label of the given type; it does not raise
        /// OnLabelsChanged or add an undo entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontFamily(LabelTypeEnum labelType, string family)
        {
            IWizLabel label = null;
            foreach (Object o in allLabels)
            {
                label = (IWizLabel)o;
                if (label.LabelType == labelType && label.IsSelectable)
                    label.SetFontFamily(family);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontFamily(string fontFamily)
        {
            // Stays false unless some selectable label had a different family, so choosing the
            // current family again adds no undo entry.
            bool labelChanged = false;
            IWizLabel label = null;
            foreach (Object o in selectedLabels)
            {
                label = (IWizLabel)o;
                if (label.IsSelectable && label.FontFamily != fontFamily)
                {
                    label.SetFontFamily(fontFamily);
                    labelChanged = true;
                }
            }

            // Refresh and undo are recorded once for the whole selection, not once per label.
            if (labelChanged)
            {
                OnLabelsChanged();
                Session.UndoStack.Add(chart, UndoOperationEnum.Set_Font_Name);
            }
        }
        /// <summary>
        /// Mirrors SetFontFamily for the CJKV family, but runs AutoFit instead of OnLabelsChanged
        /// and reuses the Set_Font_Name undo operation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAsianFontFamily(string fontFamily)
        {
            bool labelChanged = false;
            IWizLabel label = null;
            foreach (Object o in selectedLabels)
            {
                label = (IWizLabel)o;
                if (label.IsSelectable && label.CJKVFontFamily != fontFamily)
                {
                    label.SetCJKVFontFamily(fontFamily);
                    labelChanged = true;
                }
            }

            if (labelChanged)
            {
                AutoFit();
                Session.UndoStack.Add(chart, UndoOperationEnum.Set_Font_Name);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontColor(WizColor color)
        {
            bool labelChanged = false;
            IEnumerator selecteds = selectedLabels.GetEnumerator();
            IWizLabel label = null;
            while (selecteds.MoveNext())
            {
                label = (IWizLabel)selecteds.Current;
                // Equals is used so that reapplying a label's existing color neither sets it nor
                // counts as a change.
                if (label.IsSelectable && !label.Color.Equals(color))
                {
                    label.SetColor(color);
                    labelChanged = true;
                }
            }
            if (labelChanged)
            {
                OnLabelsChanged();
                Session.UndoStack.Add(chart, UndoOperationEnum.Set_Font_Color);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelRotation(LabelTypeEnum labelType, int angle)
        {
            // The chart supplies the fit-test limits that each rotated label is refitted against.
            IFitTestParameters fp = chart;
            IEnumerator labels = allLabels.GetEnumerator();
            IWizLabel label = null;
            while (labels.MoveNext())
            {
                label = (IWizLabel)labels.Current;
                if (label.LabelType == labelType)
                {
                    // Every label of the type is rotated, selectable or not, and then refitted so
                    // that its size and placement reflect the new angle.
                    label.Rotate(angle, fp, true);
                    label.FitOrSmartPlace(fp.MaximumFontPoint, fp.FitTestMinimumFontSize,
                                           fp.FitTestFontSizeDecrement, fp.FitTestFontSizeSpread, fp.FitTestSmartPlaceMinimumFontSize);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontStyle(LabelTypeEnum labelType, FontStyle fontStyle)
        {
            IWizLabel label = null;
            foreach (var obj in allLabels)
            {
                label = (IWizLabel)obj;
                if (label.LabelType == labelType)
                {
                    // All four style flags are cleared before fontStyle is added, so the result
                    // replaces rather than merges. For example, a Bold label given Italic ends up
                    // Italic only.
                    label.RemoveFontStyle(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline |
                                          FontStyle.Strikeout);
                    label.AddFontStyle(fontStyle);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTextAlignment(LabelTypeEnum labelType, TextAlignment alignment)
        {
            IWizLabel label = null;
            IEnumerator li = allLabels.GetEnumerator();
            while (li.MoveNext())
            {
                label = (IWizLabel)li.Current;
                if (label.LabelType == labelType)
                {
                    label.SetTextAlignment(alignment);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFontColor(LabelTypeEnum labelType, WizColor color)
        {
            IWizLabel label = null;
            IEnumerator li = allLabels.GetEnumerator();
            while (li.MoveNext())
            {
                label = (IWizLabel)li.Current;
                if (label.LabelType == labelType)
                {
                    // A null color does not set a color; it clears IsColorChanged on each matching
                    // label instead.
                    if (color == null)
                        label.IsColorChanged = false;
                    else
                        label.SetColor(color);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SmartPlaceSmartPlacedLabels(ArrayList labels)
        {
            // Only labels that are both smart-placed and visible are collected; hidden or normally
            // placed labels are left out.
            ArrayList smartlabels = new ArrayList();
            foreach (var obj in labels)
            {
                var label = (IWizLabel)obj;
                if (label.IsSmartPlaced && label.Visible)
                {
                    smartlabels.Add(label);
                }
            }
            // OrganizePriravioLabels is called only when at least one visible, smart-placed label
            // was found.
            if (smartlabels.Count > 0)
            {
                OrganizePriravioLabels(smartlabels);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SmartPlaceSmartPlacedLegendLabels()
        {
            // Charts that do not implement ILegend have no legend labels to place.
            if (!(chart is ILegend))
                return;
            IEnumerator li = ((ILegend)chart).Legend.GetAllLabels(false).GetEnumerator();
            IWizLabel label = null;
            while (li.MoveNext())
            {
                label = (IWizLabel)li.Current;
                // Unlike SmartPlaceSmartPlacedLabels, this loop does not check Visible; every
                // smart-placed legend label is refitted with the chart's fit-test settings.
                if (label.IsSmartPlaced)
                {
                    label.FitOrSmartPlace(chart.MaximumFontPoint, chart.FitTestMinimumFontSize,
                                            chart.FitTestFontSizeDecrement, chart.FitTestFontSizeSpread, chart.FitTestSmartPlaceMinimumFontSize);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasChangedLabels()
        {
            IWizLabel label = null;
            bool returnVal = false;
            // Stops at the first changed label; an empty allLabels returns false.
            foreach (var o in allLabels)
            {
                label = (IWizLabel)o;
                if (HasChangedLabel(label))
                {
                    returnVal = true;
                    break;
                }
            }
            return returnVal;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasChangedLabel(IWizLabel label)
        {
            if (label == null)
                return false;
            // Any one of these flags marks the label as changed.
            if (label.IsSmartPlaced || label.Annotated || label.IsResized ||
                label.IsUserModified || label.HasOriginalMove || label.IsManualLabel)
                return true;
            else if (!label.Visible && !label.IsVisibilityLocked)
                return true;
            else
                return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static IWizLabel GetAnchor(AlignTypeEnum type, IChartPolicy chart)
        {
            // With fewer than two selected labels there is nothing to align against, so no anchor
            // is returned.
            if (selectedLabels.Count < 2)
                return null;
            ArrayList working = new ArrayList(selectedLabels.Count);
            // copy the selected messageLabels so we can not mess things up too badly.
            foreach (var o in selectedLabels)
            {
                var label = (IWizLabel)o;
                working.Add(label);
            }
            switch (type)
            {
                // Which end of the sorted list is taken depends on how LabelPositionComparer
                // orders each compare type: Top and Left take the last element, Bottom and Right
                // take the first.
                case AlignTypeEnum.Top:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalCompare));
                    return (IWizLabel)working[working.Count - 1];
                case AlignTypeEnum.Bottom:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalBottomCompare));
                    return (IWizLabel)working[0];
                case AlignTypeEnum.Right:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalRightCompare));
                    return (IWizLabel)working[0];
                case AlignTypeEnum.Left:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalCompare));
                    return (IWizLabel)working[working.Count - 1];
                // Middles and Centers move a label before returning it, whereas the other cases
                // only pick one.
                case AlignTypeEnum.Middles:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalBottomCompare));
                    IWizLabel bottom = (IWizLabel)working[0];
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalCompare));
                    IWizLabel top = (IWizLabel)working[working.Count - 1];
                    // For example, with bottom.LabelRect.Bottom 200 and top.LabelRect.Top 100,
                    // middle is 50; a top label 20 high then gives pt = (0, 40), which LabelCorner
                    // turns into the move target for top.
                    float middle = (bottom.LabelRect.Bottom - top.LabelRect.Top) / 2;
                    PointF pt = new PointF(0, middle - top.LabelRect.Height / 2);
                    MoveLabel(top, LabelCorner(pt, top), chart, true);
                    return top;
                case AlignTypeEnum.Centers:
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalCompare));
                    IWizLabel left = (IWizLabel)working[working.Count - 1];
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalRightCompare));
                    IWizLabel right = (IWizLabel)working[0];
                    // Same pattern horizontally: with right.LabelRect.Right 300,
                    // left.LabelRect.Left 100 and left width 40, center is 100 and pt2 = (80, 0).
                    float center = (right.LabelRect.Right - left.LabelRect.Left) / 2;
                    PointF pt2 = new PointF(center - left.LabelRect.Width / 2, 0);
                    MoveLabel(left, LabelCorner(pt2, left), chart, true);
                    return left;
                // Any other type, including the spacing types, yields no anchor.
                default:
                    return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CompareToArbitraryRect(ArrayList arr, IWizLabel chckObject, bool Top)
        {
            // The labels' rectangles are gathered so that RectsInBounds can test chckObject's
            // rectangle against them, with Top passed through unchanged.
            RectangleF[] rectangles = new RectangleF[arr.Count];
            for (int i = 0; i < arr.Count; i++)
            {
                rectangles[i] = ((IWizLabel)arr[i]).LabelRect;
            }
            return WizDrawingUtilities.RectsInBounds(rectangles, chckObject.LabelRect, Top);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpaceSelected(AlignTypeEnum type, IChartPolicy cp)
        {
            // Spacing needs at least two labels; a smaller selection leaves everything in place.
            if (selectedLabels.Count >= 2)
            {
                float spacing = 0;
                float totalHeight = 0;
                ArrayList working = new ArrayList(selectedLabels.Count);
                IWizLabel pred = null;
                // copy the selected messageLabels so we can not mess things up too badly.
                foreach (var o in selectedLabels)
                {
                    var label = (IWizLabel)o;
                    working.Add(label);
                }
                if (type == AlignTypeEnum.HorizontalSP)
                {
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.HorizontalCompare));
                    IWizLabel labelA = (IWizLabel)working[0];
                    IWizLabel labelB = (IWizLabel)working[working.Count - 1]; ;
                    for (int i = 1; i < working.Count - 1; i++)
                    {
                        IWizLabel labelc = (IWizLabel)working[i];
                        // In the horizontal case this sums the widths of the interior labels,
                        // excluding the first and last, despite the variable's name.
                        totalHeight += labelc.LabelRect.Width;
                    }
                    // The gap is spread over Count - 1 intervals. For example, with four labels,
                    // interior widths 30 and 20, labelA.LabelRect.Left 0 and
                    // labelB.LabelRect.Right 200, spacing is (0 - 200 - 50) / 3, about -83.3.
                    spacing = (labelA.LabelRect.Left - labelB.LabelRect.Right - totalHeight) / (working.Count - 1);
                }
                else if (type == AlignTypeEnum.VerticalSP)
                {
                    working.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalCompare));
                    IWizLabel labelA = (IWizLabel)working[0];
                    IWizLabel labelB = (IWizLabel)working[working.Count - 1]; ;
                    for (int i = 1; i < working.Count - 1; i++)
                    {
                        IWizLabel labelc = (IWizLabel)working[i];
                        totalHeight += labelc.LabelRect.Height;
                    }
                    spacing = (labelA.LabelRect.Top - labelB.LabelRect.Bottom - totalHeight) / (working.Count - 1);
                }
                // Walks from the last label backwards, spacing each label against its predecessor;
                // the loop ends at index 2, so for n labels it handles the pairs (n-1, n-2) down
                // to (2, 1).
                for (int i = working.Count - 1; i > 1; i--)
                {
                    IWizLabel labelb = (IWizLabel)working[i];
                    pred = (IWizLabel)working[i - 1];
                    // For types other than HorizontalSP and VerticalSP, spacing stays 0, and with
                    // three or more labels SpaceLabels is still called with that 0; with exactly
                    // two labels the loop body never runs.
                    LabelManager.SpaceLabels(labelb, pred, type, spacing, cp);
                }
            }
        }
        #endregion
    }
}
