/*
 * Represents a vertically set Asian label that is placed automatically at a point, with a
 * PlacedLabelAlignment relative to that point. GetObjectData writes a DataType marker, the
 * alignment and the position before the base data. The read-back constructor reads the same two
 * keys before the base fields. Clone refuses while the label is being edited and otherwise copies
 * the fields into a new label with a HorizLeftVertCenter fitter of its own.
 */
using System;

using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable()]
    public sealed class AsianVerticalPlacedAutomaticLabel : PlacedAutomaticLabel, ISerializable
    {
        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This is dodgy old code that still works with old versions of the dll.
            info.AddValue("DataType", 0);

            // The Alignment and Position keys must match those read by the private read-back
            // constructor.
            info.AddValue("Alignment", alignment);
            info.AddValue("Position", position);

            Serialize(info, context); 
        }

        #endregion
        public override bool EqualsTo(object obj)
        {
            using (EqLogger logx = new EqLogger(typeof(AsianVerticalPlacedAutomaticLabel)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);

                AsianVerticalPlacedAutomaticLabel other = obj as AsianVerticalPlacedAutomaticLabel;
                EqLogger.Log("alignment", this.alignment, other.alignment);
                // The position is compared as well as the alignment, so two labels that differ
                // only in where they are placed are not equal.
                EqLogger.Log("position", this.position, other.position);
            }
            return EqLogger.LastResult;
        }


        /// <summary>
        /// Left empty for Clone, which sets every field itself.
        /// </summary>
        private AsianVerticalPlacedAutomaticLabel(){}

        /// <summary>
        /// A label read back: its alignment, position, drawing area, fonts and display strings.
        /// </summary>
        private AsianVerticalPlacedAutomaticLabel(SerializationInfo info, StreamingContext context)
        {
            alignment = (PlacedLabelAlignment)info.GetValue("Alignment", typeof(PlacedLabelAlignment));
            position = (PointF)info.GetValue("Position", typeof(PointF));
            Deserialize(info, context);
            // Whatever the stream held, a read-back label ends up movable.
            isMovable = true;
            labelFitter = new HorizLeftVertCenter(this);
        }
        /// <summary>
        /// Create a clone of this Chart Object
        /// which may then be edited independently of the original.
        /// </summary>
        /// <returns>the new cloned object.</returns>
        public override object Clone()
        {
            // A label that is being edited cannot be cloned.
            if (editing)
                throw new WizardEditedLabelException(this, "Clone");

            AsianVerticalPlacedAutomaticLabel apl = new AsianVerticalPlacedAutomaticLabel();

            apl.drawingArea = drawingArea;
            apl.cjkvFamily = cjkvFamily;
            apl.nonCJKVFamily = nonCJKVFamily;
            apl.currentDisplayString = (DisplayString)(currentDisplayString.Clone());
            apl.originalDisplayString = (DisplayString)(originalDisplayString.Clone());
            // Boundary points are cloned so the copy does not share the array with this label.
            apl.boundaryPoints = (PointF[])(boundaryPoints.Clone());
            apl.alignment = alignment;
            apl.position = position;
            apl.rotation = rotation;
            apl.TextAlignment = TextAlignment;
            apl.Visible = visible;
            apl.Selected = selected;
            apl.stringAlignment = this.stringAlignment;
            // The fitter is built for the clone, not copied from this label.
            apl.labelFitter = new HorizLeftVertCenter(apl);
            apl.isMovable = this.isMovable;
            apl.opaque = this.opaque;
            return apl;
        }
    }
}
