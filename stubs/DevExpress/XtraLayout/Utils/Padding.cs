// Stand-in for DevExpress.XtraLayout.Utils.Padding: the space inside a layout item's edges.
namespace DevExpress.XtraLayout.Utils
{
    public class Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        internal int Left { get; }
        internal int Right { get; }
        internal int Top { get; }
        internal int Bottom { get; }
    }
}
