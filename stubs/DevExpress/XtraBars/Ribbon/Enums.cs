// Stand-in for the small DevExpress.XtraBars.Ribbon enums (item styles, gallery size mode, quick access toolbar place).
using System;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = Large | SmallWithText | SmallWithoutText }

    public enum GallerySizeMode { Default, None, Vertical, Both }

    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
}
