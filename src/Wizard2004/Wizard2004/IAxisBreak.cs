/*
 * Extends ILinearYAxis and IFormatAxes with axis break operations. These cover inserting or
 * validating a break at a point, hit testing, removing, stepping through and styling the selected
 * break, and recomputing break shapes.
 */
using System.Drawing;

namespace Wizard2004
{
    public interface IAxisBreak : ILinearYAxis, IFormatAxes
    {
        bool SupportsAxisBreakStyles();
        AxisBreak.StyleEnum GetDefaultAxisBreakStyle();
        void InsertAxisBreak(PointF pt);
        string ValidateAxisBreak(PointF pt);
        bool RemoveSelectedAxisBreak();
        AxisBreak GetSelectedAxisBreak();
        void IncSelectedBreak();
        void DecSelectedBreak();
        bool SetStyleSelectedBreak(AxisBreak.StyleEnum Style);
        void ClearAllSelectedAxisBreaks();
        bool HitTestAxisBreak(PointF pt);
        void CalculateAxisBreaksShapes();
    }
}
