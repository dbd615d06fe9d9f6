using System;
using System.Diagnostics;

namespace Wizard2004
{
    /// <summary>
    /// Default logger: writes each entry, with its category and severity, to the trace listeners.
    /// </summary>
    public class SysLogger : ILogger
    {
        private static void Write(string severity, string category, string message)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} [{2}] {3}", DateTime.Now, severity, category, message));
        }

        public void LogError(string category, Exception exp)
        {
            Write("ERROR", category, exp == null ? string.Empty : exp.ToString());
        }

        public void LogError(string category, string message)
        {
            Write("ERROR", category, message);
        }

        public void LogWarning(string category, string message)
        {
            Write("WARNING", category, message);
        }

        public void LogInfo(string category, string message)
        {
            Write("INFO", category, message);
        }

        public void LogVerbose(string category, string message)
        {
            Write("VERBOSE", category, message);
        }

        public void LogDebugMessage(string message)
        {
            Debug.WriteLine(message);
        }
    }
}
