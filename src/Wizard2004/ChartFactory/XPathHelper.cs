using System.Xml.XPath;

namespace ChartFactory
{
    /// <summary>
    /// Reads attributes of the chart XML.
    /// </summary>
    public static class XPathHelper
    {
        /// <summary>
        /// The attribute's value; an empty string where the node has no such attribute.
        /// </summary>
        public static string GetAttribute(XPathNavigator navigator, string localName, string namespaceURI)
        {
            return navigator == null ? string.Empty : navigator.GetAttribute(localName, namespaceURI);
        }
    }
}
