/*
 * Holds one palette color entry with its display order, group, light or dark intensity, highlight
 * flag and black-and-white substitute settings, and moves it between XML, this class and
 * Wizard2004.WizColor. ToXml writes one element whose data is carried entirely in attributes, with
 * optional parts left out. FromXml builds a fresh instance, fills it through LoadFromXml and
 * rejects entries with order 0 or an empty name. The implicit conversion to WizColor applies the
 * same order-0 rejection and wraps each black-and-white name in a new object that carries only
 * that name.
 */
using System.Xml;
using System.Xml.XPath;
using System.Drawing;

namespace ChartFactory
{
    // Summary:
    //     Custom color class for Colors mapping.
    public class xColor
    {
        /// <summary>
        /// Zero marks an unusable entry: FromXml and the WizColor conversion both return null when
        /// this is 0.
        /// </summary>
        private int displayOrder_val;
        /// <summary>
        /// Must not be the empty string for FromXml to keep the entry.
        /// </summary>
        private string name_val;
        /// <summary>
        /// Serialized by ToXml as its 32-bit ARGB value in eight lowercase hex digits.
        /// </summary>
        private System.Drawing.Color color_val;
        /// <summary>
        /// The parameterless constructor leaves this at 0, which is neither Light (1) nor Dark (3).
        /// </summary>
        private ColorIntensityEnum intensity_val;
        /// <summary>
        /// Only written to XML when true, so an absent attribute stands for false.
        /// </summary>
        private bool isHighlightColor_val;
        /// <summary>
        /// LoadFromXml passes a fixed 1 with this attribute rather than the current value used for
        /// most other properties.
        /// </summary>
        private int groupID_val;

        // BW stands for Back&White printing

        // Patterns for each Name Tag in B&W
        private string subPatternBWName_val = null;

        // Background color of the pattern
        private string subBackgroundColorBWName_val = null;

        // Foreground color of the pattern
        private string subForegroundColorBWName_val = null;

        // HGL color of when the user clicked on the name tag
        private string subLineColorBWName_val = null;

        // HGL line style of the name tag
        private string subLineStyleBWName_val = null;

        // HGL line width of the name tag
        private int subLineWidthBW_val;

        //
        // Summary:
        //     order in which a color will be displayed in the colors dialog
        public int DisplayOrder
        {
            get
            {
                return this.displayOrder_val;
            }
            set
            {
                this.displayOrder_val = value;
            }
        }
        //
        // Summary:
        //     name of this color
        public string Name
        {
            get
            {
                return this.name_val;
            }
            set
            {
                this.name_val = value;
            }
        }
        //
        // Summary:
        //     storage place for color value
        public System.Drawing.Color Color
        {
            get
            {
                return this.color_val;
            }
            set
            {
                this.color_val = value;
            }
        }
        //
        // Summary:
        //     identifies the color as "light" or "dark"
        public ColorIntensityEnum Intensity
        {
            get
            {
                return this.intensity_val;
            }
            set
            {
                this.intensity_val = value;
            }
        }
        //
        // Summary:
        //     highlight color for function
        public bool IsHighlightColor
        {
            get
            {
                return this.isHighlightColor_val;
            }
            set
            {
                this.isHighlightColor_val = value;
            }
        }
        //
        // Summary:
        //     group ID used for grouping colors in the Color Selection Dialog
        public int GroupID
        {
            get
            {
                return this.groupID_val;
            }
            set
            {
                this.groupID_val = value;
            }
        }

        //Summary:
        // BW PatternStyle of this color
        public string SubPatternBWName
        {
            get
            {
                return this.subPatternBWName_val;
            }
            set
            {
                this.subPatternBWName_val = value;
            }
        }

        //
        // Summary:
        // BW background color of this color
        public string SubBackgroundColorBWName
        {
            get
            {
                return this.subBackgroundColorBWName_val;
            }
            set
            {
                this.subBackgroundColorBWName_val = value;
            }
        }

        //
        // Summary:
        // BW foreground color of this color
        public string SubForegroundColorBWName
        {
            get
            {
                return this.subForegroundColorBWName_val;
            }
            set
            {
                this.subForegroundColorBWName_val = value;
            }
        }

        //
        // Summary:
        // BW Line Color of this color
        public string SubLineColorBWName
        {
            get
            {
                return this.subLineColorBWName_val;
            }
            set
            {
                this.subLineColorBWName_val = value;
            }
        }

