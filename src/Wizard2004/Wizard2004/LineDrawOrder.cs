/*
 * Plain mutable holder for a colour, a line style and a marker; each property only reads or writes
 * its field, with no checks.
 */
using System.Windows;
using System.Drawing;

using Wizard2004;
namespace Wizard2004
{
    public class LineDrawOrder
    {
        private WizColor color;
        private LineStyle lineStyle;
        private MarkerStyle marker;

        /// <summary>
        /// Leaves all three fields at their type defaults, to be set later through the properties.
        /// </summary>
        public LineDrawOrder()
        {
        }

        /// <summary>
        /// The colour, line and marker of one line series.
        /// </summary>
        public LineDrawOrder(WizColor color, LineStyle lineStyle, MarkerStyle marker)
        {
            this.color = color;
            this.lineStyle = lineStyle;
            this.marker = marker;
        }

        public WizColor Color
        {
            get { return color; }
            set { color = value; }
        }

        public LineStyle LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        public MarkerStyle Marker
        {
            get { return marker; }
            set { marker = value; }
        }
    }
}
