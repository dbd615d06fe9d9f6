/*
 * Represents a vertically set Asian chart label that is placed automatically inside a home
 * rectangle using a ContentAlignment. It can be built from text and font settings, converted from
 * another label, read back from a serialization stream, or cloned. Each public constructor, the
 * read-back constructor and Clone give the label a HorizLeftVertCenter fitter bound to itself.
 * Serialization writes a DataType marker and the alignment before the base data.
 */
using System;

using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable()]
    public sealed class AsianVerticalCenteredAutomaticLabel : CenteredAutomaticLabel, ISerializable
    {
        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This is dodgy old code that still works with old versions of the dll.
            info.AddValue("DataType", 0);

            // The key Alignment must match the one read by the private read-back constructor,
            // which reads it before the base fields.
            info.AddValue("Alignment", alignment);

            Serialize(info, context);
        }

        #endregion

        public override bool EqualsTo(object obj)
        {
            using (EqLogger logx = new EqLogger(typeof(AsianVerticalCenteredAutomaticLabel)))
            {
                // The base comparison is stored first, then each Log call checks one field of this
                // class. The combined result is read from LastResult after the using block has
                // disposed the logger.
                EqLogger.BaseResult = base.EqualsTo(obj);

                AsianVerticalCenteredAutomaticLabel other = obj as AsianVerticalCenteredAutomaticLabel;
                EqLogger.Log("alignment", this.alignment, other.alignment);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Left empty for Clone, which sets every field itself.
        /// </summary>
        private AsianVerticalCenteredAutomaticLabel() { }

        /// <summary>
        /// A label read back: its alignment, drawing area, fonts and display strings.
        /// </summary>
        private AsianVerticalCenteredAutomaticLabel(SerializationInfo info, StreamingContext context)
        {
            alignment = (ContentAlignment)info.GetValue("Alignment", typeof(ContentAlignment));
            Deserialize(info, context);
            // Whatever the stream held, a read-back label ends up movable.
            isMovable = true;
            labelFitter = new HorizLeftVertCenter(this);
        }

        public AsianVerticalCenteredAutomaticLabel(string text, WizColor color, string nonCJKVFamily, string cjkvFamily, float fontSizeInPoints, FontStyle style,
                                                   RectangleF homeRect, ContentAlignment alignment, TextAlignment textAlignment, bool visible)
            : base(homeRect, 0, textAlignment, visible)
        {
            this.alignment = alignment;
            // The text and both font families are applied to a vertical display string supplied by
            // DisplayStringFactory.
            SetupText(DisplayStringFactory.CreateAsianVerticalDisplayString(), text, color, nonCJKVFamily, cjkvFamily, fontSizeInPoints, style);
            labelFitter = new HorizLeftVertCenter(this);
        }

        /// <summary>
        /// A vertical Asian label in place of the given one, aligned in homeRect.
        /// </summary>
        public AsianVerticalCenteredAutomaticLabel(Label label, Graphics g, RectangleF homeRect, ContentAlignment alignment)
        {
            TransferFrom(label, true);
            drawingArea = homeRect;
            this.alignment = alignment;
            labelFitter = new HorizLeftVertCenter(this);
            // The position is calculated only after the drawing area, alignment and fitter have
            // been set.
            CalculateLabelPosition(g);
        }

        /// <summary>
        /// Keeps the source label's own drawing area and alignment.
        /// </summary>
        public AsianVerticalCenteredAutomaticLabel(WesternCenteredAutomaticLabel label, Graphics g)
            : this(label, g, label.DrawingArea, label.Alignment)
        {
        }

        /// <summary>
        /// Keeps the source label's drawing area but takes the alignment from the caller.
        /// </summary>
        public AsianVerticalCenteredAutomaticLabel(WesternPlacedAutomaticLabel label, Graphics g, ContentAlignment alignment)
            : this(label, g, label.DrawingArea, alignment)
        {
        }

        /// <summary>
        /// Create a clone of this Chart Object
        /// which may then be edited independently of the original.
        /// </summary>
        /// <returns>the new cloned object.</returns>
        public override object Clone()
        {
            // A label that is being edited cannot be cloned. The exception names this label and
            // the Clone operation.
            if (editing)
                throw new WizardEditedLabelException(this, "Clone");

            AsianVerticalCenteredAutomaticLabel acl = new AsianVerticalCenteredAutomaticLabel();

            acl.drawingArea = drawingArea;
            acl.cjkvFamily = cjkvFamily;
            acl.nonCJKVFamily = nonCJKVFamily;
            // Display strings and boundary points are cloned, so the copy does not hold the same
            // objects as this label.
            acl.currentDisplayString = (DisplayString)(currentDisplayString.Clone());
            acl.originalDisplayString = (DisplayString)(originalDisplayString.Clone());
            acl.boundaryPoints = (PointF[])(boundaryPoints.Clone());
            acl.alignment = alignment;
            acl.rotation = rotation;
            acl.TextAlignment = TextAlignment;
            acl.Visible = visible;
            acl.Selected = selected;
            acl.stringAlignment = this.stringAlignment;
            // The fitter is built for the clone rather than copied, because a fitter is tied to
            // the label passed to it.
            acl.labelFitter = new HorizLeftVertCenter(acl);
            acl.isMovable = this.isMovable;
            acl.opaque = this.opaque;
            return acl;
        }

    }
}
