/*
 * Event data that carries a single status value to handlers of a status-change event.
 */
using System;

namespace SYROREL.Mekko5
{
    public class StatusChagedEventArgs : EventArgs
    {
        public StatusEnum Status { get; set; }
        public StatusChagedEventArgs(StatusEnum status)
        {
            Status = status;
        }

    }
}
