using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004.Controls;
using Wizard2004.Controls;
//-----------------------------------
namespace Wizard2004
{
	/// <summary>
	/// Summary description for FormatChartDlg.
	/// </summary>
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		#region -=[ User Functions ]=-
		////////////////////////////////////////////////////////////////////////////
		// User Functions
		////////////////////////////////////////////////////////////////////////////
		#region Resources and date line
		#region PopulateResourceAndDateLineOptions()
		/// <summary>
		/// Initializes the resource column, resource alignment and date line controls.
		/// </summary>
		private void 
			PopulateResourceAndDateLineOptions()
		{
			// Get a reference to the chart policy.
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart != null )
			{
				this.resourceColumnsCtrl.Columns = chart.ShowResourceColumn;
				if ( chart.ShowResourceColumn == ResourceColumnSelection.Auto )
				{
					// In Auto mode only the columns that actually hold resources are offered,
					// checked for resource indices 0 and 1.
					this.resourceColumnsCtrl.SetVisibleColumns( chart.HasResources( 0 ), chart.HasResources( 1 ) );
				}

				this.resourceColumnsCtrl.Visible = true;
				this.resourceColumnsCtrl.OnSelectionChanged += new System.EventHandler( this.ganttShowResourceSummary_CheckedChanged );

				// Assign the alignment of both resource columns.
				this.resource1AlignmentCtrl.Alignment = chart.GetResourceAlignment( 0 );
				this.resource2AlignmentCtrl.Alignment = chart.GetResourceAlignment( 1 );
				this.resource1AlignmentCtrl.Visible = true;
				this.resource2AlignmentCtrl.Visible = true;
				this.resource1AlignmentCtrl.SelectionChanged += new System.EventHandler( this.ganttResourceAlignment1_CheckedChanged );
				this.resource2AlignmentCtrl.SelectionChanged += new System.EventHandler( this.ganttResourceAlignment_CheckedChanged );
			}

			// The absolute date line is only shown for absolute date ranges.
			IAbsoluteDates absolutePeriod = this.m_obj as IAbsoluteDates;
			if ( absolutePeriod != null )
			{
				this.absoluteDateLineCtrl.Visible = true;
				// chart is not null-checked in this block, so an object with absolute dates is
				// expected to also be an IGanttChartPolicy.
				this.absoluteDateLineCtrl.DateLineSelected = chart.DisplayTodayLine;
				if ( chart.DisplayTodayLine )
				{
					// The stored date line is converted through its tick count. Without a date
					// line, the range start is shown as the default date.
					this.absoluteDateLineCtrl.DateSelected = new DateTime( chart.DateLine.Date.GetTicks() );
				}
				else
				{
					this.absoluteDateLineCtrl.DateSelected = new DateTime( absolutePeriod.RangeStartDate );
				}

				this.absoluteDateLineCtrl.OnSelectionChanged += new System.EventHandler( this.ganttDateLineDate_ValueChanged );
			}
			else
			{
				this.absoluteDateLineCtrl.Visible = false;
			}

			// The relative date line is only shown for relative date ranges.
			IRelativeDates relativePeriod = this.m_obj as IRelativeDates;
			if ( relativePeriod == null )
			{
				this.relativeDateLineCtrl.Visible = false;
				// Returning early skips the relative handler wiring below; nothing after this
				// point may be needed for non-relative charts.
				return;
			}

			this.relativeDateLineCtrl.Visible = true;
			this.relativeDateLineCtrl.DateLineSelected = chart.DisplayTodayLine;
			if ( chart.DisplayTodayLine )
			{
				// Relative dates are kept as values rather than ticks, so the date line value is
				// used directly.
				this.relativeDateLineCtrl.DateSelected = chart.DateLine.Date.Value;
			}
			else
			{
				this.relativeDateLineCtrl.DateSelected = relativePeriod.RangeStartDate;
			}

