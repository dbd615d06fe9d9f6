// Stand-in for DevExpress.XtraEditors.PopupContainerEdit: an editor whose drop-down shows Properties.PopupControl.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        internal override Control GetPopupContent()
        {
            PopupContainerControl c = Properties.PopupControl;
            if (c != null)
                c.ShownInPopup = true;
            return c;
        }

        internal override void ClosePopup(PopupCloseMode mode)
        {
            base.ClosePopup(mode);
            if (Properties.PopupControl != null)
                Properties.PopupControl.ShownInPopup = false;
        }
    }
}
