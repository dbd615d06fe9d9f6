// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit: the settings of an editor that drops down a PopupContainerControl.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;

        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        /// <summary>The control dropped down; it learns these settings as its PopupContainerProperties.</summary>
        public PopupContainerControl PopupControl
        {
            get { return popupControl; }
            set {
                popupControl = value;
                if (value != null)
                    value.PopupContainerProperties = this;
            }
        }
    }
}
