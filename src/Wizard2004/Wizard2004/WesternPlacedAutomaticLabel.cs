/*
 * Represents a label for Western text that is anchored at a point and uses a PlacedLabelAlignment
 * inside a home rectangle. It can be built from raw text, converted from another label, read back
 * from serialized data or cloned. Every construction path binds a new HorizLeftVertCenter fitter
 * to the instance, and the converting path finishes with CalculateLabelPosition. Serialization
 * stores the alignment and position ahead of the base fields. Equality adds checks on both values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// This class represents an automatic label intended for western use.
    /// </summary>
    [Serializable()]
    public sealed class WesternPlacedAutomaticLabel : PlacedAutomaticLabel,
                                                     ISerializable
    {

        #region ISerializable
        /// <summary>
        /// Writes a constant zero under "dummy", then the alignment and position, and leaves the
        /// remaining fields to Serialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(@"dummy", 0);
            info.AddValue(@"alignment", alignment);
            info.AddValue(@"position", position);
            Serialize(info, context);
        }


        /// <summary>
        /// A label read back: its alignment, position, drawing area, fonts and display strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WesternPlacedAutomaticLabel(SerializationInfo info, StreamingContext context)
        {
            // The alignment and position are restored before Deserialize fills in the inherited
            // fields.
            alignment = (PlacedLabelAlignment)info.GetValue(@"alignment", typeof(PlacedLabelAlignment));
            position = (PointF)info.GetValue(@"position", typeof(PointF));
            Deserialize(info, context);
            // Movability is not read from the stream, so every deserialized label comes back
            // movable.
            isMovable = true;
            labelFitter = new HorizLeftVertCenter(this);
        }
        #endregion

        /// <summary>
        /// Used to check significant fields between objects.
        /// It's a complement to Equals method.
        /// </summary>
        /// <param name="obj">Tested object.</param>
        /// <returns>True if the verification is Ok.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            WesternPlacedAutomaticLabel aux;
            using (new EqLogger(typeof(WesternPlacedAutomaticLabel)))
            {
                // The base result is recorded first. The alignment and position are compared only
                // when this label is visible, checked through the Visible property, and obj is
                // also a WesternPlacedAutomaticLabel.
                EqLogger.BaseResult = base.EqualsTo(obj);
                if (Visible)
                {
                    aux = obj as WesternPlacedAutomaticLabel;
                    if (aux != null)
                    {
                        EqLogger.Log("alignment", alignment, aux.alignment);
                        EqLogger.Log("position", position, aux.position);
                    }
                }
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Copies selection, opacity, movability and both font family names from any Label. It
        /// leaves text, geometry and alignment untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TransferLabelProperties(Label label)
        {
            selected = label.Selected;
            opaque = label.Opaque;
            isMovable = label.IsMovable;
            nonCJKVFamily = label.NonCJKVFamily;
            cjkvFamily = label.CJKVFamily;
        }

        /// <summary>
        /// Private default constructor used in Deserialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WesternPlacedAutomaticLabel()
        {
        }

        public WesternPlacedAutomaticLabel(string text, WizColor color, string nonCJKVFamily, string cjkvFamily, float fontSizeInPoints, FontStyle style,
                                           RectangleF homeRect, PlacedLabelAlignment alignment, PointF position, int rotation, TextAlignment textAlignment, bool visible)
            : base(homeRect, rotation, textAlignment, visible)
        {
            // The alignment and position are stored before SetupText builds the text from a
            // Western display string.
            this.alignment = alignment;
            this.position = position;
            SetupText(DisplayStringFactory.CreateWesternDisplayString(), text, color, nonCJKVFamily, cjkvFamily, fontSizeInPoints, style);
            labelFitter = new HorizLeftVertCenter(this);
        }

        /// <summary>
        /// A placed label in place of the given one, anchored by its alignment corner at position.
        /// </summary>
        public WesternPlacedAutomaticLabel(Label label, Graphics g, RectangleF homeRect, PlacedLabelAlignment alignment, PointF position)
        {
            // Fields are copied from the source label first. The home rectangle, alignment and
            // position given here then replace what was copied.
            TransferFrom(label, false);
            drawingArea = homeRect;
            this.alignment = alignment;
            this.position = position;
            labelFitter = new HorizLeftVertCenter(this);
            // Runs last, after the area, anchor and fitter are set.
            CalculateLabelPosition(g);
        }

        /// <summary>
        /// Reuses the drawing area of the automatic label, while the caller supplies the new anchor
        /// alignment and point.
        /// </summary>
        public WesternPlacedAutomaticLabel(AutomaticLabel label, Graphics g, PlacedLabelAlignment alignment, PointF position)
            : this(label, g, label.DrawingArea, alignment, position)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Cloning is refused while the label is in edit mode.
            if (editing)
                throw new WizardEditedLabelException(this, "Edition mode");
            WesternPlacedAutomaticLabel aux = new WesternPlacedAutomaticLabel();
            aux.drawingArea = this.drawingArea;
            aux.cjkvFamily = this.cjkvFamily;
            aux.nonCJKVFamily = this.nonCJKVFamily;
            // The display strings and the boundary points are cloned, so the copy does not share
            // them with this label. The position is a PointF value and is copied by value.
            aux.currentDisplayString = (DisplayString)this.currentDisplayString.Clone();
            aux.originalDisplayString = (DisplayString)this.originalDisplayString.Clone();
            aux.boundaryPoints = (PointF[])this.boundaryPoints.Clone();
            aux.alignment = this.alignment;
            aux.position = this.position;
            aux.rotation = this.rotation;
            // The text alignment, visibility and selection are set through properties on the
            // clone.
            aux.TextAlignment = this.TextAlignment;
            aux.Visible = this.visible;
            aux.Selected = this.selected;
            aux.stringAlignment = this.stringAlignment;
            // The fitter is created for the clone itself, so it never points back at the source
            // label.
            aux.labelFitter = new HorizLeftVertCenter(aux);
            aux.isMovable = this.isMovable;
            aux.opaque = this.opaque;
            return aux;

        }
    }
}
