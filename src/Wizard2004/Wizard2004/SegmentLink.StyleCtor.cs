namespace Wizard2004
{
    public partial class SegmentLink
    {
        /// <summary>
        /// A visible link drawn in (a copy of) the given style; its points are set afterwards.
        /// </summary>
        public SegmentLink(WizLineStyle style)
            : this(null, null, style)
        {
        }
    }
}
