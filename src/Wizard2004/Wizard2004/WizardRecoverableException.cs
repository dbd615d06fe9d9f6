using System;

namespace Wizard2004
{
    /// <summary>
    /// This exception is thrown by Wizard when Wizard wishes to communicate some error about an operation that Wizard caclulated would fail,
    /// but Wizard can continue running without corrupting its Model. Any exception of this type that propogates
    /// outside of the interface is considered a bug exposed to the user in the User Experience. If possible code should report
    /// that error and continue rather than crashing the application entirely.
    /// </summary>
    [Serializable]
    public class WizardRecoverableException : ApplicationException
    {
        /// <summary>
        /// Creates a new instance of WizardRecoverableException
        /// </summary>
        public WizardRecoverableException(string message, Exception innerException) : base(message, innerException)
        {

        }

        /// <summary>
        /// Creates a new instance of WizardRecoverableException
        /// </summary>
        public WizardRecoverableException(string message) : base(message)
        {

        }

        /// <summary>
        /// Converts the Excption to string.
        /// </summary>
        public override string ToString()
        {
            // ToString is overridden so that logging or displaying this exception goes through
            // Ext.GenerateExceptionMessage rather than the default Exception text. Any caller that
            // prints the exception directly gets that formatted message. Callers should report the
            // message and keep the application running instead of letting the exception escape.
            return Ext.GenerateExceptionMessage(this);
        }
    }
}
