using Wizard2004;

namespace Wizard2004
{
    /// <summary>
    /// Pairs one number format with one data table entry; both properties can only be set from
    /// inside this class, so outside code reads them only.
    /// </summary>
    public class NForDTE
    {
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
