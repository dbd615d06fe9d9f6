// Stand-in for DevExpress.XtraBars.HighlightedLinkChangedEventArgs (and its handler): the link under the mouse (null when none).
using System;

namespace DevExpress.XtraBars
{
    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        internal HighlightedLinkChangedEventArgs(BarItemLink link) { Link = link; }

        public BarItemLink Link { get; }
    }
}
