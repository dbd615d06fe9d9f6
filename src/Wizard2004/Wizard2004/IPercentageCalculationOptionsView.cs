/*
 * Defines a view for choosing how percentages are computed: auto, grand total or a selected row.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
	public interface IPercentageCalculationOptionsView : IPresentationViewBase
	{

		/// <summary>
		/// Each option raises its own event, separate from the base ValueChanged.
		/// </summary>
		event EventHandler<EventArgs> OptionAutoIsSet;
		event EventHandler<EventArgs> OptionGrandTotalIsSet;
		event EventHandler<EventArgs> OptionRowIsSet;
		event EventHandler<EventArgs> SelectedIndexChanged;

		bool OptionAuto { get; set; }

		bool OptionGrandTotal { get; set; }

		bool OptionRow { get; set; }

		int SelectedIndex { get; set; }

	    [ViewLayout]
	    bool GrandTotalVisible {  set; }
	    
		/// <summary>
		/// These setters are write-only, so the view's row list and visibility cannot be read back.
		/// </summary>
		List<string> Rows {  set; }

		bool Visible {  set; }
	}
}
