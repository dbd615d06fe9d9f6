using System;

namespace Wizard2004
{
    /// <summary>
    /// Asks the host to open a task pane.
    /// </summary>
    public class OpenTaskPaneRequestEventArgs : EventArgs
    {
        public OpenTaskPaneRequestEventArgs(TaskPaneEnum taskPane)
        {
            TaskPane = taskPane;
        }

        public TaskPaneEnum TaskPane { get; private set; }
    }
}
