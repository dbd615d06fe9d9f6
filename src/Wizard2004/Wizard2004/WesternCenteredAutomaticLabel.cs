/*
 * Represents a label for Western text, placed inside a home rectangle by a ContentAlignment. It
 * can be built from raw text, converted from another label, read back from serialized data or
 * cloned. Every construction path attaches a HorizLeftVertCenter fitter bound to the new instance,
 * and the converting path then calls CalculateLabelPosition with a Graphics. Serialization writes
 * the alignment ahead of the base fields. EqualsTo adds an alignment check on top of the base
 * comparison.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Centered automatic label intended for western use.
    /// </summary>
    [Serializable()]
    public sealed class WesternCenteredAutomaticLabel : CenteredAutomaticLabel,
                                                        ISerializable
    {
        #region ISerializable
        /// <summary>
        /// Hides the base GetObjectData with new. It writes a constant zero under "editionMode" and
        /// the alignment, then hands the remaining fields to the shared Serialize helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(@"editionMode", 0);
            info.AddValue(@"alignment", alignment);
            Serialize(info, context);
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
            WesternCenteredAutomaticLabel aux;
            using (new EqLogger(typeof(WesternCenteredAutomaticLabel)))
            {
                // The base comparison is recorded first. The alignment is compared only when this
                // label is visible and obj is also a WesternCenteredAutomaticLabel; otherwise only
                // the base comparison is logged.
                EqLogger.BaseResult = base.EqualsTo(obj);
                if (visible)
                {
                    aux = obj as WesternCenteredAutomaticLabel;
                    if (aux != null)
                    {
                        EqLogger.Log("alignment", alignment, aux.alignment);
                    }
                }
            }
            return EqLogger.LastResult;
        }
        /// <summary>
        /// Private default constructor used in Deserialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WesternCenteredAutomaticLabel()
        {
        }

        /// <summary>
        /// A label read back: its alignment, drawing area, fonts and display strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WesternCenteredAutomaticLabel(SerializationInfo info, StreamingContext context)
        {
            // The alignment is read before Deserialize restores the inherited fields.
            alignment = (ContentAlignment)info.GetValue(@"alignment", typeof(ContentAlignment));
            Deserialize(info, context);
            // Movability is not read from the stream, so every deserialized label comes back
            // movable.
            isMovable = true;
            labelFitter = new HorizLeftVertCenter(this);
        }

        /// <summary>
        /// The alignment is stored before SetupText builds the display strings from a Western
        /// display string made by the factory.
        /// </summary>
        public WesternCenteredAutomaticLabel(string text, WizColor color, string nonCJKVFamily, string cjkvFamily, float fontSizeInPoints, FontStyle style,
                                             RectangleF homeRect, ContentAlignment alignment, int rotation, TextAlignment textAlignment, bool visible)
            : base(homeRect, rotation, textAlignment, visible)
        {
            this.alignment = alignment;
            SetupText(DisplayStringFactory.CreateWesternDisplayString(), text, color, nonCJKVFamily, cjkvFamily, fontSizeInPoints, style);
            labelFitter = new HorizLeftVertCenter(this);
        }

        /// <summary>
        /// A centered label in place of the given one, aligned in homeRect.
        /// </summary>
        public WesternCenteredAutomaticLabel(Label label, Graphics g, RectangleF homeRect, ContentAlignment alignment)
        {
            // Fields are copied from the source label first. The drawing area and alignment given
            // here then replace what was copied.
            TransferFrom(label, false);
            drawingArea = homeRect;
            this.alignment = alignment;
            labelFitter = new HorizLeftVertCenter(this);
            // Runs last, after the area, alignment and fitter are all set.
            CalculateLabelPosition(g);
        }

        /// <summary>
        /// Keeps both the drawing area and the alignment of the vertical Asian label.
        /// </summary>
        public WesternCenteredAutomaticLabel(AsianVerticalCenteredAutomaticLabel label, Graphics g)
            : this(label, g, label.DrawingArea, label.Alignment)
        {
        }

        /// <summary>
        /// A placed label's alignment is a PlacedLabelAlignment, so the caller supplies the
        /// ContentAlignment to use.
        /// </summary>
        public WesternCenteredAutomaticLabel(WesternPlacedAutomaticLabel label, Graphics g, ContentAlignment alignment)
            : this(label, g, label.DrawingArea, alignment)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Cloning is refused while the label is being edited.
            if (editing)
                throw new WizardEditedLabelException(this, "Edition mode");
            WesternCenteredAutomaticLabel aux = new WesternCenteredAutomaticLabel();
            aux.drawingArea = this.drawingArea;
            aux.cjkvFamily = this.cjkvFamily;
            aux.nonCJKVFamily = this.nonCJKVFamily;
            // The display strings and the boundary point array are cloned, so later changes to the
            // copy do not reach this label.
            aux.currentDisplayString = (DisplayString)this.currentDisplayString.Clone();
            aux.originalDisplayString = (DisplayString)this.originalDisplayString.Clone();
            aux.boundaryPoints = (PointF[])this.boundaryPoints.Clone();
            aux.alignment = this.alignment;
            aux.rotation = this.rotation;
            // These three values are assigned through properties, not through their backing
            // fields.
            aux.TextAlignment = this.TextAlignment;
            aux.Visible = this.visible;
            aux.Selected = this.selected;
            aux.stringAlignment = this.stringAlignment;
            // The fitter is bound to the clone, not to this instance.
            aux.labelFitter = new HorizLeftVertCenter(aux);
            aux.isMovable = this.isMovable;
            aux.opaque = this.opaque;
            return aux;
        }
    }
}
