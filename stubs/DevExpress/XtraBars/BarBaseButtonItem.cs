// Stand-in for DevExpress.XtraBars.BarBaseButtonItem: a bar button with a pressed (down) state and radio groups.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarBaseButtonItem : BarItem
    {
        bool down;
        BarButtonStyle buttonStyle;

        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool CloseSubMenuOnClick { get; set; } = true;

        public virtual BarButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; Changed(); } }

        /// <summary>The pressed state; pressing one item of a radio group (same non-zero GroupIndex) releases the others.</summary>
        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value)
                    return;
                down = value;
                if (down && GroupIndex != 0 && Manager != null)
                    foreach (BarItem other in Manager.Items)
                        if (other != this && other is BarBaseButtonItem b && b.GroupIndex == GroupIndex && b.down) {
                            b.down = false;
                            b.OnDownChanged();
                        }
                OnDownChanged();
            }
        }

        /// <summary>Whether a click toggles Down.</summary>
        internal virtual bool TogglesOnClick
        {
            get { return buttonStyle == BarButtonStyle.Check || buttonStyle == BarButtonStyle.CheckDropDown || buttonStyle == BarButtonStyle.Radio; }
        }

        internal virtual void OnDownChanged() { Changed(); }

        protected internal override void OnClick(BarItemLink link)
        {
            if (TogglesOnClick) {
                // A pressed radio item stays pressed unless the group may be all up.
                if (!down || GroupIndex == 0 || AllowAllUp)
                    Down = !down;
            }
            base.OnClick(link);
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripMenuItem mi)
                mi.Checked = down;
            else if (v is ToolStripButton b)
                b.Checked = down;
        }
    }
}
