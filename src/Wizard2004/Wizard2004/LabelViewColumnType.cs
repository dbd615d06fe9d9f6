/*
 * Column kinds for a label list view, with Other as zero and the default.
 */
namespace Wizard2004
{
    public enum LabelViewColumnType
    {
        Other = 0,
        LabelText = 1,
        Status = 2
    }
}
