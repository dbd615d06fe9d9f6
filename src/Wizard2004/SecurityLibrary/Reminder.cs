using System;
using System.Windows.Forms;

namespace SecurityLibrary
{
    /// <summary>
    /// Registration reminder; mode 1 is the last one. selection: 20 = register now, 0 = not now.
    /// </summary>
    public class Reminder : SecurityDialog
    {
        public int selection;

        public Reminder(int mode)
        {
            AddLabel("Please register your copy of " + Utility.PRODUCTNAME + ".", true);
            if (mode == 1)
                AddLabel("This is the last reminder.");
            AddButton("Register now", DialogResult.OK, delegate { selection = 20; });
            AddButton(mode == 1 ? "Don't remind me again" : "Later", DialogResult.Cancel);
        }
    }
}
