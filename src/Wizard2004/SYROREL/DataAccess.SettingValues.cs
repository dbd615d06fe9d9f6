/*
 * Part of DataAccess that keeps settings in registry keys reached through Settings.WizardPath. It
 * copies a tree of XML "setting" nodes into subkeys depth first and reads a version from a
 * NestingLevel attribute. It also has typed get/save pairs for values stored as strings under
 * settingKey, which the static constructor builds from REGISTRY_PATH. Readers swallow failures and
 * return a default, while writers report them as false. Version parsing runs between
 * SaveAndChangeCurrentCulture and RestoreCurrentCulture, so numbers parse under the invariant
 * culture, and the culture is put back in finally.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Threading;
using System.Globalization;
using Wizard2004;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
    public partial class DataAccess
    {

        #region === SETTING ===
        /// <summary>
        /// Walks the tree depth first: writes this node's PriravioSetting entries, then recurses
        /// into each child "setting" node. A node without a "value" attribute throws, and nothing
        /// catches it here.
        /// </summary>
        private void WriteSettingNode(XmlNode nPath)
        {
            string sSubKey = nPath.Attributes["value"].Value;
            // $maspath$ is replaced by the registry root before use, so a value like
            // "$maspath$Fonts" opens a key under REGISTRY_PATH.
            sSubKey = sSubKey.Replace("$maspath$", Settings.WizardPath.REGISTRY_PATH);

            // An empty value writes nothing for this node, but its child "setting" nodes are still
            // visited.
            if (sSubKey != "")
            {
                RegistryKey ck = Settings.WizardPath.WizardCreateSubKey(sSubKey, false);

                foreach (XmlNode file in nPath.SelectNodes("PriravioSetting"))
                {
                    // Each entry becomes a string value: PriravioText is the value name and
                    // Nomenklatuur is its data. Writing a name twice keeps the last one.
                    ck.SetValue(file.Attributes["PriravioText"].Value, file.Attributes["Nomenklatuur"].Value, RegistryValueKind.String);
                }

                // The key is closed after all of this node's entries are written; each child opens
                // its own key in the recursive call.
                ck.Close();
            }

            foreach (XmlNode file in nPath.SelectNodes("setting"))
            {
                WriteSettingNode(file);
            }

        }

        public double GetSettingVersion(System.Xml.XPath.XPathDocument xmldoc)
        {
            // 3.0 is returned when the first child has no NestingLevel attribute or that attribute
            // is empty.
            double XMLVersion = 3.0;
            CultureInfo current = SaveAndChangeCurrentCulture();
            try
            {
                System.Xml.XPath.XPathNavigator nav = xmldoc.CreateNavigator();
                // Moves from the root to its first child, whose NestingLevel attribute holds the
                // version.
                nav.MoveToFirstChild();
                string Version = nav.GetAttribute("NestingLevel", "");
                if (Version != "")
                {
                    XMLVersion = double.Parse(Version);
                }
                return XMLVersion;
            }
            catch (Exception)
            {
                
                // The XmlDocument overload gives 3.0 on failure, but a failure here, such as a
                // NestingLevel of "abc", gives 4.0.
                return 4.0;
            }
            finally
            {
                RestoreCurrentCulture(current);
            }
        }

        public double GetSettingVersion(XmlDocument xDoc)
        {
            CultureInfo current = SaveAndChangeCurrentCulture();
            try
            {
                // A missing PriravioCreator node or attribute, or an unparsable number, falls into
                // the catch and gives 3.0.
                return double.Parse(xDoc.SelectSingleNode("PriravioCreator").Attributes["NestingLevel"].Value);
            }
            catch (Exception)
            {
                return 3.0;
            }
            finally
            {
                RestoreCurrentCulture(current);
            }
        }

        private bool IsExportThemeAllowed(string exportTheme)
        {
            // After trimming, " 2 " counts the same as "2". Only 0, 1 and 2 are allowed, so the
            // default "SetNo" gives false.
            exportTheme = exportTheme.Trim().ToLower();
            switch (exportTheme)
            {
                case "0":
                case "2":
                    return true;
                default:
                    return exportTheme == "1";
            }
        }

        public bool AllowExportTheme()
        {
            string allowExportTheme;
            bool test;
            try
            {
                // Any failure in opening the key, reading the value or casting it to string gives
                // false.
                RegistryKey sKey = Settings.WizardPath.WizardOpenSubKey(settingKey, false, false);
                allowExportTheme = (string)Settings.WizardPath.aKeyGetValue(sKey, "ExportTheme", "SetNo");
                test = IsExportThemeAllowed(allowExportTheme);
            }
            catch
            {
                test = false;
            }
            return test;
        }

        private static T aKeyGetValue<T>(string key, string propName, T defaultValue)
        {
            try
            {
                RegistryKey sKey = Settings.WizardPath.WizardOpenSubKey(key, false,false);

                // The value is read as a string and converted to T: "12" with T as int gives 12,
                // while "abc" throws and the catch returns defaultValue.
                return (T)Convert.ChangeType((string)Settings.WizardPath.aKeyGetValue(sKey, propName, defaultValue), typeof(T));
            }
            catch
            {
                return defaultValue;
            }
        }

        private bool aKeysetValue(string key, string propName, object value)
        {
            bool test;
            try
            {
                RegistryKey sKey = Settings.WizardPath.WizardCreateSubKey(key, false);
                // Every value is stored as a registry string whatever its type, and the readers
                // convert it back.
                sKey.SetValue(propName, value, RegistryValueKind.String);
                sKey.Close();
                test = true;
            }
            catch
            {
                // Any failure in creating the key or writing the value gives false instead of
                // throwing.
                test = false;
            }
            return test;
        }

        public PatternAlgorithmEnum GetPatternAlgorithm()
        {
            PatternAlgorithmEnum returnItem;
            string alg_type = "WithPoint";
            try
            {
                RegistryKey PatternKey = Settings.WizardPath.WizardOpenSubKey(settingKey, false, false);
                alg_type = (string)Settings.WizardPath.aKeyGetValue(PatternKey, "PatternType", "WithPoint");
                // Enum.Parse needs the exact, case-sensitive name or a number, which matches what
                // SavePatternAlgorithm writes with ToString.
                returnItem = (PatternAlgorithmEnum)Enum.Parse(typeof(PatternAlgorithmEnum), alg_type);
            }
            catch
            {
                int o;
                // If the read or the parse failed, a numeric string is used as the enum value.
                // Anything else, such as "withpoint" in the wrong case, gives value 1.
                if (!int.TryParse(alg_type, out o))
                    o = 1;

                returnItem = (PatternAlgorithmEnum)o;
            }
            return returnItem;
        }

        public bool SavePatternAlgorithm(PatternAlgorithmEnum patternAlgorithmEnum)
        {
            // Stores the enum name, so the value round-trips through GetPatternAlgorithm's
            // Enum.Parse.
            return aKeysetValue(settingKey, "PatternType", patternAlgorithmEnum.ToString());
        }

        private void update_pattern_style()
        {
            // The results of both writes are ignored, so a failed write goes unnoticed here.
            aKeysetValue(settingKey, "chk_DefaultColorBW", "0");
            aKeysetValue(settingKey, "chk_DefaultPattern", "1");
        }

        public FormatChartStyleEnum GetDefaultChartStyle()
        {
            FormatChartStyleEnum returnItem;
            string chartStyle = "Style3";
            try
            {
                RegistryKey styleKey = Settings.WizardPath.WizardOpenSubKey(settingKey, false, false);
                chartStyle = (string)Settings.WizardPath.aKeyGetValue(styleKey, "DefaultChartStyle", "Style3");
                returnItem = (FormatChartStyleEnum)Enum.Parse(typeof(FormatChartStyleEnum), chartStyle);
            }
            catch
            {
                int o;
                if (!int.TryParse(chartStyle, out o))
                    o = 4;

                returnItem = (FormatChartStyleEnum)o;
            }
            return returnItem;
        }

        public bool SaveDefaultChartStyle(FormatChartStyleEnum style)
        {
            return aKeysetValue(settingKey, "DefaultChartStyle", style.ToString());
        }

        #endregion

        #region BasicValue

        static DataAccess()
        {
            // Runs once, before any member of the class is used. Every get and save in this file
            // works under this key.
            DataAccess.settingKey = (Settings.WizardPath.REGISTRY_PATH + "Setting");
        }

        private static CultureInfo SaveAndChangeCurrentCulture()
        {
            // The thread is kept in a static field, so RestoreCurrentCulture acts on whichever
            // thread last called this method. Each call must be paired with a restore in a finally
            // on the same thread.
            DataAccess.currentThread = System.Threading.Thread.CurrentThread;
            CultureInfo current = DataAccess.currentThread.CurrentCulture;
            if (DataAccess.originalCulture == null)
            {
                // Only the culture seen on the first call is kept.
                DataAccess.originalCulture = current;
            }


            try
            {
                // Parsing switches to the invariant culture, whose decimal separator is the
                // dot the version numbers are written with. If it cannot be set, the current
                // culture is kept.
                DataAccess.currentThread.CurrentCulture = CultureInfo.InvariantCulture;
            }
            catch
            {
                DataAccess.currentThread.CurrentCulture = current;
            }
            // Returns the culture from before the switch, so the caller can pass it to
            // RestoreCurrentCulture.
            return current;
        }

        private static void RestoreCurrentCulture(CultureInfo search_culture_info)
        {
            try
            {
                // A failure here is ignored, and the thread keeps whatever culture it has.
                DataAccess.currentThread.CurrentCulture = search_culture_info;
            }
            catch
            {
            }
        }

        #endregion
    }
}
