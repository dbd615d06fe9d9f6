namespace SYROREL
{
    /// <summary>
    /// Registry key and word names under which the data access code keeps each Office
    /// application's label settings.
    /// </summary>
    public static class Help
    {
        public const string WORD_CONFIGURATION = @"\Configuration";
        public const string WORD_COMMON = "Common";
        public const string WORD_FEW_DEFAULT = @"\FontDefault";
        public const string WORD_DEFAULT_FET = @"\FET";
        public const string WORD_DEFAULT_FEW = @"\FEW";
        public const string KEY_PHONETIC_POINT_DEFAULT = @"\PhoneticPointDefault";
        public const string KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT = @"\ShowAllYAxisUnitDefault";
        public const string WORD_WORD = "Word";
        public const string WORD_EXCEL = "Excel";
        public const string WORD_POWERPOINT = "PowerPoint";
        public const string WORD_OUTLOOK = "Outlook";

        /// <summary>
        /// The registry folder of the Office application: its first letter.
        /// </summary>
        public static string OF_FIRST_LETTER_OF_OFFICE(string office)
        {
            return string.IsNullOrEmpty(office) ? string.Empty : @"\" + office.Substring(0, 1);
        }
    }
}
