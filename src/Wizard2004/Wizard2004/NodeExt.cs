/*
 * Reads typed values from XPath navigators and attribute text, falling back to a given default
 * when the text is missing or does not parse. Every typed Get overload ends in the ref overload.
 * That overload chooses a parser from the runtime type of the value already held, which is why
 * callers seed it with the default. Points, sizes and rectangles are read as ';'-separated
 * numbers, and colours as hexadecimal ARGB. Boolean helpers are built on the same path, using true
 * or false as the default.
 */
namespace Wizard2004
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Xml;
    using System.Xml.XPath;

    public static class NodeExt
    {
        /// <summary>
        /// The value of the XPath expression at the node; defaultValue when it gives none.
        /// </summary>
        public static object Eval(this XPathNavigator node, string xpath, object defaultValue)
        {
            object value = node == null ? null : node.Evaluate(xpath);
            return value ?? defaultValue;
        }
        /// <summary>
        /// Parse attribute from nav
        /// </summary>
        public static T Get<T>(this XPathNodeIterator nodes, string attributeName, T defaultValue)
        {
            return Get(nodes.Current, attributeName, defaultValue);
        }

        /// <summary>
        /// Parse attribute from nav
        /// </summary>
        public static T Get<T>(this XPathNavigator node, string attributeName, T defaultValue)
        {
            if (node == null)
            {
                return defaultValue;
            }
            var val = defaultValue;
            // The ref overload calls GetType on the held value. A null string default is therefore
            // swapped for "" so the string branch is taken; a null default of any other reference
            // type ends in a caught exception and returns the default.
            if (val == null && typeof(T) == typeof(string))
            {
                val = (T)Convert.ChangeType("", typeof(T));
            }
            if (Get(node.GetAttribute(attributeName, string.Empty), ref val))
            {
                return val;
            }
            return defaultValue;
        }

        /// <summary>
        /// Parse text to T
        /// </summary>
        public static T Get<T>(this string str, T defaultValue)
        {
            var val = defaultValue;
            if (val == null && typeof(T) == typeof(string))
            {
                val = (T)Convert.ChangeType("", typeof(T));
            }
            if (Get(str, ref val))
            {
                return val;
            }
            return defaultValue;
        }

        /// <summary>
        /// Picks the parser from the runtime type of val, not from T, and writes val only on
        /// success. Empty text, and any exception from parsing or from the final ChangeType, give
        /// false.
        /// </summary>
        public static bool Get<T>(this string str, ref T val)
        {
            if (str == string.Empty)
            {
                return false;
            }
            try
            {
                object obj = null;
                if (val.GetType().IsEnum)
                {
                    // Enum.Parse takes member names or numeric text and is case-sensitive here.
                    val = (T)Enum.Parse(typeof(T), str);
                    return true;
                }
                else if (val is bool)
                {
                    // XmlConvert.ToBoolean accepts only lower-case "true" and "false" (or "1" and
                    // "0"), so "True" is lowered first.
                    obj = XmlConvert.ToBoolean(str.ToLower());
                }
                else if (val is string)
                {
                    obj = str;
                }
                else if (val is PointF)
                {
                    var p = PointF.Empty;
                    if (str.ParsePointF(out p))
                    {
                        obj = p;
                    }
                }
                else if (val is SizeF)
                {
                    var s = SizeF.Empty;
                    if (str.ParseSizeF(out s))
                    {
                        obj = s;
                    }
                }
                else if (val is RectangleF)
                {
                    var r = RectangleF.Empty;
                    if (str.ParseRectangleF(out r))
                    {
                        obj = r;
                    }
                }
                else if (val is Color)
                {
                    try
                    {
                        // The text is read as a hexadecimal ARGB value. "FF0000FF" parses to a
                        // negative int, whose bytes give alpha FF, red 00, green 00 and blue FF,
                        // which is opaque blue.
                        obj = Color.FromArgb(int.Parse(str, NumberStyles.AllowHexSpecifier));
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (val is float)
                {
                    obj = XmlConvert.ToSingle(str);
                }
                else if (val is double)
                {
                    obj = XmlConvert.ToDouble(str);
                }
                else
                {
                    // Every other type is read as an integer and narrowed by ChangeType. "42" read
                    // into an int gives 42, while "300" read into a byte overflows and "3.5" read
                    // into an int fails to parse; both of these give false.
                    obj = XmlConvert.ToInt64(str);
                }
                val = (T)Convert.ChangeType(obj, typeof(T));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Expects "x;y" in invariant number format, so "1.5;2" gives (1.5, 2). Parts after the
        /// second are ignored, and fewer than two parts give Empty and false.
        /// </summary>
        private static bool ParsePointF(this string str, out PointF p)
        {
            if (str == string.Empty)
            {
                p = PointF.Empty;
                return false;
            }
            try
            {
                var components = str.Split(';');
                p = new PointF((float)XmlConvert.ToDouble(components[0]), (float)XmlConvert.ToDouble(components[1]));
                return true;
            }
            catch
            {
                p = PointF.Empty;
                return false;
            }
        }

        /// <summary>
        /// Expects "x;y;width;height". Empty or short text throws inside the try and gives Empty
        /// and false.
        /// </summary>
        private static bool ParseRectangleF(this string str, out RectangleF r)
        {
            try
            {
                var components = str.Split(';');
                r = new RectangleF(new PointF((float)XmlConvert.ToDouble(components[0]), (float)XmlConvert.ToDouble(components[1])),
                    new SizeF((float)XmlConvert.ToDouble(components[2]), (float)XmlConvert.ToDouble(components[3])));
                return true;
            }
            catch
            {
                r = RectangleF.Empty;
                return false;
            }
        }

        /// <summary>
        /// Expects "width;height", with the same failure handling as the rectangle parser.
        /// </summary>
        private static bool ParseSizeF(this string str, out SizeF s)
        {
            try
            {
                var components = str.Split(';');
                s = new SizeF((float)XmlConvert.ToDouble(components[0]), (float)XmlConvert.ToDouble(components[1]));
                return true;
            }
            catch
            {
                s = SizeF.Empty;
                return false;
            }
        }

        /// <summary>
        /// Accepts thousands separators, so "1,234.5" gives 1234.5. Null or unparsable text gives
        /// null rather than 0.
        /// </summary>
        public static float? GetFloat(this string val)
        {
            var v = 0f;
            // Uses the invariant culture, matching the XmlConvert parsing above.
            if (float.TryParse(val, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
            {
                return v;
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the current node has the attribute with non-empty text; val is ""
        /// otherwise.
        /// </summary>
        public static bool Read(this XPathNodeIterator nodes, string attributeName, out string val)
        {
            val = nodes.Current.GetAttribute(attributeName, string.Empty);
            if (val == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Text that is not a recognised boolean counts as not true.
        /// </summary>
        public static bool IsTrue(this string val)
        {
            return Get(val, false);
        }

        public static bool IsFalse(this string val)
        {
            // Anything that is not a recognised boolean counts as not false, so IsFalse and IsTrue
            // can both be false on empty text.
            return !Get(val, true);
        }

        /// <summary>
        /// A missing or unparsable attribute counts as not true; a null node also gives false.
        /// </summary>
        public static bool ValueIsTrue(this XPathNavigator node, string attributeName)
        {
            return Get(node, attributeName, false);
        }

        /// <summary>
        /// A missing or unparsable attribute counts as not false; a null node also gives false.
        /// </summary>
        public static bool ValueIsFalse(this XPathNavigator node, string attributeName)
        {
            return !Get(node, attributeName, true);
        }
    }
}
