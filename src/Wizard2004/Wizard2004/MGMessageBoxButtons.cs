/*
 * Serializable button-set choices for a message box, with OK as the zero default.
 */
using System;

namespace Wizard2004
{
	[Serializable]
	public enum MGMessageBoxButtons
	{
		OK,
		OKCancel,
		AbortRetryIgnore,
		YesNoCancel,
		YesNo,
		RetryCancel
	}
}
