using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Field-by-field copying for the copy and deserialization constructors of the chart model.
    /// </summary>
    internal static class FieldCopy
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Copies the fields that type declares from source to target, each value copied as Copier
        /// copies it.
        /// </summary>
        public static void Copy(object target, object source, Type type)
        {
            if (source == null)
                return;
            new Copier(source, target).Fields(target, source, type);
        }

        /// <summary>
        /// Copies every field of the classes from type down to object.
        /// </summary>
        public static void CopyAll(object target, object source, Type type)
        {
            if (source == null)
                return;
            Copier copier = new Copier(source, target);
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                copier.Fields(target, source, t);
        }

        /// <summary>
        /// A copy that owns what it holds, as the chart's own copy helpers make one (ChartPolicy's
        /// copy constructor, CloneSeries, CloneSegments, CloneBars): each object of the program,
        /// collection and array that the source reaches is copied once, so what the source's parts
        /// share their copies share, and what points back to the source points to the target.
        /// Framework values (strings, fonts, culture data), delegates and controls are shared, but
        /// a GraphicsPath is cloned: its owner disposes it (a pie series when finalized). A copy of
        /// one part of a chart shares the other parts it links to (the chart, its label manager,
        /// series, segments, bars, axes, legend and labels), as a label copied for the fit test
        /// keeps its parent; a copy of a chart copies them all, but not another chart, and gets a
        /// label manager of its own pointed at it, as ChartPolicy's copy constructor gives it (the
        /// manager holds the chart's subscription to the session's label events, and a pie chart
        /// releases it when finalized).
        /// </summary>
        private sealed class Copier
        {
            private readonly ObjectIDGenerator ids = new ObjectIDGenerator();
            private readonly Dictionary<long, object> copies = new Dictionary<long, object>();
            private readonly bool wholeChart;

            public Copier(object source, object target)
            {
                bool first;
                copies[ids.GetId(source, out first)] = target;
                wholeChart = source is IChartPolicyBase;
            }

            public void Fields(object target, object source, Type type)
            {
                foreach (FieldInfo f in type.GetFields(Declared))
                    f.SetValue(target, Value(f.GetValue(source)));
            }

            private object Value(object value)
            {
                if (value == null || value is Delegate || value is System.ComponentModel.Component)
                    return value;
                if (value is GraphicsPath)
                    return ((GraphicsPath)value).Clone();
                Type type = value.GetType();
                if (type.IsPrimitive || type.IsEnum || !type.IsArray && type.Assembly != typeof(FieldCopy).Assembly && type.Namespace != "System.Collections" && type.Namespace != "System.Collections.Generic")
                    return value;
                bool first;
                long id = ids.GetId(value, out first);
                object copy;
                if (copies.TryGetValue(id, out copy))
                    return copy;
                if (value is IChartPolicyBase || !wholeChart && (value is ILabelManager || value is ISeries || value is ISegment || value is IBar || value is Axis || value is Legend || value is IWizLabel))
                    return value;
                ILabelManager manager = value as ILabelManager;
                if (manager != null)
                {
                    ILabelManager own = (ILabelManager)manager.Clone();
                    copies[id] = own;
                    own.ChartPolicy = (IChartPolicy)Value(manager.ChartPolicy);
                    return own;
                }
                Array array = value as Array;
                if (array != null)
                {
                    Array arrayCopy = (Array)array.Clone();
                    copies[id] = arrayCopy;
                    if (!type.GetElementType().IsPrimitive)
                        for (int n = 0; n < array.Length; n++)
                        {
                            int[] at = new int[array.Rank];
                            for (int d = array.Rank - 1, rest = n; d >= 0; rest /= array.GetLength(d), d--)
                                at[d] = array.GetLowerBound(d) + rest % array.GetLength(d);
                            arrayCopy.SetValue(Value(array.GetValue(at)), at);
                        }
                    return arrayCopy;
                }
                // A boxed value is copied into a box of its own.
                copies[id] = copy = type.IsValueType ? RuntimeHelpers.GetObjectValue(value) : FormatterServices.GetUninitializedObject(type);
                for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                    Fields(copy, value, t);
                return copy;
            }
        }

        /// <summary>
        /// Sets the fields that type declares from the serialized values of the same name (case
        /// and a leading underscore aside) whose values fit them.
        /// </summary>
        public static void Restore(object target, Type type, SerializationInfo info)
        {
            foreach (SerializationEntry entry in info)
            {
                foreach (FieldInfo f in type.GetFields(Declared))
                {
                    if (!string.Equals(f.Name.TrimStart('_'), entry.Name.TrimStart('_'), StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (entry.Value == null ? !f.FieldType.IsValueType : f.FieldType.IsInstanceOfType(entry.Value))
                        f.SetValue(target, entry.Value);
                    break;
                }
            }
        }
    }
}
