using System.Globalization;
using Wizard2004;

namespace SYROREL
{
    public partial class DataAccess
    {
        /// <summary>
        /// Whether a setting's text means yes.
        /// </summary>
        private static bool StringToBool(string value)
        {
            return value != null && value.IsTrue();
        }

        /// <summary>
        /// The index-th (1-based) number of a colour written as "red,green,blue"; -1 when it is
        /// missing or not a number from 0 to 255.
        /// </summary>
        private static int NumberFromColor(string color, int index)
        {
            if (color == null)
                return -1;
            string[] parts = color.Split(new[] { ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            int value;
            if (index < 1 || index > parts.Length
                || !int.TryParse(parts[index - 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                || value < 0 || value > 255)
                return -1;
            return value;
        }
    }
}
