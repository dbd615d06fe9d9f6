using System.Globalization;

namespace T1lOwXlHuRR11jTfyp
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as its number's text.
    /// </summary>
    public static class ITpv27QdmAUDu1tg0i
    {
        public static string aKSnnkD6RI(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string aKSnnkD6RI(uint id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
