/*
 * Logs by category at error, warning, info and verbose levels. Errors accept either an exception
 * or a message, and debug messages take no category.
 */
using System;

namespace Wizard2004
{
	public interface ILogger
	{
		void LogError(string category, Exception exp);
		void LogError(string category, string message);
		void LogWarning(string category, string message);
		void LogInfo(string category, string message);
		void LogVerbose(string category, string message);
		void LogDebugMessage(String message);
	}
}
