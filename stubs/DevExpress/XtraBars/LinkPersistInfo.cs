// Stand-in for DevExpress.XtraBars.LinkPersistInfo: one designer entry of a link (item, group start, caption, key tip).
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption) : this(item)
        {
            UserDefine = userDefine;
            Caption = caption;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed,
            bool visible, int width, object image, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip) : this(item, beginGroup)
        {
            UserDefine = userDefine;
            Caption = caption;
            Visible = visible;
            PaintStyle = paintStyle;
            KeyTip = keyTip;
        }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
        internal BarLinkUserDefines UserDefine { get; }
        internal string Caption { get; }
        internal bool Visible { get; } = true;
        internal BarItemPaintStyle PaintStyle { get; }
        internal string KeyTip { get; }
    }
}
