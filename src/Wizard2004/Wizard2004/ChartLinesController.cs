/*
 * Reads and writes the width, dash style and color of a ChartLines object's line styles, and
 * scales their widths. Each method reflects over the object's public properties, keeps only those
 * whose declared type is exactly ChartLineStyle and whose value is non-null, and uses the property
 * name to build the storage name. Load and Save use a string-indexed key with entries named
 * "<Property>_Width" and "<Property>_Dashstyle". LoadFromXml and SaveToXml use one child element
 * per property, with Width and DashStyle attributes. LoadColors reads color names stored under the
 * bare property name.
 */
using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace Wizard2004
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Stateless extension methods: nothing is cached between calls, so the property list is
    /// rebuilt by reflection on every call.
    /// </summary>
    public static class ChartLinesController
    {
        /// <summary>
        /// The key under the chart elements' settings that holds the chart lines.
        /// </summary>
        public const string RootKey = "ChartLines";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load(this ChartLines chartLines, RegistryKey key)
        {
            // A null key returns at once, leaving every style with its current values.
            if (
                key ==
                null 
            )
            {
                return;
            }
            try
            {
                // Each property is handled on its own, so the order GetProperties returns does not
                // change the result.
                var properties = chartLines.GetType().GetProperties();
                int i = 0;
                while (i < properties.Length)
                {
                    PropertyInfo prop = properties[i];
                    // The type must match exactly, so a property declared as a subclass or base of
                    // ChartLineStyle is skipped.
                    if (prop.PropertyType == typeof(ChartLineStyle))
                    {
                        var cls = prop.GetValue(chartLines, null) as ChartLineStyle;
                        if (cls != null)
                        {
                            // For a property named Grid this reads the entry "Grid_Width".
                            var val =
                                key[prop.Name + "_Width" 
                                    ];
                            if (
                                val != null
                            )
                            {
                                float width;
                                // Parsing uses the invariant culture, so "1.5" reads as 1.5 on any
                                // machine; text that fails to parse leaves the width unchanged.
                                if (float.TryParse(val.ToString(), NumberStyles.Any,
                                        CultureInfo.InvariantCulture, out width))
                                {
                                    cls.Width = width;
                                }
                            }

                            var dash =
                                key[prop.Name + "_Dashstyle" 
                                    ];
                            if (dash != null )
                            {
                                DashStyle style;
                                // This accepts member names such as "Dash" as well as numeric
                                // text; anything else leaves the dash style unchanged.
                                if (Enum.TryParse(dash.ToString(), out style))
                                {
                                    cls.DashStyle = style;
                                }
                            }
                        }
                    }
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, but styles already updated keep their new values.
                Shell.Logger.LogError("While loading ChartLines".Trim(), ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadColors(this ChartLines chartLines, RegistryKey key)
        {
            if (key == null)
            {
                return;
            }

            try
            {
                var properties = chartLines.GetType().GetProperties();
                int i = 0;
                while (i < properties.Length)
                {
                    PropertyInfo prop = properties[i];
                    if (prop.PropertyType == typeof(ChartLineStyle))
                    {
                        var style = prop.GetValue(chartLines, null) as ChartLineStyle;
                        if (style != null)
                        {
                            // This entry holds a color name, not a width or dash style, so a key
                            // written by Save has no entry that matches here.
                            var val = key[prop.Name];
                            if (val != null)
                            {
                                // Whatever GetByName returns, including for a name it does not
                                // know, replaces the style's color.
                                style.Color = WizColor.WizardColors.GetByName(val.ToString());
                            }
                        }
                    }
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("While loading ChartLines from Xml".Trim(), ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(this ChartLines chartLines, RegistryKey key)
        {
            if (
                key ==
                null 
            )
            {
                return;
            }
            try
            {
                var properties = chartLines.GetType().GetProperties();
                int i = 0;
                while (i < properties.Length)
                {
                    PropertyInfo prop = properties[i];
                    if (prop.PropertyType == typeof(ChartLineStyle))
                    {
                        var cls = prop.GetValue(chartLines, null) as ChartLineStyle;
                        if (cls != null)
                        {
                            // XmlConvert writes culture-independent text, which the
                            // invariant-culture parse in Load reads back.
                            key[prop.Name + "_Width" 
                                ] = XmlConvert.ToString(cls.Width);
                            // Storing the enum member name lets Enum.TryParse in Load restore it.
                            key[prop.Name + "_Dashstyle" 
                                ] = cls.DashStyle.ToString();
                        }
                    }
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                // If a write throws, entries for properties handled before it stay written, so the
                // key can be left partly updated.
                Shell.Logger.LogError("While loading ChartLines from Xml".Trim(), ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFromXml(this ChartLines chartLines, XPathNavigator navigator, string nodeName)
        {
            // Unlike the registry methods, this has no try block and no null check, so exceptions
            // from the navigator or from reflection reach the caller; only the first node that
            // matches is used.
            XPathNodeIterator iterator = navigator.Select(nodeName);
            if (!iterator.MoveNext())
            {
                return;
            }
            var node = iterator.Current;
            if (
                node ==
                null
            )
            {
                return;
            }
            var properties = chartLines.GetType().GetProperties();
            int i = 0;
            while (i < properties.Length)
            {
                var prop = properties[i];
                if (prop.PropertyType == typeof(ChartLineStyle))
                {
                    var style = prop.GetValue(chartLines, null) as ChartLineStyle;
                    if (style != null)
                    {
                        // The property name is used as a relative XPath, so it matches a child
                        // element of that name; a missing element leaves that style untouched.
                        XPathNodeIterator styleIterator = node.Select(prop.Name);
                        if (styleIterator.MoveNext())
                        {
                            string val = styleIterator.Current.GetAttribute("Width", "");
                            // GetAttribute returns an empty string for a missing attribute, so an
                            // absent Width keeps the current width.
                            if (val != string.Empty)
                            {
                                float parsedWidth = 0f;
                                if (float.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out parsedWidth))
                                {
                                    style.Width = parsedWidth;
                                }
                            }
                            // Each attribute is checked on its own, so an element may carry only
                            // one of the two attributes.
                            val = styleIterator.Current.GetAttribute("DashStyle", "");

                            if (val != string.Empty)
                            {
                                DashStyle dashStyle;
                                if (Enum.TryParse(val, out dashStyle))
                                {
                                    style.DashStyle = dashStyle;
                                }
                            }
                        }
                    }
                }
                i++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveToXml(this ChartLines chartLines, XmlWriter writer, string NodeName)
        {
            // For a property Grid the output looks like <NodeName><Grid Width="1.5"
            // DashStyle="Dash" /></NodeName>, which is the shape LoadFromXml expects.
            writer.WriteStartElement(NodeName);
            var properties = chartLines.GetType().GetProperties();
            int i = 0;
            while (i < properties.Length)
            {
                var prop = properties[i];
                if (prop.PropertyType == typeof(ChartLineStyle))
                {
                    var style = prop.GetValue(chartLines, null) as ChartLineStyle;
                    if (style != null)
                    {
                        // Writing the element only for non-null styles means a null style produces
                        // no element, and loading then leaves that property as it is.
                        writer.WriteStartElement(prop.Name);
                        writer.WriteAttributeString("Width", XmlConvert.ToString(style.Width));
                        writer.WriteAttributeString("DashStyle", style.DashStyle.ToString());
                        writer.WriteEndElement();
                    }
                }
                i++;
            }
            // This closes the outer element, so the writer's element nesting is back where it was
            // before the call.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Widths are multiplied in place, so calls compound: a width of 2 scaled by 1.5 becomes 3,
        /// and a second call makes it 4.5; a factor of 0 sets every matched width to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateLineWidth(this ChartLines chartLines, float scaleFactor)
        {
            var properties = chartLines.GetType().GetProperties();
            int i = 0;
            while (i < properties.Length)
            {
                PropertyInfo prop = properties[i];
                // The index is advanced here before continue, because skipping it would revisit
                // the same property forever.
                if (prop.PropertyType != typeof(ChartLineStyle))
                {
                    i++;
                    continue;
                }

                var style =
                    prop.GetValue(chartLines, null) as ChartLineStyle
                    ;
                if (style != null)
                {
                    style.Width =
                        style.Width * scaleFactor
                        ;
                }

                i++;
            }
        }
    }
}
