using System;
using SYROREL.Utils.Debugging;
namespace Wizard2004
{
    /// <summary>
    /// Serializable exception that formats itself through the shared logger message builder.
    /// </summary>
    [Serializable]
    class WizardBackstopException : ApplicationException
    {
        /// <summary>
        /// An exception with the given message; serializable tells whether the chart can still be saved.
        /// </summary>
        public WizardBackstopException(string message, bool serializable)
            : base(message)
        {
            this.serializable = serializable;
        }

        private bool serializable = true;
        public override string ToString()
        {
            return (Logger.GenerateExceptionMessage(this));
        }

        internal bool Serializable
        {
            get
            {
                return serializable;
            }
        }
    }
}
