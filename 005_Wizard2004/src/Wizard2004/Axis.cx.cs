namespace Wizard2004
{
    public abstract partial class Axis
    {
        /// <summary>
        /// The axis's index as the chart template gives it.
        /// </summary>
        public int Index { get; set; }
    }
}
