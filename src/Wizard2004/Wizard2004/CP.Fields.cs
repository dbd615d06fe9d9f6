using System.Collections.Generic;

namespace Wizard2004
{
    public partial class CP
    {
        private List<NForDTE> _selectedNumberFormats;
        private NumberFormatMerged selectedNumberFormatsMerged;
    }
}
