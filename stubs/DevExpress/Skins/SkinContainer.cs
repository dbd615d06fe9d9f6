// Stand-in for DevExpress.Skins.SkinContainer: a named skin known to the SkinManager.
namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string skinName) { SkinName = skinName; }

        public string SkinName { get; }
    }
}
