/*
 * View contract for a bar width panel. It raises events for the auto option, the row option and
 * selection changes. Rows and Visible are write-only, so a presenter can push them in but cannot
 * read them back through this interface.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
    public interface IBarWidthView : IPresentationViewBase
    {
        event EventHandler<EventArgs> OptionAutoIsSet;
        event EventHandler<EventArgs> OptionRowIsSet;
        event EventHandler<EventArgs> SelectedIndexChanged;
        bool OptionAuto { get; set; }
        bool OptionRow { get; set; }
        int SelectedIndex { get; set; }
        List<string> Rows { set; }
        bool Visible { set; }
    }
}
