namespace Wizard2004
{
    /// <summary>
    /// Names of the settings that switch off selection and refresh reactions, and of export messages.
    /// </summary>
    public static class ClassResources
    {
        public const string DisableSlideSelection = "DisableSlideSelection";
        public const string DisableWindowsActivate = "DisableWindowsActivate";
        public const string DisableWindowsSelection = "DisableWindowsSelection";
        public const string DisableRefreshAfterWindowsSelection = "DisableRefreshAfterWindowsSelection";
        public const string DisableRefreshAfterWindowsActivate = "DisableRefreshAfterWindowsActivate";
        public const string DisableShapesOnSlideSelection = "DisableShapesOnSlideSelection";
        public const string StandardExportConditionFailed = "StandardExportConditionFailed";
    }
}
