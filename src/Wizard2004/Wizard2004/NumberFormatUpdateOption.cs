/*
 * Names a single number-format setting. The first eleven members count from zero up to TheSame at
 * 10.
 */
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
        /// <summary>
        /// The names from here on are second names for earlier values, so ShowAsPercent equals
        /// ShowAsPercentage (0) and ShowOnNewLine equals NewLine (8). ShowPlusSign and TheSame have
        /// no second name.
        /// </summary>
        ShowAsPercent = ShowAsPercentage,
        ShowPercentSign = ShowSign,
        ShowPercentInBrackets = ShowBrackets,
        DecimalPlacesIsAuto = UseAutoFormat,
        CurrencySelected = CurrencyInfo,
        UnitsSelected = UnitInfo,
        ShowSeparator = UseThousandSeparator,
        ShowOnNewLine = NewLine
    }
}
