/*
 * Lists the cursor shapes the chart can show, with NotSet for when no cursor has been chosen.
 */
namespace Wizard2004
{
    /// <summary>
    /// NotSet is -1, so zero already means the default cursor.
    /// </summary>
    public enum MGCursor
    {
        NotSet = -1,
        Default = 0,
        WaitCursor = 1,
        Cross = 2,
        No = 3,
        SizeNS = 4,
        SizeNESW = 5,
        SizeNWSE = 6,
        SizeWE = 7,
        SizeAll = 8,
        Arrow = 9,
        HSplit = 10,
        VSplit = 11,
        NoMoveVert = 12,
        /// <summary>
        /// NoInplaceEditCursor takes the implicit value 13, after NoMoveVert = 12. The MG-prefixed
        /// members then run from MGNone at 17 to MGTaskUpDown at 30, so MGDefault (18) never equals
        /// Default (0).
        /// </summary>
        NoInplaceEditCursor,
        ResizeObj,
        MoveTaskCursor,
        Copy,
        MGNone,
        MGDefault,
        MGWaitCursor,
        MGCross,
        MGNo,
        MGSizeNS,
        MGSizeNESW,
        MGSizeNWSE,
        MGSizeWE,
        MGMove,
        MGArrow,
        MGHSplit,
        MGVSplit,
        MGTaskUpDown
    }

}
