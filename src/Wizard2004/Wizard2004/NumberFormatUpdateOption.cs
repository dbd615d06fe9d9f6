namespace Wizard2004
{
    /// <summary>
    /// Names which number format setting an update changes.
    /// </summary>
    public enum NumberFormatUpdateOption
    {
        ShowAsPercentage,
        ShowSign,
        ShowBrackets,
        DecimalPlaces,
        UseAutoFormat,
        CurrencyInfo,
        UnitInfo,
        UseThousandSeparator,
        NewLine,
        ShowPlusSign,
        TheSame,
        ShowAsPercent,
        ShowPercentSign,
        ShowPercentInBrackets,
        DecimalPlacesIsAuto,
        CurrencySelected,
        UnitsSelected,
        ShowSeparator,
        ShowOnNewLine
    }
}
