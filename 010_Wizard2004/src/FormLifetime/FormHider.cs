using System;
using System.Windows.Forms;

namespace FormLifetime
{
    internal class FormHider : IDisposable
    {
        private Form f = null;

        public FormHider(Form form)
        {
            f = form;
        }

        #region IDisposable Members

        /// <summary>
        /// Hides the form, leaving it undisposed, and skips a form that is absent or already
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            if (f != null && !f.IsDisposed)
            {
                f.Hide();
            }
        }

        #endregion
    }
}
