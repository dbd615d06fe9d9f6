/*
 * Declares a cloneable, drawable item that belongs to a WizTask through Parent. It has a location,
 * a size, start and end WizDate values, and labels returned as an IWizLabel array. Label
 * visibility is set through GanttLabelDisplayEnum masks, paired either with changed flags or with
 * a single visible bool.
 */
using System;
using System.Drawing;

namespace Wizard2004
{
    public interface IWizOccurence : ICloneable
    {
        PointF Location { get; set; }
        SizeF Size { get; set; }
        WizTask Parent { get; set; }
        void Draw(Graphics g);
        void DrawLabels(Graphics g);
        void Recalculate();
        IWizLabel[] GetAllLabels();
        WizDate StartDate { get; set; }
        WizDate EndDate { get; set; }
        void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, GanttLabelDisplayEnum changedFlags);
        void SetLabelsVisibility(GanttLabelDisplayEnum labelsDisplayMask, bool visible);
        void SetAutoStyle();
        void SetCustomColor(WizColor color);
        void TogleLabelVisibility(GanttLabelDisplayEnum labelsDisplayMask);
        bool Visible { get; set; }
        string ToString();
        string Name { get; }
    }

}
