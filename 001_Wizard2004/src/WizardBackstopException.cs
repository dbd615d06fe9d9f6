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
