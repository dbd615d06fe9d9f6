using System;
using DevExpress.XtraSpreadsheet;

namespace Wizard2004
{
    /// <summary>
    /// Hides a form while it is in use and shows it again when disposed.
    /// </summary>
    internal class WindowHider2 : IDisposable
    {
    #region Constructor and Destructor

        /// <summary>
        /// Hides the given form.
        /// </summary>
        internal WindowHider2(System.Windows.Forms.Form frm)
        {
            // A null form is allowed; both hiding and showing then do nothing.
            form = frm;
            if (form != null && !form.IsDisposed)
                form.Hide();
        }
    #endregion

    #region IDisposable Members

        public void Dispose()
        {
            // Skips a form closed while hidden, since showing a disposed form throws.
            if (form != null && !form.IsDisposed)
                form.Show();
        }

    #endregion

    #region Data

        System.Windows.Forms.Form form;
        #endregion
    }
}
