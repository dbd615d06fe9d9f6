// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPopupBase: the settings of an editor with a drop-down.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        /// <summary>The drop-down's size (Empty: as wide as the editor).</summary>
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }

        /// <summary>The key that closes the open drop-down.</summary>
        public DevExpress.Utils.KeyShortcut CloseUpKey { get; set; }

        /// <summary>NoBorder: the drop-down has no frame.</summary>
        public PopupBorderStyles PopupBorderStyle { get; set; }

        /// <summary>Raised before the drop-down opens; cancelling keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    }
}
