using System;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

namespace ChartFactory
{
    /// <summary>
    /// class to encapsulate reading typed values from the xml cdxml
    /// stored with the document.
    /// </summary>
    public class XMLAttributesReader
    {
        private XPathNavigator navigator;

        public XMLAttributesReader(XPathNavigator navigator)
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// Gets the attribute if it exists
        /// </summary>
        /// <typeparam name="T">Type of value to get</typeparam>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="defaultValue">Value to return if no attribute found</param>
        /// <returns>Value of attribute or default value if attribute not found</returns>
        public T Get<T>(string attributeName, T defaultValue)
        {
            // Start from the default so the typed overload knows the target type, because it
            // inspects val's runtime type.
            T val = defaultValue;

            if (defaultValue == null)
            {
                //Use the Convert.ChangeType() later to cast object to typeof(T)
                if (typeof(T) == typeof(string))
                {
                    // A null string default is replaced by "" only so that val has a runtime type.
                    // If nothing is found, the original null default is still what gets returned.
                    val = (T)Convert.ChangeType("", typeof(T));
                }
            }

            bool found = Get(attributeName, ref val);
            // On any failure the caller gets the original default, not the placeholder built
            // above.
            return found ? val : defaultValue;
        }

        /// <summary>
        /// Gets the attribute if it exists
        /// </summary>
        /// <typeparam name="T">Type of value to get</typeparam>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="val">value of attribute</param>
        /// <returns>True if the value was found in the xml</returns>
        public bool Get<T>(string attributeName, ref T val)
        {
            // GetAttribute returns an empty string for a missing attribute, so an attribute that
            // is present but empty is also treated as not found, and val keeps the value it came
            // in with.
            string str = navigator.GetAttribute(attributeName, string.Empty);
            if (str == string.Empty)
            {
                return false;
            }

            try
            {
                object st = null;
                // A null val throws here and lands in the outer catch, so a non-string type with a
                // null default always returns false.
                Type type = val.GetType();
                if (type.IsEnum)
                {
                    // Enum.Parse accepts a member name (case-sensitive) or a numeric string. A
                    // name it doesn't recognise throws and is caught below, which reports false.
                    val = (T)Enum.Parse(typeof(T), str);
                    return true;
                }

                if (val is bool)
                {
                    // Lower-casing lets stored text such as "True" or "FALSE" parse. XmlConvert
                    // accepts only true, false, 1 and 0.
                    st = XmlConvert.ToBoolean(str.ToLower());
                }
                else if (val is string)
                {
                    st = str;
                }
                else if ((val is PointF) && this.GetPointF(attributeName, out PointF p))
                {
                    st = p;
                }
                else if ((val is SizeF) && this.GetSizeF(attributeName, out SizeF sz))
                {
                    st = sz;
                }
                else if ((val is RectangleF) && this.GetRectangleF(attributeName, out RectangleF r))
                {
                    st = r;
                }
                else if (val is Color)
                {
                    // Color is a little special as typically it's saved as an int instead of a string.
                    try
                    {
                        // The colour is stored as bare hex ARGB with no prefix, with alpha in the
                        // top byte. For example, "FF00FF00" is opaque green. Eight digits with the
                        // top bit set parse to a negative int, which FromArgb accepts.
                        st = Color.FromArgb(int.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier));
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    if (val is float)
                    {
                        st = XmlConvert.ToSingle(str);
                    }
                    else if (val is double)
                    {
                        st = XmlConvert.ToDouble(str);
                    }
                    else
                    {
                        // Every other type is read as a 64-bit integer and narrowed by ChangeType
                        // below. A value that doesn't fit, such as "300" for a byte, throws
                        // OverflowException and is caught, returning false. Fractional text for a
                        // decimal target also fails here.
                        st = XmlConvert.ToInt64(str);
                    }
                }

                val = (T)Convert.ChangeType(st, typeof(T));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the attribute if it exists
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="defaultValue">Value to return if no attribute found</param>
        /// <returns>Value of attribute or default value if attribute not found</returns>
        public string Get(string attributeName, string defaultValue)
        {
            // Same rule as the typed overload: an empty attribute counts as absent and gives the
            // default.
            string str = navigator.GetAttribute(attributeName, string.Empty);
            if (str != string.Empty)
	    {
		return str;
	    }
            return defaultValue;
        }

        /// <summary>
        /// Gets the attribute if it exists
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="val">value of attribute</param>
        /// <returns>True if the value was found in the xml</returns>
        public bool Read(string attributeName, out string val)
        {
            // val is always assigned, and is "" when the attribute is missing or empty.
            val = navigator.GetAttribute(attributeName, string.Empty);
            if (val == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the attribute if it exists.  An attribute that is present with an empty value
        /// is accepted as a valid string for such as 'SeriesLabels'.
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <param name="val">value of attribute</param>
        /// <returns>True if the attribute was found in the xml</returns>
        public bool ReadLabelText(string attributeName, out string val)
        {
            if (Read(attributeName, out val))
            {
                return true;
            }

            // A clone is moved so that this reader's navigator stays on its element for later
            // lookups.
            if (!navigator.Clone().MoveToAttribute(attributeName, string.Empty))
            {
                // The item is missing in this file.
                return false;
            }

            // The item is present, but with no text; the label text is empty string.
            val = string.Empty;
            return true;
        }

        /// <summary>
        /// get if the value of attribute is 'true'
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <returns>true if the value of attribute is 'true', false otherwise or if the attribute doesn't exists</returns>
        public bool ValueIsTrue(string attributeName)
        {
            // A missing or unparseable attribute reads as false.
            return this.Get(attributeName, false);
        }

        /// <summary>
        /// get the value of attribute, taking a missing attribute as 'true'
        /// </summary>
        /// <param name="attributeName">Name of the attribute</param>
        /// <returns>false if the value of attribute is 'false', true otherwise or if the attribute doesn't exists</returns>
        public bool ValueIsFalse(string attributeName)
        {
            // Only a stored value that parses as false gives false. A missing or unparseable
            // attribute reads as true.
            return this.Get(attributeName, true);
        }

        /// <summary>
        /// Expects "x;y" in invariant culture, for example "1.5;2". Missing, empty or short text
        /// gives an empty point and false. Extra fields are ignored.
        /// </summary>
        private bool GetPointF(string a, out PointF b)
        {
            string str = navigator.GetAttribute(a, string.Empty);
            if (str == string.Empty)
            {
                b = new PointF();
                return false;
            }
            try
            {
                string[] strArray = str.Split(new char[] { ';' });
                b = new PointF((float)XmlConvert.ToDouble(strArray[0]), (float)XmlConvert.ToDouble(strArray[1]));
                return true;
            }
            catch
            {
                b = new PointF();
                return false;
            }
        }

        private bool GetRectangleF(string a, out RectangleF b)
        {
            string str = navigator.GetAttribute(a, string.Empty);
            try
            {
                // Expects "x;y;width;height", for example "10;20;100;50" for a 100 by 50 box at
                // (10,20). Empty or short text splits into too few parts, the index throws, and
                // the result is false.
                string[] strArray = str.Split(new char[] { ';' });
                b = new RectangleF(new PointF((float)XmlConvert.ToDouble(strArray[0]), (float)XmlConvert.ToDouble(strArray[1])), new SizeF((float)XmlConvert.ToDouble(strArray[2]), (float)XmlConvert.ToDouble(strArray[3])));
                return true;
            }
            catch
            {
                b = new RectangleF();
                return false;
            }
        }

        private bool GetSizeF(string a, out SizeF b)
        {
            string str = navigator.GetAttribute(a, string.Empty);
            try
            {
                // Expects "width;height". An empty string splits into one element, so strArray[1]
                // throws and the result is false.
                string[] strArray = str.Split(new char[] { ';' });
                b = new SizeF((float)XmlConvert.ToDouble(strArray[0]), (float)XmlConvert.ToDouble(strArray[1]));
                return true;
            }
            catch
            {
                b = new SizeF();
                return false;
            }
        }

        public float? GetFloat(string attributeName)
        {
            float value;
            // float.TryParse is given the invariant culture, matching the XmlConvert reads above.
            // Missing, empty or unparseable text gives null.
            if (float.TryParse(navigator.GetAttribute(attributeName, string.Empty), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }
    }
}
