namespace Wizard2003
{
    /// <summary>
    /// English texts of the messages the engine logs.
    /// </summary>
    internal static class MessagesEn
    {
        public const string ResizeLine_DrawResizeLine_An_error_occured = "ResizeLine.DrawResizeLine: an error occured";
    }
}
