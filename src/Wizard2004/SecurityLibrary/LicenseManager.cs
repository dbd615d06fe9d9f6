using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Asks for the product key and whether to activate (or release the licence) online or
    /// offline. After OK, cdKey holds a key that CheckProductKey accepts and actMode the way chosen.
    /// </summary>
    public class LicenseManager : SecurityDialog
    {
        public string cdKey;
        public Utility.EActivationConstants actMode = Utility.EActivationConstants.ACT_ONLINE;
        private Utility u;
        private TextBox textBoxKey;
        private RadioButton radioOnline;

        public LicenseManager(Utility u, string cdKey, bool isActivation)
        {
            this.u = u;
            this.cdKey = cdKey;
            AddLabel(isActivation ? "Activate " + Utility.PRODUCTNAME : "Release the licence of this computer", true);
            AddLabel("Product key:");
            textBoxKey = AddTextBox(cdKey, !isActivation);
            radioOnline = AddRadio(isActivation ? "Activate online" : "Release online", true);
            AddRadio(isActivation ? "Activate offline" : "Release offline");
            AddButton("OK", DialogResult.OK, btnOK_Click);
            AddButton("Cancel", DialogResult.Cancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int prodID = 0;
            string key = textBoxKey.Text.Trim();
            if (!u.CheckProductKey(key, Utility.ValidProductClass, ref prodID))
            {
                MessageBox.Show("The product key is not valid.", Utility.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }
            cdKey = key;
            actMode = radioOnline.Checked ? Utility.EActivationConstants.ACT_ONLINE : Utility.EActivationConstants.ACT_OFFLINE;
        }
    }
}
