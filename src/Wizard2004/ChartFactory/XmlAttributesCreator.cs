using System.Xml;

namespace ChartFactory
{
    /// <summary>
    /// Writes attributes of the chart XML.
    /// </summary>
    public static class XmlAttributesCreator
    {
        /// <summary>
        /// Writes the attribute when there is a value to write.
        /// </summary>
        public static void AddWriteableAttribute(XmlWriter writer, string name, string value)
        {
            if (value != null)
                writer.WriteAttributeString(name, value);
        }
    }
}
