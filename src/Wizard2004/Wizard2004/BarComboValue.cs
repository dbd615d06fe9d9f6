namespace Wizard2004
{
    /// <summary>
    /// Class that encapsulates a value provided by a combocontrol that represents <see cref="Bar"/> instance.
    /// </summary>
    public class BarComboValue : IBarComboValues
    {
        public BarComboValue(string barName)
        {
            BarName = barName;
        }

        /// <summary>
        /// Gets or sets Index of the bar in the category of its parent series.
        /// </summary>
        public int BarColumnIndex
        {
            // This index is the value BarComboSource compares with Bar.ColumnIndex.
            get;
            set;
        }

        /// <summary>
        /// Gets the name of the bar.
        /// </summary>
        public string BarName
        {
            get;
            protected set;
        }
        
        /// <summary>
        /// Returns the string equivalent.
        /// </summary>
        /// <returns>A string that represent the combo value instance.</returns>
        public override string ToString()
        {
            // A null, empty or whitespace-only name is shown as the None resource, so unnamed bars
            // are still visible in the combo.
            return string.IsNullOrWhiteSpace(this.BarName) ? Resources.None : this.BarName;
        }
    }
}
