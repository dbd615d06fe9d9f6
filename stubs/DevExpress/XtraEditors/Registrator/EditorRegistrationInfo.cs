// Stand-in for DevExpress.XtraEditors.Registrator.EditorRegistrationInfo: the registry that makes editors and repository items by editor name.
using System;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        EditorRegistrationInfo()
        {
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
            Register("MemoExEdit", typeof(ButtonEdit), typeof(RepositoryItemMemoExEdit));
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
            Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
            Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
            Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox));
            Register("MRUEdit", typeof(MRUEdit), typeof(RepositoryItemMRUEdit));
            Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit));
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
            Register("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit));
            Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
            Register("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit));
            Register("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar));
        }

        void Register(string name, Type editor, Type properties)
        {
            Editors.Add(new EditorClassInfo(name, editor, properties, typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
        }

        /// <summary>A new repository item of the editor registered under the name; null when none is.</summary>
        internal RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            EditorClassInfo info = Editors[editorTypeName];
            return info == null ? null : (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }

        /// <summary>A new editor of the item's kind, working on that same item.</summary>
        internal BaseEdit CreateEditor(RepositoryItem item)
        {
            EditorClassInfo info = Editors[item.EditorTypeName];
            if (info == null)
                return null;
            BaseEdit edit = (BaseEdit)Activator.CreateInstance(info.EditorType);
            edit.SetProperties(item);
            return edit;
        }
    }
}
