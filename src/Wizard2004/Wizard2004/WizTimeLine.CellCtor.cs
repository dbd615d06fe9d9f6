namespace Wizard2004
{
    public partial class WizTimeLine
    {
        /// <summary>
        /// A time line at the given cell of the data sheet.
        /// </summary>
        public WizTimeLine(int rowIndex, int colIndex)
        {
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
        }
    }
}
