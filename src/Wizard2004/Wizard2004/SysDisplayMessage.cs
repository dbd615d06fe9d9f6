using System;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// Default user message service: message boxes, none in SilentMode (warnings none in
    /// WarningSilentMode either). The modes are RuntimeUserMessage's, which the program sets.
    /// </summary>
    public class SysDisplayMessage : ISysMessage
    {
        public bool SilentMode { get { return RuntimeUserMessage.SilentMode; } set { RuntimeUserMessage.SilentMode = value; } }

        public bool WarningSilentMode { get { return RuntimeUserMessage.WarningSilentMode; } set { RuntimeUserMessage.WarningSilentMode = value; } }

        private static string Caption(string caption)
        {
            return caption ?? WizardResourceManager.String("MessageBoxCaption");
        }

        public void DisplayUserMessage(string message, string caption = null)
        {
            if (!SilentMode)
                MessageBox.Show(message, Caption(caption), MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public void DisplayWarningMessage(string message, string caption = null)
        {
            if (!SilentMode && !WarningSilentMode)
                MessageBox.Show(message, Caption(caption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void DisplayInformationMessage(string message, string caption = null)
        {
            if (!SilentMode)
                MessageBox.Show(message, Caption(caption), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public MGDialogResult DisplayUserMessage(string message, MGMessageBoxButtons buttons, MGMessageBoxIcon icon)
        {
            if (SilentMode)
                return MGDialogResult.None;
            return (MGDialogResult)MessageBox.Show(message, Caption(null), (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public void DisplayErrorMessage(string message, string caption = null)
        {
            Shell.Logger.LogError("SysDisplayMessage", message);
            if (!SilentMode)
                MessageBox.Show(message, Caption(caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void DisplayErrorMessage(Exception ex, string caption = null)
        {
            DisplayErrorMessage(ex == null ? string.Empty : ex.Message, caption);
        }

        public void DisplayErrorMessage(string displayMessage, Exception ex)
        {
            Shell.Logger.LogError("SysDisplayMessage", ex);
            DisplayErrorMessage(displayMessage, (string)null);
        }
    }
}
