using System;

namespace Wizard2004
{
    /// <summary>
    /// Describes a chart-policy property: the chart-XML item it is kept in, the editor control
    /// that shows it and the formatter that turns it into text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ChartProperty : Attribute
    {
        public ChartProperty()
        {
        }

        public ChartProperty(XmlType xmlType, GuiType guiType)
        {
            XmlType = xmlType;
            GuiType = guiType;
        }

        public XmlType XmlType { get; set; }

        public GuiType GuiType { get; set; }

        public FormatterType FormatterType { get; set; }
    }
}
