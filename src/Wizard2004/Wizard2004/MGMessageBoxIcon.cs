namespace Wizard2004
{
    /// <summary>
    /// Icon of a message; same values as System.Windows.Forms.MessageBoxIcon.
    /// </summary>
    public enum MGMessageBoxIcon
    {
        None = 0,
        Error = 16,
        Hand = 16,
        Stop = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Information = 64,
        Asterisk = 64
    }
}
