// Stand-in for DevExpress.XtraBars.BarEditItem: an editor (made from its repository item) in a bar or menu, with the caption beside it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;

        public RepositoryItem Edit { get { return edit; } set { edit = value; Changed(); } }
        public HorzAlignment CaptionAlignment { get; set; }

        /// <summary>The value; setting it updates every shown editor and raises EditValueChanged.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                Changed();
                // A value set between BeginUpdate and EndUpdate (from code) raises no event.
                if (!IsUpdating)
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
        public event ItemCancelEventHandler ShowingEditor;
        public event ItemClickEventHandler HiddenEditor;

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu) { return Register(new EditHost(this, link), link); }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            ((EditHost)v).Sync();
        }

        /// <summary>Typed text as the kind of value the item held before (text when it held nothing or the text does not fit).</summary>
        object ConvertText(string text)
        {
            if (editValue == null || editValue is string)
                return text;
            try {
                return Convert.ChangeType(text, editValue.GetType());
            }
            catch (Exception) {
                return text;
            }
        }

        /// <summary>The shown editor: a caption label and the editor (a text box when the item has no repository item).</summary>
        sealed class EditHost : ToolStripControlHost
        {
            readonly BarEditItem item;
            readonly BarItemLink link;
            readonly Label label;
            Control input;
            BaseEdit editor;
            bool syncing;

            internal EditHost(BarEditItem item, BarItemLink link) : base(new Panel())
            {
                this.item = item;
                this.link = link;
                AutoSize = false;
                label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
                Control.Controls.Add(label);
                SetInput();
            }

            /// <summary>Puts a new editor showing the item's value (made quietly, so the repository item's handlers see no change).</summary>
            void SetInput()
            {
                if (input != null) {
                    Control.Controls.Remove(input);
                    input.Dispose();
                }
                editor = BarUtils.CreateEditor(item.edit, item.editValue);
                input = editor ?? (Control)new TextBox { Text = Convert.ToString(item.editValue) };
                input.Dock = DockStyle.Fill;
                Control.Controls.Add(input);
                input.BringToFront();
                Control.Height = Math.Max(input.PreferredSize.Height, 22);
                if (editor != null)
                    editor.EditValueChanged += (s, e) => {
                        if (!syncing)
                            item.EditValue = editor.EditValue;
                    };
                else
                    input.Validated += (s, e) => {
                        if (!syncing)
                            item.EditValue = item.ConvertText(input.Text);
                    };
                input.Enter += (s, e) => item.ShowingEditor?.Invoke(item, new ItemCancelEventArgs());
                input.Leave += (s, e) => item.HiddenEditor?.Invoke(item, new ItemClickEventArgs(item, link));
            }

            /// <summary>Shows the item's caption, value and width.</summary>
            internal void Sync()
            {
                string caption = link.Caption;
                label.Text = caption;
                label.Visible = !string.IsNullOrEmpty(caption);
                if (editor != null && (editor.Properties != item.edit || !Equals(editor.EditValue, editor.ConvertEditValue(item.editValue))))
                    SetInput();
                else if (editor == null && item.edit != null)
                    SetInput();
                else if (editor == null) {
                    syncing = true;
                    input.Text = Convert.ToString(item.editValue);
                    syncing = false;
                }
                int width = (item.Width > 0 ? item.Width : 100) + (label.Visible ? label.PreferredWidth : 0);
                Size = new Size(width, Control.Height);
            }
        }
    }
}
