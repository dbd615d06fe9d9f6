namespace Wizard2004
{
    public abstract partial class Axis
    {
        /// <summary>
        /// The axis's index as the chart template gives it.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// A new axis: no title, no tick marks until its scale is calculated, a default line style.
        /// </summary>
        protected Axis()
        {
            title = "";
            tickMarks = new TickMark[0];
            axisLineStyle = new WizLineStyle();
        }
    }
}
