using System;
using System.Windows.Forms;
using Wizard2004;

namespace SecurityLibrary
{
    /// <summary>
    /// Mode 0: the licence server refused the product key (unknown, or no free licence);
    /// OK = try again, Cancel = stop. Mode 2: the licence received has already expired.
    /// </summary>
    public class Error3 : SecurityDialog
    {
        public Error3(int mode)
        {
            if (mode == 2)
            {
                AddLabel(Resources.License_Expired, true);
                AddButton(ml_resources.Error3.btnOK_Text, DialogResult.OK);
                return;
            }
            AddLabel(ml_resources.Error3.lblHeader_Text, true);
            AddLabel(ml_resources.Error3.label1_Text);
            AddLabel(ml_resources.Error3.lblAboutDetail1_Text);
            AddButton(ml_resources.Error3.btnOK_Text, DialogResult.OK);
            AddButton(ml_resources.Error3.btnCancel_Text, DialogResult.Cancel);
        }
    }
}
