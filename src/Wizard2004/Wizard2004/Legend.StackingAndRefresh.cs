namespace Wizard2004
{
    public partial class Legend
    {
        private bool toBeRefreshed;

        /// <summary>
        /// True when the legend's items are laid out in one column.
        /// </summary>
        public bool IsStacked
        {
            get { return Fitter != null && Fitter.getFitMethod() == LegendFitMethod.OneColumn; }
        }

        /// <summary>
        /// Marks the legend for being laid out again.
        /// </summary>
        public void SetToBeRefreshed(bool value)
        {
            toBeRefreshed = value;
        }
    }
}
