namespace Wizard2004
{
    public partial class NumberFormat
    {
        /// <summary>
        /// Whether the currency symbol (CurrencyInfo) is shown with the number.
        /// </summary>
        public bool ShowCurrency { get; set; } = true;

        /// <summary>
        /// The number of decimal places the format shows.
        /// </summary>
        public int ActualScaleDigits
        {
            get { return DecimalPlaces; }
        }
    }
}
