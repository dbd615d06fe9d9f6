using System;
using System.Diagnostics;

namespace Wizard2004
{
    /// <summary>
    /// Default logger: writes each entry, with its category, through the diagnostics logger, at the
    /// trace level set for the session.
    /// </summary>
    public class SysLogger : ILogger
    {
        public void LogError(string category, Exception exp)
        {
            SYROREL.Utils.Debugging.Logger.LogError(category, exp);
        }

        public void LogError(string category, string message)
        {
            SYROREL.Utils.Debugging.Logger.LogError(category, message);
        }

        public void LogWarning(string category, string message)
        {
            SYROREL.Utils.Debugging.Logger.LogWarning(category, message);
        }

        public void LogInfo(string category, string message)
        {
            SYROREL.Utils.Debugging.Logger.LogInfo(category, message);
        }

        public void LogVerbose(string category, string message)
        {
            SYROREL.Utils.Debugging.Logger.LogVerbose(category, message);
        }

        public void LogDebugMessage(string message)
        {
            Debug.WriteLine(message);
        }
    }
}
