// Stand-in for DevExpress.Skins.SkinPaddingEdges: the same padding on all four edges.
namespace DevExpress.Skins
{
    public class SkinPaddingEdges
    {
        public SkinPaddingEdges(int all) { All = all; }

        internal int All { get; }
    }
}
