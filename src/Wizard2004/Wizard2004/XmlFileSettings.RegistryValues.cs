/*
 * Reads presentation and template settings for the wizard: number formats, Gantt margins, marker
 * units, fonts, colour lists, title offsets and one extra border setting. Most readers first
 * resolve a key path with FindRegistryPath, usually through GetItemFromCollection. These return ""
 * when no path is found, and each reader checks for that before opening keys through
 * Settings.WizardPath. GetGanttMargins is the exception: it reads from the Root settings tree
 * through GetSetting. Failures are logged through Shell.Logger, LogRegistryWarning or
 * UsingWizardDefaults and are not rethrown. The caller's defaults, or whatever was already stored,
 * stay in effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Wizard2004
{
    public partial class XmlFileSettings : Settings
    {
        /// <summary>
        /// Fills the three ref outputs from the number-format key found for this presentation type,
        /// region and office. Each output keeps the caller's incoming value until its own named
        /// value is read, so callers must pass defaults in. Value names other than the three known
        /// ones are ignored.
        /// </summary>
        protected override void GetOfficeNumberFormat(string presentationType, string office, RegistryBranchEnum theType, ref string decimalSeparator, ref string thousandSeparator, ref NegativeNumberFormatStyleEnum negativeNumberFormatStyle)
        {
            string[] values;
            int valuesIndex;
            RegistryKey key;
            bool decimalSeparatorLoaded, thousandSeparatorLoaded, negativeNumberFromatStyleLoaded;
            // These flags record which of the three values were actually seen, so the check after
            // the loop can tell a complete load from a partial one.
            decimalSeparatorLoaded = thousandSeparatorLoaded = negativeNumberFromatStyleLoaded = false;
            string chartRegion = GetOfficeRegion(presentationType, office);

            try
            {
                string subkey = FindRegistryPath(presentationType, chartRegion, office, InterfaceStatics.NUMBER_FORMATS_VALUE_NAME, theType);

                // An empty path means no key was resolved, so the method returns quietly and all
                // three ref arguments stay as the caller passed them.
                if (subkey != "")
                {
                    key = Settings.WizardPath.WizardOpenSubKey(subkey, false, false);

                    if (key != null && key.GetSubKeyNames() != null)
                    {
                        values = key.GetValueNames();
                        valuesIndex = 0;
                        while (valuesIndex <= values.Length - 1)
                        {
                            // The value is cast to string, so a non-string value throws an
                            // InvalidCastException here, which lands in the catch below.
                            string value = (string)Settings.WizardPath.aKeyGetValue(key, values[valuesIndex], null);

                            switch (values[valuesIndex])
                            {
                                case InterfaceStatics.DECIMAL_SEPARATOR_VALUE_NAME:
                                    decimalSeparator = value;
                                    decimalSeparatorLoaded = true;
                                    break;
                                case InterfaceStatics.THOUSAND_SEPARATOR_VALUE_NAME:
                                    thousandSeparator = value;
                                    thousandSeparatorLoaded = true;
                                    break;
                                case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_VALUE_NAME:
                                    negativeNumberFromatStyleLoaded = true;

                                    // Any unrecognised text maps to DashBefore and still counts as
                                    // loaded, so a bad style value never triggers the partial-load
                                    // error.
                                    switch (value)
                                    {
                                        case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_PARENTHESES:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.Parentheses;
                                            break;
                                        case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_DASH_BEFORE:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.DashBefore;
                                            break;
                                        case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_DASH_AFTER:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.DashAfter;
                                            break;
                                        case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_DASH_BEFORE_WITH_SPACE:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.DashBeforeWithSpace;
                                            break;
                                        case InterfaceStatics.NEGATIVE_NUMBER_FORMAT_DASH_AFTER_WITH_SPACE:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.DashAfterWithSpace;
                                            break;
                                        default:
                                            negativeNumberFormatStyle = Wizard2004.NegativeNumberFormatStyleEnum.DashBefore;
                                            break;
                                    }
                                    break;
                            }
                            valuesIndex++;
                        }

                        // On a partial load the error is logged, but the outputs that were already
                        // assigned keep their registry values; nothing is rolled back.
                        if (!(decimalSeparatorLoaded && thousandSeparatorLoaded && negativeNumberFromatStyleLoaded))
                        {
                            Shell.Logger.LogError("Unable to load presentation numbers format from : ", "Registry path: " + subkey);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing is reset here, so the "defaults" are the caller's incoming values plus
                // anything assigned before the exception.
                Shell.Logger.LogError("Unable to load presentation number format.", ex);
                Shell.Logger.LogVerbose("Loading default values : ", "Defaults loaded");
            }
        }

        /// <summary>
        /// collect the detail paramters and based in the detail return the registry sub key path for the setting
        /// </summary>
        /// <param name="presentationType"> Type of the presentation e.g Gantt, Narrow etc</param>
        /// <param name="chartRegion"> Chart Region</param>
        /// <param name="chartOffice">  Office within the region</param>
        /// <param name="itemToFind">  Settings in the regestry key e.g Fonts etc</param>
        /// <param name="type">whether Presentation or template</param>
        /// <returns> return the registry sub key, or an empty string if none was found</returns>
        private string GetItemFromCollection(string presentationType, string chartRegion, string chartOffice, string itemToFind, RegistryBranchEnum type)
        {
            // Thin wrapper over FindRegistryPath that adds logging; callers still have to test the
            // result for "".
            string searchKey = FindRegistryPath(presentationType, chartRegion, chartOffice, itemToFind, type);

            if (searchKey == "")
            {
                // The log detail joins the five lookup inputs with backslashes, which shows which
                // lookup failed.
                Shell.Logger.LogError("There are no settings assocaited with this object. The object must have specified attributes",
                    "Presentation type: " + presentationType + @"\" + chartRegion + @"\" + chartOffice + @"\" + itemToFind + @"\" + type);
            }
            return searchKey;
        }

        /// <summary>
        /// collects the key values for each registry Subkey
        /// </summary>
        /// <param name="KeyPath"> Full path of reistry key</param>
        /// <param name="KeyValue"> The specific name of the key to be collected/read</param>
        /// <param name="defaultValue"> required in case the key does not exist to specify default value</param>
        /// <returns>the value converted to the generic type, or the default value</returns>
        private T GetSetting<T>(string KeyPath, string KeyValue, T defaultValue)
        {
            // The value name is appended as the last path segment, e.g. KeyPath "X\Y" and KeyValue
            // "Z" give "X\Y\Z", which is then looked up in Root.
            string hackyPath = KeyPath + @"\" + KeyValue;

            try
            {
                // Only string elements are handed to Root.Get; any other element returns the
                // default at once, with an error logged.
                if (!(Root[hackyPath] is string))
                {
                    Shell.Logger.LogError("Element at path is not a string: ", "Path: " + hackyPath);
                    return defaultValue;
                }
                // Conversion to T is done by Root.Get; any exception it raises is caught below, so
                // callers always get a value of type T.
                return Root.Get<T>(hackyPath, defaultValue);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Element at path may not be Generic data type: " + hackyPath, ex);
                return defaultValue;
            }
        }

        /// <summary>
        /// collects the  boolean value for each registry Subkey
        /// </summary>
        /// <param name="KeyPath"> Full path of reistry key</param>
        /// <param name="KeyValue"> The specific name of the key to be collected/read</param>
        /// <param name="defaultValue"> required in case the key does not exist to specify default value</param>
        /// <returns> returns the required boolean which is asuccessed by calling isTrue</returns>
        private bool GetIsTrue(string KeyPath, string KeyValue, bool defaultValue)
        {
            // Returns the defaultValue on any exception while opening the key, reading the value
            // or parsing it.
            string s;
            bool returnVal;
            try
            {
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(KeyPath, false, false);
                // The fallback is passed as the default's text, "True" or "False", so a missing
                // value goes through the same IsTrue parsing as a stored one.
                s = (string)Settings.WizardPath.aKeyGetValue(key, KeyValue, defaultValue.ToString());
                returnVal = IsTrue(s);
            }
            catch
            {
                returnVal = defaultValue;
            }
            return returnVal;
        }

        /// <summary>
        /// Reads the registry path of the number formats
        /// </summary>
        /// <returns></returns>
        private string GetPivotRegistryPath()
        {
            string returnVal;
            try
            {
                // The key is REGISTRY_PATH followed by the number-formats name, and the value read
                // inside it has that same name; any failure yields "".
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(Settings.WizardPath.REGISTRY_PATH + @"\" + InterfaceStatics.NUMBER_FORMATS_VALUE_NAME, false, false);
                returnVal = (string)Settings.WizardPath.aKeyGetValue(key, InterfaceStatics.NUMBER_FORMATS_VALUE_NAME, "");
            }
            catch
            {
                returnVal = "";
            }

            return returnVal;
        }

        /// <summary>
        /// collects the margings for the presentations and set into GanttMarigns
        /// </summary>
        private void GetGanttMargins()
        {
            // Every margin is read through GetSetting from the Root tree, so each missing or bad
            // entry falls back to its own default shown below, without affecting the others.
            string regKey = InterfaceStatics.GANTT_MARGINS_VALUE_NAME;

            try
            {
                // The four page margins live under a subkey per side, each holding a PERCENTVALUE
                // entry; the right margin is the only one that defaults to a non-zero value, 0.01.
                GanttMargins[MarginType.Top] = GetSetting(regKey + '\\' + InterfaceStatics.TOP_MARGIN_VALUE_NAME, InterfaceStatics.PERCENTVALUE, 0.0);
                GanttMargins[MarginType.Bottom] = GetSetting(regKey + '\\' + InterfaceStatics.BOTTOM_MARGIN_VALUE_NAME, InterfaceStatics.PERCENTVALUE, 0.0);
                GanttMargins[MarginType.Left] = GetSetting(regKey + '\\' + InterfaceStatics.LEFT_MARGIN_VALUE_NAME, InterfaceStatics.PERCENTVALUE, 0.0);
                GanttMargins[MarginType.Right] = GetSetting(regKey + '\\' + InterfaceStatics.RIGHT_MARGIN_VALUE_NAME, InterfaceStatics.PERCENTVALUE, 0.01);

                // The header and column offsets all come from the GANTT_OFFSET subkey, each under
                // its own value name, with defaults between 0.12 and 0.32.
                GanttMargins[MarginType.HeaderHeight] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.HEADER_HEIGHT_VALUE_NAME, 0.12);
                GanttMargins[MarginType.TaskColumnRight] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.TASK_COLUMN_RIGHT_VALUE_NAME, 0.21);
                GanttMargins[MarginType.TaskLevel1] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.TASK_LEVEL_1_VALUE_NAME, 0.31);
                GanttMargins[MarginType.TaskLevel2] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.TASK_LEVEL_2_VALUE_NAME, 0.32);
                GanttMargins[MarginType.ExtraColumn1] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.EXTRA_COLUMN_1_VALUE_NAME, 0.21);
                GanttMargins[MarginType.ExtraColumn2] = GetSetting(regKey + '\\' + InterfaceStatics.GANTT_OFFSET_VALUE_NAME, InterfaceStatics.EXTRA_COLUMN_2_VALUE_NAME, 0.21);
            }
            catch (Exception ex)
            {
                // GetSetting already catches its own errors, so this handler is only reached by
                // failures outside those calls, such as storing into GanttMargins.
                UsingWizardDefaults(ex, regKey);
            }
        }

        /// <summary>
        /// Collects the marker units of the presentation: name, percent value and whether each is enabled
        /// </summary>
        private void GetMarkerUnits()
        {
            try
            {
                string registryPath = GetItemFromCollection(presentationType, chartRegion, chartOffice, InterfaceStatics.MARKER_UNITS_VALUE_NAME, RegistryBranchEnum.Presentation);
                // When no path is found, a warning is logged and chartMargins is left unchanged.
                if (registryPath.CompareTo("") == 0)
                {
                    LogRegistryWarning("Unable to load percent value : ", registryPath);
                    return;
                }

                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(registryPath, false, false);
                if (key == null)
                {
                    LogRegistryWarning("Unable to load percent unit name from registry: ", registryPath);
                    return;
                }

                string[] markerType = key.GetSubKeyNames();
                foreach (string markerTypeName in markerType)
                {
                    SortedList<string, Margin> margin;
                    // The marker-type subkey name picks which of the three chartMargins lists
                    // receives the values; unknown names fall through to BarsBubbles.
                    switch (markerTypeName)
                    {
                        case InterfaceStatics.BARS_BUBBLES_VALUE_NAME:
                            margin = chartMargins.BarsBubbles;
                            break;
                        case InterfaceStatics.GANTT_VALUE_NAME:
                            margin = chartMargins.Gantt;
                            break;
                        case InterfaceStatics.NARROW_VALUE_NAME:
                            margin = chartMargins.Narrow;
                            break;
                        default:
                            margin = chartMargins.BarsBubbles;
                            break;
                    }

                    string marginPath = registryPath + @"\" + markerTypeName;
                    RegistryKey markerKey = Settings.WizardPath.WizardOpenSubKey(marginPath, false, false);
                    string[] markerSubKey = markerKey.GetSubKeyNames();

                    // Each sub key name is used as the key into the chosen SortedList, so it must
                    // match an entry already present.
                    foreach (string marginSubKeyName in markerSubKey)
                    {
                        RegistryKey currentKey = Settings.WizardPath.WizardOpenSubKey(marginPath + @"\" + marginSubKeyName, false, false);
                        string[] values = currentKey.GetValueNames();

                        for (int index = 0; index <= values.GetUpperBound(0); index++)
                        {
                            object value = currentKey.GetValue(values[index], null);

                            switch (values[index])
                            {
                                case "Name":
                                    try
                                    {
                                        // The SortedList indexer throws for a key that is not
                                        // present, so entries are never added here. Each field has
                                        // its own empty catch, so a missing entry or a failed
                                        // conversion skips only that field.
                                        margin[marginSubKeyName].Name = Convert.ToString(value);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                case InterfaceStatics.PERCENTVALUE:
                                    try
                                    {
                                        // The invariant culture makes "0.5" parse the same
                                        // whatever the machine's decimal separator is.
                                        margin[marginSubKeyName].PercentValue = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                case InterfaceStatics.ENABLED_VALUE_NAME:
                                    try
                                    {
                                        margin[marginSubKeyName].Enable = IsTrue(value.ToString());
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                default:
                                    // Inside the for loop, continue simply moves on to the next
                                    // value name, just as break would.
                                    continue;
                            }
                        }
                    }
                }
                // Only the top-level key is closed here, and only when the loops finish without an
                // exception.
                key.Close();
            }
            catch (Exception ex)
            {
                UsingWizardDefaults(ex, "registryPath");
            }
        }

        /// <summary>
        /// Linear scan of the installed font families using an exact, case-sensitive name match. It
        /// is virtual, so a subclass can override the check.
        /// </summary>
        protected virtual bool IsFontInstalled(string aFontName)
        {
            FontFamily[] fontFamilies = FontFamily.Families;
            for (int FontCounter = 0; FontCounter <= fontFamilies.GetUpperBound(0); FontCounter++)
            {
                if (fontFamilies[FontCounter].Name == aFontName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a semicolon-separated list of font names from the template key and returns the
        /// first one installed. For example, with "Arial;Tahoma" and Arial missing, a warning is
        /// logged and Tahoma is returned. If none is installed, or any step fails, defaultString is
        /// returned.
        /// </summary>
        private string GetFont(string presentationType, string chartRegion, string chartOffice, string itemToFind, string defaultString)
        {
            RegistryKey fontKey;
            string aFont;
            string fontName = GetItemFromCollection(presentationType, chartRegion, chartOffice, itemToFind, RegistryBranchEnum.Template);
            string returnVal = defaultString;
            try
            {
                if (fontName != "")
                {
                    fontKey = Settings.WizardPath.WizardOpenSubKey(fontName, false, false);
                    if (fontKey != null)
                    {
                        // The empty value name reads the key's default (unnamed) value, which
                        // holds the font list in priority order.
                        foreach (string fontToTry in Settings.WizardPath.aKeyGetValue(fontKey, "", null).ToString().Split(new char[] { ';' }))
                        {
                            if (IsFontInstalled(fontToTry))
                            {
                                aFont = fontToTry;
                                returnVal = aFont;
                                return returnVal;
                            }
                            LogRegistryWarning("Registry value - font does not exist: " + fontToTry, fontName);
                        }
                        Shell.Logger.LogWarning("No match: The client registery doesn't match your templates fonts. Will use default font", "font:   " + defaultString);
                    }
                    else
                    {
                        LogRegistryWarning("Registry value does not exist - font key path - get default", fontName + @"\" + defaultString);
                    }
                }
                else
                {
                    LogRegistryWarning("does not exist: Default font key value not set:  ", itemToFind + @"\" + defaultString);
                }
            }
            catch (Exception ex)
            {
                // When no path was resolved, itemToFind is used instead, so the log still names
                // what was being looked up.
                if (fontName == "")
                {
                    fontName = itemToFind;
                }
                LogRegistryWarning("error loading font - using default: ", fontName + @"\" + defaultString);
                UsingWizardDefaults(ex, fontName);
                returnVal = defaultString;
            }
            return returnVal;
        }

        /// <summary>
        /// Reads the value whose name is passed in defaultChar from the template key. It splits
        /// that value on semicolons and turns each hexadecimal number into the char with that code,
        /// e.g. "41;42" gives 'A' and 'B'. It returns an empty list if the value is missing or
        /// empty, or if anything fails.
        /// </summary>
        private List<char> GetColor(string presentationType, string chartRegion, string chartOffice, string itemToFind, string defaultChar)
        {
            RegistryKey fontKey;
            object objColor;
            string aFontName = GetItemFromCollection(presentationType, chartRegion, chartOffice, itemToFind, RegistryBranchEnum.Template);

            try
            {
                if (aFontName != "")
                {
                    fontKey = Settings.WizardPath.WizardOpenSubKey(aFontName, false, false);
                    if (fontKey != null)
                    {
                        objColor = Settings.WizardPath.aKeyGetValue(fontKey, defaultChar, null);
                        // A missing or empty value falls through to the empty list below without
                        // logging a warning.
                        if (objColor != null && objColor.ToString().Length > 0)
                        {
                            string[] colorPallatte = objColor.ToString().Split(new char[] { ';' });
                            List<char> returnVal = new List<char>(colorPallatte.Length);
                            for (int x = 0; x < colorPallatte.Length; x++)
                            {
                                // HexNumber parsing rejects a "0x" prefix, and Convert.ToChar
                                // throws for numbers above 0xFFFF. Either error sends control to
                                // the catch, so one bad entry discards the whole list.
                                returnVal.Insert(x, Convert.ToChar(int.Parse(colorPallatte[x], System.Globalization.NumberStyles.HexNumber)));
                            }
                            return returnVal;
                        }
                    }
                    else
                    {
                        LogRegistryWarning("Fonts not defiend. Will load defualt settings", aFontName + @"\" + defaultChar);
                    }
                }
                else
                {
                    LogRegistryWarning("Fonts not defiend. Will load defualt settings", itemToFind + @"\" + defaultChar);
                }
            }
            catch (Exception ex)
            {
                if (aFontName == "")
                {
                    aFontName = itemToFind;
                }
                LogRegistryWarning("Unable to load colors. Will load defualt settings", aFontName + @"\" + defaultChar);
                UsingWizardDefaults(ex, aFontName);
            }
            return new List<char>();
        }

        /// <summary>
        /// Splits the title into three sections and then returns the section required
        /// </summary>
        /// <param name="Title">Title to be split</param>
        /// <param name="Position"> only three valid inputs 1,2,3. 1 collects left, 
        /// 2 : collects middle section and 3 : collects the right section</param>
        /// <returns> the section as a number from 0 to 255, or -1</returns>
        private int GetOffset(string Title, short Position)
        {
            // Cuts Title at its first two backslashes and returns the chosen part as a number from
            // 0 to 255. For example, "10\20\30" with Position 2 gives position1 2 and position2 5,
            // so Substring(3, 2) is "20" and the result is 20.
            string splitter = @"\";
            int position1 = -1, position2;
            int returnVal;

            position1 = Title.IndexOf(splitter, 0);
            position2 = Title.IndexOf(splitter, position1 + 1);

            // A title starting with a backslash has an empty first part, so -1 is returned before
            // any parsing.
            if (position1 == 0 || position2 == 0)
            {
                return -1;
            }

            try
            {
                string stringValue = "";
                // A Position other than 1, 2 or 3 leaves stringValue as "". Convert.ToInt32 throws
                // on that, so the result is -1.
                switch (Position)
                {
                    case 1:
                        // With no backslash, position1 is -1 and Substring(0, -1) throws, so
                        // Position 1 yields -1 through the catch.
                        stringValue = Title.Substring(0, position1);
                        break;
                    case 2:
                        stringValue = Title.Substring(position1 + 1, position2 - position1 - 1);
                        break;
                    case 3:
                        stringValue = Title.Substring(position2 + 1, Title.Length - position2 - 1);
                        break;
                }

                int value = System.Convert.ToInt32(stringValue);
                // Numbers that parse but lie outside 0 to 255, e.g. "300", also give -1, the same
                // as text that does not parse.
                if (value < 0 || value > 255)
                {
                    returnVal = -1;
                }
                else
                {
                    returnVal = value;
                }
            }
            catch (Exception)
            {
                returnVal = -1;
            }
            return returnVal;
        }

        private void GetExtraSettings()
        {
            // The default border style is first taken from the chart's segment border dash style.
            // The registry value can then only switch it to -1.
            WizBorder.defaultBorderStyle = (int)this.ChartAppearance.ChartLines.SegmentBorder.DashStyle;
            RegistryKey key = null;

            try
            {
                key = Settings.WizardPath.WizardOpenSubKey(settingsKeyPath, false, false);

                // When the value is absent, GetValue returns the current default style itself. So
                // if that style is already 0, it is still replaced by -1.
                if (key != null && Convert.ToInt16(key.GetValue("noHotizontalLinesForGantChart", WizBorder.defaultBorderStyle)) == 0)
                {
                    WizBorder.defaultBorderStyle = -1;
                } 
            }
            catch {}
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }
    }
}
