/*
 * Represents a vertically set Asian label that is placed manually. Serialization writes a DataType
 * marker and both font families before the base data, and the read-back constructor reads the
 * families before the base fields. The read-back label is marked movable. Both the read-back label
 * and a clone get a ManualHorizLeftVertCenter fitter bound to themselves.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable()]
	public sealed class AsianVerticalManualLabel : ManualLabel, ISerializable
	{
		public void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			// DataType is 1 here, against 0 in the automatic label classes.
			info.AddValue("DataType",(int)1);
			info.AddValue("UnreadableKey", 0);

            // These keys must match the ones read back in the private constructor.
            info.AddValue("NonCJKVFamily", this.nonCJKVFamily);
            info.AddValue("CJKVFamily", this.cjkvFamily);

			Serialize(info,context);
		}
        public override bool EqualsTo(object obj)
        {
            using (EqLogger logx = new EqLogger(typeof(AsianVerticalManualLabel)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);

                AsianVerticalManualLabel other = obj as AsianVerticalManualLabel;
                // Only the two font family fields are compared here; everything else is left to
                // the base comparison.
                EqLogger.Log("nonCJKVFamily", this.nonCJKVFamily, other.nonCJKVFamily);
                EqLogger.Log("cjkvFamily", this.cjkvFamily, other.cjkvFamily);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Left empty for Clone, which fills the fields itself.
        /// </summary>
        private AsianVerticalManualLabel()
        {
        }

        /// <summary>
        /// A label read back: its fonts, place and display strings.
        /// </summary>
        private AsianVerticalManualLabel(SerializationInfo info, StreamingContext context)
        {
            nonCJKVFamily = info.GetString("NonCJKVFamily");
            cjkvFamily = info.GetString("CJKVFamily");
            Deserialize(info, context);
            // Whatever the stream held, a read-back label ends up movable.
            isMovable = true;
            labelFitter = new ManualHorizLeftVertCenter(this);
        }

        /// <summary>
        /// A manual vertical Asian label in place of the given one.
        /// </summary>
        public AsianVerticalManualLabel(Label label)
        {
            TransferFrom(label, true);
        }

        /// <summary>
        /// Make a clone of this Chart Object edited 
        /// independently of the original.
        /// </summary>
        /// <returns>the clone</returns>
        public override object Clone()
        {
            AsianVerticalManualLabel avml = new AsianVerticalManualLabel();

            avml.rotation=this.rotation;
            avml.stringAlignment = this.stringAlignment;
            avml.currentDisplayString = (DisplayString)(this.currentDisplayString.Clone());
            avml.originalDisplayString = (DisplayString)(this.originalDisplayString.Clone());
            // Display strings and boundary points are cloned, so the copy does not share them with
            // this label.
            avml.boundaryPoints = (PointF[])(this.boundaryPoints.Clone());
            avml.visible = this.visible;
            avml.selected = this.selected;
            avml.opaque = this.opaque;
            avml.isMovable = this.isMovable;
            avml.nonCJKVFamily = this.nonCJKVFamily;
            avml.cjkvFamily = this.cjkvFamily;
            // The clone gets a fitter of its own.
            avml.labelFitter = new ManualHorizLeftVertCenter(avml);

            return avml;
        }
  }
}
