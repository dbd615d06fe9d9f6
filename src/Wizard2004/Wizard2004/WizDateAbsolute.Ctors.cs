namespace Wizard2004
{
    public partial class WizDateAbsolute
    {
        public WizDateAbsolute(long ticks)
            : this(ticks, null)
        {
        }
    }
}
