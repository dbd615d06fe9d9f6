using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using AColorDialogPM;
using Wizard2004;

namespace SYROREL
{
    public partial class PPColorScheme
    {
        private const string DrawingMLNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// Adds the colour scheme of a PowerPoint theme to the palette: every scheme slot that has
        /// a colour becomes a palette colour named after the slot ("Accent 1" ...), placed after
        /// the palette's colours and replacing a colour of the same name. With createShades a
        /// lighter and a darker shade of each slot follow it ("Accent 1 Light", "Accent 1 Dark").
        /// The DrawingML namespace is mapped to "a" (which GetSchemeColor uses) and to
        /// drawingPrefix.
        /// </summary>
        private void LoadPPTColors(XmlReader reader, WizardColors wColors, string drawingPrefix, bool createShades)
        {
            namespaceManager = new XmlNamespaceManager((XmlNameTable)GetNameTable(reader));
            namespaceManager.AddNamespace("a", DrawingMLNamespace);
            namespaceManager.AddNamespace(drawingPrefix, DrawingMLNamespace);
            XPathNavigator navigator = new XPathDocument(reader).CreateNavigator();
            schemeColorNames = new string[,] {
                { "dk1", "Dark 1" }, { "lt1", "Light 1" }, { "dk2", "Dark 2" }, { "lt2", "Light 2" },
                { "accent1", "Accent 1" }, { "accent2", "Accent 2" }, { "accent3", "Accent 3" },
                { "accent4", "Accent 4" }, { "accent5", "Accent 5" }, { "accent6", "Accent 6" },
                { "hlink", "Hyperlink" }, { "folHlink", "Followed Hyperlink" } };

            for (int i = 0; i <= GetUpperBound(schemeColorNames, 0); i++)
            {
                Color? color = GetSchemeColor(navigator, schemeColorNames[i, 0]);
                if (color == null)
                    continue;
                string name = schemeColorNames[i, 1];
                AddSchemeColor(wColors, name, color.Value);
                if (createShades)
                {
                    RGBHSL.HSL hsl = RGBHSL.RGB_to_HSL(color.Value);
                    AddSchemeColor(wColors, name + " Light", HslToRgb(new RGBHSL.HSL(hsl.H, hsl.S, hsl.L + (1 - hsl.L) / 2)));
                    AddSchemeColor(wColors, name + " Dark", HslToRgb(new RGBHSL.HSL(hsl.H, hsl.S, hsl.L / 2)));
                }
            }
        }

        private static void AddSchemeColor(WizardColors wColors, string name, Color color)
        {
            wColors.Remove(name);
            WizColor wizColor = new WizColor(name, ColorIntensityEnum.COLOR, color.R, color.G, color.B);
            wizColor.DisplayOrderUI = wColors.SortedItemList.Length + 1;
            wColors.Add(wizColor);
        }
    }
}
