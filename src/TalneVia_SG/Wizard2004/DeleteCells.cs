using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// Asks how cells are deleted: shift the cells left or up, or delete the entire rows or columns.
    /// </summary>
    public class DeleteCells : Form
    {
        private RadioButton rbShiftCellsLeft;
        private RadioButton rbShiftCellsUp;
        private RadioButton rbEntireRow;
        private RadioButton rbEntireColumn;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Without column operations, shifting left and deleting entire columns are not offered.
        /// </summary>
        public DeleteCells(bool enableColumnOperations)
        {
            InitializeComponent();
            rbShiftCellsLeft.Enabled = rbEntireColumn.Enabled = enableColumnOperations;
        }

        internal DeleteOption GetDeleteOption()
        {
            if (rbShiftCellsLeft.Checked)
                return DeleteOption.ShiftCellsLeft;
            if (rbShiftCellsUp.Checked)
                return DeleteOption.ShiftCellsUp;
            if (rbEntireRow.Checked)
                return DeleteOption.EntireRow;
            if (rbEntireColumn.Checked)
                return DeleteOption.EntireColumn;
            return DeleteOption.None;
        }

        private void InitializeComponent()
        {
            rbShiftCellsLeft = new RadioButton();
            rbShiftCellsUp = new RadioButton();
            rbEntireRow = new RadioButton();
            rbEntireColumn = new RadioButton();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            rbShiftCellsLeft.Text = "Shift cells left";
            rbShiftCellsUp.Text = "Shift cells up";
            rbEntireRow.Text = "Entire row";
            rbEntireColumn.Text = "Entire column";
            RadioButton[] choices = { rbShiftCellsLeft, rbShiftCellsUp, rbEntireRow, rbEntireColumn };
            for (int i = 0; i < choices.Length; i++)
            {
                choices[i].Location = new Point(16, 12 + i * 26);
                choices[i].Size = new Size(170, 22);
                Controls.Add(choices[i]);
            }
            rbShiftCellsUp.Checked = true;
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(16, 124);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(104, 124);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(200, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DeleteCells";
            Text = "Delete";
            ResumeLayout(false);
        }
    }
}
