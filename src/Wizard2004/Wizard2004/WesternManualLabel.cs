using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// This class represents an manual label intended for western use.
    /// </summary>
    [Serializable()]
    public sealed class WesternManualLabel : ManualLabel,
                                     ISerializable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        new public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Two fixed placeholder values are written ahead of the font families under these
            // keys.
            info.AddValue(@"dummyFlag", 1);
            info.AddValue(@"dummy", 0);
            info.AddValue(@"nonCJKVFamily", nonCJKVFamily);
            info.AddValue(@"cjkvFamily", cjkvFamily);
            // Base state is written after the two families.
            Serialize(info, context);
        }

        /// <summary>
        /// Used to check significant fields between objects.
        /// It's a complement to Equals method.
        /// </summary>
        /// <param name="obj">Tested object.</param>
        /// <returns>True if the verification is Ok.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            WesternManualLabel aux;
            using (new EqLogger(typeof(WesternManualLabel)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                // aux is dereferenced only after CompareTypes; the families are compared only when
                // CompareTypes(this, obj) is true.
                aux = obj as WesternManualLabel;
                if (EqLogger.CompareTypes(this, obj))
                {
                    EqLogger.Log("nonCJKVFamily", nonCJKVFamily, aux.nonCJKVFamily);
                    EqLogger.Log("cjkvFamily", cjkvFamily, aux.cjkvFamily);
                }
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Clone the object.
        /// </summary>
        /// <returns>A new object</returns>
        private WesternManualLabel()
        {
        }

        /// <summary>
        /// A label read back: its fonts, place and display strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WesternManualLabel(SerializationInfo info, StreamingContext context)
        {
            nonCJKVFamily = info.GetString(@"nonCJKVFamily");
            cjkvFamily = info.GetString(@"cjkvFamily");
            Deserialize(info, context);
            isMovable = true;
            labelFitter = new ManualHorizLeftVertCenter(this);
        }

        /// <summary>
        /// A manual label in place of the given one (an automatic label or a vertical Asian one).
        /// </summary>
        public WesternManualLabel(Label label)
        {
            TransferFrom(label, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Unlike the automatic labels, this Clone does not check edition mode.
            WesternManualLabel aux = new WesternManualLabel();
            aux.rotation = this.rotation;
            aux.stringAlignment = this.stringAlignment;
            // Display strings and boundary points are copied. Families are assigned as references.
            aux.currentDisplayString = (DisplayString)this.currentDisplayString.Clone();
            aux.originalDisplayString = (DisplayString)this.originalDisplayString.Clone();
            aux.boundaryPoints = (PointF[])this.boundaryPoints.Clone();
            aux.visible = this.visible;
            aux.selected = this.selected;
            aux.opaque = this.opaque;
            aux.isMovable = this.isMovable;
            aux.nonCJKVFamily = this.nonCJKVFamily;
            aux.cjkvFamily = this.cjkvFamily;
            // The clone gets a fitter of its own.
            aux.labelFitter = new ManualHorizLeftVertCenter(aux);
            return aux;
        }
    }
}
