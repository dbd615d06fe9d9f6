/*
 * Lists the values a label manager can filter labels by, under three sets of names for the
 * statuses.
 */
namespace Wizard2004
{
    /// <summary>
    /// Filter values are persisted as numbers, so keep them in this order.
    /// </summary>
    public enum LabelManagerStatusFilterEnum
    {
        ShowAll = 0,
        ShowPlaced = 1,
        ShowUnplaced = 2,
        ShowSmartPlaced = 3,
        ShowAnnotated = 4,
        ShowInOther = 5,
        ShowManual = 6,
        ShowEdited = 7,
        ShowHidden = 8,
        ShowResized = 9,
        /// <summary>
        /// Status_ALL takes the implicit value 10, after ShowResized = 9, and each later member
        /// counts up by one. So Status_Resized is 19, All is 20 and Resized ends at 29.
        /// </summary>
        Status_ALL,
        Status_Placed,
        Status_Unplaced,
        Status_SmartPlaced,
        Status_Annotated,
        Status_Other,
        Status_Moved,
        Status_Edited,
        Status_Hidden,
        Status_Resized,
        All,
        Placed,
        UnPlaced,
        SmartPlaced,
        Annotated,
        InOther,
        Moved,
        Edited,
        Hidden,
        Resized
    }
}
