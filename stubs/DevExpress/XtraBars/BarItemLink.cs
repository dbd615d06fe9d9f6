// Stand-in for DevExpress.XtraBars.BarItemLink: one appearance of a bar item in a bar, menu, ribbon group or mini toolbar.
namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        readonly BarItemLinkCollection owner;
        string caption;
        bool beginGroup, visible = true;

        internal BarItemLink(BarItem item, BarItemLinkCollection owner)
        {
            Item = item;
            this.owner = owner;
        }

        public BarItem Item { get; }

        /// <summary>What holds the link: the popup menu, bar, sub item or group, or the mini toolbar's link collection.</summary>
        public object LinkedObject { get { return owner?.Owner; } }

        public string KeyTip { get; set; }

        /// <summary>Whether the menu code groups and shows/hides this link with its neighbours.</summary>
        public bool ActAsButtonGroup { get; set; } = true;

        public string Caption { get { return caption ?? Item.Caption; } set { caption = value; Item.Changed(); } }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; owner?.OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; Item.Changed(); owner?.OnChanged(); } }

        /// <summary>The text shown: the link's or item's caption, else the item's name.</summary>
        internal string DisplayCaption
        {
            get
            {
                string text = Caption;
                return string.IsNullOrEmpty(text) ? Item.Name : text;
            }
        }

        internal BarManager Manager { get { return owner?.Manager; } }
    }
}
