using System.Globalization;

namespace T1lOwXlHuRR11jTfyp
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as a placeholder, "h" and its number.
    /// </summary>
    public static class ITpv27QdmAUDu1tg0i
    {
        public static string aKSnnkD6RI(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string aKSnnkD6RI(uint id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
