/*
 * Loads a color palette into a WizardColors object from a plain XML file, a .thmx theme or a .potx
 * template. LoadColors chooses the loader by extension; package files have their theme part
 * opened, and either way the XML reader goes to LoadPPTColors with "draw" and the createShades
 * flag. GetSchemeColor reads one clrScheme slot through XPath queries whose "a" prefix is resolved
 * by the namespaceManager field. The static methods at the end each wrap one framework or project
 * call behind object-typed parameters.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.IO.Packaging;
using System.Globalization;
using System.Xml.XPath;

namespace SYROREL
{
    public partial class PPColorScheme
    {
        private string[,] schemeColorNames;
        /// <summary>
        /// Resolves the "a" prefix in GetSchemeColor's queries, so it must hold that mapping before
        /// GetSchemeColor runs.
        /// </summary>
        private System.Xml.XmlNamespaceManager namespaceManager;

        /// <summary>
        /// Picks a loader by the lowercased extension (Path.GetExtension keeps the dot), so case
        /// differences in the file name do not matter. Any extension not listed throws rather than returning an empty palette.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadColors(string fileName, Wizard2004.WizardColors wColors,
                                        bool createShades)
        {
            // A new instance per call keeps the instance fields separate for each load.
            PPColorScheme cs = new PPColorScheme();
            // A name without an extension gives "", which matches no branch and reaches the throw;
            // a null name makes GetExtension return null, and ToLower then throws
            // NullReferenceException.
            string fileExtension = Path.GetExtension(fileName).ToLower();

            if (fileExtension == ".xml")
            {
                cs.LoadColorsFromXml(fileName, wColors, createShades);
                return;
            }
            if (fileExtension == ".thmx")
            {
                // A .thmx file keeps its theme under /theme/, giving the part
                // "/theme/theme/theme1.xml".
                cs.LoadColorsFromThmx(fileName, "/theme/", wColors, createShades);
                return;
            }
            if (fileExtension == ".potx")
            {
                cs.LoadColorsFromThmx(fileName, "/ppt/", wColors, createShades);
                return;
            }
            throw new Exception(Wizard2004.Resources.Invalid_file_name_extension);
        }

        /// <summary>
        /// Builds the theme part path from root, e.g. "/ppt/" gives "/ppt/theme/theme1.xml".
        /// The package is opened read-only, and the finally block releases it even when the part is
        /// missing or parsing fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadColorsFromThmx (string fileName, string root, Wizard2004.WizardColors wColors,
                                        bool createShades)
        {
            string themePath = root + "theme/theme1.xml";
            System.IO.Packaging.Package package = null;
            XmlTextReader reader = null;
            Uri uri;
            try
            {
                package = (System.IO.Packaging.Package)OpenPackage(fileName, FileMode.Open, FileAccess.Read);
                // Package part URIs are relative, so PartExists and GetPart need this form rather
                // than an absolute URI.
                uri = new Uri(themePath, UriKind.Relative);

                // Checked first so a missing part raises a message naming themePath instead of the
                // exception GetPart would throw.
                if (!package.PartExists(uri))
                    throw new Exception(string.Format(Wizard2004.Resources._0_part_is_not_found_in_file,
                                                    themePath));

                reader = new XmlTextReader(package.GetPart(uri).GetStream());
                // A null resolver stops the reader from fetching external DTDs or entities.
                reader.XmlResolver = null;
                LoadPPTColors(reader, wColors, "draw", createShades);
            }
            finally
            {
                // The reader is closed before the package so the part stream is released while the
                // package is still open.
                if (reader != null) reader.Close();
                if (package != null) package.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadColorsFromXml(string fileName, Wizard2004.WizardColors wColors, bool createShades)
        {
            XmlTextReader reader = null;
            try
            {
                // This constructor opens the file by path itself, so there is no separate stream
                // to dispose.
                reader = new XmlTextReader(fileName);
                reader.XmlResolver = null;
                LoadPPTColors(reader, wColors, "draw", createShades);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Returns null when the scheme slot is absent or its value cannot be parsed, so callers
        /// must handle a missing color. Only the first matching node is used, and sysClr is
        /// consulted only when no srgbClr exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Nullable<Color> GetSchemeColor(XPathNavigator navigator, string schemeColor)
        {
            // Stays null if neither query matches or parsing throws.
            Nullable<Color> color = null;
            // The path is relative to navigator, so it must sit above a:theme; schemeColor
            // "accent1" gives "a:theme/a:themeElements/a:clrScheme/a:accent1/a:srgbClr".
            XPathNodeIterator elements = navigator.Select(string.Format(
                "a:theme/a:themeElements/a:clrScheme/a:{0}/a:srgbClr", schemeColor),
                                                namespaceManager);

            if (elements.MoveNext())
            {
                XPathNavigator node = elements.Current;
                string sVal = node.GetAttribute("val", "");
                try
                {
                    // The hex text becomes one int whose top byte FromArgb reads as alpha;
                    // "FF4F81BD" gives opaque red 0x4F, green 0x81, blue 0xBD.
                    int cVal = Int32.Parse(sVal, NumberStyles.AllowHexSpecifier);
                    color = Color.FromArgb(cVal);
                }
                catch {}
            }
            else
            {
                // Reached only when the slot has no srgbClr child.
                elements = navigator.Select(string.Format(
                    "a:theme/a:themeElements/a:clrScheme/a:{0}/a:sysClr", schemeColor),
                                                namespaceManager);

                if (elements.MoveNext())
                {
                    XPathNavigator node = elements.Current;
                    string sVal = node.GetAttribute("val", "");
                    try
                    {
                        // The case-insensitive parse maps "window" to KnownColor.Window; an
                        // unknown name throws, the empty catch swallows it, and the result stays
                        // null.
                        color = Color.FromKnownColor(
                            (KnownColor)Enum.Parse(typeof(KnownColor), sVal, true));
                    }
                    catch { }
                }
            }
            return color;
        }

        /// <summary>
        /// Each method from here to the end casts its object arguments back before the call, so a
        /// wrong argument type fails with InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenPackage(object path, System.IO.FileMode mode, System.IO.FileAccess access)
        {
            // Package.Open with FileMode.Open throws if the file does not exist.
            return System.IO.Packaging.Package.Open((string)path, mode, access);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNameTable(object reader)
        {
            return ((System.Xml.XmlReader)reader).NameTable;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectNodes(object navigator, object xpath, object resolver)
        {
            // Same query as GetSchemeColor's Select, but the resolver is passed in; the returned
            // iterator is evaluated lazily as it is moved.
            return ((System.Xml.XPath.XPathNavigator)navigator).Select((string)xpath, (System.Xml.IXmlNamespaceResolver)resolver);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, System.RuntimeFieldHandle fieldHandle)
        {
            // Copies the static data named by fieldHandle into array; the element type and byte
            // size must match that data, or the runtime throws.
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color HslToRgb(AColorDialogPM.RGBHSL.HSL hsl)
        {
            // Passes the HSL value straight to AColorDialogPM.RGBHSL.HSL_to_RGB.
            return AColorDialogPM.RGBHSL.HSL_to_RGB(hsl);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorName(object wizColor, object name)
        {
            ((Wizard2004.WizColor)wizColor).Name = (string)name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetUpperBound(object array, int dimension)
        {
            // Returns the last index of the dimension, which is -1 when that dimension is empty; a
            // dimension past the array's rank throws IndexOutOfRangeException.
            return ((System.Array)array).GetUpperBound(dimension);
        }
    }
}
