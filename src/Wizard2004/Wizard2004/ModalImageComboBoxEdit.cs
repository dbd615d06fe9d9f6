using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace Wizard2004
{
    /// <summary>
    /// This class wraps the ImageComboBoxEdit so that the operation inside a modal dialog
    /// works properly.
    /// </summary>
    internal class ModalImageComboBoxEdit : ImageComboBoxEdit
    {
        /// <summary>
        /// Constructor. Creates an instance of the control. Calls the base constructor.
        /// </summary>
        public ModalImageComboBoxEdit()
        {
        }

        /// <summary>
        /// Overrides the OnMouseDown method so that when the dropdown is open it receives the focus.
        /// </summary>
        /// <param name="e">arguments sent to the event</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base handler runs first so the drop-down has already opened before the focus is
            // moved onto it.
            base.OnMouseDown(e);
            if (PopupForm != null)
            {
                // Inside a modal dialog the open drop-down does not get the focus by itself, so it
                // is handed over here.
                PopupForm.Focus();
            }
        }

        /// <summary>
        /// Overrides the OnPopupClosed so that the focus can be redirected back to the control when the dropdown is closed.
        /// </summary>
        /// <param name="e">arguments sent to the event</param>
        protected override void OnPopupClosed(PopupCloseMode e)
        {
            // An immediate close skips the refocus, so the focus is left where it has already
            // gone.
            if (e != PopupCloseMode.Immediate)
            {
                Focus();
            }
            base.OnPopupClosed(e);
        }

        /// <summary>
        /// Overrides the OnPopupClosing so that the focus returns to the control unless the dropdown closes immediately.
        /// </summary>
        /// <param name="e">arguments sent to the event</param>
        protected override void OnPopupClosing(CloseUpEventArgs e)
        {
            // Focus is reclaimed before the base closing logic runs, so the dialog does not move
            // it elsewhere while the drop-down shuts.
            if (e.CloseMode != PopupCloseMode.Immediate)
            {
                Focus();
            }
            base.OnPopupClosing(e);
        }
    }
}
