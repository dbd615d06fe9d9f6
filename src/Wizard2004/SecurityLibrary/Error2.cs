using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// The licence server could not complete an activation (mode 0) or a release (mode 1).
    /// Retry = try again, Ignore = go on offline, Cancel = stop.
    /// </summary>
    public class Error2 : SecurityDialog
    {
        public Error2(int mode)
        {
            AddLabel(mode == 0 ? "The product could not be activated online." : "The licence could not be released online.", true);
            AddLabel("The licence server could not be reached or did not complete the request. Try again, or go on offline.");
            AddButton("Try again", DialogResult.Retry);
            AddButton("Offline", DialogResult.Ignore);
            AddButton("Cancel", DialogResult.Cancel);
            this.AcceptButton = (Button)buttons.Controls[0];
        }
    }
}
