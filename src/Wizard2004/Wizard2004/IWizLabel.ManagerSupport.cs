using System.Drawing;

namespace Wizard2004
{
    public partial interface IWizLabel
    {
        bool HasOriginalMove { get; }
        bool IsConvertible { get; }
        RectangleF GetUnplacedLabelAlignmentRect();
        void AnnotateActualFont();
        bool HasSquareHandles { get; set; }
    }
}
