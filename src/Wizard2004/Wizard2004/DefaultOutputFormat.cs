namespace Wizard2004
{
    /// <summary>
    /// The form a chart is put out in when nothing else is chosen.
    /// </summary>
    public enum DefaultOutputFormat
    {
        Image
    }
}