        //
        // Summary:
        // BW Line Style of this color
        public string SubLineStyleBWName
        {
            get
            {
                return this.subLineStyleBWName_val;
            }
            set
            {
                this.subLineStyleBWName_val = value;
            }
        }

        //
        // Summary:
        // BW Line width of this color
        public int SubLineWidthBW
        {
            get
            {
                return this.subLineWidthBW_val;
            }
            set
            {
                this.subLineWidthBW_val = value;
            }
        }



        //
        // Summary:
        //     creates new instance of xColor cls
        public xColor()
        {
        }

        //
        // Summary:
        //     creates new instance of xColor cls with all its properties
        public xColor(string name, int displayOrder, System.Drawing.Color color, ColorIntensityEnum intensity, bool isHighlightColor, int groupID,
            string subPatternBWName, string subBackgroundColorBWName, string subForegroundColorBWName, string subLineColorBWName, string subLineStyleBWName, int subLineWidthBW)
        {
            // Every argument is copied straight into its field with no checks, so an order of 0 is
            // accepted here and only turns into null later, in the WizColor conversion.
            this.name_val = name;
            this.displayOrder_val = displayOrder;
            this.color_val = color;
            this.intensity_val = intensity;
            this.isHighlightColor_val = isHighlightColor;
            this.groupID_val = groupID;
            this.subPatternBWName_val = subPatternBWName;
            this.subBackgroundColorBWName_val = subBackgroundColorBWName;
            this.subForegroundColorBWName_val = subForegroundColorBWName;
            this.subLineColorBWName_val = subLineColorBWName;
            this.subLineStyleBWName_val = subLineStyleBWName;
            this.subLineWidthBW_val = subLineWidthBW;
        }

