using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Offered to an activated copy. selection: 1 = activate again (another key), 2 = register
    /// (only while not registered), 0 = neither.
    /// </summary>
    public class UpdateLicense : SecurityDialog
    {
        public int selection;
        private RadioButton radioActivate;

        public UpdateLicense(bool isRegistered, string serialNumber)
        {
            AddLabel(ml_resources.UpdateLincense.label1_Text, true);
            AddTextBox(serialNumber, true);
            radioActivate = AddRadio(ml_resources.UpdateLincense.radioActivate_Text, true);
            AddRadio(ml_resources.UpdateLincense.radioRegistration_Text).Enabled = !isRegistered;
            AddButton(ml_resources.UpdateLincense.btnOK_Text, DialogResult.OK, delegate { selection = radioActivate.Checked ? 1 : 2; });
            AddButton(ml_resources.UpdateLincense.btnCancel_Text, DialogResult.Cancel);
        }
    }
}
