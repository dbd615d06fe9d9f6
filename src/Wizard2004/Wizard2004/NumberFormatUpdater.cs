/*
 * Applies one chosen setting from a merged set of changes to a single number format, or to every
 * format in a list. The list overload hands each element to the single-format overload. That
 * overload switches on the option and copies only the one matching field. Nullable fields are
 * copied only when they hold a value, so a null means the format keeps its current setting, while
 * unit and currency info are copied as they stand, null included.
 */
using System.Collections.Generic;

namespace Wizard2004
{
    public static class NumberFormatUpdater
    {
        public static void Update(this List<NumberFormat> formatsList, NumberFormatMerged changes, NumberFormatUpdateOption option)
        {
            // Every format in the list gets the same changes and option, in list order, and an
            // empty list is left untouched.
            formatsList.ForEach(nf => nf.Update(changes, option));
        }
        
        public static void Update(this NumberFormat numberFormat, NumberFormatMerged changes, NumberFormatUpdateOption option)
        {
            switch (option)
            {
                case NumberFormatUpdateOption.UnitInfo:
                    // There is no null check here, so a null UnitInfo in the changes clears the
                    // format's unit info.
                    numberFormat.UnitInfo = changes.UnitInfo;
                    break;
                case NumberFormatUpdateOption.UseThousandSeparator:
                    if (changes.UseThousandSeparator.HasValue)
                    {
                        numberFormat.UseThousandSeparator = changes.UseThousandSeparator.Value;
                    }
                    break;
                case NumberFormatUpdateOption.NewLine:
                    if (changes.NewLine.HasValue)
                    {
                        numberFormat.NewLine = changes.NewLine.Value;
                    }
                    break;
                case NumberFormatUpdateOption.DecimalPlaces:
                    if (changes.DecimalPlaces.HasValue)
                    {
                        numberFormat.DecimalPlaces = changes.DecimalPlaces.Value;
                        // Setting explicit decimal places also turns auto formatting off, so a
                        // format that had UseAutoFormat true ends this case with it false.
                        numberFormat.UseAutoFormat = false;
                    }
                    break;
                case NumberFormatUpdateOption.ShowAsPercentage:
                    if (changes.ShowAsPercentage.HasValue)
                    {
                        numberFormat.ShowAsPercentage = changes.ShowAsPercentage.Value;
                    }
                    break;
                case NumberFormatUpdateOption.ShowSign:
                    // The ShowSign option is driven by the merged ShowPercentSign value, so
                    // ShowPercentSign true sets ShowSign true.
                    if (changes.ShowPercentSign.HasValue)
                    {
                        numberFormat.ShowSign = changes.ShowPercentSign.Value;
                    }
                    break;
                case NumberFormatUpdateOption.ShowBrackets:
                    if (changes.ShowPercentInBrackets.HasValue)
                    {
                        numberFormat.ShowBrackets = changes.ShowPercentInBrackets.Value;
                    }
                    break;
                case NumberFormatUpdateOption.UseAutoFormat:
                    if (changes.UseAutoFormat.HasValue)
                    {
                        numberFormat.UseAutoFormat = changes.UseAutoFormat.Value;
                    }
                    break;
                case NumberFormatUpdateOption.CurrencyInfo:
                    numberFormat.CurrencyInfo = changes.CurrencyInfo;
                    break;
                case NumberFormatUpdateOption.ShowPlusSign:
                    if (changes.ShowPlusSign.HasValue)
                    {
                        numberFormat.ShowPlusSign = changes.ShowPlusSign.Value;
                    }
                    break;
                // Any other option value leaves the format unchanged.
                default:
                    break;
            }
        }
    }
}
