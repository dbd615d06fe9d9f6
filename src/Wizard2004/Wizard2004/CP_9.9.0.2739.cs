#pragma warning disable 1591

namespace Wizard2004
{

    public partial class CP
    {
    }

}
