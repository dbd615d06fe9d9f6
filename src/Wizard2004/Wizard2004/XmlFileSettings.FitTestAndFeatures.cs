/*
 * Reads charting settings from the registry for XmlFileSettings, using Settings.WizardPath to open
 * keys and read values. ReadFitTestParameters checks a set of required values on one key and
 * builds a FitTestParameters from them. It then adds one size entry for each subkey that carries a
 * full set of size values. LoadFeatures fills the shared featuresList field by passing each value
 * of a generalchart key to SetFeature, and calls LoadCJKTypefaces for a nested key when the
 * vertical CJK style comes out on. The remaining getters each read one named value, mostly under
 * settingsKeyPath, and all but the last two catch exceptions, log them and return a fixed value.
 */
namespace Wizard2004
{
    #region usings

    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Microsoft.Win32;

    #endregion

    public partial class XmlFileSettings : Settings
    {
        /// <summary>
        /// Retrieves Fit Test parameters from a registry path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private FitTestParameters ReadFitTestParameters(String path)
        {
            // Each has flag records whether SaveValues stored a usable value for its name. All six
            // must end up true, or the method logs the key and returns null.
            bool hasMaxPointSize = false;
            bool hasMinPointSize = false;
            bool hasHorzTicIgnore = false;
            bool hasVertTicIgnore = false;
            bool hasRankMinimum = false;
            bool hasPreferenceMinimum = false;
            int maxPointSize = 0;
            int minPointSize = 0;
            int horzTicIgnore = 0;
            int vertTicIgnore = 0;
            int rankMinimum = 0;
            Boolean switchBandXYPoints = false;
            Double preferenceMinimum = 0;
            RegistryKey key;
            String[] valueNames;
            int index;
            FitTestParameters parameters;

            double maxChartHeight = 0;
            double maxChartWidth = 0;
            Boolean hasMaxChartWidth = false;
            Boolean hasMaxChartHeight = false;

            String[] sizeNames;
            Int32 sizeIndex;
            RegistryKey sizeKey;

            int valueIndex;

            key = Settings.WizardPath.WizardOpenSubKey(path, false, false);

            // A missing path is logged and the caller gets null.
            if (key == null)
            {
                LogRegistryError("File fitTestParameters.cs - Missing Registry Key for ", path);
                return null;
            }
            valueNames = key.GetValueNames();
            for (index = 0; index <= valueNames.GetUpperBound(0); index++)
            {
                // A name that matches no case below is read but ignored.
                object value = ((WizardPath)Settings.WizardPath).aKeyGetValue(key, valueNames[index], null);
                String name = valueNames[index];
                switch (name)
                {
                    case "FTP_MaxPointSize":
                        hasMaxPointSize = SaveValues(value, ref maxPointSize, path);
                        break;
                    case "FTP_MinPointSize":
                        hasMinPointSize = SaveValues(value, ref minPointSize, path);
                        break;
                    case "FTP_SmartPlacePreferenceHorzTicIgnore":
                        hasHorzTicIgnore = SaveValues(value, ref horzTicIgnore, path);
                        break;
                    case "FTP_SmartPlacePreferenceVertTicIgnore":
                        hasVertTicIgnore = SaveValues(value, ref vertTicIgnore, path);
                        break;
                    case "FTP_SmartPlacePreferenceRankMinimum":
                        hasRankMinimum = SaveValues(value, ref rankMinimum, path);
                        break;
                    case "FTP_SmartPlacePreferenceMinimum":
                        hasPreferenceMinimum = SaveValues(value, ref preferenceMinimum, path);
                        break;
                    case "FTP_SwitchBandXYPoints":
                        // This value is optional, so when it is absent switchBandXYPoints stays
                        // false and the presence check below does not look at it.
                        switchBandXYPoints = NodeExt.IsTrue(value.ToString());
                        break;
                }
            }

            if (!(hasMaxPointSize && hasMinPointSize && hasHorzTicIgnore && hasVertTicIgnore && hasRankMinimum && hasPreferenceMinimum))
            {
                LogRegistryError("File fitTestParameters.cs - Missing Registry Values for ", path);
                // The key is closed before every return that follows a successful open.
                key.Close();
                return null;
            }

            // Ranges are checked only here, after every required value is known to be present.
            // Both point sizes must lie in 1..maxFitTestPointSize with min <= max, and horzTicIgnore may
            // not exceed the number of sizes in that range. Example: max 12, min 8 gives 5 sizes,
            // so horzTicIgnore may be 1 to 5. vertTicIgnore, rankMinimum and preferenceMinimum get
            // no range check.
            if (maxPointSize < 1 || maxPointSize > maxFitTestPointSize ||
                minPointSize < 1 || minPointSize > maxFitTestPointSize ||
                minPointSize > maxPointSize ||
                horzTicIgnore < 1 || horzTicIgnore > maxFitTestPointSize ||
                horzTicIgnore > maxPointSize - minPointSize + 1)
            {
                LogRegistryError("File fitTestParameters.cs - Invalid Registry Values for ", path);
                key.Close();
                return null;
            }

            parameters = new FitTestParameters(maxPointSize, minPointSize, horzTicIgnore, vertTicIgnore, rankMinimum, preferenceMinimum, switchBandXYPoints);
            maxChartHeight = 0;
            maxChartWidth = 0;
            hasMaxChartWidth = false;
            hasMaxChartHeight = false;

            // Each subkey describes one size entry. Subkeys are read only after the top-level
            // values have passed validation.
            sizeNames = key.GetSubKeyNames();
            for (sizeIndex = 0; sizeIndex < sizeNames.Length; sizeIndex++)
            {
                // The subkey is opened again through WizardPath by its full path, built from the
                // parent path and the subkey name, rather than from the already open key.
                sizeKey = Settings.WizardPath.WizardOpenSubKey(path + "\\" + sizeNames[sizeIndex], false, false);
                valueNames = sizeKey.GetValueNames();

                // The flags are reset for each subkey, so every subkey must supply all five values
                // itself. The numeric variables are reused and still hold the previous subkey's
                // numbers, but a subkey that misses a value is skipped before they are read.
                hasMaxPointSize = hasMinPointSize = hasMaxChartWidth = hasMaxChartHeight = hasRankMinimum = false;

                for (valueIndex = 0; valueIndex < valueNames.Length; valueIndex++)
                {
                    object value = sizeKey.GetValue(valueNames[valueIndex], null);

                    switch (valueNames[valueIndex])
                    {
                        case "FTP_MaxHorzFlatSheets":
                            // In this loop maxPointSize and minPointSize are reused to hold the
                            // horizontal and vertical flat-sheet values, not point sizes.
                            hasMaxPointSize = SaveValues(value, ref maxPointSize, path + "\\" + sizeNames[sizeIndex]);
                            break;
                        case "FTP_MaxVertFlatSheets":
                            hasMinPointSize = SaveValues(value, ref minPointSize, path + "\\" + sizeNames[sizeIndex]);
                            break;
                        case "FTP_OverallMaxChartWidth":
                            hasMaxChartWidth = SaveValues(value, ref maxChartWidth, path + "\\" + sizeNames[sizeIndex]);
                            break;
                        case "FTP_OverallMaxChartHeight":
                            hasMaxChartHeight = SaveValues(value, ref maxChartHeight, path + "\\" + sizeNames[sizeIndex]);
                            break;
                        case "FTP_SmartPlacePreferenceRankMinimum":
                            hasRankMinimum = SaveValues(value, ref rankMinimum, path);
                            break;
                    }
                }
                sizeKey.Close();

                if (hasMaxPointSize == false || hasMinPointSize == false || hasMaxChartWidth == false || hasMaxChartHeight == false || hasRankMinimum == false)
                {
                    // An incomplete subkey is dropped without logging, and the remaining subkeys
                    // are still processed.
                    continue; // skip bad entries
                }

                FitTestParametersBySize sizeparm = default(FitTestParametersBySize);
                sizeparm.sizeName = sizeNames[sizeIndex];
                sizeparm.MaxSize = new System.Drawing.SizeF((float)maxChartHeight, (float)maxChartWidth);
                // pointSizeBegin gets the FTP_MaxHorzFlatSheets value and pointSizeEnd gets the
                // FTP_MaxVertFlatSheets value. These size values get none of the range checks
                // applied to the top-level values.
                sizeparm.pointSizeBegin = maxPointSize;
                sizeparm.pointSizeEnd = minPointSize;
                sizeparm.minSmartPlacePointSize = rankMinimum;

                parameters.AddSize(sizeparm);
            }

            key.Close();
            return parameters;
        }


