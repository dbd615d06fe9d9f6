// Stand-in for DevExpress.XtraEditors.MRUEdit: a combo box that remembers the texts entered, newest first.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MRUEdit : ComboBoxEdit
    {
        public override string EditorTypeName { get { return "MRUEdit"; } }

        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }

        void Remember()
        {
            string text = Text;
            Properties.Items.Remember(text, Properties.MaxItemCount);
            RefreshDisplay();
        }

        protected override void OnValidated(EventArgs e)
        {
            Remember();
            base.OnValidated(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
                Remember();
        }
    }
}