			this.relativeDateLineCtrl.OnSelectionChanged += new System.EventHandler( this.ganttDateLineRelDate_ValueChanged );
		}
		#endregion PopulateResourceAndDateLineOptions()
		#endregion
		#region Gridlines and headers
		#region PopulateGridlinesAndHeaderOptions()
		/// <summary>
		/// Initializes the gridline options and the headers control.
		/// </summary>
		private void 
			PopulateGridlinesAndHeaderOptions()
		{
			IGanttChartPolicy chart;

			// Get the chart policy.
			chart = this.m_obj as IGanttChartPolicy;
			if ( chart != null )
			{
				// Populate the gridline options
				this.gridlinesCtrl.TaskDescriptionSelected = chart.DisplayTaskDataAreaGridlines;
				this.gridlinesCtrl.ResourcesSelected = chart.DisplayResourceDataAreaGridlines;
				this.gridlinesCtrl.HorizontalTimeLineSelected = chart.DisplayHorizTimelineDataAreaGridlines;
				this.gridlinesCtrl.VerticalTimeLineSelected = chart.DisplayVertTimelineDataAreaGridlines;
				this.gridlinesCtrl.SelectionChanged += new System.EventHandler( this.fullChartGridlines_CheckedChanged );

				// Update headers control
				this.wizHeadersCtrl.Populate( chart.Header );
				this.wizHeadersCtrl.ShadingType = chart.ShadingType;
				// The shading period is only meaningful for custom shading; other types leave the
				// control's period alone.
				if ( chart.ShadingType == ShadingTypeEnum.Custom )
				{
					wizHeadersCtrl.ShadingPeriod = chart.CustomShadingPeriod;
				}

				this.wizHeadersCtrl.OnSelectionChanged += new System.EventHandler( this.ganttShading_CheckedChanged );
			}

			this.ShowPreview( this.tabGridlines, this.gridlinesPreview, this.pnlGridlinesPreview );
		}
		#endregion PopulateGridlinesAndHeaderOptions()
		#endregion
		#region Time scale
		#region PopulateTimeScaleOptions()
		/// <summary>
		/// Initializes the date range control, the time format lists and the header periods.
		/// </summary>
		private void 
			PopulateTimeScaleOptions()
		{
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart == null )
			{
				return;
			}

			// Check the header background option if the header has a background color.
			WizColor headerColor = chart.Header.BackgroundColor;
			this.cbHeaderBackground.Checked = headerColor != null;

			// Stays null when the object is neither absolute nor relative;
			// PopulateLevel1TimeFormats reads its Count, so one of the two interfaces is expected
			// here. When both apply, the relative formats win because that branch runs last.
			ArrayList timeformatlist = null;
			IAbsoluteDates absolutePeriod = this.m_obj as IAbsoluteDates;
			if ( absolutePeriod != null )
			{
				// Absolute date ranges use the absolute time formats.
				timeformatlist = Settings.Current.GetTimeFormats( DatesFormatEnum.Absolute );

				AbsoluteRangeCtrl absoluteRange = new AbsoluteRangeCtrl();
				absoluteRange.Dock = DockStyle.Fill;
				absoluteRange.StartDate = new DateTime( absolutePeriod.RangeStartDate );
				absoluteRange.EndDate = new DateTime( absolutePeriod.RangeEndDate );
				absoluteRange.AutoRange = absolutePeriod.UseAutoDateRange;
				absoluteRange.OnSelectionChanged += new System.EventHandler( this.chkAutoDates_CheckedChanged );
				this.pnlDateRange.Controls.Add( absoluteRange );
			}

			IRelativeDates relativePeriod = this.m_obj as IRelativeDates;
			if ( relativePeriod != null )
			{
				// Relative date ranges use the relative time formats.
				timeformatlist = Settings.Current.GetTimeFormats( DatesFormatEnum.Relative );

				RelativeRangeCtrl relativeRange = new RelativeRangeCtrl();
				relativeRange.Dock = DockStyle.Fill;
				relativeRange.StartDate = relativePeriod.RangeStartDate;
				relativeRange.EndDate = relativePeriod.RangeEndDate;
				relativeRange.AutoRange = relativePeriod.UseAutoDateRange;
				relativeRange.OnSelectionChanged += new System.EventHandler( this.chkRelativeDates_CheckedChanged );
				this.pnlDateRange.Controls.Add( relativeRange );
			}

			// Fill both time format lists
			this.PopulateLevel1TimeFormats( timeformatlist );
			// Level 2 options depend on the chosen level 1 format, so level 1 must be populated
			// first; the valid list is computed from chart.Level1, not from the combo box
			// selection.
			ArrayList validformatlist = Settings.Current.GetValidLevel2TimeFormats( chart.Level1, timeformatlist );
			this.PopulateLevel2TimeFormats( validformatlist );

			this.PopulateHeaderPeriodsDropDown( chart.Header );

			this.ShowPreview( this.tabTimeScale, this.timeScalePreview, this.pnlTimeScalePreview );
		}
		#endregion PopulateTimeScaleOptions()
		#region PopulateHeaderPeriodsDropDown(WizHeader header)
		/// <summary>
		/// Fills the header period combo box with the time periods of both header
		/// levels and selects the last period that has a background color.
		/// </summary>
		/// <param name="header"></param>
		public void PopulateHeaderPeriodsDropDown( WizHeader header )
		{
			// Stays 0 when no period has a background color, so the first item is selected by
			// default.
			int index = 0;

			cbHeaderPeriod.Items.Clear();

			WizTimePeriodFormat period = header.Level1;
			switch ( period.TimeHeading )
			{
				case ( TimeHeadingEnum.NoHeading ):
					// Nothing to do here!!!
					break;

				default:
				{
					// Create the time period list based on the format and add it to the combobox.
					foreach ( WizTimePeriod week in header.Level1TimePeriods )
					{
						this.cbHeaderPeriod.Items.Add( week );

						// If the column has a background color assigned, it is the one to highlight (the last
						// occurance) and scroll to.
						if ( week.BackgroundColor != null )
						{
							// Overwritten on every colored period, so the last colored one wins.
							// Level 2 items follow level 1 in the same list, so a colored level 2
							// period beats any level 1 period. Example: three level 1 periods with
							// the second colored and four level 2 periods with the first colored
							// gives index 3.
							index = this.cbHeaderPeriod.Items.Count - 1;
						}
					}
					break;
				}
			}

			// Do the same for the second time format
			period = header.Level2;
			switch ( period.TimeHeading )
			{
				case ( TimeHeadingEnum.NoHeading ):
					// Nothing to do for a no heading time format option
					break;

				default:
				{
					// Continue the index count over the level 2 time periods.
					foreach ( WizTimePeriod day in header.Level2TimePeriods )
					{
						this.cbHeaderPeriod.Items.Add( day );

						if ( day.BackgroundColor != null )
						{
							index = this.cbHeaderPeriod.Items.Count - 1;
						}
					}
					break;
				}
			}

			// If time periods were found -> highlight (last occurance of) and
			// scroll to the time period.
			if ( this.cbHeaderPeriod.Items.Count > 0 )
				this.cbHeaderPeriod.SelectedIndex = index;

			// Check the background override only if a time period has a background color.
			this.cbBackgroundOverride.Checked = false;
			// The level period lists are read here even when a level has NoHeading, unlike the
			// fill above, so a colored period of a hidden level still checks the override.
			foreach ( WizTimePeriod week in header.Level1TimePeriods )
			{
				if ( week.BackgroundColor != null )
				{
					this.cbBackgroundOverride.Checked = true;
					break;
				}
			}

			foreach ( WizTimePeriod day in header.Level2TimePeriods )
			{
				if ( day.BackgroundColor != null )
				{
					this.cbBackgroundOverride.Checked = true;
					break;
				}
			}
		}
		#endregion PopulateHeaderPeriodsDropDown(WizHeader header)
		#region PopulateLevel1TimeFormats(ArrayList level1timeformatlist)
		/// <summary>
		/// Populates the level 1 time format combo box
		/// </summary>
		/// <param name="level1timeformatlist"></param>
		private void 
			PopulateLevel1TimeFormats( ArrayList level1timeformatlist )
		{
			// Get a reference to the chart policy.
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart == null )
			{
				return;
			}

			// Add all valid time formats for the active policy.
			this.ultraTimeformatLevel1Type.SelectedIndexChanged -= new System.EventHandler( this.cbTimeformatLevel1Type_SelectedIndexChanged );
			this.ultraTimeformatLevel1Type.Items.Clear();

			int i = 0;
			while ( i < level1timeformatlist.Count )
			{
				WizTimePeriodFormat pd = ( WizTimePeriodFormat )level1timeformatlist[ i ];
				this.ultraTimeformatLevel1Type.Items.Add( pd );
				i++;
			}

			// If a level 1 time format is defined -> get it and select it in
			// the combobox list. Otherwise select the first item in the list.
			WizTimePeriodFormat level1timeformat = chart.Level1;
			if ( ( level1timeformat != null ) && this.ultraTimeformatLevel1Type.Items.Contains( level1timeformat ) )
			{
				ultraTimeformatLevel1Type.SelectedItem = level1timeformat;
				ultraTimeformatLevel1Type.SelectedIndexChanged += new System.EventHandler (this.cbTimeformatLevel1Type_SelectedIndexChanged);
				return;
			}

			if ( this.ultraTimeformatLevel1Type.Items.Count > 0 )
			{
				this.ultraTimeformatLevel1Type.SelectedIndex = 0;
			}

			ultraTimeformatLevel1Type.SelectedIndexChanged += new System.EventHandler (this.cbTimeformatLevel1Type_SelectedIndexChanged);
		}
		#endregion PopulateLevel1TimeFormats(ArrayList level1timeformatlist)
		#region PopulateLevel2TimeFormats(ArrayList level2timeformatlist)
		/// <summary>
		/// Populates the level 2 time format combo box
		/// </summary>
		/// <param name="level2timeformatlist"></param>
		private void 
			PopulateLevel2TimeFormats( ArrayList level2timeformatlist )
		{
			// Get a reference to the chart policy.
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart == null )
			{
				return;
			}

			// Add all valid time formats for the active policy.
			this.ultraTimeformatLevel2Type.SelectedIndexChanged -= new System.EventHandler( this.cbTimeformatLevel2Type_SelectedIndexChanged );
			this.ultraTimeformatLevel2Type.Items.Clear();

			int i = 0;
			while ( i < level2timeformatlist.Count )
			{
				WizTimePeriodFormat pd = ( WizTimePeriodFormat )level2timeformatlist[ i ];
				this.ultraTimeformatLevel2Type.Items.Add( pd );
				i++;
			}

			// If a level 2 time format is defined -> get it and select it in
			// the combobox list. Otherwise select the first item in the list.
			WizTimePeriodFormat level2timeformat = chart.Level2;
			// If the chart's current level 2 format is not valid for the new level 1 format, the
			// first valid one is selected and also written to the chart, so the policy never keeps
			// a level 2 format that is not offered in the list. With an empty list neither the
			// selection nor chart.Level2 changes.
			if ( ( level2timeformat != null ) && this.ultraTimeformatLevel2Type.Items.Contains( level2timeformat ) )
			{
				ultraTimeformatLevel2Type.SelectedItem = level2timeformat;
			}
			else if ( this.ultraTimeformatLevel2Type.Items.Count > 0 )
			{
				// No valid time format has yet been assigned -> assign the new one
				this.ultraTimeformatLevel2Type.SelectedIndex = 0;

				// Assign the level2 time format of the chart policy as well
				chart.Level2 = ( WizTimePeriodFormat )this.ultraTimeformatLevel2Type.Items[ 0 ];
			}

			ultraTimeformatLevel2Type.SelectedIndexChanged += new System.EventHandler (this.cbTimeformatLevel2Type_SelectedIndexChanged);
		}
		#endregion PopulateLevel2TimeFormats(ArrayList level2timeformatlist)
		#region cbTimeformatLevel1Type_SelectedIndexChanged(object sender, System.EventArgs e)
		/// <summary>
		/// Called when the user selects a new level 1 time format.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 
			cbTimeformatLevel1Type_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart == null )
			{
				return;
			}

			// Get the level 1 time format and set the chart Level1 time format to it
			chart.Level1 = ( WizTimePeriodFormat )this.ultraTimeformatLevel1Type.SelectedItem;

			IAbsoluteDates absolutePeriod = this.m_obj as IAbsoluteDates;
			ArrayList level2timeformatlist;
			if ( absolutePeriod != null )
			{
				// When the period is absolute, then use the absolute time scale
				// formats for valid level2 time formats.
				level2timeformatlist = Settings.Current.GetTimeFormats( DatesFormatEnum.Absolute );
			}
			else
			{
				// Otherwise use the relative time formats
				level2timeformatlist = Settings.Current.GetTimeFormats( DatesFormatEnum.Relative );
			}

			// Get the valid level2 time formats for the selected level1 time format
			ArrayList validformatlist = Settings.Current.GetValidLevel2TimeFormats( chart.Level1, level2timeformatlist );

			// Update the list of available valid time formats for level 2
			this.PopulateLevel2TimeFormats( validformatlist );

			// Update the previewed chart with the selected time formats.
			this.m_obj.RecalculatePreviewChart();

			// Update the header periods list
			this.wizHeadersCtrl.Populate( chart.Header );

			// Reset a custom shading period.
			if ( this.wizHeadersCtrl.ShadingType == ShadingTypeEnum.Custom )
			{
				// Assign as no shading
				this.wizHeadersCtrl.ShadingType = ShadingTypeEnum.None;
				chart.ShadingType = ShadingTypeEnum.None;
			}

			// Update the headers list
			this.PopulateHeaderPeriodsDropDown( chart.Header );

			// Set 'Highlight' checkbox to unchecked.
			this.cbBackgroundOverride.Checked = false;
		    
			// Turn 'Highlight' to false.
			this.HighlightBackgroundColor( chart, null );

			// Update the chart
			this.timeScalePreview.InvalidateChart();
		}
		#endregion cbTimeformatLevel1Type_SelectedIndexChanged(object sender, System.EventArgs e)
		#region cbTimeformatLevel2Type_SelectedIndexChanged(object sender, System.EventArgs e)
		/// <summary>
		/// Called when the user selects a new level 2 time format.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 
			cbTimeformatLevel2Type_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			IGanttChartPolicy chart = this.m_obj as IGanttChartPolicy;
			if ( chart == null )
			{			
				return;
			}

			// Assign the selected level 2 time format to the chart policy.
			chart.Level2 = ( WizTimePeriodFormat )this.ultraTimeformatLevel2Type.SelectedItem;

			// Update the previewed chart with the selected time formats.
			this.m_obj.RecalculatePreviewChart();

			// Update the header periods list
			this.wizHeadersCtrl.Populate( chart.Header );

			// If the period type is custom, then the schedule period must be updated to show
			// the effect of the new level2 setting
			if ( this.wizHeadersCtrl.ShadingType == ShadingTypeEnum.Custom )
			{
				// Assign a no period shade type to reset any shaded backgrounds
				this.wizHeadersCtrl.ShadingType = ShadingTypeEnum.None;
				chart.ShadingType = ShadingTypeEnum.None;
			}

			this.PopulateHeaderPeriodsDropDown( chart.Header );

			// Turn 'Highlight Header's Time Period' OFF.
			this.cbBackgroundOverride.Checked = false;
			this.HighlightBackgroundColor( chart, null );

			// Update the chart
			this.timeScalePreview.InvalidateChart();
		}
		#endregion cbTimeformatLevel2Type_SelectedIndexChanged(object sender, System.EventArgs e)
		#endregion
		#region Fonts
		#region InitializeFonts()
		/// <summary>
		/// Fills the font lists and selects the chart's default ANSI and Asian fonts.
		/// </summary>
		private void InitializeFonts()
		{
			// The graphics object is needed only to enumerate fonts and is disposed before any
			// list selection work.
			Graphics g = this.CreateGraphics();
			try
			{
				// Add the available ANSI and Asian fonts to the lists.
				lstExistingFonts.Items.AddRange( FontEnumerator.GetAnsiFonts( g ).ToArray() );
				lstAsianFonts.Items.AddRange( FontEnumerator.GetAsianFonts( g ).ToArray() );
			}
			finally
			{
				if ( g != null )
					g.Dispose();
			}

			// Ignore text changes while the fonts are assigned.
			m_initializingFonts = true;
			m_ANSIFontName = m_obj.DefaultFontName;
			m_AsianFontName = m_obj.DefaultAsianFontName;

			// Does ANSI font exist?
			string ansiFont;
			m_ansiFontInstalled = FontFamilySubstitution.IsFontFamilyInstalled( m_ANSIFontName );
			if ( m_ansiFontInstalled )
			{
				// Get the localized name of the font.
				ansiFont = Localization.GetLocalizedFontName( m_ANSIFontName );
			}
			else
			{
				// Add the "not installed" sub-string to the font
				ansiFont = m_ANSIFontName + "_font_is_not_installed";
				lstExistingFonts.Items.Add( ansiFont );

				pbFontNotInstalled.Visible = true;
				lblFontNotInstalled.Visible = true;
			}

			// Select the ANSI font
			int iIdx = lstExistingFonts.FindStringExact( ansiFont );
			txtANSIFont.Text = ansiFont;
			lstExistingFonts.SelectedIndex = iIdx;

			// Does Asian font exist?
			string asianFont;
			m_asianFontInstalled = FontFamilySubstitution.IsFontFamilyInstalled( m_AsianFontName );
			if ( m_asianFontInstalled )
			{
				// Get the localized Asian font name
				asianFont = Localization.GetLocalizedFontName( m_AsianFontName );
			}
			else
			{
				// Add the "not installed" sub-string to the font
				asianFont = m_AsianFontName + "_font_is_not_installed";

				// Add the font to the list of existing fonts and make the warning visible.
				lstAsianFonts.Items.Add( asianFont );
				pbFontNotInstalled.Visible = true;
				lblFontNotInstalled.Visible = true;
			}

			// Select the Asian font
			iIdx = lstAsianFonts.FindStringExact( asianFont );
			txtAsianFont.Text = asianFont;
			lstAsianFonts.SelectedIndex = iIdx;

			m_initializingFonts = false;
		}
		#endregion InitializeFonts()
		#region txtANSIFont_TextChanged(object sender, System.EventArgs e)
		/// <summary>
		/// Selects the font typed by the user in the font list
		/// </summary>
		private void txtANSIFont_TextChanged( object sender, System.EventArgs e )
		{
			int iIdx;

			if ( m_initializingFonts )
				return;

			// Check whether the font name in the ANSI font textbox is in the list
			iIdx = lstExistingFonts.FindStringExact( txtANSIFont.Text );

			if ( iIdx != -1 )
			{
				// Select the item in the listbox that corresponds to the ANSI font
				// name
				lstExistingFonts.SelectedIndex = iIdx;
				return;
			}

			// Scroll to the closest match without selecting it
			lstExistingFonts.TopIndex = lstExistingFonts.FindString( txtANSIFont.Text );
			// The selection is cleared so a partial name is never taken as a chosen font.
			lstExistingFonts.SelectedIndex = -1;
		}
		#endregion txtANSIFont_TextChanged(object sender, System.EventArgs e)
		#region IsRegularStyleSupported(string name)
		/// <summary>
		/// Checks the font for Regular style support
		/// </summary>
		/// <param name="name">The name of the selected font</param>
		/// <returns>True if the selected font is available, otherwise False.</returns>
		private bool IsRegularStyleSupported( string name )
		{
			bool B = false;
			try
			{
				// Constructing the family throws for an unknown name; the catch shows that message
				// in place of the style warning.
				FontFamily ff = new FontFamily( name );
				if ( !ff.IsStyleAvailable( FontStyle.Regular ) )
				{
					lblRegularStyleWarning.Text = Resources._Regular_style_is_not_supporte;
					this.pbRegularStyleWarning.Visible = this.lblRegularStyleWarning.Visible = true;
					return false;
				}

				// A trial font is created and disposed at once, only to surface any exception from
				// creating a regular face; the size does not matter.
				Font res = new Font( name, 10f, FontStyle.Regular );
				res.Dispose();
				this.pbRegularStyleWarning.Visible = this.lblRegularStyleWarning.Visible = false;
				B = true;
			}
			catch ( Exception ex )
			{
				lblRegularStyleWarning.Text = ex.Message;
				this.pbRegularStyleWarning.Visible = this.lblRegularStyleWarning.Visible = true;
				return false;
			}

			return B;
		}
		#endregion IsRegularStyleSupported(string name)
		#endregion
		#endregion -=[ User Functions ]=-
	}
}
