namespace Wizard2004
{
    public enum VerticalAnchorEnum
    {
        None,
        Bottom,
        Middle,
        Top
    }

    public enum VisibilityCtrlTypeEnum
    {
        VisibleOnly,
        VisibleWithData,
        VisibleWithDataAndCAGR
    }
}
