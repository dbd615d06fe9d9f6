using System;

namespace Wizard2004
{
	/// <summary>
	/// An exception thrown when there was a serious issue, which
	/// compromises the system stability, or the document integrity.
	/// 
	/// This exception, will lead to the html client rolling back to a previous
	/// state.
	/// 
	/// Processing should not continue after encountering this
	/// exception, as a an outcome such corruption may occur.
	/// 
	/// Everything we can recover from should be handled inside
	/// the application tier layer codebase.
	/// 
	/// </summary>
	[Serializable]
	public class WizardRollbackableException : ApplicationException
	{
		public WizardRollbackableException()
		{
		}

		#region Public Methods

		/// <summary>
		/// Initializes a new instance of the WizardRollbackableException.
		/// </summary>
		/// <param name="message">Exception message</param>
		/// <param name="innerException">The inner exception</param>
		public WizardRollbackableException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// Returns a message explaining to the user the nature of the exception.
		/// </summary>
		/// <returns>Message explaining the nature of the exception.</returns>
		public override string ToString()
		{
			// Same message generation as WizardUnrecoverableException; callers tell the two apart
			// by type, since only this one means the client rolls back.
			return Ext.GenerateExceptionMessage(this);
		}

		#endregion
	}
}
