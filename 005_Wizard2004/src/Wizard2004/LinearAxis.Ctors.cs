using System;
using System.Reflection;

namespace Wizard2004
{
    public partial class LinearAxis
    {
        public LinearAxis()
        {
        }

        /// <summary>
        /// A visible value axis of the dimension, a 100% axis or a plain one, of the axis type.
        /// </summary>
        public LinearAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
        {
            this.dimension = dimension;
            this.isHundredPercent = isHundredPercent;
            this.type = type;
            this.visible = true;
            this.isScaleComputed = true;
            this.numberFormat = new NumberFormat(isHundredPercent);
        }

        /// <summary>
        /// A copy of the axis (its settings, sharing its parts).
        /// </summary>
        public LinearAxis(LinearAxis axis)
        {
            CopyFields(this, axis);
        }

        /// <summary>
        /// A copy of the axis with another number format.
        /// </summary>
        public LinearAxis(LinearAxis axis, NumberFormat numberFormat)
            : this(axis)
        {
            this.numberFormat = numberFormat;
        }

        internal static void CopyFields(object target, object source)
        {
            for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                if (!t.IsInstanceOfType(target))
                    continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(target, f.GetValue(source));
            }
        }
    }
}
