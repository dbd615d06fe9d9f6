// Stand-in for DevExpress.XtraTab.PageAppearance: the appearances of tab headers (normal and active).
namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public DevExpress.Utils.AppearanceObject Header { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject HeaderActive { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
