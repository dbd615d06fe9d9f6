// Stand-in for DevExpress.XtraEditors.Controls.EditorButton: a button shown at the right of a button editor.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        bool enabled = true, visible = true;
        string toolTip;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            this.enabled = enabled;
            this.visible = visible;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance ?? new SerializableAppearanceObject();
            this.toolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        internal event EventHandler Changed;

        internal ButtonPredefines Kind { get; }
        internal string Caption { get; } = string.Empty;
        internal int Width { get; } = -1;
        internal ImageLocation ImageLocation { get; }
        internal Image Image { get; }
        internal KeyShortcut Shortcut { get; }
        internal SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        internal SuperToolTip SuperTip { get; }
        internal bool Visible { get { return visible; } }

        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public object Tag { get; set; }

        /// <summary>The button's place in its collection (-1 while it is in none).</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        internal EditorButtonCollection Collection { get; set; }

        /// <summary>The text the button shows: its caption, else a sign for its kind.</summary>
        internal string GetDisplayText()
        {
            if (!string.IsNullOrEmpty(Caption))
                return Caption;
            switch (Kind) {
                case ButtonPredefines.Combo: return "\u25BE";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u00D7";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "\u2212";
                case ButtonPredefines.OK: return "\u2713";
                case ButtonPredefines.SpinUp: return "\u25B4";
                case ButtonPredefines.SpinDown: return "\u25BE";
                case ButtonPredefines.Glyph: return string.Empty;
                default: return "\u2026";
            }
        }
    }
}
