using System;

namespace Wizard2004
{
    public partial class ChartControl
    {
        /// <summary>
        /// Ends the in-place label edit; a handler for scroll and similar events.
        /// </summary>
        public void FinishInPlaceEdit(object sender, EventArgs e)
        {
            FinishInPlaceEdit();
        }
    }
}
