namespace Wizard2004
{
    public abstract partial class WizDate
    {
        /// <summary>
        /// The date's ticks (its Value).
        /// </summary>
        public long GetTicks()
        {
            return Value;
        }
    }
}
