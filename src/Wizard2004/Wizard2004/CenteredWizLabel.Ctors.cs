using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class CenteredWizLabel
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public CenteredWizLabel(CenteredWizLabel other)
        {
            FieldCopy.CopyAll(this, other, typeof(CenteredWizLabel));
        }

        /// <summary>
        /// A centred label with the fields of another kind of label (a bullet label's text,
        /// colour, placement ...).
        /// </summary>
        public CenteredWizLabel(WizLabel other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizLabel));
        }

        /// <summary>
        /// A label of the type for the parent (axis, line, series ...) with the text, colour and
        /// alignment, made by the label factory with the type's defaults.
        /// </summary>
        public CenteredWizLabel(LabelTypeEnum labelType, object parent, string text, WizColor color, ContentAlignment labelAlignment)
        {
            this.labelType = labelType;
            this.parent = parent;
            this.color = color;
            this.labelAlignment = labelAlignment;
            this._text = text;
            CreateNewCenteredWizLabelFromFactory(text, true);
        }

        /// <summary>
        /// A label read back: its colour, alignment and word wrap (read by the label's helpers),
        /// and its label, or a new one made by the label factory with the type's defaults when
        /// only its visibility was kept.
        /// </summary>
        protected CenteredWizLabel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            GetWizColor(info);
            GetWordWrap(info);
            GetLabelAlignment(info);
            try
            {
                label = (Label)info.GetValue("label", typeof(Label));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                CreateNewCenteredWizLabelFromFactory(string.Empty, info.GetBoolean("visible"));
            }
        }
    }
}
