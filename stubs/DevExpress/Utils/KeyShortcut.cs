// Stand-in for DevExpress.Utils.KeyShortcut: a key combination bound to a button or bar item.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        internal Keys Key { get; }
    }
}