        //
        // Summary:
        //    Writes the Color object's properties to an XML template.
        public void ToXml(XmlWriter xmlWriter)
        {
            // Everything up to WriteEndElement becomes attributes of this single element; the
            // inner braces only group the calls visually.
            xmlWriter.WriteStartElement(XMLAttributes.xColor);
            {
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_GroupID, XmlConvert.ToString(this.GroupID));
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_Order, XmlConvert.ToString(this.DisplayOrder));
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_Name, this.Name);
                // ToArgb packs alpha, red, green and blue into one int and x8 pads it to eight hex
                // digits, e.g. opaque red (A=255, R=255, G=0, B=0) gives ffff0000; an alpha of 128
                // or more makes the int negative, and hex formatting prints its two's complement,
                // so no minus sign appears.
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_Color, this.Color.ToArgb().ToString("x8"));
                // Written as the member name, e.g. Dark, or as a bare number such as 0 when the
                // value matches no member.
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_Intensity, this.Intensity.ToString());

                // Omitted when false, which pairs with the false passed for this attribute in
                // LoadFromXml.
                if (this.IsHighlightColor)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_IsHighlightColor, XmlConvert.ToString(this.IsHighlightColor));
                }
                // A null black-and-white name leaves its attribute out entirely, while an empty
                // string is still written as an empty attribute; the next four checks follow the
                // same rule.
                if (SubPatternBWName != null)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubPatternBWName, SubPatternBWName);
                }

                if (SubBackgroundColorBWName != null)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubBackgroundColorBWName, SubBackgroundColorBWName);
                }

                if (SubForegroundColorBWName != null)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubForegroundColorBWName, SubForegroundColorBWName);
                }

                if (SubLineColorBWName != null)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubLineColorBWName, SubLineColorBWName);
                }

                if (SubLineStyleBWName != null)
                {
                    xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubLineStyleBWName, SubLineStyleBWName);
                }

                // Unlike the optional names above, the line width is always written, including
                // when it is 0.
                xmlWriter.WriteAttributeString(XMLAttributes.xColor_SubLineWidthBW, XmlConvert.ToString(this.SubLineWidthBW));

            }
            // Closes the element opened above; every attribute must be written before this call,
            // while the start tag is still open.
            xmlWriter.WriteEndElement();
        }

        //
        // Summary:
        //    Reads an xColor object from xml node.
        public static xColor FromXml(XPathNavigator node)
        {
            // Each call builds a new instance, so the current values LoadFromXml passes along are
            // the type defaults: order 0, Color.Empty, intensity 0, group 0 and null
            // black-and-white names.
            xColor color;
            color = null;
            {
                color = new xColor();
                // The node is read in full before validation, and a rejected instance is simply
                // discarded.
                color.LoadFromXml(node);
                // Rejected when the order ends up 0 or the name is exactly "", e.g. a node read
                // with name Blue and order 0 yields null, as does order 5 with an empty name.
                if (color.DisplayOrder == 0 || color.Name == "")
                {
                    return null;
                }
            }
            return color;
        }

        //Summary:
        //Loads all the data of the object from an xml node.
        public void LoadFromXml(XPathNavigator node)
        {
            // Each property is set from the attribute named by its XMLAttributes constant, and
            // every Get also receives a second value: "" for Name, 1 for GroupID, false for
            // IsHighlightColor and the property's current value for the rest, so on a reused
            // instance the earlier values feed into those reads while these three always get fixed
            // values.
            XMLAttributesReader reader = new XMLAttributesReader(node);
            this.Name = reader.Get<string>(XMLAttributes.xColor_Name, "");
            this.DisplayOrder = reader.Get<int>(XMLAttributes.xColor_Order, this.DisplayOrder);
            // Pairs with the eight-digit hex ARGB text that ToXml writes for this attribute.
            this.Color = reader.Get<System.Drawing.Color>(XMLAttributes.xColor_Color, this.Color);
            this.Intensity = reader.Get<ColorIntensityEnum>(XMLAttributes.xColor_Intensity, this.Intensity);
            this.GroupID = reader.Get<int>(XMLAttributes.xColor_GroupID, 1);
            this.IsHighlightColor = reader.Get<bool>(XMLAttributes.xColor_IsHighlightColor, false);
            this.SubPatternBWName = reader.Get<string>(XMLAttributes.xColor_SubPatternBWName, this.SubPatternBWName);
            this.SubBackgroundColorBWName = reader.Get<string>(XMLAttributes.xColor_SubBackgroundColorBWName, this.SubBackgroundColorBWName);
            this.SubForegroundColorBWName = reader.Get<string>(XMLAttributes.xColor_SubForegroundColorBWName, this.SubForegroundColorBWName);
            this.SubLineColorBWName = reader.Get<string>(XMLAttributes.xColor_SubLineColorBWName, this.SubLineColorBWName);
            this.SubLineStyleBWName = reader.Get<string>(XMLAttributes.xColor_SubLineStyleBWName, this.SubLineStyleBWName);
            this.SubLineWidthBW = reader.Get<int>(XMLAttributes.xColor_SubLineWidthBW, this.SubLineWidthBW);
        }

        //
        // Summary:
        //     implicitly converts xColor to WizColor
        public static implicit operator Wizard2004.WizColor(xColor xc)
        {
            // A null xColor throws NullReferenceException on the next line, because xc.Name is
            // read without a check.
            Wizard2004.WizColor color_val = new Wizard2004.WizColor();
            color_val.Name = xc.Name;
            color_val.DisplayOrderUI = xc.DisplayOrder;
            // Order 0 makes the whole conversion yield null, so code assigning an xColor to a
            // WizColor can receive null even for a non-null source.
            if (color_val.DisplayOrderUI == 0)
            {
                return null;
            }
            color_val.Color = xc.Color;
            // Converted by its underlying number (Light 1, Dark 3), not by name, so only the
            // integer value carries over.
            color_val.Intensity = (Wizard2004.ColorIntensityEnum)xc.Intensity;
            color_val.IsHighlightColor = xc.IsHighlightColor;
            color_val.GroupID = xc.GroupID;

            // Each black-and-white sub-object is created even when its name is null, and only its
            // Name is set; no color, pattern or line value is copied into it.
            color_val.SubPatternBW = new Wizard2004.PatternStyle();
            color_val.SubPatternBW.Name = xc.SubPatternBWName;

            color_val.SubBackgroundColorBW = new Wizard2004.WizColor();
            color_val.SubBackgroundColorBW.Name = xc.SubBackgroundColorBWName;

            color_val.SubForegroundColorBW = new Wizard2004.WizColor();
            color_val.SubForegroundColorBW.Name = xc.SubForegroundColorBWName;

            color_val.SubLineColorBW = new Wizard2004.WizColor();
            color_val.SubLineColorBW.Name = xc.SubLineColorBWName;

            color_val.SubLineStyleBW = new Wizard2004.LineStyle();
            color_val.SubLineStyleBW.Name = xc.SubLineStyleBWName;

            // Copied as a plain number, unlike the name-only sub-objects above.
            color_val.SubLineWidthBW = xc.SubLineWidthBW;
            return color_val;
        }

        // Summary:
        //     describes color intensity
        public enum ColorIntensityEnum
        {
            //
            // Summary:
            //     indicates that Color is light
            Light = 1,
            //
            // Summary:
            //     indicates that Color is dark
            Dark = 3
        }
    }

}
