/*
 * Carries what to show while the pointer hovers: a tooltip title and text, a cursor and a sender,
 * held in plain settable properties and passed as event data.
 */
using System;

namespace Wizard2004
{
    public class HoverResult : EventArgs
    {

        /// <summary>
        /// Leaves the text, title and sender null.
        /// </summary>
        public HoverResult()
        {
        }

        /// <summary>
        /// A result whose tooltip text is the given text (none for null).
        /// </summary>
        public HoverResult(object toolTipText)
        {
            _ToolTipText = toolTipText as string;
        }

        public HoverResult(MGCursor cursor, string toolTipText)
        {
            _cursor = cursor;
            _ToolTipText = toolTipText;
        }

        /// <summary>
        /// The tooltip text.
        /// </summary>
        public string Text
        {
            // Shares its field with ToolTipText, so setting either property changes both.
            get { return _ToolTipText; }
            set { _ToolTipText = value; }
        }

        MGCursor _cursor;
        public MGCursor Cursor
        {
            get { return _cursor; }
            set { _cursor = value; }
        }
        string _ToolTipTitle;
        public string ToolTipTitle
        {
            get { return _ToolTipTitle; }
            set { _ToolTipTitle = value; }
        }

        string _ToolTipText;
        public string ToolTipText
        {
            get { return _ToolTipText; }
            set { _ToolTipText = value; }
        }

        object _sender;
        public object Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

    }
}
