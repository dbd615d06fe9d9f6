/*
 * Holds one date format string with an identifier and a sample text meant to show what the format
 * produces; the format-string constructor fills the sample once, while the parameterless one
 * leaves all three values null until the setters are used.
 */
namespace NewGantt
{
    public class DateFormat
    {
        public DateFormat()
        {
        }

        /// <summary>
        /// A format with today's date as its sample.
        /// </summary>
        public DateFormat(string format)
        {
            this.format = format;
            // Without a format provider, the sample follows the current culture and is taken once;
            // later changes to Format do not refresh it.
            this.sample = System.DateTime.Today.ToString(format);
        }

        private string id;
        private string format;
        private string sample;

        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public string Sample
        {
            get
            {
                return sample;
            }
            set
            {
                sample = value;
            }
        }
    }
}
