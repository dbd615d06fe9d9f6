/*
 * Keeps a NumberFormatMerged model and an INumberFormatView in step, in both directions. Present
 * stores the model, marks the layout as stale and asks the base to refresh the view. SetViewLayout
 * and SetViewValues read the model's nullable flags, treating an unset flag as off. ApplyChanges
 * copies back only the one view value named by an update option. Currency and unit choices go
 * through the inherited currency and unit combo sources, where index 0 stands for none.
 */
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public class NumberFormatMergedPresenter : NumberFormatPresenterBase
    {
        #region Fields

        private NumberFormatMerged _numberFormat;

        #endregion

        #region Public properties

        public NumberFormatMerged numberFormat { [MethodImpl(MethodImplOptions.NoInlining)] get { return _numberFormat; } [MethodImpl(MethodImplOptions.NoInlining)] protected set { _numberFormat = value; } }

        #endregion

        #region Public methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberFormatMergedPresenter(INumberFormatView view)
            : base(view)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Present(NumberFormatMerged numberFormat)
        {
            // The model is stored before the refresh because the layout and value overrides read
            // it through this property.
            this.numberFormat = numberFormat;

            // Setting LayoutNeedsUpdate before UpdateView marks this refresh as one that needs a
            // new layout, since a different model may allow different controls.
            LayoutNeedsUpdate = true;

            UpdateView();
        }

        #endregion

        #region Private methods (on the numbers)

        protected override void SetViewLayout()
        {
            View.ShowAsPercentEnabled = numberFormat.EnableShowAsPercent ?? false;
            View.ShowPercentSignEnabled = numberFormat.ShowAsPercentage ?? false;
            View.ShowPercentInBracketsEnabled = numberFormat.EnableBrackets ?? false;
            // Unit and currency are enabled only when ShowAsPercentage is explicitly false. Null
            // gives !(true), which is false, so both controls stay off when the percentage state
            // is unknown.
            View.UnitsEnabled = View.CurrencyEnabled = !(numberFormat.ShowAsPercentage ?? true);
            View.NewLineEnabled = numberFormat.EnableNewLine ?? false;
        }

        protected override void SetViewValues()
        {
            View.ShowAsPercent = numberFormat.ShowAsPercentage ?? false;
            // The percent sign shows as checked only when both the sign flag and percentage mode
            // are true. A stored sign of true with ShowAsPercentage null gives true && false,
            // which is false.
            View.ShowPercentSign = (numberFormat.ShowPercentSign ?? false) && (numberFormat.ShowAsPercentage ?? false);
            View.ShowPercentInBrackets = numberFormat.ShowPercentInBrackets ?? false;
            View.NewLine = numberFormat.NewLine ?? false;
            View.ShowPlusSign = numberFormat.ShowPlusSign ?? false;
            View.ShowThousandsSeparator = numberFormat.UseThousandSeparator ?? false;
            View.DecimalPlacesIsAuto = numberFormat.UseAutoFormat ?? false;
            // In auto mode the view shows the model's calculated decimal places instead of the
            // stored DecimalPlaces, so the stored value stays untouched until the user edits it.
            if (numberFormat.UseAutoFormat ?? false)
            {
                View.DecimalPlaces = numberFormat.CalculatedDecimalPlaces;
            }
            else
            {
                View.DecimalPlaces = numberFormat.DecimalPlaces;
            }

            // Index 0 of the currency list means none. A missing CurrencyInfo that is not marked
            // as none becomes -1, which clears the selection. Otherwise the index comes from a
            // text lookup in the currency source.
            if (numberFormat.CurrencyIsNone)
            {
                View.CurrencySelectedIndex = 0;
            }
            else
            {
                if (numberFormat.CurrencyInfo != null)
                {
                    View.CurrencySelectedIndex = currency.FindItem(numberFormat.CurrencyInfo.Text);
                }
                else
                {
                    View.CurrencySelectedIndex = -1;
                }
            }

            // The unit selection follows the same rules as currency: 0 for none, -1 when there is
            // no info, otherwise a lookup by text.
            if (numberFormat.UnitIsNone)
            {
                View.UnitSelectedIndex = 0;
            }
            else
            {
                if (numberFormat.UnitInfo != null)
                {
                    View.UnitSelectedIndex = unit.FindItem(numberFormat.UnitInfo.Text);
                }
                else
                {
                    View.UnitSelectedIndex = -1;
                }
            }
        }

        protected override void ApplyChanges(NumberFormatUpdateOption option)
        {
            // Each option copies just one view value into the model, and options not listed here
            // change nothing.
            switch (option)
            {
                case NumberFormatUpdateOption.ShowAsPercentage:
                    numberFormat.ShowAsPercentage = View.ShowAsPercent;
                    break;
                case NumberFormatUpdateOption.UseAutoFormat:
                    numberFormat.UseAutoFormat = View.DecimalPlacesIsAuto;
                    // When auto is switched on, the displayed decimal places are replaced at once
                    // by the calculated value.
                    if (View.DecimalPlacesIsAuto)
                    {
                        View.DecimalPlaces = numberFormat.CalculatedDecimalPlaces;
                    }
                    break;
                case NumberFormatUpdateOption.ShowSign:
                    numberFormat.ShowPercentSign = View.ShowPercentSign;
                    break;
                case NumberFormatUpdateOption.ShowBrackets:
                    numberFormat.ShowPercentInBrackets = View.ShowPercentInBrackets;
                    break;
                // Typing an explicit decimal count turns auto off in both the model and the view,
                // so the two stay consistent.
                case NumberFormatUpdateOption.DecimalPlaces:
                    numberFormat.DecimalPlaces = View.DecimalPlaces;
                    numberFormat.UseAutoFormat = false;
                    View.DecimalPlacesIsAuto = false;
                    break;
                case NumberFormatUpdateOption.UseThousandSeparator:
                    numberFormat.UseThousandSeparator = View.ShowThousandsSeparator;
                    break;
                case NumberFormatUpdateOption.NewLine:
                    numberFormat.NewLine = View.NewLine;
                    break;
                case NumberFormatUpdateOption.ShowPlusSign:
                    numberFormat.ShowPlusSign = View.ShowPlusSign;
                    break;
                case NumberFormatUpdateOption.CurrencyInfo:
                    // Index 0 maps back to a null CurrencyInfo. Any other index reads the entry
                    // from the complete list, and the as cast yields null if that entry is not a
                    // NumberFormat.Currency.
                    if (View.CurrencySelectedIndex == 0)
                    {
                        numberFormat.CurrencyInfo = null;
                    }
                    else
                    {
                        numberFormat.CurrencyInfo = currency.CompleteList[View.CurrencySelectedIndex] as NumberFormat.Currency;
                    }
                    break;
                case NumberFormatUpdateOption.UnitInfo:
                    // The unit index maps back the same way: 0 gives null, and any other index
                    // casts the list entry to NumberFormat.Unit.
                    if (View.UnitSelectedIndex == 0)
                    {
                        numberFormat.UnitInfo = null;
                    }
                    else
                    {
                        numberFormat.UnitInfo = unit.CompleteList[View.UnitSelectedIndex] as NumberFormat.Unit;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
