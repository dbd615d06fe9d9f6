using System;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// A date line of the Gantt chart: a vertical line across the diagram at its date, drawn
    /// with the time-line style and its start and end markers.
    /// </summary>
    [Serializable]
    public class WizDateLine : WizTimeLine
    {
        private float top;
        private float bottom;

        public WizDateLine()
        {
        }

        /// <summary>
        /// The date the line stands at.
        /// </summary>
        public WizDate Date
        {
            get { return StartDate; }
            set { StartDate = value; }
        }

        /// <summary>
        /// How the date was given (a date or a period formula).
        /// </summary>
        public WizDate DateFormula { get; set; }

        /// <summary>
        /// Places the line at x, from top to bottom of the diagram.
        /// </summary>
        public void SetLocation(float x, float top, float bottom)
        {
            this.top = top;
            this.bottom = bottom;
            location = new PointF(x, top);
            size = new SizeF(Math.Max(TimeLineStyle == null ? 1f : TimeLineStyle.Width, 1f), bottom - top);
        }

        public override void Draw(Graphics g)
        {
            if (!visible || TimeLineStyle == null)
                return;
            using (Pen pen = TimeLineStyle.GetPen())
                g.DrawLine(pen, location.X, top, location.X, bottom);
            StartMarkerStyle.Draw(g, new PointF(location.X, top));
            EndMarkerStyle.Draw(g, new PointF(location.X, bottom));
        }

        public void Draw(Graphics g, RectangleF clip)
        {
            if (clip.IsEmpty || (location.X >= clip.Left && location.X <= clip.Right))
                Draw(g);
        }

        public override bool Contains(PointF pt)
        {
            float half = Math.Max(size.Width, 3f) / 2;
            return visible && pt.X >= location.X - half && pt.X <= location.X + half && pt.Y >= top && pt.Y <= bottom;
        }
    }
}
