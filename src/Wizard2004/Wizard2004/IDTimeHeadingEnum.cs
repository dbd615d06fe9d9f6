/*
 * Numbers the time-heading formats. Absolute headings run from 0 to 14 and relative headings from
 * 15 to 27. Four Default aliases reuse existing values, so some numbers carry two names.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Wizard2004
{
	/// <summary>
	/// IDTimeHeadingEnum - 
	/// <para>These values directly corresponding to the switch case in M4</para>
	/// <para>static bool IsValidHeadingType ...</para>
	/// </summary> 
	public enum IDTimeHeadingEnum
	{
		/// <summary>
		/// Obsolete sits at -1, below every real heading value.
		/// </summary>
		Obsolete		   = -1,
		Abs_None			= 0,
		Abs_Yearly			= Abs_None + 1,
		Abs_Quarterly_Full	= Abs_Yearly + 1,
		Abs_Quarterly_Short	= Abs_Quarterly_Full + 1,
		Abs_Monthly_Numbers = Abs_Quarterly_Short + 1,
		Abs_Monthly_Full	= Abs_Monthly_Numbers + 1,
		Abs_Monthly_Short	= Abs_Monthly_Full + 1,
		Abs_Monthly_TLA		= Abs_Monthly_Short + 1,
		Abs_Weekly_Sun		= Abs_Monthly_TLA + 1,
		Abs_Weekly_Mon		= Abs_Weekly_Sun + 1,
		Abs_Daily_Numbers	= Abs_Weekly_Mon + 1,
		Abs_Daily_Full		= Abs_Daily_Numbers + 1,
		Abs_Daily_TLA		= Abs_Daily_Full + 1,
		Abs_Daily_Short		= Abs_Daily_TLA + 1,
		Abs_Daily_Date		= Abs_Daily_Short + 1,

		/// <summary>
		/// Rel_None is set explicitly to 15, one past Abs_Daily_Date (14). Adding an absolute entry
		/// after Abs_Daily_Date would give it 15 and collide with Rel_None.
		/// </summary>
		Rel_None			= 15,
		Rel_Yearly_Full		= Rel_None + 1,
		Rel_Yearly_Short	= Rel_Yearly_Full + 1,
		Rel_Yearly_Numbers	= Rel_Yearly_Short + 1,
		Rel_Quarterly_Full	= Rel_Yearly_Numbers + 1,
		Rel_Quarterly_Short	= Rel_Quarterly_Full + 1,
		Rel_Monthly_Numbers	= Rel_Quarterly_Short + 1,
		Rel_Monthly_Full	= Rel_Monthly_Numbers + 1,
		Rel_Monthly_Short	= Rel_Monthly_Full + 1,
		Rel_Weekly_Short	= Rel_Monthly_Short + 1,
		
		Rel_Weekly_Full		= Rel_Weekly_Short + 1,
		Rel_Weekly_Numbers	= Rel_Weekly_Full + 1,
		Rel_Daily_Numbers	= Rel_Weekly_Numbers + 1,

		/// <summary>
		/// These aliases take existing values: absolute levels 1 and 2 are 7 and 8, and relative
		/// levels 1 and 2 are 22 and 25. ToString on those numbers may return either name.
		/// </summary>
		Default_Absolute_Level1  = Abs_Monthly_TLA,	
		Default_Absolute_Level2  = Abs_Weekly_Sun,		
		Default_Relative_Level1 = Rel_Monthly_Full,
		Default_Relative_Level2 = Rel_Weekly_Full
	}
}
