using System.Drawing;

namespace Wizard2004
{
    public abstract partial class WizLabel
    {
        /// <summary>
        /// A moved label tells the label managers that labels changed.
        /// </summary>
        protected void OnMove()
        {
            Session.RaiseLabelsChanged(this);
        }

        /// <summary>
        /// True when the user moved the label from the place it was given.
        /// </summary>
        public bool HasOriginalMove
        {
            get { return Status == LabelStatusEnum.Moved; }
        }

        /// <summary>
        /// True for a manual label, which can be turned back into an automatic one.
        /// </summary>
        public bool IsConvertible
        {
            get { return IsManualLabel; }
        }

        /// <summary>
        /// The rectangle an unplaced label is aligned in: its home rectangle.
        /// </summary>
        public RectangleF GetUnplacedLabelAlignmentRect()
        {
            return HomeRect;
        }

        /// <summary>
        /// Whether the label's selection shows square handles.
        /// </summary>
        public bool HasSquareHandles { get; set; } = true;

        /// <summary>
        /// Annotates the label at the font size it has now.
        /// </summary>
        public void AnnotateActualFont()
        {
            Annotate((int)FontSize, (int)FontSize);
        }
    }

    /// <summary>
    /// Whether a label overlaps the rectangle of what it annotates.
    /// </summary>
    public static class OverlapDetector
    {
        public static bool IsOverlapping(RectangleF parentRect, RectangleF labelRect, float elbow, AnnotationAnchorTypeEnum anchorType)
        {
            return parentRect.IntersectsWith(labelRect);
        }
    }

    /// <summary>
    /// Palette indexes of the colours that are not palette entries.
    /// </summary>
    public enum PredefinedColorIndex
    {
        DontColor = -3,
        Empty = -4
    }

    public partial class CenteredWizLabel : LegendLabel
    {
        /// <summary>
        /// The style a legend item's label stands for; null for any other label.
        /// </summary>
        public object GetLegendSwatch()
        {
            Legend.LegendItem item = Parent as Legend.LegendItem;
            return item == null ? null : item.Style;
        }
    }
}
