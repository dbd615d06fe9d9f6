using System;
using System.Drawing;
using System.Xml;


namespace Wizard2004
{
    /// <summary>
    /// Provides extension methods for various operations, such as value conversions.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Retrieves a value from the registry key by name and converts it to the specified type, falling back to a default value if the conversion fails or the name is not present.
        /// </summary>
        /// <typeparam name="T">The expected type of the value stored in the registry. This type is also used for the default value.</typeparam>
        /// <param name="key">The RegistryKey instance from which to retrieve the value.</param>
        /// <param name="name">The name of the registry value to retrieve.</param>
        /// <param name="defaultValue">The value to return if the name is not found, null, or can't be converted.</param>
        /// <returns>The value of type T if successful, otherwise the defaultValue.</returns>
        public static T Get<T>(this RegistryKey key, string name, T defaultValue)
        {
            // A value that is missing or not a string, for example a number stored as DWORD, gives
            // defaultValue without any conversion being tried.
            string str = key[name] as string;
            if (str == null)
                return defaultValue;

            T val = defaultValue;
            // TryConvert picks its branch from val's runtime type, so a null string default is
            // first replaced by an empty string. Without that, val.GetType() would throw and the
            // conversion would always fail.
            if (val == null && typeof(T) == typeof(string))
                val = (T)System.Convert.ChangeType("", typeof(T));

            if (TryConvert<T>(str, ref val))
                return val;
            return defaultValue;
        }

