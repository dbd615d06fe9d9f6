using static Wizard2004.NumberFormat;
namespace Wizard2004
{

    /// <summary>
    /// A source of Currency formats.
    /// </summary>
    public class CurrencySource : Source<Currency>
    {
        /// <summary>
        /// The currencies the program knows (NumberFormat.DefaultCurrencies).
        /// </summary>
        public CurrencySource()
            : base(System.Linq.Enumerable.Cast<Currency>(DefaultCurrencies.GetCurrencies()))
        {
        }

        /// <summary>
        /// Creates a new item with the input name.
        /// </summary>
        /// <param name="name">The name of the new item to be created.</param>
        /// <returns>The new item that was created.</returns>
        protected override Currency CreateNewItem(string name)
        {
            // A custom currency created from a typed name uses true and 0 for the first two
            // constructor arguments.
            return new Currency(true, 0, name);
        }
    }
}
