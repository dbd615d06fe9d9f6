using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Offline activation: shows the offline number to give the vendor and takes the activation
    /// code the vendor's licence server made for it (the reply the service gives to Activate,
    /// with an optional eleventh field "1" when the copy is registered). OK is accepted only for
    /// a code made for this computer and product key; Duration, ServerTime, LicID and
    /// IsRegistered then hold its fields. Offline release: shows the release number; OK = the
    /// licence is released, Ignore = give up, Cancel = back to the choice of way.
    /// </summary>
    public class OfflineActivity : SecurityDialog
    {
        public long Duration;
        public DateTime ServerTime;
        public int LicID;
        public bool IsRegistered;
        private Utility u;
        private string cdKey;
        private TextBox textBoxCode;

        public OfflineActivity(Utility u, string cdKey, bool isActivation)
        {
            this.u = u;
            this.cdKey = cdKey;
            AddLabel(isActivation ? "Offline activation" : "Offline release", true);
            AddLabel(isActivation ? "Give this offline number and your product key to the vendor:" : "Give this release number and your product key to the vendor. The licence is then removed from this computer.");
            AddTextBox(u.GenerateOfflineNumber(cdKey, isActivation), true);
            if (isActivation)
            {
                AddLabel("Activation code:");
                textBoxCode = AddTextBox("");
                AddButton("OK", DialogResult.OK, btnOK_Click);
            }
            else
            {
                AddButton("Release", DialogResult.OK);
                AddButton("Keep the licence", DialogResult.Ignore);
            }
            AddButton("Back", DialogResult.Cancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string salt = "";
                string[] fields = u.Base64Decode(u.DecryptMessage(ref salt, textBoxCode.Text.Trim(), "SERVER_KEY_PLACEHOLDER", "")).Split('-');
                int prodID = 0;
                if (u.CheckProductKey(cdKey, Utility.ValidProductClass, ref prodID)
                    && Convert.ToInt64(fields[1], 16) == u.GetHardwareID()
                    && Convert.ToInt64(fields[2], 16) == (Utility.ValidProductClass & 0xFFFF)
                    && Convert.ToInt64(fields[3], 16) == prodID)
                {
                    Duration = Convert.ToInt64(fields[6], 16);
                    ServerTime = u.DecodeSysTime(Convert.ToInt64(fields[7], 16), Convert.ToInt64(fields[8], 16));
                    LicID = Convert.ToInt32(fields[9], 16);
                    IsRegistered = fields.Length > 10 && fields[10] == "1";
                    return;
                }
            }
            catch
            {
            }
            MessageBox.Show("The activation code is not valid for this computer and product key.", Utility.PRODUCTNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.DialogResult = DialogResult.None;
        }
    }
}
