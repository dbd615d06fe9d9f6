/*
 * Static helpers that take their inputs typed as object, cast them to concrete types
 * (DisplayString, WizColor, Label, XPathNodeIterator, an attribute reader, string), and return one
 * member or the result of one call. Each method is self-contained and shares no state. An argument
 * of the wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException at the member access. CreateStatusNames builds a lookup from each label
 * status to its resource text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;

namespace Wizard2004
{
    public abstract partial class WizLabel : IHSelectable, IWizLabel, ISelectable, ICloneable, ISerializable
    {
        /// <summary>
        /// XmlConvert gives the lowercase XML form "true" or "false", unlike bool.ToString, which
        /// gives "True" or "False".
        /// </summary>
        internal static object BoolToXmlString(bool value)
        {
            return XmlConvert.ToString(value);
        }

        internal static object GetDisplayStringItem(object displayString, int index)
        {
            return ((DisplayString)displayString)[index];
        }

        internal static object GetAnsiFontName(object fontName)
        {
            return Localization.GetAnsiFontName((string)fontName);
        }

        internal static bool AttributeValueIsTrue(object reader, object attributeName)
        {
            return ((ChartFactory.XMLAttributesReader)reader).ValueIsTrue((string)attributeName);
        }

        internal static object GetLabelText(object label)
        {
            return ((Label)label).Text;
        }

        internal static bool MoveNextNode(object iterator)
        {
            return ((XPathNodeIterator)iterator).MoveNext();
        }

        internal static object CreateAsianVerticalDisplayString()
        {
            return DisplayStringFactory.CreateAsianVerticalDisplayString();
        }

        /// <summary>
        /// Index, Color, Name and Intensity are read straight from the cast WizColor.
        /// </summary>
        internal static int GetColorIndex(object color)
        {
            return ((WizColor)color).Index;
        }

        internal static System.Drawing.Color GetColorValue(object color)
        {
            return ((WizColor)color).Color;
        }

        internal static void SetColorName(object color, object name)
        {
            ((WizColor)color).Name = (string)name;
        }

        internal static object GetColorName(object color)
        {
            return ((WizColor)color).Name;
        }

        internal static ColorIntensityEnum GetColorIntensity(object color)
        {
            return ((WizColor)color).Intensity;
        }

        /// <summary>
        /// The styles decide which text is accepted: with NumberStyles.HexNumber, "1F" parses to
        /// 31. Malformed text throws FormatException, and out-of-range text throws
        /// OverflowException.
        /// </summary>
        internal static int ParseInt(object text, NumberStyles styles)
        {
            return int.Parse((string)text, styles);
        }

        internal static object GetWizardColors()
        {
            return WizColor.WizardColors;
        }

        internal static object GetPointsText()
        {
            return Resources.points;
        }

        /// <summary>
        /// There is a single argument, so only the {0} placeholder can be filled: "{0} pt" with 12
        /// gives "12 pt".
        /// </summary>
        internal static object FormatString(object format, object argument)
        {
            return string.Format((string)format, argument);
        }

        /// <summary>
        /// Builds a new dictionary on every call, with nine distinct keys. Indexing it with any
        /// other LabelStatusEnum value throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<LabelStatusEnum, string> CreateStatusNames()
        {
            return new Dictionary<LabelStatusEnum, string>
            {
                { LabelStatusEnum.Placed, Resources.Placed },
                { LabelStatusEnum.Unplaced, Resources.Unplaced },
                { LabelStatusEnum.Resized, Resources.Resized },
                { LabelStatusEnum.Edited, Resources.Edited },
                { LabelStatusEnum.Moved, Resources.Moved },
                { LabelStatusEnum.In_Other, Resources.In_Other },
                { LabelStatusEnum.SmartPlaced, Resources.SmartPlaced },
                { LabelStatusEnum.Annotated, Resources.Annotated },
                { LabelStatusEnum.Hidden, Resources.Hidden }
            };
        }
    }
}
