using Wizard2004;

namespace Wizard2004
{
    /// <summary>
    /// Pairs one number format with one data table entry; both properties can only be set from
    /// inside this class, so outside code reads them only.
    /// </summary>
    public class NForDTE
    {
        /// <summary>
        /// A number format of the selection; the flags tell whether it is a line's (net line) or a
        /// segment's format, which are the kinds that have no data-table entry of their own.
        /// </summary>
        public NForDTE(NumberFormat numberFormat, bool isLineFormat, bool isSegmentFormat)
        {
            NF = numberFormat;
        }

        public NForDTE(NumberFormat numberFormat, DataTableEntry dataTableEntry)
        {
            NF = numberFormat;
            DTE = dataTableEntry;
        }

        public NumberFormat NF
        {

            get;
            private set;
        }

        public DataTableEntry DTE
        {

            get;
            private set;
        }
    }
}
