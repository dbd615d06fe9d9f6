using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Layout shared by the licence dialogs: texts and inputs stacked in a column, buttons in a row
    /// below them.
    /// </summary>
    public class SecurityDialog : Form
    {
        protected FlowLayoutPanel body = new FlowLayoutPanel();
        protected FlowLayoutPanel buttons = new FlowLayoutPanel();

        public SecurityDialog()
        {
            this.Text = Utility.PRODUCTNAME;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(10);
            FlowLayoutPanel page = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            body.FlowDirection = FlowDirection.TopDown;
            body.WrapContents = false;
            body.AutoSize = true;
            buttons.AutoSize = true;
            page.Controls.Add(body);
            page.Controls.Add(buttons);
            this.Controls.Add(page);
        }

        protected Label AddLabel(string text, bool bold = false)
        {
            Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 3, 3, 8) };
            if (bold)
                label.Font = new Font(label.Font, FontStyle.Bold);
            body.Controls.Add(label);
            return label;
        }

        protected RadioButton AddRadio(string text, bool isChecked = false)
        {
            RadioButton radio = new RadioButton { Text = text, AutoSize = true, Checked = isChecked };
            body.Controls.Add(radio);
            return radio;
        }

        protected TextBox AddTextBox(string text, bool readOnly = false)
        {
            TextBox box = new TextBox { Text = text, ReadOnly = readOnly, Width = 360 };
            body.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The first OK button is the accept button, a Cancel button the cancel button.
        /// </summary>
        protected Button AddButton(string text, DialogResult result, EventHandler click = null)
        {
            Button button = new Button { Text = text, DialogResult = result, AutoSize = true };
            if (click != null)
                button.Click += click;
            if (result == DialogResult.OK && this.AcceptButton == null)
                this.AcceptButton = button;
            if (result == DialogResult.Cancel)
                this.CancelButton = button;
            buttons.Controls.Add(button);
            return button;
        }
    }
}
