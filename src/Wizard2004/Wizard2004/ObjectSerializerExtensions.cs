/*
 * Converts values to and from culture-independent XML text, chosen by a given Type. ToXMLString
 * writes and ConvertTo reads, with matching branches for enums, bool, DateTime, float, double,
 * long and int, and invariant formatting for anything else. A null value is written as an empty
 * string and an empty string reads back as null. Both methods return null instead of throwing when
 * conversion fails.
 */
using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Wizard2004
{
    public static class ObjectSerializerExtensions
    {
        /// <summary>
        /// Example: true gives "true" and 1.5 as double gives "1.5", whatever the current culture.
        /// </summary>
        public static string ToXMLString(this object val, Type type)
        {
            string strResult;

            try
            {
                if (val == null)
                {
                    return string.Empty;
                }

                strResult = null;

                if (type.IsEnum)
                {
                    // Enums are written by name, which Enum.Parse reads back.
                    strResult = val.ToString();
                }
                else if (type == typeof(bool))
                {
                    strResult = XmlConvert.ToString((bool)val);
                }
                else if (type == typeof(DateTime))
                {
                    // RoundtripKind keeps the DateTime's kind and offset in the text.
                    strResult = XmlConvert.ToString((DateTime)val, XmlDateTimeSerializationMode.RoundtripKind);
                }
                else if (type == typeof(float))
                {
                    strResult = XmlConvert.ToString((float)val);
                }
                else if (type == typeof(double))
                {
                    strResult = XmlConvert.ToString((double)val);
                }
                else if (type == typeof(long))
                {
                    strResult = XmlConvert.ToString((long)val);
                }
                else if (type == typeof(int))
                {
                    strResult = XmlConvert.ToString((int)val);
                }
                else
                {
                    strResult = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", val);
                }

                return strResult;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static object ConvertTo(this string str, Type type)
        {
            object oResult;

            try
            {
                // Strings are returned unchanged, including empty text, before the empty check
                // below.
                if (type == typeof(string))
                {
                    return str;
                }

                oResult = null;

                // Empty text means null for every other type, mirroring how ToXMLString writes
                // null.
                if (str == string.Empty)
                {
                    return null;
                }

                if (type.IsEnum)
                {
                    oResult = Enum.Parse(type, str);
                }
                else if (type == typeof(bool))
                {
                    // Lowercasing lets "True" parse, since XmlConvert accepts only lowercase
                    // "true" and "false" or "1" and "0".
                    oResult = XmlConvert.ToBoolean(str.ToLower());
                }
                else if (type == typeof(DateTime))
                {
                    // Read-back times are converted to local time, so a UTC value written with
                    // RoundtripKind returns as local.
                    oResult = XmlConvert.ToDateTime(str, XmlDateTimeSerializationMode.Local);
                }
                else if (type == typeof(float))
                {
                    oResult = XmlConvert.ToSingle(str);
                }
                else if (type == typeof(double))
                {
                    oResult = XmlConvert.ToDouble(str);
                }
                else if (type == typeof(long))
                {
                    oResult = XmlConvert.ToInt64(str);
                }
                else if (type == typeof(int))
                {
                    oResult = XmlConvert.ToInt32(str);
                }
                else
                {
                    // ChangeType uses the invariant culture, matching the invariant formatting used
                    // when writing.
                    oResult = Convert.ChangeType(str, type, System.Globalization.CultureInfo.InvariantCulture);
                }

                return oResult;
            }
            catch (Exception)
            {
                // Any parse failure yields null, the same result as empty text, so callers cannot
                // tell the two apart.
                return null;
            }
        }
    }
}
