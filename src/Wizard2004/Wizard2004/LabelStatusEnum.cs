/*
 * Names each status a chart label can hold.
 */
namespace Wizard2004
{
    /// <summary>
    /// Status values are stored numerically; reordering changes saved charts.
    /// </summary>
    public enum LabelStatusEnum
    {
        Placed = 0,
        Unplaced = 1,
        Resized = 2,
        Edited = 3,
        Moved = 4,
        In_Other = 5,
        SmartPlaced = 6,
        Annotated = 7,
        Hidden = 8,
        /// <summary>
        /// IsHidden takes the implicit value 9, after Hidden = 8, so the two hidden members are
        /// different values. The members after it count up to Default at 23.
        /// </summary>
        IsHidden,
        IsFloating,
        IsMoved,
        IsEdited,
        IsSmartPlaced,
        IsAnnotated,
        None,
        NoChange,
        Automatic,
        Normal,
        lsAutomatic,
        IsAttached,
        IsMinimized,
        IsLocked,
        Default
    }
}