        /// <summary>
        /// Maps one registry value onto a field of features. The name must already be upper case,
        /// as LoadFeatures supplies it, and names with no case leave features unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFeature(Features features, String name, String value)
        {
            // Upper-casing makes the comparisons below case-insensitive. For example, "yes"
            // becomes "YES" and sets the flag to true, while any other text sets it to false. A
            // null value throws here.
            value = value.ToUpper();

            switch (name)
            {
                case "AUTOPRESENTATIONSAVE":
                    features.AutoPresentationSave = (value == "TRUE" || value == "YES");
                    break;
                case "FORMATOUTERTICLABELSONLY":
                    features.FormatOuterTicLabelsOnly = (value == "TRUE" || value == "YES");
                    break;
                case "VERTICALCJKSTYLE":
                    features.VerticalCJKStyle = (value == "TRUE" || value == "YES");
                    break;
                case "CHARTCJKVERTICALDIRECTION":
                case "LEFTTORIGHTDIRECTION":
                    // Both names set the same property. For example, "left to right" becomes "LEFT
                    // TO RIGHT" and gives LEFT_TO_RIGHT, while any other text, including an empty
                    // string, gives RIGHT_TO_LEFT.
                    if (value == "LEFTTORIGHT" || value == "LEFT TO RIGHT")
                    {
                        features.LeftToRightDirection = AsianVerticalLineDrawingOrder.LEFT_TO_RIGHT;
                    }
                    else
                    {
                        features.LeftToRightDirection = AsianVerticalLineDrawingOrder.RIGHT_TO_LEFT;
                    }
                    break;
                case "ORGCHART":
                    features.OrgChart = NodeExt.IsTrue(value);
                    break;
                case "AUTOSMARTPLACEALLUNPLACED":
                    features.AutoSmartPlaceAllUnplaced = NodeExt.IsTrue(value);
                    break;
            }
        }

