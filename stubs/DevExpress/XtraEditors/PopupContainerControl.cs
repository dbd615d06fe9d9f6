// Stand-in for DevExpress.XtraEditors.PopupContainerControl: a panel that is shown only inside the drop-down of a PopupContainerEdit.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : PanelControl
    {
        bool shownInPopup;

        public PopupContainerControl() { Visible = false; }

        /// <summary>The settings of the editor that drops this control down (set when it is given as that editor's PopupControl).</summary>
        public RepositoryItemPopupContainerEdit PopupContainerProperties { get; internal set; }

        internal bool ShownInPopup
        {
            get { return shownInPopup; }
            set {
                shownInPopup = value;
                if (!value)
                    base.SetVisibleCore(false);
            }
        }

        /// <summary>Outside a drop-down the control stays hidden.</summary>
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(value && (shownInPopup || DesignMode)); }
    }
}
