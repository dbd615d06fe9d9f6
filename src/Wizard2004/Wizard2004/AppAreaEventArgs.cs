/*
 * Defines two event argument types: one carries the file name of an applied theme, the other names
 * a task pane to show, with an optional visibility flag and a control.
 */
using System;

namespace Wizard2004
{
    public class ThemeAppliedEventArgs : EventArgs
    {
        public string ThemeFileName { get; set; }

        public ThemeAppliedEventArgs(string themeFileName)
        {
            ThemeFileName = themeFileName;
        }
    }

    public class ShowTaskPaneEventArgs : EventArgs
    {
        public TaskPaneEnum Task { get; set; }
        public bool OnlyIfVisible { get; set; }
        public System.Windows.Forms.Control Control { get; set; }

        /// <summary>
        /// onlyIfVisible defaults to false, and Control stays null unless a caller sets it.
        /// </summary>
        public ShowTaskPaneEventArgs(TaskPaneEnum task, bool onlyIfVisible = false)
        {
            Task = task;
            OnlyIfVisible = onlyIfVisible;
        }
    }

}
