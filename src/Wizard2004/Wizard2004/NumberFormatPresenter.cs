/*
 * Keeps a number format editor view and a NumberFormat object in step. Present stores the format,
 * marks the layout for refresh, updates the view and then sets whether the percent option can be
 * toggled. SetViewLayout pushes enabled states to the view, SetViewValues pushes current settings,
 * and ApplyChanges copies one edited setting from the view back onto the format. In both the
 * currency and unit lists, index 0 means no selection and maps to a null info object in each
 * direction.
 */
namespace Wizard2004 {
	public class NumberFormatPresenter : NumberFormatPresenterBase {
		public NumberFormat numberFormat { get; protected set; }

		public NumberFormatPresenter(INumberFormatView view) : base(view) {}

		public void Present(NumberFormat numberFormat, bool enableShowPcnt) {
			LayoutNeedsUpdate = true;
			this.numberFormat = numberFormat;
			UpdateView();
			// Set after UpdateView, so the caller's flag is the last value written.
			View.ShowAsPercentEnabled = enableShowPcnt;
		}

		protected override void SetViewLayout() {
			// Sign and bracket options are enabled only while percentage display is on; units and
			// currency are enabled only while it is off.
			View.ShowPercentSignEnabled = View.ShowPercentInBracketsEnabled = numberFormat.ShowAsPercentage;
			// A stored ShowSign of true still shows unchecked when percentage display is off.
			View.ShowPercentSign = numberFormat.ShowSign && numberFormat.ShowAsPercentage;
			View.UnitsEnabled = View.CurrencyEnabled = !numberFormat.ShowAsPercentage;
			View.NewLineEnabled = numberFormat.EnableNewLine;
		}

		protected override void SetViewValues() {
			View.ShowAsPercent = numberFormat.ShowAsPercentage;
			View.ShowPercentSign = numberFormat.ShowSign && numberFormat.ShowAsPercentage;
			View.ShowPercentInBrackets = numberFormat.ShowBrackets && numberFormat.ShowAsPercentage;
			View.NewLine = numberFormat.NewLine;
			View.ShowPlusSign = numberFormat.ShowPlusSign;
			View.ShowThousandsSeparator = numberFormat.UseThousandSeparator;
			View.DecimalPlacesIsAuto = numberFormat.UseAutoFormat;
			// In auto mode the view shows the computed count, while the stored DecimalPlaces stays
			// untouched.
			if (numberFormat.UseAutoFormat) {
				View.DecimalPlaces = numberFormat.CalculatedDecimalPlaces;
			} else {
				View.DecimalPlaces = numberFormat.DecimalPlaces;
			}
			if (numberFormat.CurrencyInfo == null) {
				View.CurrencySelectedIndex = 0;
			} else {
				// Matched by display text, so the index depends on the currency list's contents.
				View.CurrencySelectedIndex = currency.FindItem(numberFormat.CurrencyInfo.Text);
			}
			if (numberFormat.UnitInfo == null) {
				View.UnitSelectedIndex = 0;
			} else {
				View.UnitSelectedIndex = unit.FindItem(numberFormat.UnitInfo.Text);
			}
		}

		protected override void ApplyChanges(NumberFormatUpdateOption option) {
			switch (option) {
			case NumberFormatUpdateOption.ShowAsPercentage:
				numberFormat.ShowAsPercentage = View.ShowAsPercent;
				break;
			case NumberFormatUpdateOption.UseAutoFormat:
				numberFormat.UseAutoFormat = View.DecimalPlacesIsAuto;
				if (View.DecimalPlacesIsAuto) {
					// Turning auto off leaves the currently shown count in place.
					View.DecimalPlaces = numberFormat.CalculatedDecimalPlaces;
				}
				break;
			case NumberFormatUpdateOption.ShowSign:
				numberFormat.ShowSign = View.ShowPercentSign;
				break;
			case NumberFormatUpdateOption.ShowBrackets:
				numberFormat.ShowBrackets = View.ShowPercentInBrackets;
				break;
			case NumberFormatUpdateOption.DecimalPlaces:
				numberFormat.DecimalPlaces = View.DecimalPlaces.Value;
				// Typing a count switches auto off in both the model and the view.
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
				if (View.CurrencySelectedIndex == 0) {
					numberFormat.CurrencyInfo = null;
				} else {
					// The view index reads CompleteList directly; `as` yields null if that entry
					// is not a Currency.
					numberFormat.CurrencyInfo = currency.CompleteList[View.CurrencySelectedIndex] as NumberFormat.Currency;
				}
				break;
			case NumberFormatUpdateOption.UnitInfo:
				if (View.UnitSelectedIndex == 0) {
					numberFormat.UnitInfo = null;
				} else {
					numberFormat.UnitInfo = unit.CompleteList[View.UnitSelectedIndex] as NumberFormat.Unit;
				}
				break;
			}
		}
	}
}
