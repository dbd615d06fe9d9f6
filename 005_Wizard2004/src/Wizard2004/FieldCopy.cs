using System;
using System.Reflection;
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
        /// Copies the fields that type declares from source to target (a shallow copy).
        /// </summary>
        public static void Copy(object target, object source, Type type)
        {
            if (source == null)
                return;
            foreach (FieldInfo f in type.GetFields(Declared))
                f.SetValue(target, f.GetValue(source));
        }

        /// <summary>
        /// Copies every field of the classes from type down to object.
        /// </summary>
        public static void CopyAll(object target, object source, Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                Copy(target, source, t);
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
