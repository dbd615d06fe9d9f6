using static Wizard2004.NumberFormat;
namespace Wizard2004
{

    /// <summary>
    /// A source of Unit formats.
    /// </summary>
    public class UnitSource : Source<Unit>
    {
        /// <summary>
        /// The units the program knows (NumberFormat.DefaultUnits).
        /// </summary>
        public UnitSource()
            : base(System.Linq.Enumerable.Cast<Unit>(DefaultUnits.GetUnits()))
        {
        }

        /// <summary>
        /// Creates a new item with the input name.
        /// </summary>
        /// <param name="name">The name of the new item to be created.</param>
        /// <returns>The new item that was created.</returns>
        protected override Unit CreateNewItem(string name)
        {
            // A custom unit created from a typed name uses 0 for its first two constructor
            // arguments.
            return new Unit(0, 0, name);
        }
    }
}
