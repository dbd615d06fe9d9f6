/*
 * Event arguments that expose a stored command object through a read-only Command property.
 */
using System;

namespace PMPattern
{
    public class CommandEventArg : EventArgs, ICommand
    {
        private readonly object _oCmd;

        public object Command
        {
            get
            {
                return this._oCmd;
            }
        }
    }
}
