// Stand-in for DevExpress.XtraEditors.LookUpEdit: a drop-down list (over a ComboBox) bound to Properties.DataSource; EditValue is the chosen row's ValueMember.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : LookUpEditBase
    {
        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        ComboBox Combo { get { return Inner as ComboBox; } }

        /// <summary>Raised when text that matches no row is entered; a handler that adds the row sets Handled.</summary>
        public event ProcessNewValueEventHandler ProcessNewValue;

        internal override Control CreateInnerEditor()
        {
            ComboBox c = new ComboBox { IntegralHeight = false };
            c.SelectedIndexChanged += (s, e) => {
                if (updatingDisplay == 0 && c.SelectedIndex >= 0) {
                    // Only the user chooses a row: the row the list shows when its data changes is not a choice, and
                    // EditValue stays as it was.
                    if (!c.ContainsFocus && !c.DroppedDown)
                        RefreshDisplay();
                    else if (!SetEditValue(string.IsNullOrEmpty(Properties.ValueMember) ? c.SelectedItem : c.SelectedValue, true))
                        RefreshDisplay();
                }
            };
            return c;
        }

        internal override Control CreateOwnButton(EditorButton eb) { return null; }

        internal override bool IsPopupOpen { get { return Combo != null && Combo.DroppedDown; } }

        public override void ShowPopup() { if (Combo != null) Combo.DroppedDown = true; }

        internal override void ClosePopup(PopupCloseMode mode) { if (Combo != null) Combo.DroppedDown = false; }

        internal override void OnPropertiesChanged()
        {
            ComboBox c = Combo;
            if (c != null) {
                updatingDisplay++;
                try {
                    c.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                    c.MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
                    if (!ReferenceEquals(c.DataSource, Properties.DataSource)) {
                        c.DataSource = null;
                        c.DisplayMember = Properties.DisplayMember;
                        c.ValueMember = Properties.ValueMember;
                        c.DataSource = Properties.DataSource;
                    }
                    else {
                        if (c.DisplayMember != Properties.DisplayMember)
                            c.DisplayMember = Properties.DisplayMember;
                        if (c.ValueMember != Properties.ValueMember)
                            c.ValueMember = Properties.ValueMember;
                    }
                }
                finally { updatingDisplay--; }
            }
            base.OnPropertiesChanged();
        }

        internal override void RefreshDisplay()
        {
            ComboBox c = Combo;
            if (c == null)
                return;
            updatingDisplay++;
            try {
                if (EditValue == null)
                    c.SelectedIndex = -1;
                else if (!string.IsNullOrEmpty(c.ValueMember) && c.DataSource != null)
                    c.SelectedValue = EditValue;
                else
                    c.SelectedItem = EditValue;
                if (c.SelectedIndex < 0 && c.DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = EditValue == null ? Properties.NullText : EditValue.ToString();
            }
            catch (Exception) {
                c.SelectedIndex = -1;
            }
            finally { updatingDisplay--; }
        }

        /// <summary>Typed text that no row shows is offered to ProcessNewValue; when taken, the row showing it is chosen.</summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            ComboBox c = Combo;
            if (c != null && c.DropDownStyle == ComboBoxStyle.DropDown && c.Text.Length > 0 && c.FindStringExact(c.Text) < 0) {
                ProcessNewValueEventArgs args = new ProcessNewValueEventArgs(c.Text);
                ProcessNewValue?.Invoke(this, args);
                if (args.Handled) {
                    string text = Convert.ToString(args.DisplayValue);
                    OnPropertiesChanged();
                    int i = c.FindStringExact(text);
                    if (i >= 0)
                        c.SelectedIndex = i;
                }
            }
            base.OnValidating(e);
        }
    }
}
