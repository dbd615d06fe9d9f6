/*
 * Declares the Office tools collection that holds custom task panes, each wrapping a Windows Forms
 * user control.
 */
namespace Microsoft.Office.Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComImport, DefaultMember("Item"), Guid("c3a84bf1-e95b-4d23-952d-59e35673958e"), TypeIdentifier]
    public interface CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IEnumerable, IDisposable
    {
        /// <summary>
        /// BeginInit and EndInit bracket batch setup of the collection and are called as a pair,
        /// BeginInit first.
        /// </summary>
        void BeginInit();
        void EndInit();
        CustomTaskPane Add(UserControl control, string title);
        /// <summary>
        /// Returns false when the pane was not in the collection.
        /// </summary>
        bool Remove(CustomTaskPane customTaskPane);
    }
}
