/*
 * Shows, hides and sets the state of menu and toolbar items to match this chart policy, and
 * exposes the policy's layout margins and fit-test font settings. Each item's state follows the
 * chart orientation and which capability interfaces the concrete policy implements. MergeMenus
 * configures the Format menu and then the Labels menu, and any exception is shown through the
 * shell's error message. UpdateMenus refreshes checked and enabled states from fields such as
 * labelsLocked and selectedSegments, and calls the virtual Update hooks that derived policies
 * override. Margin and rectangle queries pass straight through to the ChartLayout held in
 * chartLayout. The fit-test setters copy font-sizing values into fields shared with the
 * IFitTestParameters getters.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows;

namespace Wizard2004
{
	/// <summary>
	/// This abstract class represents the primary data access object for determining the visual, interaction, 
	/// and file persistence characteristics of all charts.  The rendering engine(ViewGraphics) and 
	/// the persistence engine(Chart2004File) both use this class, along with it's derived class implementations
	/// ---vertical bar chart policy, horizontal bar chart policy, and pie chart policy (although these
	/// classes mostly just provide the defaults for their respective chart types).  
	/// </summary>
	public abstract partial class ChartPolicy: 
		IFitTestParameters, 
		IChartPolicyBase,
		IChartPolicy,
		IDisposable,
		IChartLayout,
		ISerializable,
		ICloneable
    {
		#region NeedLeftMarginAdjustmentForLabel(IWizLabel lbl)

		/// <summary>
		/// For centered text fields, some need an adjustment in the layout
		/// if left inner margin autofit is on.
		/// </summary>
		public bool NeedLeftMarginAdjustmentForLabel(IWizLabel lbl)
		{
			// When left inner margin autofit is off, no label needs the adjustment, whatever its
			// type or the orientation.
			if(!this.ChartLayout.LeftInnerMarginAutoAdjust)
			{
				return false;
			}
			// Y-axis tick labels need the adjustment only in the vertical orientations, where they
			// sit beside the left margin.
			if(lbl.LabelType == LabelTypeEnum.Y_Axis_Tick_Mark_Label &&
				(ChartOrientation == ChartOrientation.Vertical ||
				ChartOrientation == ChartOrientation.VerticalFlipped))
			{
				return true;
			}
			// Bar labels are the horizontal counterpart: true for Horizontal or HorizontalFlipped
			// and false otherwise. For example, a bar label on a VerticalFlipped chart returns
			// false even with autofit on.
			if(lbl.LabelType == LabelTypeEnum.Bar_Label)
			{
				return this.ChartOrientation == ChartOrientation.Horizontal ||
					this.ChartOrientation == ChartOrientation.HorizontalFlipped;
			}
			return false;
		}

        #endregion

        #region ConfigureChartMenuX()

        protected void ConfigureChartMenuX()
        {
        }

        #endregion

        #region ConfigureFormatMenu()

        /// <summary>
        /// Hides the axis items that do not apply to the current orientation and sets the bar items
        /// by capability interface. Orientations without a case here, if any exist, leave every
        /// item unchanged.
        /// </summary>
        protected void ConfigureFormatMenu()
        {
            // Starts false, so the vertical case hides its horizontal-axis items and shows the
            // Gantt and Scale items through !visible.
            bool visible = false ;

			switch ( this.ChartOrientation )
            {
                case ChartOrientation.Vertical:
                case ChartOrientation.VerticalFlipped :

                    //-- Hide Horizontal and Gantt
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_HORIZ_FIRST_POINT, visible, visible ) ;
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_HORIZ_AXIS, visible, visible ) ;
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_HORIZ_TICK_UNITS, visible, visible ) ;
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_PROPERTIES, visible, visible ) ;
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_GANTT, !visible, !visible ) ;
                    ( ( EngineToolbarManager ) Shell.Window ).SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_SCALE, !visible, !visible ) ;
                    ( ( EngineToolbarManager ) Shell.Window ).SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_DIMENSIONS, IsExcelProcess, true ) ;
                    break;

                case ChartOrientation.Horizontal:
                case ChartOrientation.HorizontalFlipped :

                    //-- Hide Vertical and Gantt
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_VERT_FIRST_POINT, visible, visible ) ;
                    // From here on visible means "this is ILinearXAxis"; the Dimensions item just
                    // below takes the opposite state, so it is shown exactly when the vertical
                    // axis items are hidden.
                    visible = this is ILinearXAxis ;
					Shell.Window.SetToolVisibleEnable( Constants.MNU_FORMAT_AXES_VERT_AXIS, visible, visible );
					Shell.Window.SetToolVisibleEnable( Constants.MNU_FORMAT_AXES_VERT_TICK_UNITS, visible, visible );
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_VERT_SCALE, visible, visible ) ;
                    ( ( EngineToolbarManager ) Shell.Window ).SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_DIMENSIONS, !visible, !visible ) ;
                    // Runs the vertical case's calls as well, so the horizontal-axis items are
                    // also hidden, and the Dimensions state set just above is replaced by the
                    // IsExcelProcess state. That case ends with break, so the Gantt case below
                    // runs only for a Gantt orientation.
                    goto case ChartOrientation.Vertical;	// jump to follow on case for them both!

                // Reached only when the orientation is Gantt, so the pie, legend and bar checks
                // below apply only to Gantt-oriented policies.
                case ChartOrientation.Gantt :

                    //-- Hide Vertical and Horizontal
                    visible = this is IGanttChartPolicy ;
                    Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_GANTT, visible, visible ) ;

                    //-- Hide Sections not used for Pies
                    if ( this is IPieChart ) 
                    {
                        Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_SCALE, false, false ) ;
                        // For pies, Dimensions stays visible but disabled, while Scale and
                        // Foreground Coloring are removed entirely.
                        Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_AXES_DIMENSIONS, true, false ) ;
                        Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_FOREGROUND_COLORING, false, false ) ;
                    }

                    //-- Hide Section not used for Legends
                    if ( this is ILegend )
                        Shell.Window.SetToolVisibleEnable ( Constants.MNU_FORMAT_FOREGROUND_COLORING, false, false ) ;

                    //-- Hide Sections not used for Bars
                    visible = this is IFormatBars;
					Shell.Window.SetToolVisibleEnable( Constants.MNU_FORMAT_BARS_PROPERTIES, visible, visible );
					Shell.Window.SetToolVisibleEnable( Constants.MNU_FORMAT_BARS_SCALE, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MNU_FORMAT_BARS_GAP_SIZE, visible, visible );

					break;
			}
        }

        #endregion

        #region ConfigureLabelsMenu()

        /// <summary>
        /// Sets the Labels menu items by capability interface first, then by orientation, and last
        /// adjusts the legend case. Later steps can override items set by earlier ones.
        /// </summary>
        protected void ConfigureLabelsMenu()
        {
            // Each block below reassigns visible from an interface test, so the starting value is
            // never read.
            bool visible = false ;

			visible = this is ISegmentValues;


			Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SEGMENT_VALUE_LABELS, visible, visible);
			Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SEGMENT_VALUE_AXIS, visible, visible );
			Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SEGMENT_VALUE_LABEL_PATTERN, visible, visible);
			((EngineToolbarManager)Shell.Window).SetToolVisibleEnable(Constants.MENU_LABELS_SEGMENT_VALUES_PATTERNS, visible, visible);

            //-- Set state for other policies ( exception list )
            visible = this is IPieChart || this is IAreaSeries ;
			Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SEGMENT_CATEGORY_LABELS, visible, visible );
			Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SEGMENT_CATEGORY_LABEL_PATTERN, visible, visible);

			//-- Bar Totals
			visible = (this is IClusterBars || this is IStackedBars);
			Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_BAR_TOTALS, visible, visible );

			switch ( this.ChartOrientation )
            {
                case ChartOrientation.Vertical:
                case ChartOrientation.VerticalFlipped :

					// Series value unit, pattern and solid-mode items all follow whether the
					// vertical value axis is linear.
					visible = (this is ILinearYAxis );
					Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SERIES_VALUES_FIRST_UNIT, visible, visible);
					Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SERIES_VALUES_MAJOR_UNIT, visible, visible);
					Shell.Window.SetToolVisibleEnable(Constants.MENU_LABELS_SERIES_VALUE_PATTERN, visible, visible);
					((EngineToolbarManager)Shell.Window).SetToolVisibleEnable(Constants.MENU_LABELS_SERIES_VALUES_PATTERN, visible, visible);
					
                    //-- Horz Solid Mode
					Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID_AUTO, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID_DEGREE, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID_VERT, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID_STAIR1, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_SERIES_VALUES_SOLID_STAIR2, visible, visible );
                    
					//-- Join Label
                    visible = ( ( this is IClusterBars || this is IStackedBars ) && this is ILineChart );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_JOIN_LINE_TO_POINT_LABEL, visible, visible );

					//-- Vertical Solid Mode
					visible = this is IFormatBars ;
					Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_VERT_FIRST_POINT, visible, visible );
					break;

                case ChartOrientation.Horizontal:
                case ChartOrientation.HorizontalFlipped :
                    
                    //-- Horz Tick Marks
                    visible = this is IGanttChartPolicy ;
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_HORZ_TICK_MARK_LABELS, !visible, !visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_HORZ_TICK_MARK_LABEL_SEPCHAR, !visible, !visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_HORZ_TICK_MARK_LABEL_LOCATION, !visible, !visible );
                    ( ( EngineToolbarManager ) Shell.Window ).SetToolVisibleEnable( Constants.MENU_LABELS_HORZ_TICK_MARK_LABEL_PATTERN, visible, visible );

                    //-- Gantt Items
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_CATEGORY, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_USER_DATE, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_BAR_START, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_MILESTONES, visible, visible );
                    ( ( EngineToolbarManager ) Shell.Window ).SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_USER_DATES_PATTERNS, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_TODAY_DATE, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_AXIS, visible, visible );
            
					//-- Scale Stuff
					Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_FIRST_INCREMENT, visible, visible );
					Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_LAST_INCREMENT, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_MAJOR_INCREMENT, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_MILLISECOND, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_SECOND, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_MINUTE, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_HOUR, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_DAY, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_MONTH, visible, visible );
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_GANTT_SCALE_UNITS_YEAR, visible, visible );

                    //-- Joins
                    visible = ( this is IClusterBars || this is IStackedBars ) && this is ILineChart ;
                    Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_JOIN_LINE_TO_POINT_LABEL, visible, visible );


                    //-- Horz Solid Mode
					visible = this is IFormatBars;
					Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_HORZ_FIRST_POINT, visible, visible );
					break;
			}

            //-- Legend Section
			if ( this is ILegend )
            {
				Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS, true, true );
				Shell.Window.SetToolCaption( Constants.MENU_LABELS, Resources.Labels );
                // The condition is already known to be true inside this block, so the legend
                // location item is always shown and enabled here.
                Shell.Window.SetToolVisibleEnable( Constants.MENU_LABELS_NUMERIC_LEGEND_LOCATION, this is ILegend, this is ILegend );
            }
        }

        #endregion

        #region MergeMenus()

        /// <remarks>
        /// This method is only called once on startup. It was separated from
        /// the constructor to avoid more complications with serialization,
        /// setting policyobjects and fixups
        /// </remarks>
        public void MergeMenus()
        {
            // The Format menu is configured before the Labels menu. A failure in either is
            // reported to the user, not thrown, and the Labels menu is skipped when the Format
            // menu fails.
            try
            {
                ConfigureFormatMenu();
                ConfigureLabelsMenu();
            }
            catch ( Exception ex )
            {
                Shell.SysMessage.DisplayErrorMessage ( ex ) ;
            }
        }

        #endregion

        #region UpdateChartMenu()

        /// <summary>
        /// Updates the chart menu.
        /// </summary>
        protected virtual void UpdateChartMenu()
        {
			// The line-styles check is touched only for line charts. For other policies it keeps
			// its previous state.
			if(this is ILineChart)
			{
				Shell.Window.SetToolChecked( Constants.MNU_CHART_USE_LINE_STYLES, ((ILineChart)this).UseLineStyles );
			}
			Shell.Window.SetToolChecked( Constants.MNU_CHART_BACKGROUND, UseBackgroundColor );
			// Gridlines count as opaque only at full transparency value: 1.0 checks the item and
			// 0.5 leaves it unchecked.
			Shell.Window.SetToolChecked( Constants.MNU_CHART_OPAQUE_GRIDLINES, BackgroundTransparency >= 1.0 );
        }

        #endregion

        #region UpdateLabelMenu()

        /// <summary>
        /// Updates the label menu.
        /// </summary>
        protected virtual void UpdateLabelMenu()
        {
        }

        #endregion

        #region UpdateLegendMenu()

        /// <summary>
        /// Updates the legend menu.
        /// </summary>
        protected virtual void UpdateLegendMenu()
        {
        }

        #endregion

        #region UpdateMenus()

        /// <summary>
        /// Updates the menus.
        /// </summary>
		public void UpdateMenus()
		{
			//-- Series Comparison Line check
			ISeriesComparisonLines seriesComparison = this as ISeriesComparisonLines ;
			// Policies with comparison lines refresh that check. Every other policy refreshes the
			// Excel link items instead.
			if ( seriesComparison != null )
				Shell.Window.SetToolChecked ( Constants.MENU_LABELS_BAR_SERIES_COMPARE_LINE, seriesComparison.ShowComparisonLines ) ;
			else
				UpdateLinkExcelMenuItems ( ) ;

			( ( EngineToolbarManager ) Shell.Window ).SetToolChecked( Constants.MENU_LABELS_BAR_LOCK_LABEL_POSITIONS, !labelsLocked );
			// The three virtual update hooks run while toolbar events are suppressed, and events
			// resume only after all three return. An exception in a hook would skip
			// ToolbarResumeEvents.
			Shell.Window.ToolbarSuppressEvents();
			UpdateChartMenu();
			UpdateLabelMenu();
			UpdateLegendMenu();
			Shell.Window.ToolbarResumeEvents();

			//-- Lock Labels
			( ( EngineToolbarManager ) Shell.Window ).SetToolEnabled( Constants.MENU_LABELS_BAR_LOCK_LABEL_POSITIONS, labelsLocked );
			// Clear Selection is enabled only while at least one segment is selected.
			Shell.Window.SetToolEnabled( Constants.MENU_LABELS_BAR_CLEAR_SELECTION, (selectedSegments.Count>0) );
		
            //-- Average Lines Checks
            IAverageLines averageLines = this as IAverageLines ;
            if ( averageLines!= null ) averageLines.CheckAverageLinesUI ( ) ;

            //-- Segment Links 
            ISegmentLinks segmentLinks = this as ISegmentLinks;
            // Unlink depends on the selected links and Remove All on every link. With no links at
            // all, both items are disabled.
            if ( segmentLinks != null )
            {
                Shell.Window.SetToolEnabled ( Constants.MENU_LABELS_SEGMENT_UNLINK, segmentLinks.SelectedSegmentLinksCount > 0 ) ;
                Shell.Window.SetToolEnabled ( Constants.MENU_LABELS_SEGMENT_REMOVE_ALL_LINES, segmentLinks.SegmentLinksCount > 0 ) ;
            }
        }

        #endregion
			
		#region ChartLayout

		/// <summary>
		/// Read-only access to the layout object that every margin and rectangle property below
		/// reads from.
		/// </summary>
		public ChartLayout ChartLayout
		{
			get
			{
				return chartLayout;
			}
		}

		#endregion

		/// <summary>
		/// The chart is recalculated first, then the resize is pushed onto the session undo stack
		/// with this policy and no extra data.
		/// </summary>
		public void UserResizedChart()
		{
			RecalculateChart();
			Session.UndoStack.Add(this, UndoOperationEnum.Resize_Chart, null);
		}

		#region SetDefaultLayoutMargins()

		
		/// <summary>
		/// Sets the margin layouts to international/american margins
		/// </summary>
		public virtual void SetDefaultLayoutMargins()
		{
			// The stored setting is cast to MarginsLayoutEnum without range checks before it is
			// applied.
			SetMarginsLayouts((MarginsLayoutEnum)Settings.Current.MarginsLayout);
		}

		#endregion

		#region SetMarginsLayouts(MarginsLayoutEnum layout)

		/// <summary>
		/// Set the margin layouts
		/// </summary>
		public virtual void SetMarginsLayouts(MarginsLayoutEnum layout)
		{
			// The margins layout is stored before the layout is reset to the defaults for this
			// chart type and the current size.
			chartLayout.MarginsLayout = layout;
			chartLayout.SetToDefault(this.ChartType, size);
		}

		#endregion

		#region AdjustChartLayoutToLegend()


		
		/// <summary>
		/// Adjust the chart layout to fit the new legend.
		/// </summary>
		public virtual void AdjustChartLayoutToLegend()
		{

		}
		#endregion
		#region UpdateMarginLines


		/// <summary>
		/// Given another layout we update the margins
		/// used 
		/// </summary>
		public void UpdateMarginLines(ChartLayout originalLayout)
		{
			// A null source layout leaves this layout untouched.
			if(originalLayout == null)
			{
				return;
			}
			// For a non-custom source, only the autofit flag is copied. The margin lines keep
			// their current values.
			if(!originalLayout.CustomLayout)
			{
				this.ChartLayout.LeftInnerMarginAutoAdjust = originalLayout.LeftInnerMarginAutoAdjust;
				return;
			}
			ResizeLine def=null;
			// Every margin line key in the source is looked up in this layout's MarginLines. This
			// layout must hold the same keys, and a missing key makes the indexer fail.
			foreach(ResizeLineEnum lineId in originalLayout.MarginLines.Keys)
			{
				def = originalLayout.MarginLines[lineId] as ResizeLine;
				(this.ChartLayout.MarginLines[lineId] as ResizeLine).PercentValue = def.PercentValue;
				this.ChartLayout.SetLinePct(def, (float)def.PercentValue);
			}
			this.ChartLayout.LeftInnerMarginAutoAdjust=originalLayout.LeftInnerMarginAutoAdjust;
			// Copying the source's lines makes this layout custom as well, whatever its earlier
			// CustomLayout value.
			this.ChartLayout.CustomLayout = true;
		}

		#endregion
		#region Margin 
		/// <summary>
		/// Determines whether we are using the top left as the anchor,
		/// or whether we default to using the center.  This is a flag to help
		/// the spreadsheet display of the chart.
		/// </summary>
		public bool IsTopLeftAnchored
		{
			// Always false, so the chart is always centre-anchored. The setter discards its value.
			get
			{
				return false;
			}
			set
			{
			}
		}
		/// <summary>
		/// Reads and writes the layout's own flag, so it always matches ChartLayout.CustomLayout.
		/// </summary>
		public bool CustomLayout
		{
			get 
			{
				return chartLayout.CustomLayout;
			}
			set
			{
                chartLayout.CustomLayout = value; 
			}
		}
		/// <summary>
		/// The margin values, plot area and chart rectangles are live reads from chartLayout, not
		/// copies held by the policy.
		/// </summary>
		public float RightInnerMarginChartValue
		{
			get { return chartLayout.RightInnerMarginChartValue; }
		}
		public float RightOuterMarginChartValue
		{
			get { return chartLayout.RightOuterMarginChartValue; }
		}
		public float BottomInnerMarginChartValue
		{
			get { return chartLayout.BottomInnerMarginChartValue; }
		}
		public float BottomOuterMarginChartValue
		{
			get { return chartLayout.BottomOuterMarginChartValue;}
		}
		public float LeftInnerMarginChartValue
		{
			get {return chartLayout.LeftInnerMarginChartValue;}
		}
		public float LeftOuterMarginChartValue
		{
			get {return chartLayout.LeftOuterMarginChartValue;}
		}
		public float TopInnerMarginChartValue
		{
			get {return chartLayout.TopInnerMarginChartValue;}
		}
		public float TopOuterMarginChartValue
		{
			get {return chartLayout.TopOuterMarginChartValue;}
		}
		public RectangleF ChartPlotAreaRect
		{
			get { return chartLayout.ChartPlotAreaRect; }
		}
		public RectangleF ChartRect
		{
			get { return chartLayout.ChartRect; }
		}
		public void SetChartLayout(bool isCustom,
									double xChartOriginPct,
									double yChartOriginPct,
									double xExtentPct,
									double yExtentPct,
									double rightColWidthPct, 
									double bottomRowWidthPct)
		{
			// Forwards all seven arguments unchanged, so their percent ranges follow whatever
			// ChartLayout.SetChartLayout accepts.
			chartLayout.SetChartLayout(isCustom,xChartOriginPct,yChartOriginPct,xExtentPct,yExtentPct,rightColWidthPct,bottomRowWidthPct);
		}
		#endregion
		#region FitTest Parameters
		/// <summary>
		/// False after SetDefaultFitTestParameters and true after SetCustomFitTestParameters.
		/// SetFitTestParameters copies the value from its source.
		/// </summary>
		public bool CustomFitTest
		{
			get { return customFitTestParameters; }
		}
		public void SetDefaultFitTestParameters ( FitTestParameters defaults )
        {
            // Clears the custom flag first, so values taken from the defaults object are never
            // reported as custom.
            customFitTestParameters = false;
            // The chart size is converted from HiMetric units to pixels and passed to the defaults
            // object before any of its values are copied.
            defaults.setChartSize(new SizeF(Conv.HiMetricsToPixel(Size.Width), Conv.HiMetricsToPixel(Size.Height)));
            fitTestFontSizeDecrement = defaults.PointSizeDecrement;
            fitTestFontSizeSpread    = defaults.PointSizeRange;
            fitTestMaximumFontSize   = defaults.PointSizeBegin;
            fitTestMinimumFontSize   = defaults.PointSizeEnd;
            fitTestQuotient          = defaults.Quotient;
            fitTestSmartPlaceMinimumFontSize = defaults.MinimumSmartPlacePointSize;
			fitTestIncludeBarTotalLabels = defaults.IncludeBarTotalLabels;
			// -1 marks maximumFontPoint as unset. It takes the default maximum only then, so a
			// value already present survives a reset to defaults.
			if(maximumFontPoint == -1)
			{
				maximumFontPoint = fitTestMaximumFontSize;
			}
        }

        public void SetFitTestParameters ( IFitTestParameters fitTestParams ) // sets from incoming IFitTestParameters object
        {
			// Copies every fit-test value, including the custom flag and maximumFontPoint, from
			// another parameter source such as another policy.
			customFitTestParameters = fitTestParams.CustomFitTest;
			fitTestFontSizeSpread = fitTestParams.FitTestFontSizeSpread;
			fitTestMaximumFontSize = fitTestParams.FitTestMaximumFontSize;
			fitTestMinimumFontSize = fitTestParams.FitTestMinimumFontSize;
			fitTestQuotient = fitTestParams.FitTestQuotient;
			fitTestFontSizeDecrement = fitTestParams.FitTestFontSizeDecrement;
			fitTestSmartPlaceMinimumFontSize = fitTestParams.FitTestSmartPlaceMinimumFontSize;
			fitTestIncludeBarTotalLabels = fitTestParams.FitTestIncludeBarTotalLabels;
			maximumFontPoint = fitTestParams.MaximumFontPoint;
        }

		public void SetCustomFitTestParameters(FitTestParameters fitParams)
		{
			fitTestFontSizeDecrement = fitParams.PointSizeDecrement;
			fitTestFontSizeSpread = fitParams.PointSizeRange;
			fitTestMaximumFontSize = fitParams.PointSizeBegin;
			// Unlike the default path, a custom setting always overwrites maximumFontPoint with
			// the new maximum font size.
			maximumFontPoint = fitTestMaximumFontSize;
			fitTestMinimumFontSize = fitParams.PointSizeEnd;
			fitTestQuotient = fitParams.Quotient;
			fitTestSmartPlaceMinimumFontSize = fitParams.MinimumSmartPlacePointSize;
			fitTestIncludeBarTotalLabels = fitParams.IncludeBarTotalLabels;
			// The custom flag is raised only after all the values have been copied.
			customFitTestParameters = true;
		}

		/// <summary>
		/// Writes go straight to the field and do not update maximumFontPoint.
		/// </summary>
		public int FitTestMaximumFontSize
        {
            set { fitTestMaximumFontSize = value; }
            get { return fitTestMaximumFontSize; }
        }
		#endregion
	}
}