        /// <summary>
        /// featuresList is created only when it is null. A later call therefore keeps earlier
        /// settings and overwrites only the names present in the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFeatures()
        {
            if (featuresList == null)
            {
                featuresList = new Features();
            }

            try
            {
                // An empty path means no generalchart entry was found for this presentation, chart
                // region and office, and nothing is read.
                String path = GetItemFromCollection(presentationType, chartRegion, chartOffice, "\\generalchart", RegistryBranchEnum.Presentation);
                if (path != "")
                {
                    RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                    if (key != null && key.GetSubKeyNames() != null)
                    {
                        String[] names = key.GetValueNames();
                        Object val;
                        for (Int32 i = 0; i <= names.GetUpperBound(0); i++)
                        {
                            val = ((WizardPath)Settings.WizardPath).aKeyGetValue(key, names[i], null);
                            // The cast requires a string value. A non-string value throws, and the
                            // empty catch below ends loading with the features set so far left in
                            // place.
                            SetFeature(featuresList, names[i].ToUpper(), (String)val);
                        }
                    }

                    // CJK typefaces are loaded only after the whole loop, so the VERTICALCJKSTYLE
                    // value can appear in any order among the value names.
                    if (featuresList.VerticalCJKStyle == true)
                    {
                        LoadCJKTypefaces(path, ref featuresList);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Runs inside LoadFeatures' try block, so an exception here, such as a null value, is
        /// swallowed there. path is passed by value, so appending the subkey name does not change
        /// the caller's path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCJKTypefaces(String path, ref Features features)
        {
            String[] names;
            RegistryKey key;

            if (path != "")
            {
                path += "\\CJKtypeface";
                key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                if (key != null && key.GetSubKeyNames() != null)
                {
                    names = key.GetValueNames();
                    String style;
                    for (Int32 i = 0; i <= names.GetUpperBound(0); i++)
                    {
                        style = ((String)((WizardPath)Settings.WizardPath).aKeyGetValue(key, names[i], null)).ToUpper();
                        // The value name is the dictionary key. For example, a value of "Mixed"
                        // becomes "MIXED" and stores true, while "Horizontal" stores false.
                        features.DisplayCJKVerticalLabels[names[i]] = (style == "VERTICAL" || style == "MIXED");
                    }
                }
            }
        }

        /// <summary>
        /// Returns FTO_MaxChartImageDimen as a float, or 16034 when the key or value is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetMaxChartImageDimension()
        {
            float result;
            String path = settingsKeyPath;
            try
            {
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                Object value = (key != null) ? Settings.WizardPath.aKeyGetValue(key, "FTO_MaxChartImageDimen", null) : null;
                float dimension = (value != null) ? (float)Convert.ToDouble(value) : 16034f;
                result = dimension;
            }
            catch (Exception ex)
            {

                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.MaxImageSize", ex.ToString());
                int defaultDimension = 16034;
                float dimension = defaultDimension;
                result = dimension;
            }
            return result;
        }

        /// <summary>
        /// Besides returning the method, this assigns the saveChartMethod field, which ends up as
        /// "RTFVERSION" unless a non-empty value is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        String GetSaveChartMethodDefault()
        {
            try
            {
                saveChartMethod = "RTFVERSION";
                String path = settingsKeyPath;
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                Object value;
                if (key != null)
                {
                    value = Settings.WizardPath.aKeyGetValue(key, "FTFIO_SaveChartMethodDefault", null);
                    if (value != null && value.ToString() != "")
                    {
                        saveChartMethod = value.ToString();
                    }
                }
                return saveChartMethod;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("SaveChartMethodDefault", ex.ToString());
                saveChartMethod = "RTFVERSION";
                return saveChartMethod;
            }
        }

        /// <summary>
        /// GetIsTrue is called with true as its last argument. If it throws, this method returns
        /// false instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Boolean GetCleanupPassBeforeSmart()
        {
            String path = settingsKeyPath;
            try
            {
                return GetIsTrue(path, "FTI_CleanupPassBeforeSmart", true);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.DefaultValue", ex.ToString());
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        String GetSmartPlacePreference()
        {
            String result;
            String path = settingsKeyPath;

            try
            {
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                Object value = (key != null) ? Settings.WizardPath.aKeyGetValue(key, "FTO_SmartPlacePreference", null) : null;
                // A missing key, a missing value and an empty string all return the same fixed
                // default string that the catch uses.
                String preference = (value != null && value.ToString() != "") ? value.ToString() : "FILE_ID_DIAG::MEKKE_SPP_DESCR_DEFAULT";
                return preference;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.DefaultValue", ex.ToString());
                result = "FILE_ID_DIAG::MEKKE_SPP_DESCR_DEFAULT";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Boolean GetAllowPlacementIconMove()
        {
            String path = settingsKeyPath;
            try
            {
                return GetIsTrue(path, "FTI_SPPAllowPlacementIconMov", false);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.AddCallout", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// A missing key or value enables the feature, as does any non-zero number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool GetUsePK10ODBC()
        {
            string path = settingsKeyPath;
            bool defaultValue = true;
            try
            {
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                object value = (key != null) ? Settings.WizardPath.aKeyGetValue(key, "FTO_AheadOfPK10ODBC", null) : null;
                // For example, a stored 0 gives false and a stored 1 gives true. A value that
                // cannot convert to an integer throws, and the catch returns true.
                bool enabled = (value != null) ? Convert.ToInt32(value) != 0 : true;
                return enabled;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.UsePK10ODBC", ex.ToString());
                return defaultValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool GetMicrosoft3DEffectsDisabled()
        {
            String path = settingsKeyPath;
            bool disabled;

            try
            {
                RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                // When the value is missing, aKeyGetValue returns null and Convert.ToInt32 turns
                // null into 0, so the result is false. A missing key also gives false.
                disabled = (key != null) ? Convert.ToInt32(((WizardPath)Settings.WizardPath).aKeyGetValue(key, "FTI_Microsoft3DEffectsDisabled", null)) != 0 : false;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogInfo("IsRegistryValid.JanDoePtg.DisableMicrosoft3DEffectsDisabled", ex.ToString());
                disabled = false;
            }
            return disabled;
        }

        /// <summary>
        /// Reads from the feature key under REGISTRY_PATH rather than settingsKeyPath, and has no
        /// catch, so exceptions from GetIsTrue reach the caller. Windows registry value names are
        /// case-insensitive, so this name matches the one in GetAllowPlacementIconMove.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool GetFeatureAllowPlacementIconMove()
        {
            return this.GetIsTrue(Settings.WizardPath.REGISTRY_PATH + "\\feature", "FTI_SPPAllowPlacementIconmov", false);
        }

        /// <summary>
        /// Has no catch, unlike the similar getters above, so any exception from GetIsTrue
        /// propagates to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool GetAdvancedSmartPlace()
        {
            return this.GetIsTrue(settingsKeyPath, "FTI_AdvancedSPP", false);
        }

    } // end XMLFileSettings class

} // end namespace
