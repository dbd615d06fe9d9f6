/*
 * Shared presenter logic for number-format views. It wires the view's currency and unit combo
 * lists, adds user-entered currencies and units, and raises ValueChanged after a view edit has
 * been applied. View edits go through OnViewValueChanged, which calls the subclass's ApplyChanges
 * while loadingView is set and only then calls OnValueChanged. OnValueChanged does nothing while
 * loadingView is true, so notifications fire only after a load or apply has finished.
 */
using System;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public abstract class NumberFormatPresenterBase : PresenterBase<INumberFormatView>
    {
        protected NumberFormatPresenterBase(INumberFormatView view)
            : base(view)
        {
            // New currencies or units typed in the view are routed to View_AddCurrencyOrUnit for
            // the lifetime of this presenter.
            View.NewNumberFormatAdded += View_AddCurrencyOrUnit;
        }

        #region Fields

        private EventHandler<NumberFormatChangedEventArgs> _valueChanged;

        /// <summary>
        /// Both sources stay null until InitializeCurrencyAndUnits runs, and the lookup and add
        /// paths dereference them.
        /// </summary>
        protected IComboSource currency;
        protected IComboSource unit;

        #endregion

        #region Public events

        public event EventHandler<NumberFormatChangedEventArgs> ValueChanged { [MethodImpl(MethodImplOptions.NoInlining)] add { _valueChanged += value; } [MethodImpl(MethodImplOptions.NoInlining)] remove { _valueChanged -= value; } }

        #endregion
        #region Public methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeCurrencyAndUnits(IComboSource currencyList, IComboSource unitList)
        {
            // loadingView and BeginUpdate bracket the rebinding, and the finally resets both even
            // if reading a list throws.
            try
            {
                loadingView = true;

                View.BeginUpdate();

                currency = currencyList;
                View.CurrencyDataSource = currency.CompleteList;

                unit = unitList;
                View.UnitDataSource = unit.CompleteList;
            }
            finally
            {
                View.EndUpdate();
                loadingView = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void View_AddCurrencyOrUnit(object sender, EventArgs e)
        {
            bool unitWasModified = false;
            bool currencyWasModified = false;

            string newUnit = null;
            int newUnitIndex = -1;

            string newCurrency = null;
            int newCurrencyIndex = -1;
            try
            {
                loadingView = true;

                if (View.NewNumberFormat.UnitInfo != null)
                {
                    // Unit text has trailing spaces trimmed and currency text has leading spaces
                    // trimmed. Text already in a list is reused, and only text that is not found
                    // is added and the data source rebound.
                    newUnit = View.NewNumberFormat.UnitInfo.Text.TrimEnd();
                    newUnitIndex = unit.FindItem(newUnit);

                    if (newUnitIndex == -1)
                    {
                        newUnitIndex = unit.AddItem(newUnit);
                        View.UnitDataSource = unit.CompleteList;
                    }
                    View.UnitSelectedIndex = newUnitIndex;
                    unitWasModified = true;
                }

                if (View.NewNumberFormat.CurrencyInfo != null)
                {
                    newCurrency = View.NewNumberFormat.CurrencyInfo.Text.TrimStart();
                    newCurrencyIndex = currency.FindItem(newCurrency);

                    if (newCurrencyIndex == -1)
                    {
                        newCurrencyIndex = currency.AddItem(newCurrency);
                        View.CurrencyDataSource = currency.CompleteList;
                    }
                    View.CurrencySelectedIndex = newCurrencyIndex;
                    currencyWasModified = true;
                }
            }
            finally
            {
                // The flag is cleared before the updates below, otherwise OnValueChanged would
                // swallow their notifications.
                loadingView = false;
            }

            // The custom lists are passed on whether or not anything was added.
            NumberFormat.AddNewUnitsAndCurrencies(unit.CustomList, currency.CustomList);
            if (unitWasModified)
            {
                ApplyChanges(NumberFormatUpdateOption.UnitInfo);
                OnValueChanged(NumberFormatUpdateOption.UnitInfo);
            }
            
            if (!currencyWasModified)
            {
                return;
            }

            
            ApplyChanges(NumberFormatUpdateOption.CurrencyInfo);
            OnValueChanged(NumberFormatUpdateOption.CurrencyInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnValueChanged(NumberFormatUpdateOption opt)
        {
            if (!loadingView)
            {
                // The layout is refreshed before subscribers are told, because the change may
                // toggle which controls are enabled.
                SetViewLayout();

                if (_valueChanged == null) { return; }
                _valueChanged(this, new NumberFormatChangedEventArgs(opt));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnViewValueChanged()
        {
            try
            {
                loadingView = true;

                View.BeginUpdate();

                // ApplyChanges runs with loadingView set, and a single notification for the same
                // option follows once the flag is cleared.
                ApplyChanges(View.UpdateOption);
            }
            finally
            {
                View.EndUpdate();
                loadingView = false;
            }
            OnValueChanged(View.UpdateOption);
        }
        #endregion

        #region Private methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void ApplyChanges(NumberFormatUpdateOption option);
        #endregion
    }
}
