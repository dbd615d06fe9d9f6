// Stand-in for DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbar: the ribbon's quick access toolbar; its layout is saved to and read from XML.
using System.IO;
using System.Xml;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;

        /// <summary>Writes the toolbar layout (the customize switch) to the XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            using (XmlWriter writer = XmlWriter.Create(xmlFile)) {
                writer.WriteStartElement("QuickAccessToolbar");
                writer.WriteAttributeString("ShowCustomizeItem", ShowCustomizeItem ? "true" : "false");
                writer.WriteEndElement();
            }
        }

        /// <summary>Reads a layout written by SaveLayoutToXml; a missing file leaves the toolbar as it is.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile))
                return;
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            string value = doc.DocumentElement?.GetAttribute("ShowCustomizeItem");
            if (!string.IsNullOrEmpty(value))
                ShowCustomizeItem = value == "true";
        }
    }
}
