/*
 * Adds label support to IBar: an include flag, a settable IWizLabel, size and location, text and
 * color refresh, hit testing, and DrawLabels, which picks labels by DrawLabelTypeEnum.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    public interface IBarLabel : ISerializable, IBar
    {
        bool IncludeBarLabel { get; set; }
        IWizLabel Label { get; set; }
        void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw);
        IWizLabel HitTestBarLabels(PointF point);
        SizeF Size { get; }
        PointF Location { get; }
        void SetLabelTextColor();
        void SetLabelText();
    }
}
