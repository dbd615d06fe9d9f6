namespace Wizard2004
{
    public partial class LineStyle
    {
        public LineStyle()
        {
        }
    }
}
