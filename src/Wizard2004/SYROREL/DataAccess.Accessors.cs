/*
 * Static helpers that each make one call (set an XmlElement attribute, replace substrings, parse a
 * double), taking object parameters and casting them back first. NoInlining keeps each one a
 * separate call.
 */
using System;
using System.Xml;

namespace SYROREL
{
    public partial class DataAccess
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementAttribute(object element, object name, object value)
        {
            ((System.Xml.XmlElement)element).SetAttribute((string)name, (string)value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            // double.Parse uses the current culture, so the decimal separator it expects depends
            // on the thread's culture settings.
            return double.Parse((string)text);
        }
    }
}
