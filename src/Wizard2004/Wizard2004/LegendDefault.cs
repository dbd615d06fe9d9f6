namespace Wizard2004
{
    /// <summary>
    /// Legend Defailt stores the default values used by the Legend when creating legend.
    /// </summary>
    public struct LegendDefault
    {
        /// <summary>
        /// Default direction to display items ( horisontal followed by vrertcal or
        /// vertical, followed by horisontal
        /// </summary>
        public LegendDisplayOrder DisplayOrder;

        /// <summary>
        /// Default horisontal alignmnet of items.
        /// Will be used only if DisplayOrder == VerticalHorisotal
        /// </summary>
        public LegendItemsHAlignment HAlignment;

        /// <summary>
        /// Default vertical alignmnet of items.
        /// Will be used only if DisplayOrder == HorisontalVertical
        /// </summary>
        public LegendItemsVAlignment VAlignment;

        /// <summary>
        /// How to allign items in first column/row.
        /// </summary>
        public LegendFitMethod FitMethod;

        /// <summary>
        /// How to order legend items.
        /// </summary>
        public LegendItemOrderEnum ItemOrder;
    }
}
