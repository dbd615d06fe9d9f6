namespace Wizard2004
{
    /// <summary>
    /// The formatter of a ChartProperty's value.
    /// </summary>
    public enum FormatterType
    {
        None,
        BoolFormatter,
        EnumFormatter,
        AverageLineFormatter,
        VerticalLineFormatter
    }
}