        /// <summary>
        /// Attempts to convert a string to a specific type, assigning the converted value to the provided reference.
        /// </summary>
        /// <typeparam name="T">The type to which the string should be converted.</typeparam>
        /// <param name="str">The string to convert.</param>
        /// <param name="val">Reference to a variable of type T where the converted value will be stored if conversion is successful.</param>
        /// <returns>True if the conversion is successful, otherwise false.</returns>
        public static bool TryConvert<T>(this string str, ref T val)
        {
            // An empty string always counts as a failure, even when T is string, so Get returns
            // defaultValue for empty stored text.
            if (str == string.Empty)
                return false;
            try
            {
                object oval = null;
                // The branch is chosen from the current value's runtime type, not from T. A null
                // val throws here and the catch turns that into false.
                if (val.GetType().IsEnum)
                {
                    val = (T)Enum.Parse(typeof(T), str);
                    return true;
                }
                if (val is bool)
                {
                    // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0". Lower-casing
                    // first lets "True" and "FALSE" pass.
                    oval = XmlConvert.ToBoolean(str.ToLower());
                }
                else if (val is string)
                {
                    oval = str;
                }
                else if (val is PointF)
                {
                    PointF v;
                    // When Parse fails, oval stays null and Convert.ChangeType throws for value
                    // types, so the catch returns false.
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is SizeF)
                {
                    SizeF v;
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is RectangleF)
                {
                    RectangleF v;
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is System.Drawing.Color)
                {

                    try
                    {
                        // The text is read as hexadecimal ARGB, for example "FF0000FF" gives
                        // opaque blue. An 8-digit value with its top bit set wraps to a negative
                        // int, which FromArgb still decodes correctly.
                        oval = System.Drawing.Color.FromArgb(int.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier));
                    }
                    catch
                    {
                        return false;
                    }

                }

                else if (val is float)
                {
                    oval = XmlConvert.ToSingle(str);
                }
                else if (val is double)
                {
                    oval = XmlConvert.ToDouble(str);
                }
                else
                {
                    // Every type not listed above is read as a 64-bit integer and then narrowed by
                    // ChangeType. A value too large for the target, such as 300 for a byte, throws
                    // and returns false.
                    oval = XmlConvert.ToInt64(str);
                }
                val = (T)System.Convert.ChangeType(oval, typeof(T));
                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Attempts to convert a string into a specified type and stores the result in an object.
        /// </summary>
        /// <param name="str">The string to convert.</param>
        /// <param name="type">The type to which the string should be converted.</param>
        /// <param name="val">When this method returns, contains the converted object if the conversion succeeded; otherwise it is left unchanged. The conversion fails if the input string is not in the correct format or if the specified type is not supported.</param>
        /// <returns>true if the string was converted successfully; false otherwise.</returns>
        public static bool TryConvert(this string str, Type type, ref object val)
        {
            if (str == string.Empty)
                return false;
            try
            {
                object oval = null;
                // Here the branch also depends on the runtime type of the existing val, while the
                // conversion target is type. The two should match, and a null val fails straight
                // away.
                if (val.GetType().IsEnum)
                {
                    val = (object)Enum.Parse(type, str);
                    return true;
                }
                if (val is bool)
                {
                    oval = XmlConvert.ToBoolean(str.ToLower());
                }
                else if (val is string)
                {
                    oval = str;
                }
                else if (val is PointF)
                {
                    PointF v;
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is SizeF)
                {
                    SizeF v;
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is RectangleF)
                {
                    RectangleF v;
                    if (Parse(str, out v))
                        oval = v;
                }
                else if (val is System.Drawing.Color)
                {

                    try
                    {
                        oval = System.Drawing.Color.FromArgb(int.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier));
                    }
                    catch
                    {
                        return false;
                    }

                }

                else if (val is float)
                {
                    oval = XmlConvert.ToSingle(str);
                }
                else if (val is double)
                {
                    oval = XmlConvert.ToDouble(str);
                }
                else
                {
                    oval = XmlConvert.ToInt64(str);
                }
                val = System.Convert.ChangeType(oval, type);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a string representing a location (X and Y coordinates) and outputs the result as a <see cref="PointF"/> object.
        /// </summary>
        /// <param name="str">The string containing two numeric values separated by a semi-colon, representing the X and Y coordinates.</param>
        /// <param name="value">When this method returns, contains the <see cref="PointF"/> representation of the parsed coordinates if the parsing is successful; otherwise, it contains (0, 0).</param>
        /// <returns>Returns <c>true</c> if the parsing was successful; otherwise, returns <c>false</c>.</returns>
        /// <remarks>
        /// The method attempts to parse the string input into a pair of Single values representing the X and Y coordinates. The parsing is culture-invariant and uses <see cref="XmlConvert"/> for converting the string parts into numbers.
        /// </remarks>
        private static bool Parse(string str, out PointF value)
        {
            if (str == string.Empty)
            {
                value = default(PointF);
                return false;
            }
            bool result;
            try
            {
                // The format is "X;Y" with invariant decimal points, for example "1.5;-2" gives
                // (1.5, -2). Any parts after the second are ignored.
                string[] val = (str).Split(';');
                result = true;
                // Fewer than two parts throws IndexOutOfRange, which is caught as a parse failure.
                value = new PointF((float)XmlConvert.ToDouble(val[0]), (float)XmlConvert.ToDouble((val[1])));
            }
            catch
            {
                value = default(PointF);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Attempts to parse a string representation of a rectangle and converts it to a <see cref="RectangleF"/> object.
        /// </summary>
        /// <param name="str">The string to parse, expected to be in the format "X;Y;Width;Height".</param>
        /// <param name="value">When this method returns, contains the <see cref="RectangleF"/> object representing the parsed rectangle, if the conversion succeeded, or a default value if the conversion failed.</param>
        /// <returns>true if the string was successfully parsed into a <see cref="RectangleF"/>; otherwise, false.</returns>
        private static bool Parse(string str, out RectangleF value)
        {
            bool result;
            try
            {
                // A null str throws on Split and is reported as false. This overload has no
                // separate empty check, because an empty string already fails to convert.
                string[] val = (str).Split(';');
                // "10;20;30;40" gives X=10, Y=20, Width=30, Height=40. Values are read as double
                // and then narrowed to float.
                value = new RectangleF(new PointF((float)XmlConvert.ToDouble(val[0]), (float)XmlConvert.ToDouble((val[1]))), new SizeF((float)XmlConvert.ToDouble(val[2]), (float)XmlConvert.ToDouble(val[3])));
                result = true;
            }
            catch
            {
                value = default(RectangleF);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Attempts to parse a string representation of a size and converts it into a <see cref="SizeF"/> object.
        /// </summary>
        /// <param name="str">A string that contains width and height values separated by a semi-colon.</param>
        /// <param name="value">When this method returns, contains the <see cref="SizeF"/> object created from the input string, if the conversion succeeded, or a default value if the conversion failed.</param>
        /// <returns>true if the conversion succeeded; false otherwise.</returns>
        private static bool Parse(string str, out SizeF value)
        {
            bool result;
            try
            {
                string[] val = str.Split(';');
                // "4;3" gives Width 4 and Height 3. Negative values are not rejected here.
                value = new SizeF((float)XmlConvert.ToDouble(val[0]), (float)XmlConvert.ToDouble(val[1]));
                result = true;
            }
            catch
            {
                value = default(SizeF);
                result = false;
            }
            return result;
        }
    }
}
namespace Wizard2004.Attributes
{
    /// <summary>
    /// Represents an attribute for mapping a property of an object to a named and typed setting.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    internal sealed class PropertyMappingAttribute : Attribute
    {
        private string _TypeName;
        private string _Name;
        private object _DefaultValue;

        /// <summary>
        /// Gets the type name associated with the attribute.
        /// </summary>
        public string TypeName
        {
            get { return _TypeName; }
            private set { _TypeName = value; }
        }

        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        /// <value>
        /// The name of the attribute.
        /// </value>
        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }

        /// <summary>
        /// Gets the value associated with the attribute.
        /// </summary>
        public object DefaultValue
        {
            get { return _DefaultValue; }
            private set { _DefaultValue = value; }
        }
    }
}
