// Stand-in for DevExpress.Utils.Drawing.GraphicsCache: a Graphics with cached brushes for painting.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        internal GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        internal Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b))
                brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public void Dispose()
        {
            foreach (SolidBrush b in brushes.Values)
                b.Dispose();
            brushes.Clear();
        }
    }
}
