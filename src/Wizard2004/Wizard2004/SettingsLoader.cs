/*
 * Assembles the application's settings as a tree of RegistryKey objects by layering XML files, and
 * writes the user's part back out. Load starts from the shipped settings file and LoadPM starts
 * from an embedded template. Both then apply the client and custom files, and last the user file
 * through MergeFromUserFile. MergeFromUserFile also copies several chart line values into the
 * Chart\Lines subkey after merging, so those derived entries follow whatever the user file set.
 * SaveUserSettings writes AppDefaults and AppStyles inside the same priravio-settings wrapper the
 * merge methods read, so a saved file can be merged back in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public static class SettingsLoader
    {
        /// <summary>
        /// Paths relative to the tree root, both under the application key that the merge methods
        /// load into.
        /// </summary>
        public const string APP_STYLES = @"Software\Knowledge Management\Slide Wizard\AppStyles";
        public const string APP_DEFAULTS = @"Software\Knowledge Management\Slide Wizard\AppDefaults";

        /// <summary>
        /// A null or empty fileName falls back to the user settings file. Character checking is off
        /// on the writer, matching LoadWithoutCharacterChecks on the read side, so values holding
        /// characters outside the XML 1.0 range are written instead of raising an error. The
        /// nesting must stay in step with the path MergeFromUserFile walks: priravio-settings, then
        /// priravio-app-defaults, then defaults, with AppDefaults and AppStyles as its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveUserSettings(this RegistryKey root, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
                fileName = Settings.Current.MGFiles.UserMGSettingsFile;

            RegistryKey appStyles = root[APP_STYLES] as RegistryKey;
            RegistryKey appDefaults = root[APP_DEFAULTS] as RegistryKey;

            XmlWriterSettings xs = new XmlWriterSettings();
            xs.Indent = true;
            xs.CheckCharacters = false;
            xs.NewLineOnAttributes = true;
            using (XmlWriter xw = XmlWriter.Create(fileName, xs))
            {
                xw.WriteStartElement("priravio-settings");

                xw.WriteStartElement("priravio-app-defaults");
                xw.WriteStartElement("defaults");
                xw.WriteStartElement("AppDefaults");
                appDefaults.Write(xw);
                xw.WriteEndElement();

                xw.WriteStartElement("AppStyles");
                appStyles.Write(xw);
                xw.WriteEndElement();

                // These three closings match defaults, priravio-app-defaults and priravio-settings,
                // in that order.
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.Close();
            }
        }
        /// <summary>
        /// Starts from the embedded template rather than the shipped file. It passes onlyExisting
        /// true for the three shared files, while the user file is merged with the default false. A
        /// settings file that does not exist is skipped, so a missing client or custom file leaves
        /// the values already in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegistryKey LoadPM(string userSettingsFile = null)
        {
            RegistryKey root = RegistryKey.FromString(Wizard2004.Properties.XMLResources.PMSettingsTemplate);
            root.MergeFromFile(Settings.Current.MGFiles.MGSettingsFile, true);
            root.MergeFromFile(Settings.Current.MGFiles.ClientSettingsFile, true);
            root.MergeFromFile(Settings.Current.MGFiles.CustomSettingsFile, true);

            if (string.IsNullOrEmpty(userSettingsFile))
                userSettingsFile = Settings.Current.MGFiles.UserMGSettingsFile;
            root.MergeFromUserFile(userSettingsFile);

            return root;
        }
        /// <summary>
        /// Unlike LoadPM, only a null file falls back to the user settings file. An empty string
        /// reaches MergeFromUserFile, fails File.Exists and merges nothing. With
        /// mergeWithUserSettings false, the result holds only the shipped, client and custom
        /// layers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegistryKey Load(bool mergeWithUserSettings, string file = null)
        {
            RegistryKey data;
            data = RegistryKey.FromFile(Settings.Current.MGFiles.MGSettingsFile);

            data.MergeFromFile(Settings.Current.MGFiles.ClientSettingsFile);
            data.MergeFromFile(Settings.Current.MGFiles.CustomSettingsFile);

            if (mergeWithUserSettings)
            {
                if (file == null)
                    file = Settings.Current.MGFiles.UserMGSettingsFile;

                data.MergeFromUserFile(file);
            }

            return data;
        }

        /// <summary>
        /// A missing file does nothing. There is no try block and character checks stay on, so
        /// malformed XML raises to the caller, whereas MergeFromUserFile logs and continues. Only
        /// the Software\Knowledge Management\Slide Wizard key is loaded, from the matching level of
        /// whichever layout the file uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MergeFromFile(this RegistryKey root, string filePath, bool onlyExisting = false)
        {
            if (System.IO.File.Exists(filePath))
            {
                RegistryKey appSettings = root[@"Software\Knowledge Management\Slide Wizard"] as RegistryKey;

                // The shipped settings file is the tree Load reads (top element Software), which
                // holds the application's key itself; the other files wrap it in priravio-settings.
                XDocument document = XDocument.Load(filePath);
                // Key names contain spaces, which XML names cannot hold. EncodeName turns each
                // space into _x0020_, so "Knowledge Management" matches the element
                // Knowledge_x0020_Management.
                XElement appSettingsNode = document.Root.Name == "Software"
                    ? document.Root.Element(XmlConvert.EncodeName("Knowledge Management")).Element(XmlConvert.EncodeName("Slide Wizard"))
                    : document.Element("priravio-settings").Element("priravio-app-defaults").Element("defaults");
                appSettings.Load(appSettingsNode, onlyExisting);
            }
        }

        /// <summary>
        /// With CheckCharacters off, the reader accepts characters outside the XML 1.0 range, which
        /// SaveUserSettings may have written with its own checks off.
        /// </summary>
        private static XDocument LoadWithoutCharacterChecks(string filePath)
        {
            XmlReaderSettings rs = new XmlReaderSettings();
            rs.CheckCharacters = false;
            using (XmlReader xr = XmlReader.Create(filePath, rs))
                return XDocument.Load(xr);
        }

        /// <summary>
        /// After the plain merge, derives extra Chart\Lines entries from the values now in
        /// AppDefaults\Chart, so they reflect the user file where it sets them and the earlier
        /// layers otherwise. Any exception, such as a locked file, bad XML or a missing Chart key,
        /// is logged and swallowed. Whatever was merged before the failure is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MergeFromUserFile(this RegistryKey root, string filePath, bool onlyExisting = false)
        {
            RegistryKey chart;
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    RegistryKey appSettings = root[@"Software\Knowledge Management\Slide Wizard"] as RegistryKey;
                    XElement appSettingsNode = LoadWithoutCharacterChecks(filePath).Element("priravio-settings").Element("priravio-app-defaults").Element("defaults");
                    appSettings.Load(appSettingsNode, onlyExisting);

                    chart = root[@"Software\Knowledge Management\Slide Wizard\AppDefaults\Chart"] as RegistryKey;
                    RegistryKey chartLines = chart["Lines"] as RegistryKey;
                    float val;
                    // Each value is parsed as text with the invariant culture, so "1.5" gives 1.5
                    // in any locale. A missing entry yields null, the parse fails and the block is
                    // skipped. val is reused, and each TryParse overwrites it. A positive marker
                    // thickness such as 2 is copied to nine entries, for example
                    // Area/Interior/LineThickness_Highlight = "2".
                    if (float.TryParse(chart["DataPointMarkerLineThickness"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) && val > 0)
                    {
                        new List<string>() { "Area/Interior/LineThickness", "Area/Interior/LineStyle", "Area/Interior/LineVisibility", "Area/Interior/LineColor", "Area/Interior/Pattern", "Area/Interior/PatternColor", "Area/Interior/Visibility", "Area/Interior/Opacity", "Area/Interior/BlendState" }.ForEach(delegate(string name)
                        {
                            chartLines[name + "_Highlight"] = XmlConvert.ToString(val);
                        });
                    }

                    if (float.TryParse(chart["Area/Interior/LineThickness"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val))
                    {
                        // A positive area line thickness such as 1.25 becomes the _Nohighlight
                        // value for five names. After that, the chart's own
                        // Chart/Area/Interior/LineThickness is set to 0.75.
                        if (val > 0)
                        {
                            new List<string>() { "Line/Thickness/Multiplier", "DataPointMarkerLineThickness", "Area/Interior/LineThickness", "Chart/Area/Interior/LineThickness", "Line/DataLine/Thickness" }.ForEach(
                                        delegate(string name)
                                        {
                                            chartLines[name + "_Nohighlight"] = XmlConvert.ToString(val);
                                        });
                            chart["Chart/Area/Interior/LineThickness"] = XmlConvert.ToString(0.75);
                        }
                    }

                    // A positive multiplier is stored under four names with a /Multiplier suffix,
                    // for example Line/DataLine/Thickness/Multiplier.
                    if (float.TryParse(chart["Line/Thickness/Multiplier"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) && val > 0)
                    {
                        new List<string>() { "Line/DataLine/Thickness", "Area/Interior/LineThickness", "Chart/Area/Interior/LineThickness", "DataPointMarkerLineThickness" }.ForEach(
                                    delegate(string name)
                                    {
                                        chartLines[name + "/Multiplier"] = XmlConvert.ToString(val);
                                    });
                    }

                    // Copied into Chart\Lines under the same name only when positive, as is the
                    // _Highlight variant below.
                    if (float.TryParse(chart["Line/DataLine/Thickness"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) && val > 0)
                    {
                        chartLines["Line/DataLine/Thickness"] = XmlConvert.ToString(val);
                    }

                    if (float.TryParse(chart["Line/DataLine/Thickness_Highlight"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) && val > 0)
                    {
                        chartLines["Line/DataLine/Thickness_Highlight"] = XmlConvert.ToString(val);
                    }

                    // This reads the _Nohighlight value from the Chart key itself, not from Lines.
                    // Only when the user file had no AppDefaults/Chart/Lines element does that
                    // value also become the chart's marker thickness.
                    if (float.TryParse(chart["Area/Interior/LineThickness_Nohighlight"]?.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) && val > 0)
                    {
                        if (!(appSettingsNode != null && appSettingsNode.Element("AppDefaults")?.Element("Chart")?.Element("Lines") != null))
                        {
                            // it did not exist before, so arguably we could just add it.  Just add it.
                            chart["DataPointMarkerLineThickness"] = XmlConvert.ToString(val);
                        }
                    }
                }
                catch (Exception e)
                {
                    //This can get called a few times, and if first call gets a file-lock, throwing an error is no big deal, its already been read and merged
                    Shell.Logger.LogError("SettingsLoader.MergeFromFile", string.Format("Problem Loading From Settings File:{0}{1}{2}", filePath, Environment.NewLine, e.ToString()));
                }
            }
        }
    }
}
