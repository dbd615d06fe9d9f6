// Stand-in for DevExpress.XtraBars.BarShortcut: the key (or two-key sequence) that runs a bar item.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarShortcut : IDisposable
    {
        public BarShortcut(Keys key) : this(key, Keys.None) { }

        public BarShortcut(Keys key, Keys secondKey)
        {
            Key = key;
            SecondKey = secondKey;
        }

        public BarShortcut(Shortcut shortcut) : this((Keys)shortcut) { }

        public Keys Key { get; }
        public Keys SecondKey { get; }

        public bool IsExist { get { return Key != Keys.None; } }

        public void Dispose() { }

        public override string ToString()
        {
            if (!IsExist)
                return string.Empty;
            var converter = new KeysConverter();
            string text = converter.ConvertToString(Key);
            return SecondKey == Keys.None ? text : text + ", " + converter.ConvertToString(SecondKey);
        }
    }
}
