using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class CenteredAnchoredWizLabel
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public CenteredAnchoredWizLabel(CenteredAnchoredWizLabel other)
        {
            FieldCopy.CopyAll(this, other, typeof(CenteredAnchoredWizLabel));
        }

        /// <summary>
        /// A label of the type for the parent with the text, colour and alignment, rotated about the
        /// point at the placed alignment, made by the label factory with the type's defaults.
        /// </summary>
        public CenteredAnchoredWizLabel(LabelTypeEnum labelType, object parent, string text, WizColor color, ContentAlignment labelAlignment,
            PlacedLabelAlignment rotationAlignment, PointF rotationPoint)
        {
            this.labelType = labelType;
            this.parent = parent;
            this.color = color;
            this.labelAlignment = labelAlignment;
            this.rotationAlignment = rotationAlignment;
            this.rotationPoint = rotationPoint;
            CreateNewCenteredAnchoredWizLabelFromFactory(text, true);
        }

        /// <summary>
        /// A label read back: its rotation alignment, colour, alignment and word wrap (read by the
        /// label's helpers), and its label, or a new one made by the label factory with the type's
        /// defaults when only its visibility was kept.
        /// </summary>
        protected CenteredAnchoredWizLabel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.rotationAlignment = (PlacedLabelAlignment)info.GetValue("RotationAlignment", typeof(PlacedLabelAlignment));
            GetWizColor(info);
            GetWordWrap(info);
            GetLabelAlignment(info);
            try
            {
                label = (Label)info.GetValue("label", typeof(Label));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                CreateNewCenteredAnchoredWizLabelFromFactory(string.Empty, info.GetBoolean("visible"));
            }
        }
    }
}
