namespace Wizard2004
{
    /// <summary>
    /// The user's answer to a message; same values as System.Windows.Forms.DialogResult.
    /// </summary>
    public enum MGDialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }
}
