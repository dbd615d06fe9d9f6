namespace Wizard2004
{
    /// <summary>
    /// Formats of a timeline's texts: its default name from its dates, and its description.
    /// </summary>
    internal static class DataProperties
    {
        public const string TIMELINE_NO_NAME = "{0} - {1}";
        public const string TIMELINE_TO_STRING = "{0}: {1}";
    }
}
