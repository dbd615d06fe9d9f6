/*
 * Refreshes a settings object's cached chart options from the registry layer and from the XML
 * settings document. ReloadDataSource runs first in each Reload method that calls it and decides
 * the source. Without the local-machine store, it resolves chartOffice and chartRegion through
 * GetSettings. With it, it copies attributes from the XML root's child elements into a
 * local-machine key and clears both fields. Later readers such as GetFonts, LoadAppearance and
 * LoadNumberFormatSettings then read their values based on those two fields and on the refreshed
 * registry. Separate helpers read the default office, the default presentation, the
 * external-images link, the language list and the data-editor size.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Wizard2004
{
    public partial class XmlFileSettings : Settings
    {
        /// <summary>
        /// Rebuilds the data source that later reads depend on, so each public Reload method calls
        /// it before reading fonts, colours or formats. The office argument is used only on the
        /// non-local-machine path, where it goes to GetSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ReloadDataSource(string office = "")
        {
            // Key files are reloaded before the branch, so both paths read current registry
            // content.
            Registry.ReloadRegistryKeyFiles();
            if (!UseRegistryLocalMachine())
            {
                // GetSettings fills chartOffice and chartRegion from the presentation type and
                // office, and the early return keeps the blanking at the end from overwriting
                // them.
                GetSettings(presentationType, office, out chartOffice, out chartRegion);
                return;
            }
            // A missing key skips all copying, but execution still reaches the end and clears
            // chartOffice and chartRegion.
            RegistryKey registryKey = Registry.LocalMachine[EncryptedStrings.Get(175620)] as RegistryKey;
            if (registryKey != null)
            {
                // Each attribute is copied only when present, so a value absent from the XML
                // leaves the existing registry value unchanged.
                XElement xElement = SettingsXDocumentRoot.Root.Element(EncryptedStrings.Get(175730));
                if (xElement != null)
                {
                    XAttribute xAttribute2 = xElement.Attribute(EncryptedStrings.Get(175760));
                    if (xAttribute2 != null)
                    {
                        registryKey[EncryptedStrings.Get(175798)] = (string)xAttribute2;
                    }
                    xAttribute2 = xElement.Attribute(EncryptedStrings.Get(175864));
                    if (xAttribute2 != null)
                    {
                        registryKey.SetValue(EncryptedStrings.Get(175904), (string)xAttribute2);
                    }
                    xAttribute2 = xElement.Attribute(EncryptedStrings.Get(175972));
                    if (xAttribute2 != null)
                    {
                        registryKey[EncryptedStrings.Get(176020)] = (string)xAttribute2;
                    }
                    // This value is written as false whenever this element exists, whatever its
                    // attributes hold, and ForceNumberFormat is raised alongside it.
                    registryKey[EncryptedStrings.Get(176096)] = false.ToString();
                    ForceNumberFormat = true;
                }
                XElement xElement2 = SettingsXDocumentRoot.Root.Element(EncryptedStrings.Get(176162));
                if (xElement2 != null)
                {
                    XElement xElement6 = xElement2.Element(EncryptedStrings.Get(176174));
                    if (xElement6 != null)
                    {
                        XAttribute xAttribute3 = xElement6.Attribute(EncryptedStrings.Get(176210));
                        if (xAttribute3 != null)
                        {
                            registryKey[EncryptedStrings.Get(176228)] = (string)xAttribute3;
                        }
                        xAttribute3 = xElement6.Attribute(EncryptedStrings.Get(176278));
                        if (xAttribute3 != null)
                        {
                            registryKey[EncryptedStrings.Get(176304)] = xAttribute3.Value;
                        }
                    }
                    XElement xElement3 = xElement2.Element(EncryptedStrings.Get(176374));
                    if (xElement3 != null)
                    {
                        XAttribute xAttribute5 = xElement3.Attribute(EncryptedStrings.Get(176426));
                        if (xAttribute5 != null)
                        {
                            registryKey[EncryptedStrings.Get(176444)] = xAttribute5.Value;
                        }
                        xAttribute5 = xElement3.Attribute(EncryptedStrings.Get(176510));
                        if (xAttribute5 != null)
                        {
                            registryKey[EncryptedStrings.Get(176536)] = xAttribute5.Value;
                        }
                        // flag2 defaults to false when the attribute is absent, and Ext.To<bool>
                        // converts the attribute's text when it is present.
                        bool flag2 = false;
                        xAttribute5 = xElement3.Attribute(EncryptedStrings.Get(176622));
                        if (xAttribute5 != null)
                        {
                            flag2 = Ext.To<bool>(xAttribute5.Value);
                        }
                        // The four writes come as two pairs, each a constant true followed by a
                        // value depending on flag2. With flag2 true they write true, true, true,
                        // false. With flag2 false they write true, false, true, true.
                        registryKey[EncryptedStrings.Get(176666)] = true.ToString();
                        registryKey[EncryptedStrings.Get(176752)] = flag2.ToString();
                        registryKey[EncryptedStrings.Get(176856)] = true.ToString();
                        registryKey[EncryptedStrings.Get(176940)] = (!flag2).ToString();
                    }
                    else
                    {
                        // This branch runs when the parent element exists but this child element
                        // does not, and it writes a fixed false, false, false, true pattern.
                        registryKey[EncryptedStrings.Get(177042)] = false.ToString();
                        registryKey.SetValue(EncryptedStrings.Get(177128), false.ToString());
                        registryKey[EncryptedStrings.Get(177232)] = false.ToString();
                        registryKey[EncryptedStrings.Get(177316)] = true.ToString();
                    }
                }
                XElement xElement4 = SettingsXDocumentRoot.Root.Element(EncryptedStrings.Get(177418));
                if (xElement4 != null)
                {
                    // The element's contents are loaded into a subkey, and the element is skipped
                    // if that subkey does not exist.
                    RegistryKey registryKey2 = registryKey[EncryptedStrings.Get(177432)] as RegistryKey;
                    if (registryKey2 != null)
                    {
                        registryKey2.Load(xElement4, false);
                    }
                }
                XElement xElement5 = SettingsXDocumentRoot.Root.Element(EncryptedStrings.Get(177446));
                if (xElement5 != null)
                {
                    XAttribute xAttribute4 = xElement5.Attribute(EncryptedStrings.Get(177470));
                    if (xAttribute4 != null)
                    {
                        registryKey[EncryptedStrings.Get(177498)] = xAttribute4.Value;
                    }
                    xAttribute4 = xElement5.Attribute(EncryptedStrings.Get(177570));
                    if (xAttribute4 != null)
                    {
                        registryKey[EncryptedStrings.Get(177592)] = xAttribute4.Value;
                    }
                    // Whenever this element exists, this value is reset to false after the
                    // attributes are copied.
                    registryKey[EncryptedStrings.Get(177658)] = false.ToString();
                }
            }
            // Blank office and region send GetFonts down its settings-based path, not the
            // office-specific one.
            chartOffice = "";
            chartRegion = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReloadFonts()
        {
            // GetFonts reads chartOffice and chartRegion, so the data source must be rebuilt
            // first.
            ReloadDataSource();
            GetFonts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReloadColorsAndFonts(bool reloadFont = true)
        {
            ReloadDataSource();
            LoadAppearance(reloadFont);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReloadNumberFormats()
        {
            ReloadDataSource();
            LoadNumberFormatSettings();
            // Print areas are reset only when the local-machine store is not in use.
            if (!UseRegistryLocalMachine())
            {
                ResetLocalMachinePrintAreas();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReloadAxisTitlePreferences()
        {
            // A fresh WritableSettings instance is loaded without calling ReloadDataSource, and
            // only its Y-axis title orientation is kept.
            WritableSettings writableSettings = new WritableSettings();
            writableSettings.Load(false, null);
            VerticalAxisTitleOrientation = writableSettings.YAxisTitleOrientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetFonts()
        {
            inputFontName = GetFontName(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(177740), EncryptedStrings.Get(177786));
            outputFontName = GetFontName(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(177800), EncryptedStrings.Get(177848));
            // Rotate and flip stay disabled unless a branch below enables them.
            rotateAndFlipEnabled = false;
            // A non-empty office means GetSettings resolved one, and the early return skips the
            // system-font overrides further down.
            if (chartOffice != "")
            {
                // The far-east font and the character flags are read only if the office's template
                // branch has the matching registry path. Otherwise the far-east name,
                // RotateCharacters and FlipCharacters keep their earlier values.
                FarEastFontDefined = RegistryPathExists(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(178930), RegistryBranchEnum.Template);
                if (FarEastFontDefined)
                {
                    farEastOutputFontName = GetFontName(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(178994), EncryptedStrings.Get(179058));
                    rotateAndFlipEnabled = true;
                    RotateCharacters = GetFontFlag(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(179080), EncryptedStrings.Get(179144));
                    FlipCharacters = GetFontFlag(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(179182), EncryptedStrings.Get(179246));
                }
                return;
            }
            farEastOutputFontName = GetFontName(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(177862), EncryptedStrings.Get(177926));
            // With no office, whether the far-east font and rotate/flip are available comes from
            // boolean settings that default to false.
            FarEastFontDefined = this.GetSetting<bool>(EncryptedStrings.Get(177948), EncryptedStrings.Get(178118), false);
            rotateAndFlipEnabled = this.GetSetting<bool>(EncryptedStrings.Get(178144), EncryptedStrings.Get(178314), false);
            RotateCharacters = GetFontFlag(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(178358), EncryptedStrings.Get(178422));
            FlipCharacters = GetFontFlag(presentationType, chartRegion, chartOffice, EncryptedStrings.Get(178460), EncryptedStrings.Get(178524));
            // The system Latin font replaces the output font only when the setting is true and a
            // system font name is known. An empty SystemLatinFont leaves the registry-derived name
            // in place.
            if (this.GetSetting<bool>(EncryptedStrings.Get(178558), EncryptedStrings.Get(178710), false) && !string.IsNullOrEmpty(SystemLatinFont))
            {
                outputFontName = SystemLatinFont;
            }
            if (this.GetSetting<bool>(EncryptedStrings.Get(178736), EncryptedStrings.Get(178904), false) && !string.IsNullOrEmpty(SystemAsianFont))
            {
                farEastOutputFontName = SystemAsianFont;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetRegistryDefaultOffice()
        {
            string result = default(string);
            string text = Settings.WizardPath.REGISTRY_PATH + EncryptedStrings.Get(179280);
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
                if (registryKey != null)
                {
                    return (string)Settings.WizardPath.aKeyGetValue(registryKey, "", null);
                }
                LogRegistryError(EncryptedStrings.Get(179364), text);
                result = "";
            }
            catch (Exception ex)
            {
                LogRegistryException(ex, text);
                LogRegistryError(EncryptedStrings.Get(179414), text);
                throw ex;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetRegistryExternalImagesLink()
        {
            string result = default(string);
            string text = Settings.WizardPath.REGISTRY_PATH + EncryptedStrings.Get(179464);
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
                if (registryKey != null)
                {
                    return (string)Settings.WizardPath.aKeyGetValue(registryKey, "", null);
                }
                LogRegistryError(EncryptedStrings.Get(179550), text);
                result = "";
            }
            catch (Exception ex)
            {
                LogRegistryException(ex, text);
                LogRegistryError(EncryptedStrings.Get(179612), text);
                result = "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetRegistryDefaultPresentation()
        {
            string result = default(string);
            string text = Settings.WizardPath.REGISTRY_PATH + EncryptedStrings.Get(179674);
            try
            {
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
                if (registryKey != null)
                {
                    return (string)Settings.WizardPath.aKeyGetValue(registryKey, "", null);
                }
                Shell.Logger.LogError(EncryptedStrings.Get(179770), EncryptedStrings.Get(179802) + text);
                result = "";
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError(EncryptedStrings.Get(179866), ex);
                Shell.Logger.LogError(EncryptedStrings.Get(179898), EncryptedStrings.Get(179930) + text);
                throw ex;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortedList GetRegistryLanguages()
        {
            SortedList result = default(SortedList);
            string text = Settings.WizardPath.REGISTRY_PATH + EncryptedStrings.Get(179994);
            try
            {
                SortedList sortedList = new SortedList();
                RegistryKey registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
                if (registryKey != null)
                {
                    string[] array = (string[])registryKey.GetValueNames();
                    for (int num = 0; num < array.Length; num++)
                    {
                        string index = array[num];
                        LanguageInfo value = default(LanguageInfo);
                        // Each value name holds the ID and English name separated by a semicolon.
                        // For example, the name "12;Name" gives ID 12 and EnglishName "Name". A
                        // name without a semicolon, or with a non-numeric first part, throws here
                        // or in Convert.ToInt32, and the catch logs it and rethrows.
                        string[] array2 = index.Split(';');
                        // A language is enabled only if its registry value equals one fixed string
                        // exactly, and any other value, including null, means disabled.
                        value.Enabled = ((string)Settings.WizardPath.aKeyGetValue(registryKey, index, null) == EncryptedStrings.Get(180068));
                        value.ID = System.Convert.ToInt32(array2[0]);
                        value.EnglishName = array2[1];
                        // If two names share an ID, the first one enumerated is kept and later
                        // ones are ignored.
                        if (!sortedList.ContainsKey(value.ID))
                        {
                            sortedList.Add(value.ID, value);
                        }
                    }
                }
                else
                {
                    Shell.Logger.LogError(EncryptedStrings.Get(180080), EncryptedStrings.Get(180112) + text);
                }
                result = sortedList;
            }
            catch (System.Exception ex)
            {
                Shell.Logger.LogError(EncryptedStrings.Get(180158), ex);
                Shell.Logger.LogError(EncryptedStrings.Get(180190), EncryptedStrings.Get(180222) + text);
                throw ex;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SizeF GetDataEditorSize()
        {
            string[] array = this.GetSetting<string>(settingsKeyPath, EncryptedStrings.Get(180268), EncryptedStrings.Get(180300)).Split(';');
            float result = 50f;
            if (array.Length != 0)
            {
                // float.TryParse sets the value to 0 when the text does not parse, so the default
                // is kept only when the part is missing.
                float.TryParse(array[0], out result);
            }
            // A width of 100 or more falls back to 50. For example, "120;30" gives 0.5 by 0.3,
            // while "60;30" gives 0.6 by 0.3.
            if (result >= 100f)
            {
                result = 50f;
            }
            float result2 = 40f;
            if (array.Length > 1)
            {
                // The height is read only if a second part exists, and otherwise it keeps its
                // default of 40.
                float.TryParse(array[1], out result2);
            }
            if (result2 >= 100f)
            {
                result2 = 40f;
            }
            return new SizeF(result / 100f, result2 / 100f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetUseColorFromSpreadsheet()
        {
            // Whether chart colours come from the spreadsheet, defaulting to false when the
            // setting cannot be read.
            return GetIsTrue(settingsKeyPath, EncryptedStrings.Get(180314), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReloadMachineDefaults(string office)
        {
            ReloadDataSource(office);
            LoadFeatures();
            // Chart style, pattern algorithm and colouring mode are read after the data source and
            // features are reloaded, and colouring mode defaults to BeforeSort.
            defaultChartStyle = ReadFormatChartStyle();
            patternAlgorithm = ReadPatternAlgorithm();
            this.ColoringMode = this.GetSetting<ColoringMode>(EncryptedStrings.Get(180366), EncryptedStrings.Get(180476), Wizard2004.ColoringMode.BeforeSort);
            // Fonts are resolved after ReloadDataSource has set chartOffice and chartRegion.
            GetFonts();
            RegistryKey registryKey = Registry.LocalMachine[EncryptedStrings.Get(180504)] as RegistryKey;
            // The null-conditional passes null to ChartLinesController.Load when the local-machine
            // key is missing.
            ChartLinesController.Load(this.ChartAppearance.ChartLines, registryKey?[EncryptedStrings.Get(180614)] as RegistryKey);
            SetRegistries();
            LoadNumberFormatSettings();
            // As in ReloadNumberFormats, print areas are reset only when the local-machine store
            // is off.
            if (!UseRegistryLocalMachine())
            {
                ResetLocalMachinePrintAreas();
            }
            // The remaining readers refresh axis titles, font sizes, gridlines, axis labels,
            // margins, date and time, page layout and window state.
            AxisTitlePreferences = GetAxisTitleSettings();
            ReloadFontSizes();
            ReloadGridlines();
            ReloadAxisLabels();
            marginsLayout = ReadMarginsLayout();
            ReloadDateAndTime();
            ReadPageLayoutSettings();
            ReadWindowSize();
            ReadWindowMode();
        }
    }
}
