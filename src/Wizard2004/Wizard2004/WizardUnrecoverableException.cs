using System;

namespace Wizard2004
{
	/// <summary>
	/// An exception thrown when there was a serious issue, which
	/// compromises the system stability, or the document integrity.
	/// 
	/// Processing should not continue after encountering this
	/// exception, as a an outcome such corruption may occur.
	/// 
	/// Everything we can recover from should be handled inside
	/// the application tier layer codebase.
	/// 
	/// </summary>
	[Serializable]
	public class WizardUnrecoverableException : ApplicationException
	{
		public WizardUnrecoverableException(string message)
			: base(message)
		{
		}

		public WizardUnrecoverableException()
		{
		}

		#region Public Methods

		/// <summary>
		/// Initializes a new instance of the WizardUnrecoverableException.
		/// </summary>
		/// <param name="message">Exception message</param>
		/// <param name="innerException">The inner exception</param>
		public WizardUnrecoverableException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// Returns a message explaining to the user the nature of the exception.
		/// </summary>
		/// <returns>Message explaining the nature of the exception.</returns>
		public override string ToString()
		{
			// The message shown comes from Ext.GenerateExceptionMessage, not the default
			// stack-trace text of Exception.ToString.
			return Ext.GenerateExceptionMessage(this);
		}

		#endregion
	}
}
