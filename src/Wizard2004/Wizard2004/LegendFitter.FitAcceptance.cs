namespace Wizard2004
{
    public partial class LegendFitter
    {
        /// <summary>
        /// A fit is taken when it shows every item, or when no smaller size is left to try.
        /// </summary>
        public bool IsFitAccepted(bool lastSize)
        {
            return lastSize || FitResult == LegendFitResult.AllVisible;
        }
    }
}
