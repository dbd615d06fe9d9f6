using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// The settings values read by name from the settings tree, the registry path parts of the
    /// settings branches, and the logging of settings problems.
    /// </summary>
    public partial class XmlFileSettings
    {
        // Parts of the settings-tree paths: branch, section, subsection and key folders.
        private const string BRANCH_TEMPLATE = @"\Template";
        private const string BRANCH_USER = @"\User\";
        private const string BRANCH_EXPORTS = @"\Exports";
        private const string BRANCH_OFFICES = @"\Offices";
        private const string BRANCH_TRANSLATIONS = @"\Translations";
        private const string FOLDER_SECTION = @"\";
        private const string FOLDER_SUBSECTION = @"\";
        private const string FOLDER_KEY = @"\";
        private const string FOLDER_RESOURCES = @"\Resources\";
        private const string FOLDER_NAME = @"\Name";
        private const string FOLDER_TRANSLATIONS = @"\Translations";
        private const string FOLDER_OFFICES = @"\Offices";
        private const string SUBPATH_XML = @"\Xml\";
        private const string NAME_REGISTRY = @"\Registry";
        private const string PATH_BUILD = @"\Build";
        private const string SUBKEY_SOURCE = @"\Source";
        private const string SUBKEY_TARGET = @"\Target";
        private const string DEFAULT_KEY_PATH = @"Default\";

        /// <summary>
        /// The black-and-white line width a scale of 1 stands for.
        /// </summary>
        private const int lineWidthUnit = 20;

        /// <summary>
        /// The largest point size the fit test may use.
        /// </summary>
        private const int maxFitTestPointSize = 72;

        private static readonly string messagePrefix = "Settings: ";
        private static readonly string messageCaption = Resources.Priravio_Graphics;

        static XmlFileSettings()
        {
            // The application's key of the settings tree (WizardPath.REGISTRY_PATH): the global
            // options are values of this key.
            settingsKeyPath = WizardPath.REGISTRY_PATH_BIT64;
        }

        private string InstalledFileName()
        {
            return @"Settings\MGSettings.xml";
        }

        private string SystemLatinFont
        {
            get { return SystemFonts.DefaultFont.FontFamily.Name; }
        }

        private string SystemAsianFont
        {
            get { return SystemFonts.DefaultFont.FontFamily.Name; }
        }

        private static bool NamesMatch(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static int ToInt(object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// One component (1 red, 2 green, 3 blue) of a colour written "r,g,b"; -1 when it is
        /// missing or not a number.
        /// </summary>
        private static int ColorComponent(string rgb, int index)
        {
            string[] parts = (rgb ?? string.Empty).Split(',', ' ', ';');
            int value;
            if (index < 1 || index > parts.Length || !int.TryParse(parts[index - 1].Trim(), out value))
                return -1;
            return value;
        }

        private static bool HasPatterns(WizardPatterns patterns)
        {
            return patterns != null && patterns.GetEnumerator().MoveNext();
        }

        private bool RegistryValueExists(string path, string valueName)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
            if (key == null)
                return false;
            object value = Settings.WizardPath.aKeyGetValue(key, valueName, null);
            key.Close();
            return value != null;
        }

        /// <summary>
        /// Stores a number read from the settings in target; false (and a warning) when the value
        /// is not a number.
        /// </summary>
        private bool SaveValues(object value, ref int target, string path)
        {
            if (ConvertToInt32ObjWithErrorHandling(value, ref target, path))
                return true;
            LogRegistryWarning("Not a number : ", path);
            return false;
        }

        private bool SaveValues(object value, ref double target, string path)
        {
            if (ConvertToDoubleObjWithErrorHandling(value, ref target, path))
                return true;
            LogRegistryWarning("Not a number : ", path);
            return false;
        }

        private void LogRegistryWarning(string message, string path)
        {
            Shell.Logger.LogWarning("XmlFileSettings", message + path);
        }

        private void LogRegistryError(string message, string path)
        {
            Shell.Logger.LogError("XmlFileSettings", message + path);
        }

        private void LogRegistryException(Exception ex, string path)
        {
            Shell.Logger.LogError("XmlFileSettings: " + path, ex);
        }

        private void LogSettingsError(string message)
        {
            Shell.Logger.LogError("XmlFileSettings", message);
        }

        private void LogSettingsError(string message, string path)
        {
            LogRegistryError(message, path);
        }

        private void CatchAndLogException(Exception ex, string path)
        {
            LogRegistryException(ex, path);
        }

        /// <summary>
        /// A value could not be read: the program's defaults stay in force.
        /// </summary>
        private void UsingWizardDefaults(Exception ex, string path)
        {
            Shell.Logger.LogWarning("XmlFileSettings", "Using the wizard's defaults for " + path + ": " + ex.Message);
        }

        private bool UseRegistryLocalMachine()
        {
            return GetIsTrue(settingsKeyPath, "UseRegistryLocalMachine", true);
        }

        private bool UseRegistrySettings()
        {
            return SettingsXDocumentRoot == null || GetIsTrue(settingsKeyPath, "UseRegistrySettings", false);
        }

        private string GetFontName(string presentationType, string chartRegion, string chartOffice, string keyName, string valueName)
        {
            string path = FindRegistryPath(presentationType, chartRegion, chartOffice, keyName, RegistryBranchEnum.Presentation);
            return path == "" ? DefaultFontName : GetSetting<string>(path, valueName, DefaultFontName);
        }

        /// <summary>
        /// The characters listed in the font group's value (the ones to rotate or flip).
        /// </summary>
        private System.Collections.Generic.List<char> GetFontFlag(string presentationType, string chartRegion, string chartOffice, string keyName, string valueName)
        {
            string path = FindRegistryPath(presentationType, chartRegion, chartOffice, keyName, RegistryBranchEnum.Presentation);
            return new System.Collections.Generic.List<char>(path == "" ? string.Empty : GetSetting<string>(path, valueName, string.Empty));
        }

        /// <summary>
        /// The office and region the presentation type's settings are kept under.
        /// </summary>
        private void GetSettings(string presentationType, string office, out string chartOffice, out string chartRegion)
        {
            chartOffice = office ?? string.Empty;
            chartRegion = GetOfficeRegion(presentationType, chartOffice);
        }

        private string GetOfficeRegion(string presentationType, string office)
        {
            return GetSetting<string>(settingsKeyPath + @"\Offices\" + office, "Region", string.Empty);
        }

        private bool GetIsStaging() { return GetIsTrue(settingsKeyPath, "IsStaging", false); }
        private string GetStagingUrl() { return GetSetting<string>(settingsKeyPath, "StagingUrl", string.Empty); }
        private bool GetPerformanceMonitorMode() { return GetIsTrue(settingsKeyPath, "PerformanceMonitorMode", false); }
        private bool GetEditInExcelEnabled() { return GetIsTrue(settingsKeyPath, "EditInExcelEnabled", true); }
        private bool GetUseAbsoluteValuesForTotal() { return GetIsTrue(settingsKeyPath, "UseAbsoluteValuesForTotal", false); }
        private bool GetCheckForUpdates() { return GetIsTrue(settingsKeyPath, "CheckForUpdates", true); }
        private bool GetEnablePreferenceManager() { return GetIsTrue(settingsKeyPath, "EnablePreferenceManager", true); }
        private bool GetEnableImportFromMSGraph() { return GetIsTrue(settingsKeyPath, "EnableImportFromMSGraph", true); }
        private bool GetShowMargins() { return GetIsTrue(settingsKeyPath, "ShowMargins", false); }
        private bool GetEnableLegacyEditor() { return GetIsTrue(settingsKeyPath, "EnableLegacyEditor", false); }
        private bool GetEnableApplyPMandRunFitTest() { return GetIsTrue(settingsKeyPath, "EnableApplyPMandRunFitTest", false); }
        private CheckingFrequency GetLegacyEditorWarningFrequency() { return GetSetting<CheckingFrequency>(settingsKeyPath, "LegacyEditorWarningFrequency", CheckingFrequency.None); }
        private string GetChartImageFileName() { return GetSetting<string>(settingsKeyPath + CHART_CREATOR_SECTION, CHART_IMAGE_FILENAME_KEY, string.Empty); }
        private string GetDefaultOutputFormat() { return GetSetting<string>(settingsKeyPath, "DefaultOutputFormat", Wizard2004.DefaultOutputFormat.Image.ToString().ToUpperInvariant()); }
        private bool GetUseOldFitTestRules() { return GetIsTrue(settingsKeyPath, "UseOldFitTestRules", false); }
        private bool GetUnGroupImage() { return GetIsTrue(settingsKeyPath, "UnGroupImage", false); }
        private string GetWebLink() { return GetSetting<string>(settingsKeyPath, LINK_PRIRAVIO_GRAPHICS, string.Empty); }
        private string GetExpertEmail() { return GetSetting<string>(settingsKeyPath, PRIRAVIO_EXPERT_EMAIL, string.Empty); }
        private string GetSupportEmail() { return GetSetting<string>(settingsKeyPath, PRIRAVIO_SUPPORT_EMAIL, string.Empty); }
        private string GetQuickAccessToolbarLayout() { return GetSetting<string>(settingsKeyPath, "QuickAccessToolbarLayout", string.Empty); }
        private bool GetPreloadIsOn() { return GetIsTrue(settingsKeyPath, "PreloadIsOn", false); }
        private bool GetDeserializationModeIsBinary() { return GetIsTrue(settingsKeyPath, "DeserializationModeIsBinary", false); }
        private string GetSavePresentationMethod() { return GetSaveChartMethodDefault(); }
        private bool GetSaveChartDataInAlternativeText() { return GetIsTrue(settingsKeyPath, "SaveChartDataInAlternativeText", false); }
        private bool GetChartSizeSameAsShape() { return GetIsTrue(settingsKeyPath, "ChartSizeSameAsShape", false); }
        private bool GetIsSizeCalculated() { return GetIsTrue(settingsKeyPath, "IsSizeCalculated", false); }
        private bool GetIsNewLegends() { return GetIsTrue(settingsKeyPath, "IsNewLegends", true); }
        private string GetDefaultLegendPosition() { return GetSetting<string>(settingsKeyPath, "DefaultLegendPosition", LegendDefaultPositionEnum.Top.ToString()); }
        private bool GetAxisBreakResizeMode() { return GetIsTrue(settingsKeyPath, "AxisBreakResizeMode", false); }
        private float GetMaxChartSize() { return GetSetting<float>(settingsKeyPath, "MaxChartSize", ChartPolicy.DefaultHeight); }
        private int GetForcedUILanguage() { return GetSetting<int>(settingsKeyPath, "ForcedUILanguage", 0); }
        private bool GetShowOutlierCoordinates() { return GetIsTrue(settingsKeyPath, "ShowOutlierCoordinates", false); }
        private int GetMaxNumberOfCustomUnitsOrCurrencies() { return GetSetting<int>(settingsKeyPath, "MaxNumberOfCustomUnitsOrCurrencies", 10); }

        /// <summary>
        /// The colours offered as standard colours: the standard colours of Office.
        /// </summary>
        private Color[] GetStandardColors()
        {
            return new Color[]
            {
                Color.FromArgb(192, 0, 0), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 192, 0), Color.FromArgb(255, 255, 0),
                Color.FromArgb(146, 208, 80), Color.FromArgb(0, 176, 80), Color.FromArgb(0, 176, 240), Color.FromArgb(0, 112, 192),
                Color.FromArgb(0, 32, 96), Color.FromArgb(112, 48, 160)
            };
        }

        /// <summary>
        /// Steps of loading the machine defaults whose values have no entries of their own in
        /// the settings tree: the values set by the settings classes' constructors stay in force.
        /// </summary>
        private void ResetLocalMachinePrintAreas() { }
        private void SetRegistries() { }
        private void ReloadFontSizes() { }
        private void ReloadGridlines() { }
        private void ReloadAxisLabels() { }
        private void ReadWindowSize() { }
        private void ReadWindowMode() { }
        private void EstimatedLabelWidthsForGuesses() { }
        private void CalcHorzScalingToResize() { }
        private void SetUpDefaultEstimatedLabelSizesToVertDepth() { }
        private void LoadFitTestOptions() { }

        /// <summary>
        /// The date and time settings are read with the Gantt chart's display settings.
        /// </summary>
        private void ReloadDateAndTime() { LoadValues(); }

        /// <summary>
        /// Reads the fit-test parameters of each chart family from its "FitTest" key.
        /// </summary>
        private void PopulateFitTestArrays()
        {
            if (fitTestParameters == null)
                fitTestParameters = new Hashtable();
            foreach (string name in Enum.GetNames(typeof(GeneralizedType)))
            {
                string path = FindRegistryPath(presentationType, chartRegion, chartOffice, @"FitTest\" + name, RegistryBranchEnum.Presentation);
                if (path == "" || fitTestParameters.ContainsKey(name))
                    continue;
                FitTestParameters parameters = ReadFitTestParameters(path);
                if (parameters != null)
                    fitTestParameters[name] = parameters;
            }
        }
    }
}
