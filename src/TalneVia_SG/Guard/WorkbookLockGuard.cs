/*
 * Holds the lock on one shared WorkbookView while a guard lives: taken on construction, released
 * on Dispose unless the view is disposed.
 */
using System;
using System.Windows.Forms;
using SpreadsheetGear.Windows.Forms;

namespace Guard
{
    internal class WorkbookLockGuard : IDisposable
    {
        /// <summary>
        /// Must be set before any guard is constructed; both methods use it directly.
        /// </summary>
        internal static WorkbookView SharedWorkbookView;

        public WorkbookLockGuard()
        {
            SharedWorkbookView.GetLock();
        }

        public void Dispose()
        {
            if (!SharedWorkbookView.IsDisposed)
            {
                SharedWorkbookView.ReleaseLock();
            }
        }
    }
}
