using System.Drawing;

namespace Wizard2004
{
    public partial class SegmentComparisonLine
    {
        /// <summary>
        /// True when one end of the line lies in the given rectangle (a connection point it covers).
        /// </summary>
        public bool IsMatch(RectangleF rect)
        {
            return rect.Contains(DrawingStartPoint) || rect.Contains(DrawingEndPoint);
        }
    }
}
