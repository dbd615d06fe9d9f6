namespace Wizard2004
{
    /// <summary>
    /// Names of the Gantt chart file's XML elements and attributes.
    /// </summary>
    public static class XMLFileFieldName
    {
        public const string ID = "ID";
        public const string DateCreated = "DateCreated";
        public const string DateModified = "DateModified";
        public const string OutputFontName = "OutputFontName";
        public const string FarEastOutputFontName = "FarEastOutputFontName";
        public const string IsCustomSettings = "IsCustomSettings";
        public const string GUID = "GUID";
        public const string Width = "Width";
        public const string Height = "Height";
        public const string CreatedVersion = "CreatedVersion";
        public const string ModifiedVersion = "ModifiedVersion";
        public const string PaletteName = "PaletteName";
        public const string BackgroundTransparency = "BackgroundTransparency";
        public const string DefaultFontName = "DefaultFontName";
        public const string FontIsCustom = "FontIsCustom";
        public const string RotateAndFlipAsianCharacters = "RotateAndFlipAsianCharacters";
        public const string EnableAsianFont = "EnableAsianFont";
        public const string AsianFontIsCustom = "AsianFontIsCustom";
        public const string DefaultAsianFontName = "DefaultAsianFontName";
        public const string OutputFormat_ = "OutputFormat_";
        public const string DecimalSeparator = "DecimalSeparator";
        public const string ThousandsSeparator = "ThousandsSeparator";
        public const string IsBeforeNumber = "IsBeforeNumber";
        public const string Spaces = "Spaces";
        public const string SpacesBefore = "SpacesBefore";
        public const string SpacesAfter = "SpacesAfter";
        public const string XpathXMLStyleInformation = "StyleInformation";
        public const string PresentationType = "PresentationType";
        public const string Office = "Office";
        public const string CreatedBy = "CreatedBy";
        public const string PaperSize = "PaperSize";
        public const string LangID = "LangID";
        public const string XpathConvertData = "/chart";
        public const string v7Style = "v7Style";
        public const string PresentationNumberFormat = "PresentationNumberFormat";
        public const string XpathNegativeNumberFormat = "NegativeNumberFormat";
        public const string XpathUseParenthesesForNegativeNumbers = "UseParenthesesForNegativeNumbers";
        public const string XpathUnits = "/chart/UnitsItem";
        public const string XpathTheme = "/chart/Theme";
        public const string PresentationDateFormat = "PresentationDateFormat";
        public const string XpathPresentationInfo = "/chart";
        public const string ConvertData = "chart";
        public const string XmlnsPrefix = "xmlns";
        public const string SchemaPrefix = "xsd";
        public const string SchemaNamespace = "http://www.w3.org/2001/XMLSchema";
        public const string Version = "PriravioVersion";
        public const string ChartType = "ChartType";
        public const string GeneralizedType = "GeneralizedType";
        public const string CreatedByValue = "CreatedByValue";
        public const string BackgroundRGB = "BackgroundRGB";
        public const string DateAccessed = "DateAccessed";
        public const string ChartStyle = "ChartStyle";
        public const string UseParenthesesForNegativeNumbers = "UseParenthesesForNegativeNumbers";
        public const string NegativeNumberFormat = "NegativeNumberFormat";
        public const string LabelsLocked = "LabelsLocked";
        public const string FitTestFontDecrement = "FitTestFontDecrement";
        public const string FitTestFontSpread = "FitTestFontSpread";
        public const string FitTestMaxFont = "FitTestMaxFont";
        public const string FitTestMinFont = "FitTestMinFont";
        public const string FitTestDivisor = "FitTestDivisor";
        public const string FitTestMinFontSmartPlace = "FitTestMinFontSmartPlace";
        public const string FitTestFont = "FitTestFont";
        public const string CustomFitTest = "CustomFitTest";
        public const string NumberFormatItem = "NumberFormatItem";
        public const string UnitsItem = "UnitsItem";
        public const string DefaultProcessBorderColor = "DefaultProcessBorderColor";
        public const string DefaultProcessBorderAltColor = "DefaultProcessBorderAltColor";
        public const string DefaultBarBorderColor = "DefaultBarBorderColor";
        public const string DefaultBarBorderAltColor = "DefaultBarBorderAltColor";
        public const string DefaultLineColor = "DefaultLineColor";
        public const string DefaultBracketColor = "DefaultBracketColor";
        public const string DefaultLineAltColor = "DefaultLineAltColor";
        public const string DefaultBracketAltColor = "DefaultBracketAltColor";
        public const string DefaultDatelineColor = "DefaultDatelineColor";
        public const string DefaultDatelineAltColor = "DefaultDatelineAltColor";
        public const string DefaultMilestoneColor = "DefaultMilestoneColor";
        public const string DefaultMilestoneAltColor = "DefaultMilestoneAltColor";
        public const string DefaultBorderAndLinesColor = "DefaultBorderAndLinesColor";
        public const string NoShadingKey = "NoShadingKey";
    }
}
