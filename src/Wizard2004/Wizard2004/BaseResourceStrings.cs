namespace Wizard2004
{
    /// <summary>
    /// The core's texts by name, and the product's name.
    /// </summary>
    public static class BaseResourceStrings
    {
        public static string ProductName
        {
            get { return Resources.Priravio_Graphics; }
        }

        public static string GetString(string name)
        {
            return Resources.ResourceManager.GetString(name, Resources.Culture) ?? name;
        }
    }
}
