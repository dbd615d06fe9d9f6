using System;

namespace Wizard2004
{
    /// <summary>
    /// A calendar date (ticks), with the text it was entered as where there is one.
    /// </summary>
    [Serializable]
    public partial class WizDateAbsolute : WizDate
    {
        private readonly string text;

        public WizDateAbsolute(long ticks, string text)
            : base(ticks)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(text) ? new DateTime(Value).ToShortDateString() : text;
        }
    }
}
