using System;
using System.Windows.Forms;
using Wizard2004;

namespace SecurityLibrary
{
    /// <summary>
    /// Start dialog of an unlicensed copy. choice (read after OK): 1 = activate, 2 = go on with the
    /// trial (offered only while trial days are left), 3 = quit.
    /// </summary>
    public class Welcome : SecurityDialog
    {
        public long choice = 3;
        private RadioButton radioActivate;
        private RadioButton radioTrial;
        private RadioButton radioQuit;

        public Welcome(long daysToExp, int trialDuration)
        {
            this.Text = Utility.PRODUCTFULLNAME;
            if (daysToExp > 0)
                AddLabel(String.Format("{0}: {1} / {2} {3}", Resources.Trial_Version, daysToExp, trialDuration, Resources.days_remaining), true);
            else
                AddLabel("This copy is not activated.", true);
            radioActivate = AddRadio("Activate with a product key", true);
            radioTrial = AddRadio("Continue the trial");
            radioTrial.Enabled = daysToExp > 0;
            radioQuit = AddRadio("Quit");
            AddButton("OK", DialogResult.OK, btnOK_Click);
            AddButton("Cancel", DialogResult.Cancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            choice = radioActivate.Checked ? 1 : radioTrial.Checked ? 2 : 3;
        }
    }
}
