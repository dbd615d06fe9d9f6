namespace Wizard2004
{
    /// <summary>
    /// Names of the line popup menus' commands.
    /// </summary>
    public static class CommandNames
    {
        public const string GrowthLinePopupMenu_GlStyles = "GrowthLinePopupMenu_GlStyles";
        public const string GrowthLinePopupMenu_GlPcntDifferences = "GrowthLinePopupMenu_GlPcntDifferences";
        public const string AverageLinePopupMenu_AlStyles = "AverageLinePopupMenu_AlStyles";
        public const string BarComparisonLinePopupMenu_BcStyles = "BarComparisonLinePopupMenu_BcStyles";
        public const string BarComparisonLinePopupMenu_BcPcntDifferences = "BarComparisonLinePopupMenu_BcPcntDifferences";
        public const string GrowthLinePopupMenu_GlTitleText = "GrowthLinePopupMenu_GlTitleText";
        public const string GrowthLinePopupMenu_GlWeightText = "GrowthLinePopupMenu_GlWeightText";
        public const string GrowthLinePopupMenu_GlArrowSizeText = "GrowthLinePopupMenu_GlArrowSizeText";
        public const string AverageLinePopupMenu_AlWeightText = "AverageLinePopupMenu_AlWeightText";
        public const string AverageLinePopupMenu_AlTitleText = "AverageLinePopupMenu_AlTitleText";
        public const string BarComparisonLinePopupMenu_BcTitleText = "BarComparisonLinePopupMenu_BcTitleText";
        public const string BarComparisonLinePopupMenu_BcWeightText = "BarComparisonLinePopupMenu_BcWeightText";
        public const string BarComparisonLinePopupMenu_BcArrowSizeText = "BarComparisonLinePopupMenu_BcArrowSizeText";
        public const string SegmentComparisonLinePopupMenu_ScWeightText = "SegmentComparisonLinePopupMenu_ScWeightText";
        public const string SegmentComparisonLinePopupMenu_ScArrowSizeText = "SegmentComparisonLinePopupMenu_ScArrowSizeText";
        public const string SegmentComparisonLinePopupMenu_ScStyles = "SegmentComparisonLinePopupMenu_ScStyles";
    }
}
