using System;
using System.Windows.Forms;

namespace FormLifetime
{
    internal class FormHider : IDisposable
    {
        private Form f = null;

        /// <summary>
        /// Hides the form (when there is one) until this object is disposed.
        /// </summary>
        public FormHider(Form form)
        {
            f = form;
            if (f != null && !f.IsDisposed)
            {
                f.Hide();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Shows the form again, and skips a form that is absent or already disposed.
        /// </summary>
        public void Dispose()
        {
            if (f != null && !f.IsDisposed)
            {
                f.Show();
            }
        }

        #endregion
    }
}
