namespace Wizard2004
{
    public partial class LinearAxis
    {
        /// <summary>
        /// UseDates and DateFormat: the axis values are dates, shown in this format.
        /// </summary>
        private bool useDates;
        private string dateFormat;

        /// <summary>
        /// A secondary (Y2 or X2) axis may be hidden by the user.
        /// </summary>
        public bool CanHideSecondAxis
        {
            get { return Dimension == DimensionEnum.Y2 || Dimension == DimensionEnum.X2; }
        }
    }
}
