namespace Wizard2004
{
    /// <summary>
    /// The code's hidden literals are not decoded: each is given as it is written.
    /// </summary>
    public static class T7
    {
        public static string q(string encoded)
        {
            return encoded;
        }
    }
}
