/*
 * Resource column choices. Auto is -1, and Both is 3, which equals Column1 + Column2. DisplayAll
 * onward continues from 4 to 12, and BOTH and NONE are uppercase aliases.
 */
namespace Wizard2004
{
    public enum ResourceColumnSelection
    {
        Auto = -1,
        None = 0, 
        Column1 = 1,
        Column2 = 2,
        Both = 3,
        DisplayAll,
        DisplayTaskNamesOnly,
        FUNCTIONs_HOURLYRATE,
        L4_HOURLYRATE,
        FUNCTIONs_L4,
        DisplayResourcesOnly,
        DisplayTaskNamesAndResources,
        DisplayResourcesAndPercentageComplete,
        XAxis,
        BOTH = Both,
        NONE = None
    }
}
