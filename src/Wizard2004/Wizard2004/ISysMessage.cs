/*
 * Shows user, warning, information and error messages, with captions that default to null. One
 * overload takes buttons and an icon and returns the dialog result.
 */
using System;

namespace Wizard2004
{
	public interface ISysMessage
	{
		void DisplayUserMessage(string message, string caption = null);
		void DisplayWarningMessage(string message, string caption = null);
		void DisplayInformationMessage(string message, string caption = null);

		MGDialogResult DisplayUserMessage(string message, MGMessageBoxButtons buttons, MGMessageBoxIcon icon);
		void DisplayErrorMessage(string message, string caption = null);
		void DisplayErrorMessage(Exception ex, string caption = null);
		/// <summary>
		/// Takes a separate display message and exception, unlike the overloads that take only one
		/// of them.
		/// </summary>
		void DisplayErrorMessage(string displayMessage, Exception ex);
		bool SilentMode { get; }
		bool WarningSilentMode { get; }
	}
}
