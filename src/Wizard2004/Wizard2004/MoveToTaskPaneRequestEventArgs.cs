using System;

namespace Wizard2004
{
    /// <summary>
    /// Asks the host to move the keyboard focus to the next (or the previous) task pane.
    /// </summary>
    public class MoveToTaskPaneRequestEventArgs : EventArgs
    {
        public MoveToTaskPaneRequestEventArgs(bool next)
        {
            Next = next;
        }

        public bool Next { get; private set; }
    }
}
