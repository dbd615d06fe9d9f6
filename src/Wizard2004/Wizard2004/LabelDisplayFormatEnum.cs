/*
 * Lists bar label display modes. Values start at 1, so default(LabelDisplayFormatEnum) is 0 and
 * matches no member.
 */
namespace Wizard2004
{
    public enum LabelDisplayFormatEnum
    {
        ShowAll = 1,                  // Default
        HideAll = 2,
        ShowFirstBarOnly = 3,
        ShowAsLegends = 4,
        ShowLastBarOnly = 5,
        ShowLabelsAndLegends = 6,
        ShowLabelsOutsideAndLegends = 7,
        ShowLabelsOutside = 8,
    }
}
