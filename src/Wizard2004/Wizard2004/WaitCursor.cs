using System;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// Shows the wait cursor until disposed, then the cursor shown before.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor previous;

        public WaitCursor()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previous;
        }
    }
}
