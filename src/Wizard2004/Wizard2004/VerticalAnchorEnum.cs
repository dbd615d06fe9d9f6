/*
 * Declares two int-backed enums, one for vertical anchor positions and one for visibility control
 * modes.
 */
namespace Wizard2004
{
    public enum VerticalAnchorEnum
    {
        None,
        Bottom,
        /// <summary>
        /// Middle (2) and Center (4) are separate members with different values.
        /// </summary>
        Middle,
        Top,
        Center
    }

    public enum VisibilityCtrlTypeEnum
    {
        VisibleOnly,
        VisibleWithData,
        VisibleWithDataAndCAGR,
        Visibility,
        DataTable,
        Raw,
        All,
        Minimal
    }
}
