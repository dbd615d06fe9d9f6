namespace Wizard2004
{
    using System;

    /// <summary>
    /// An object to inform listeners that the user has updated the item in a source, via the combobox in a NumberFormatComboControl.
    /// </summary>
    public partial class NumberFormatChangedEventArgs : EventArgs
    {
        public NumberFormatChangedEventArgs(NumberFormatUpdateOption option)
        {
            this.option = option;
        }

        /// <summary>
        /// The update option selected for the number format change.
        /// </summary>
        private NumberFormatUpdateOption option;

        /// <summary>
        /// Gets or sets the update option selected for the number format change.
        /// </summary>
        public NumberFormatUpdateOption Option
        {
            get
            {
                // Option is null-free because it is a value-typed field only if
                // NumberFormatUpdateOption is an enum; its default is then the first member.
                return this.option;
            }

            set
            {
                this.option = value;
            }
        }
    }
}
