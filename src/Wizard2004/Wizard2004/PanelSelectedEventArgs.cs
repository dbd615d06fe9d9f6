/*
 * Carries the chosen xSelectablePanel to PanelSelector's click and double-click handlers.
 */
using System;

namespace Wizard2004
{
	public class PanelSelectedEventArgs : EventArgs
	{
		public xSelectablePanel Panel { get; set; }

		public PanelSelectedEventArgs(xSelectablePanel panel)
		{
			Panel = panel;
		}
	}
}
