/*
 * Exposes the option values held in fields of the Settings class as properties, most of them plain
 * reads of one field, some with public or protected setters. A few add logic: font names fall back
 * to stored defaults when read, the far-east font name is kept as one name or two joined by a
 * semicolon, and the rotate and flip character lists depend on one switch that also sets the
 * drawing direction in the features list. The saving switches depend on whether the AppDomain name
 * marks an add-in host. All accessors are marked NoInlining, so the JIT keeps each one as a
 * separate call instead of copying its body into callers.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO.IsolatedStorage;



namespace Wizard2004 {
    public partial class Settings {

        /// <summary>
        /// The setter is protected, so only Settings and classes derived from it can change this
        /// switch; all other callers can only read it.
        /// </summary>
        public bool EnableApplyPMandRunFitTest { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return enableApplyPMandRunFitTest; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { enableApplyPMandRunFitTest = value; } }

        public bool LeftInnerMarginAutoAdjust { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return leftInnerMarginAutoAdjust; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { leftInnerMarginAutoAdjust = value; } }

                /// <summary>
                /// Unlike most options here, this one has a public setter with no checks, so any
                /// caller can replace the stored frequency at run time.
                /// </summary>
                public CheckingFrequency LegacyEditorWarningFrequency { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return legacyEditorWarningFrequency; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { legacyEditorWarningFrequency = value; } }

                public float MaxChartSize { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return maxChartSize; } }

        public Margins ChartMargins { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return chartMargins; } }

        /// <summary>
        /// The getter returns the stored dictionary itself. Although the property has no setter,
        /// callers that add, remove or change entries alter the margins every later reader sees.
        /// </summary>
        public Dictionary<MarginType, double> GanttMargins { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return ganttMargins; } }

        public  MarginsLayoutEnum MarginsLayout { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return marginsLayout; } }
        /// <summary>
        /// As with GanttMargins, the Hashtable handed out is the stored instance, so edits made
        /// through it reach every later reader.
        /// </summary>
        public  Hashtable FitTestParameters { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return fitTestParameters; } }

        public string InputFontName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return inputFontName; } }
        /// <summary>
        /// Reading falls back to defaultOutputFontName when the stored name is null or empty, and
        /// it writes that default into the field. Example: with outputFontName null and the default
        /// set to a name D, the first get stores D and returns it, and later gets return D without
        /// falling back again.
        /// </summary>
        public string OutputFontName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {

                if (outputFontName == null || outputFontName == "")
                    outputFontName = defaultOutputFontName;

                return outputFontName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Null or empty values are ignored rather than stored, so this setter can't clear
                // a chosen name to bring the default back.
                if (value != null && value != "")
                    outputFontName = value;
            }
        }
        public string DefaultOutputFontName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return defaultOutputFontName; } }

        /// <summary>
        /// The default is returned whole, without the split that FarEastOutputFontName applies, so
        /// it can still hold a pair joined by a semicolon.
        /// </summary>
        public string DefaultFarEastOutputFontName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return defaultFarEastOutputFontName; } }

        /// <summary>
        /// This tests the raw field rather than OutputFontName, so it is true only while no name is
        /// stored. Once OutputFontName has been read with an empty field, the default sits in the
        /// field and this returns false.
        /// </summary>
        public bool isUseDefaultOutputFontName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return outputFontName == null || outputFontName == ""; } }

        /// <summary>
        /// The field stores either one font name or two joined by ';', and the getter returns only
        /// the text before the first ';'.
        /// </summary>
        public string FarEastOutputFontName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {

                // On a read with no stored name, the default is copied into the field, as
                // OutputFontName does.
                if (farEastOutputFontName == null || farEastOutputFontName == "")
                    farEastOutputFontName = defaultFarEastOutputFontName;

                // Split on a non-null string always yields at least one element, so index 0
                // exists. A stored "A;B" returns "A", and a plain "A" returns "A".
                return farEastOutputFontName.Split(new char[]{';'})[0];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {

                // Null or empty values leave the stored name unchanged.
                if (value != null && value != "")
                {
                    string[] ff = value.Split(new char[]{';'});

                    // A value with exactly two parts is taken as a finished pair and stored as
                    // given, with no lookup. A value with one part, or with three or more, goes
                    // through the lookup below.
                    if (ff.Length == 2)
                    {
                        farEastOutputFontName = value;
                        return;
                    }

                    string unicodeName = value;
                    // The name returned by Localization decides whether one name or a pair is
                    // stored.
                    string ansiName = Localization.GetAnsiFontName(value);

                    // If the two names are equal, one name is stored. Otherwise both are joined
                    // with ';', the given value first. Example: setting "X" when the lookup
                    // returns "Y" stores "X;Y", and the getter then returns "X".
                    farEastOutputFontName = unicodeName == ansiName ? ansiName : string.IsNullOrEmpty(unicodeName) ? ansiName :  (unicodeName + ";" + ansiName);
                    
                }
            }
        }
        /// <summary>
        /// Like isUseDefaultOutputFontName, this checks the raw field, which the
        /// FarEastOutputFontName getter fills with the default on its first read.
        /// </summary>
        public bool isUseDefaultFarEastOutputFontName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return farEastOutputFontName == null || farEastOutputFontName == ""; } }

        public bool RotateAndFlipEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return rotateAndFlipEnabled; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                rotateAndFlipEnabled = value;
                // Every write also sets the drawing direction in featuresList: true gives
                // LEFT_TO_RIGHT and false gives RIGHT_TO_LEFT. featuresList must be assigned
                // before this setter runs, or the call throws NullReferenceException.
                featuresList.LeftToRightDirection = value ? AsianVerticalLineDrawingOrder.LEFT_TO_RIGHT : AsianVerticalLineDrawingOrder.RIGHT_TO_LEFT;
            }
        }
        /// <summary>
        /// While RotateAndFlipEnabled is false, the getter returns emptyList instead of the stored
        /// characters. The setter ignores null but stores a list even while the feature is off, so
        /// that list appears once the switch turns on.
        /// </summary>
        public  List<char> FarEastSpecialCharactersRotate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {return RotateAndFlipEnabled ? RotateCharacters : emptyList;}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set{if (value != null) RotateCharacters = value;}
        }
        /// <summary>
        /// Uses the same gating as FarEastSpecialCharactersRotate, applied to the flip characters.
        /// </summary>
        public List<char> FarEastSpecialCharactersFlip {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {return RotateAndFlipEnabled ? FlipCharacters : emptyList;}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set{if (value != null) FlipCharacters = value;}
        }

        public EmfType MetafileType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return metafileType; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { metafileType = value; }
        }

        public MGClientRelease ClientRelease { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return clientRelease; } }

        /// <summary>
        /// The stored array itself is returned, so writing to one of its elements changes the
        /// colors for all callers.
        /// </summary>
        public Color[] StandardColors { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return standardColors; } }

        public bool ThisIsStaging { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return thisIsStaging;} }
        public string StagingURL { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return staginURL;} }

        public bool PerformanceMonitorMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return performanceMonitorMode;} }

        public bool EditInExcelEnabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return editInExcelEnabled;} }
        public bool UseAbsoluteValuesForTotal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return useAbsoluteValuesForTotal;} }

        public bool CheckForUpdates { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return checkForUpdates;} }
        public bool EnablePreferenceManager { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return enablePreferenceManager;} }

        public bool EnableUpdateBordersAllCharts { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return enableUpdateBordersAllCharts; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { enableUpdateBordersAllCharts = value; } }

        public bool EnableImportFromMSGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return enableImportFromMSGraph;} }

        public Features FeaturesList { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return featuresList;} }
        /// <summary>
        /// The three draw-order properties have public setters that replace the whole SortedList.
        /// Their getters hand out the stored instance, so callers can also edit entries in place.
        /// </summary>
        public SortedList ShapesRegistryDrawOrders { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return shapesRegistryDrawOrders;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { shapesRegistryDrawOrders = value;} }
        public SortedList MarkersRegistryDrawOrders { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return markersRegistryDrawOrders;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { markersRegistryDrawOrders = value;} }
        public SortedList LinesRegistryDrawOrders { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return linesRegistryDrawOrders;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{linesRegistryDrawOrders = value;} }

        public  int SystemLanguageId { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return systemLanguageId;} }

        public  DigitShapes SystemDigitSubstitution { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return systemDigitSubstitution;} }
        public SerializationMode SerializationMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return serializationMode;} }
        /// <summary>
        /// Inside the spreadsheet add-in, binary saving is always off, whatever the serialization
        /// mode says. Outside it, binary is saved for the binary and both modes.
        /// </summary>
        public bool SaveBinary { [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return IsAddinContext ? false : (serializationMode == SerializationMode.binary || serializationMode == SerializationMode.both); } }
        /// <summary>
        /// Inside the add-in, XML saving is always on. So in that context the add-in saves only
        /// XML, even when the mode is binary.
        /// </summary>
        public bool SaveXML { [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return IsAddinContext ? true: (serializationMode == SerializationMode.xml || serializationMode == SerializationMode.both); } }

        public  string ChartImageFileName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return chartImageFileName;} }

        public  TraceLevel LogLevel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return logLevel;} }

        public string DefaultOutputFormat { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultOutputFormat;} }

        public bool UseOldFitTestRules { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return useOldFitTestRules;} }

        /// <summary>
        /// The property is virtual, so a derived settings class can return its own value instead of
        /// unGroupImage.
        /// </summary>
        public virtual bool UngroupImage { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return unGroupImage;} }

        public  string PriravioWebLink { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return priravioWebLink;} }

        public  string PriravioExpertEmail { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return priravioExpertEmail;} }

        public  string PriravioSupportEmail { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return priravioSupportEmail;} }

        public  string DefaultBrowser { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultBrowser;} }

        public  string DefaultOffice { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultOffice;} }

        public  string DefaultImagesLink { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultImagesLink;} }

        public  string DefaultPresentation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultPresentation;} }

        /// <summary>
        /// The SortedList is returned by reference, so changes made through it alter the stored
        /// languages.
        /// </summary>
        public  SortedList DefaultLanguages { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultLanguages;} }

        public  bool ShowLeftTitleMargin { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return showLeftTitleMargin;} }

        public  bool ShowRightTitleMargin { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return showRightTitleMargin;} }

        public  string QuickAccessToolbarLayout { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return quickAccessToolbarLayout;} }

        /// <summary>
        /// The value is computed on every read, not cached: it lowercases the AppDomain friendly
        /// name with the current culture and checks for a fixed marker. SaveBinary and SaveXML call
        /// it on each read, so their results follow the domain the code is running in.
        /// </summary>
        public bool IsAddinContext { [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return AppDomain.CurrentDomain.FriendlyName.ToLower().Contains("excel_dna_default_");} }

        public  bool PreloadIsOn { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return preloadIsOn;} }

        public  bool DeserializationModeIsBinary { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return deserializationModeIsBinary;} }

        /// <summary>
        /// The setter is protected, so only Settings or a subclass can change the default style.
        /// </summary>
        public FormatChartStyleEnum DefaultChartStyle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultChartStyle;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { defaultChartStyle = value; } }

        public  PatternAlgorithmEnum PatternAlgorithm { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return patternAlgorithm;} }

        /// <summary>
        /// The backing field is _coloringMode, and its setter is protected like the other
        /// restricted switches here.
        /// </summary>
        public ColoringMode ColoringMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return _coloringMode; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { _coloringMode = value; } }

        public string SaveChartMethod { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return saveChartMethod;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { saveChartMethod = value; } }

        public bool SaveChartDataInAlternativeText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return saveChartDataInAlternativeText;} [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { saveChartDataInAlternativeText = value; } }

        public bool SaveChartAsGrouped { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return saveChartAsGrouped; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { saveChartAsGrouped = value; } }

        public bool ShowMargins { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return showMargins; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { showMargins = value; } }

        /// <summary>
        /// When enforcedChartSizeSameAsShape has a value, it wins over chartSizeSameAsShape.
        /// Example: with the enforced value false and true stored through this setter, the getter
        /// still returns false. While an enforced value exists, writes here change only the normal
        /// field and have no visible effect.
        /// </summary>
        public bool ChartSizeSameAsShape { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return enforcedChartSizeSameAsShape.HasValue ? enforcedChartSizeSameAsShape.Value : chartSizeSameAsShape; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { chartSizeSameAsShape = value; } }
        /// <summary>
        /// This property is set-only and takes a plain bool. It can give the nullable field a value
        /// but can't reset it to null, so through this property an enforced value can't be removed
        /// once set.
        /// </summary>
        public bool EnforcedChartSizeSameAsShape { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { enforcedChartSizeSameAsShape = value; } }

        /// <summary>
        /// The getter and setter are both public with no checks, so the flag holds whatever the
        /// last caller wrote.
        /// </summary>
        public bool IsSizeCalculated {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isSizeCalculated; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isSizeCalculated = value; }
        }

        public bool UseColorsFromSpreadsheet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return useColorsFromSpreadsheet; } }

        public  SizeF DataEditorSize { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return dataEditorSize; } }

        public  bool AxisBreakResizeMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return axisBreakResizeMode; } }

        public bool IsNewLegends { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return isNewLegends; } }

        public LegendDefaults LegendDefaults { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return legendDefaults; } }

        public string DefaultLegendPoisition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return defaultLegendPosition; } }

        public string InstallationPath { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return installationPath; } }
        public string CustomDataPath { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return customDataPath; } }
        /// <summary>
        /// Unlike InstallationPath and CustomDataPath, DocsPath has a public setter. Callers can
        /// redirect it at run time, and the value is stored without any check.
        /// </summary>
        public string DocsPath { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return docsPath; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {docsPath = value;} }

        public  int ForcedUILanguage { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return forcedUILanguage;} }

        /// <summary>
        /// The setter is protected, so the editor type can be changed only from Settings or a
        /// derived class.
        /// </summary>
        public string DataEditorType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return dataEditorType; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { dataEditorType = value; } }

        public  bool  ShowOutlierCoordinates { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return showOutlierCoordinates; } }

        public int MaxNumberofCustomUnitsOrCurrencies {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return maxNumberofCustomUnitsOrCurrencies;
            }
        }

        /// <summary>
        /// The five Disable flags that follow all share one pattern: public read and protected
        /// write, so only Settings or a subclass can turn them on or off.
        /// </summary>
        public bool DisableWindowsSelection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return disableWindowsSelection; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { disableWindowsSelection = value; } }
        public bool DisableSlideSelection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return disableSlideSelection; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { disableSlideSelection = value; } }
        public bool DisableWindowsActivate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return disableWindowsActivate; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { disableWindowsActivate = value; } }
        public bool DisableRefreshAfterWindowsSelection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return disableRefreshAfterWindowsSelection; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { disableRefreshAfterWindowsSelection = value; } }
        public bool DisableRefreshAfterWindowsActivate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return disableRefreshAfterWindowsActivate; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected set { disableRefreshAfterWindowsActivate = value; } }
    }
}
