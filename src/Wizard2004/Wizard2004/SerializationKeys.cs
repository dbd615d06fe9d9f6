namespace Wizard2004
{
    /// <summary>
    /// Names of the presentation's serialized values.
    /// </summary>
    public static class SerializationKeys
    {
        public const string Version = "Version";
        public const string AspectRatio = "AspectRatio";
        public const string Office = "Office";
        public const string PresType = "PresType";
        public const string PaperSize = "PaperSize";
        public const string BackgroundRGB = "BackgroundRGB";
        public const string BackgroundIntensity = "BackgroundIntensity";
        public const string LanguageID = "LanguageID";
        public const string DateCreated = "DateCreated";
        public const string DateModified = "DateModified";
        public const string FarEastOutputFontName = "FarEastOutputFontName";
        public const string OutputFontName = "OutputFontName";
    }
}
