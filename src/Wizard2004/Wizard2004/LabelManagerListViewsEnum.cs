/*
 * Label manager list choices. ListView1 to ListView4 take the values 1 to 4, so All through
 * Current continue implicitly at 5 to 9, and List1 to List4 are aliases.
 */
namespace Wizard2004
{
    public enum LabelManagerListViewsEnum
    {
        CurrentView = 0x00,
        ListView1 = 0x01,
        ListView2 = 0x02,
        ListView3 = 0x03,
        ListView4 = 0x04,
        All,
        Placed,
        SmartPlaced,
        Hidden,
        Current,
        List1 = ListView1,
        List2 = ListView2,
        List3 = ListView3,
        List4 = ListView4
    }
}
