/*
 * Keeps static lists of every label and of the selected labels, shared by all LabelManager
 * instances and set up empty by the static constructor. Drag selection rebuilds the selected list
 * from labels inside a rectangle whose parent is shown and, for bar segments, not out of range,
 * then raises a session event. The other members read these lists to collect the distinct type
 * keys of the selected labels, test a label for overlap with others, and hit-test a point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    public abstract partial class LabelManager : ILabelManager, ICloneable
    {
        #region public properties, methods and events

        #region public methods

        public void DragRectSelectLabels(RectangleF rect)
        {
            // Clearing first makes the drag replace the previous selection rather than add to it.
            ClearAllSelectedLabels();

            foreach (IWizLabel lbl in allLabels)
            {
                bool selectable = true;

                // Labels that fail this test still get Selected set to false, so each label's flag
                // agrees with the selected list after the loop.
                if (lbl.IsSelectable && WizDrawingUtilities.IsRectContained(lbl.LabelRect, rect))
                {
                    // check to see if our label's parent (the segment) is displayed
                    if (lbl.Parent is ILabelParent)
                    {
                        // A hidden parent is checked before the out-of-range check; a label whose
                        // parent is not an ILabelParent stays selectable once it passes the
                        // containment test.
                        if (!((ILabelParent)lbl.Parent).IsVisible())
                            selectable = false;

                        // don't allow "out of range" values to be selected
                        else if (lbl.Parent is IBarSegment && ((IBarSegment)lbl.Parent).OutOfRange)
                            selectable = false;
                    }

                    if (selectable)
                    {
                        lbl.Selected = true;
                        selectedLabels.Add(lbl);
                    }
                    else
                        lbl.Selected = false;
                }
                else
                    lbl.Selected = false;
            }

            // The event is raised even when no label ended up selected.
            Session.RaiseLabelSelectionChanged(chart);

            return;
        }

        #endregion

        #region public/internal methods

        public static ArrayList SelectedLabels
        {
            get { return selectedLabels; }
        }

        //Return a list of all selected label types
        static public List<String> GetSelectedLabelTypes()
        {
            // Each key is added once; selected labels of types other than the six listed and
            // Unknown add no key.
            List<String> labelTypes = new List<String>();

            foreach (IWizLabel lbl in SelectedLabels)
            {
                // compose key
                string legend_key = lbl.LabelType.ToString();
                // remove non-unique element
                if (lbl.LabelType == LabelTypeEnum.Bar_Label ||
                    lbl.LabelType == LabelTypeEnum.Series_Label ||
                    lbl.LabelType == LabelTypeEnum.Bar_Total_Label ||
                    lbl.LabelType == LabelTypeEnum.Y_Axis_Tick_Mark_Label ||
                    lbl.LabelType == LabelTypeEnum.Y2_Axis_Tick_Mark_Label ||
                    lbl.LabelType == LabelTypeEnum.X_Axis_Tick_Mark_Label)
                {
                    if (!labelTypes.Contains(legend_key))
                        labelTypes.Add(legend_key);
                }
                else if (lbl.LabelType == LabelTypeEnum.Unknown)
                {
                    // For Unknown labels, a line-segment or pie data-point parent swaps in a fixed
                    // key string, while a bar-segment or any other parent keeps "Unknown" as the
                    // key.
                    if (lbl.Parent is LineSegment)
                        legend_key = "LABELMGR_03_CHART_1";
                    else if (lbl.Parent is BarSegment)
                    {
                    }
                    else if (lbl.Parent is DataPointSegment) //pie chart
                        legend_key = "LABELMGR_01_CHART_1";

                    if (!labelTypes.Contains(legend_key))
                        labelTypes.Add(legend_key);
                }
            }

            return labelTypes;
        }

        public static ArrayList Labels
        {
            get { return allLabels; }
        }

        #endregion

        #region methods for quick splits program

        /// <summary>
        /// For quick splits, determine if a potential moved label intersects 
        /// any other already placed label rectangle.
        /// </summary>
        /// <param name="lbl"></param>
        /// <returns></returns>
        public bool IntersectsALabel(IWizLabel lbl)
        {
            RectangleF rect = lbl.LabelRect;

            foreach (IWizLabel matchLbl in GetAllLabels())
            {
                // The reference check skips lbl itself, so lbl may already be in the list.
                // IntersectsWith uses strict comparisons, so a rectangle at x 0 with width 10 and
                // one starting at x 10 only touch and do not count.
                if (matchLbl != lbl && rect.IntersectsWith(matchLbl.LabelRect))
                    return true;
            }

            return (false);
        }

        protected static bool HitTestLabel(PointF point, IWizLabel label)
        {
            bool showLbl = true;

            if (label.Parent is ILabelParent)
            {
                if (!((ILabelParent)label.Parent).IsVisible())
                    showLbl = false;
            }
            // Unlike drag selection, an out-of-range bar label can still be hit here.
            if (showLbl && label.IsSelectable)
            {
                return label.Contains(point);
            }
            return false;
        }

        #endregion
        #endregion

        static LabelManager()
        {
            // Runs once before the first use of the class, so all instances share these empty
            // lists.
            selectedLabelsColor = null;
            allLabels = new ArrayList();
            selectedLabels = new ArrayList();
            selectedLabelsCount = 0;
        }
    }
}
