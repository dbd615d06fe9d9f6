namespace Wizard2004
{
    public partial class WizBorder
    {
        /// <summary>
        /// The default border of the given kind, its lines lineWeight wide.
        /// </summary>
        public WizBorder(WizBorderType borderType, float lineWeight)
        {
            this.borderType = borderType;
            this.lineWeight = lineWeight;
            Initialize();
        }
    }
}
