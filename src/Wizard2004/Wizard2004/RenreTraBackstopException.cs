using System;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
    /// <summary>
    /// Serializable is always true here, because the field starts true and nothing in the class
    /// changes it.
    /// </summary>
    [Serializable]
	class RenreTraBackstopException : ApplicationException
    {
        #region Data
        private bool serializable = true;
        #endregion

        #region functions

        /// <summary>
        /// Returns the logger's formatted message instead of the default text that includes the
        /// type's namespace.
        /// </summary>
        public override string ToString()
        {
            // this override is needed otherwise 'ToString()'
            // will append the namespace of the exception to the string
            return Logger.GenerateExceptionMessage(this);
        }

        #endregion

        #region properties
        internal bool Serializable
        {
            get
            {
                return this.serializable;
            }
        }
        #endregion
    }
}
