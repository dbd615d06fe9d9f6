/*
 * Merges nullable values so that a null or differing result means "mixed": 5 merged with 5 stays
 * 5, 5 with 6 gives null, and null stays null.
 */
namespace Wizard2004
{
    public static class ex
    {

        #region Merge

        public static T? Merge<T>(this T? currentValue, T value) where T : struct
        {
            if (currentValue.HasValue)
            {
                if (!currentValue.Value.Equals(value))
                {
                    return null;
                }
            }
            return currentValue;
        }
        #endregion
    }
}
