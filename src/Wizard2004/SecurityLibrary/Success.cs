using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Mode 1: activated; 2: licence released (the key may be used on another computer);
    /// 3: registered; 4: activated and registered.
    /// </summary>
    public class Success : SecurityDialog
    {
        public Success(int mode, string productKey)
        {
            switch (mode)
            {
                case 1: AddLabel(Utility.PRODUCTNAME + " is activated.", true); break;
                case 2: AddLabel("The licence is released from this computer. The product key " + productKey + " can now be activated on another computer.", true); break;
                case 3: AddLabel("Thank you for registering " + Utility.PRODUCTNAME + ".", true); break;
                default: AddLabel(Utility.PRODUCTNAME + " is activated and registered.", true); break;
            }
            AddButton("OK", DialogResult.OK);
        }
    }
}
