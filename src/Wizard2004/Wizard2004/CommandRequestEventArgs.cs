using System;

namespace Wizard2004
{
    /// <summary>
    /// Asks the host to run a command (a ribbon command's name, or a command object).
    /// </summary>
    public class CommandRequestEventArgs : EventArgs
    {
        public CommandRequestEventArgs(object command)
        {
            Command = command;
        }

        public object Command { get; private set; }
    }
}
