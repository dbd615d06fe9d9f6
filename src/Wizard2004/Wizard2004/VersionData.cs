namespace Wizard2004
{
    /// <summary>
    /// The program's version, as stored in the charts it makes.
    /// </summary>
    public static class VersionData
    {
        public static string FormalVersion
        {
            get { return typeof(VersionData).Assembly.GetName().Version.ToString(); }
        }
    }
}
