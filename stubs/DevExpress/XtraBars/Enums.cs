// Stand-in for the small DevExpress.XtraBars enums (item visibility, button style, link alignment, paint style, dock style ...).
using System;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInRuntime, OnlyInCustomizing }

    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown, Radio }

    public enum BarItemLinkAlignment { Default, Left, Right }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, KeyTip = 4, DropDownKeyTip = 8 }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarStaticItemSize { None, Content, Spring }

    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText }

    public enum ButtonGroupsLayout { Default, TwoRows, ThreeRows }
}
