/*
 * Pairs a value with display text for list-style choices, and reports the text from ToString.
 */
namespace Wizard2004
{
    public class ValueDescriptionPair
    {
        public ValueDescriptionPair(object value, string description)
        {
            this.value = value;
            this.description = description;
        }

        #region Fields

        private object value;
        private string description;

        #endregion

        #region Properties

        public object Value { get => this.value; set => this.value = value; }

        public string Description { get => this.description; set => this.description = value; }

        #endregion

        #region Methods

        /// <summary>
        /// Controls that show items through ToString display the description, not the value.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        } 

        #endregion
    }
}
