namespace Wizard2004
{
    public partial class LinearAxis
    {
        /// <summary>
        /// UseDates and DateFormat: the axis values are dates, shown in this format.
        /// </summary>
        private bool useDates;
        private string dateFormat;
    }
}
