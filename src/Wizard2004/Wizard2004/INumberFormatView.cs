/*
 * Defines a view for editing a number format. The presenter reads the chosen options through
 * getters and pushes enabled states and list contents through setter-only properties. The view
 * raises NewNumberFormatAdded.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
	public interface INumberFormatView : IPresentationViewBase
	{
		event EventHandler<EventArgs> NewNumberFormatAdded;

		NumberFormat NewNumberFormat { get; }

		NumberFormatUpdateOption UpdateOption { get; }

		bool ShowAsPercent { get; set; }

		/// <summary>
		/// The Enabled properties are write-only, so a caller that needs the current enabled state
		/// must track it itself.
		/// </summary>
		bool ShowAsPercentEnabled {  set; }

		bool ShowPercentSign { get; set; }

		bool ShowPercentSignEnabled { set; }
		
		bool ShowPercentInBrackets { get; set; }

		bool ShowPercentInBracketsEnabled { set; }

		bool NewLine { get; set; }

		bool NewLineEnabled {  set; }

		bool ShowPlusSign { get; set; }

		bool DecimalPlacesIsAuto { get; set; }

		/// <summary>
		/// This is nullable, so it can hold no explicit count; DecimalPlacesIsAuto is a separate
		/// flag.
		/// </summary>
		int? DecimalPlaces { get; set; }
    
		bool ShowThousandsSeparator { get; set; }

		List<Object> CurrencyDataSource {  set; }

		int CurrencySelectedIndex { get; set; }

		bool CurrencyEnabled { set; }

		List<Object> UnitDataSource {  set; }

		int UnitSelectedIndex { get; set; }

		bool UnitsEnabled { set; }
	}
}
