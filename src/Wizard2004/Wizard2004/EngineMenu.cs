namespace Wizard2004
{
    /// <summary>
    /// Names of the engine's menu items.
    /// </summary>
    public static class EngineMenu
    {
        public const string mig_ShowLatestDataToolTip = "mig_ShowLatestDataToolTip";
        public const string mig_ShowEarliestDataToolTip = "mig_ShowEarliestDataToolTip";
        public const string mig_ShowBothToolTips = "mig_ShowBothToolTips";
        public const string mig_ShowBothToolTips_UnFollowed = "mig_ShowBothToolTips_UnFollowed";
        public const string mig_ShowStartToolTip = "mig_ShowStartToolTip";
        public const string mig_ShowEndToolTip = "mig_ShowEndToolTip";
        public const string mig_ShowNoneToolTip = "mig_ShowNoneToolTip";
        public const string mig_Undo = "mig_Undo";
        public const string mig_Redo = "mig_Redo";
        public const string mim_Edit = "mim_Edit";
    }
}
