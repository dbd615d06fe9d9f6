// Helpers of the DevExpress.XtraBars stand-in (not a DevExpress type): deferred actions and menu clean-up.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    internal static class BarUtils
    {
        /// <summary>Runs the action from the message loop, once the current event (e.g. a menu closing) is done.</summary>
        internal static void Later(Action action)
        {
            var timer = new Timer { Interval = 1 };
            timer.Tick += (s, e) => {
                timer.Dispose();
                action();
            };
            timer.Start();
        }

        /// <summary>
        /// An in-place editor of the repository item showing the value: the value is set before the editor takes the item,
        /// so the item's handlers see no change event for it (null when the item's editor kind is not registered).
        /// </summary>
        internal static BaseEdit CreateEditor(RepositoryItem item, object value)
        {
            EditorClassInfo info = item == null ? null : EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            if (info == null)
                return null;
            var editor = (BaseEdit)Activator.CreateInstance(info.EditorType);
            editor.EditValue = value;
            editor.SetProperties(item);
            editor.IsModified = false;
            return editor;
        }

        /// <summary>Removes and disposes the WinForms items, so their bar items stop updating them.</summary>
        internal static void Clear(ToolStripItemCollection items)
        {
            var old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem item in old)
                item.Dispose();
        }
    }
}
