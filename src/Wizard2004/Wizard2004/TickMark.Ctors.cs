namespace Wizard2004
{
    public partial class TickMark
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public TickMark(TickMark other)
        {
            FieldCopy.CopyAll(this, other, typeof(TickMark));
        }

        public TickMark(AxisType type)
            : this(type, 0)
        {
        }
    }
}
