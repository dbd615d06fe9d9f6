namespace Wizard2004
{
    public partial class Settings
    {
        /// <summary>
        /// The host document's theme fonts, set by the add-ins.
        /// </summary>
        public string SystemLatinFont { get; set; }

        public string SystemAsianFont { get; set; }
    }
}
