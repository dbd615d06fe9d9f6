/*
 * The code in this part of CP keeps the chart menus and toolbar tools in step with the current
 * chart policy and the session's undo stack. SetUpMainMenu drives a full refresh: RefreshMenus
 * sets label, frame and undo states, lets the policy merge its menus and sets item visibility,
 * then SetUpMainMenu sets edit, zoom and frame items and ends with UpdateMenus. Both refresh paths
 * suppress toolbar events while they change items and resume them at the end. The other methods
 * each handle one menu command (label tooltips, legend, segment-link mode, comparison lines,
 * resetting stacked-bar segment links), and some push an undo entry after recalculating.
 */
using System;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Wizard2004
{	
	/// <summary>
	/// Summary description for CP.
	/// </summary>
	public partial class CP
	{
		/// <summary>
		/// Last undo state sent to the Undo tool. It is null until the first
		/// EnableDisableUndoOptions call, and a null bool? boxes to null, so canUndo.Equals(null)
		/// is false and that first call always updates the tool.
		/// </summary>
		private bool? lastCanUndo;
		/// <summary>
		/// Last redo state sent to the Redo tool, with the same null-first behaviour as
		/// lastCanUndo.
		/// </summary>
		private bool? lastCanRedo;
		public bool borderStyleUpdating;
		public AreaStyleMuliselect selectedSegmentsStyle;
		public DataSetStyleMultiselect selectedDataSetSegmentsStyle;
		public AreaStyleMuliselect selectedAreaSeriesStyle;
		public SeriesLineStyleMultiselect selectedLineSeriesStyle;
		public AreaStyleMuliselect selectedBarStyle;
		public bool updatingMenuValues;
		public WizTimeLineSelectedStyle selectedTimelinesStyle;
		public WizMilestoneSelectedStyle selectedMilestonesStyle;
		public WizDateLine selectedDateLineStyle;
		private NumberFormat numberFormat;
		private List<NForDTE> numberFormatsForDates;
		private NumberFormatMerged numberFormatMerged;
		public LineStyleMultiselect selectedRegressionLineStyle;
		private static CP instance;
		public VoidDelegate OnSetSelectedGanttMenu;
		public VoidDelegate OnInitFormatSeriesMenu;
		public VoidDelegate OnInitSelectedSeriesMenu;
		public VoidDelegate OnInitFormatBarsMenu;
		public VoidDelegate OnInitSelectedBarsMenu;
        
        /// <summary>
		/// Change dispaly label strings according to required label style 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeLabelDisplay(string menuItemConst, bool isFromAddInRibbon)
		{
			// Constants that match no case are ignored and are not forwarded to ChartPolicy.
			switch(menuItemConst)
			{
				case ChartMenu.mnu_ShowStartToolTip:
				case ChartMenu.mnu_ShowEndToolTip:
				case ChartMenu.mnu_ShowLatestToolTip:
				case ChartMenu.mnu_ShowBothToolTip_ChartMenu:
				case ChartMenu.mnu_ShowBothToolTip_StatusBar:
				case ChartMenu.mnu_ShowEarliestDataToolTip:
				case ChartMenu.mnu_ShowEarliestDataToolTip_StatusBar:
				case ChartMenu.mnu_ShowLatestDataToolTip:
				case ChartMenu.mnu_ShowLatestDataToolTip_StatusBar:
				case ChartMenu.mnu_ShowNoneToolTip:
				case EngineMenu.mig_ShowEarliestDataToolTip:
				case EngineMenu.mig_ShowLatestDataToolTip:
				case EngineMenu.mig_ShowBothToolTips:
				case ChartMenu.mnu_ShowStartToolTip_UnFollowed:
				case ChartMenu.mnu_ShowEndToolTip_UnFollowed:
				case ChartMenu.mnu_ShowBothToolTip_UnFollowed:
				case ChartMenu.mnu_ShowBothToolTip_StatusBar_UnFollow:
				case ChartMenu.mnu_ShowEarliestDataToolTip_UnFollowed:
				case ChartMenu.mnu_ShowEarliestDataToolTip_StatusBar_UnFollow:
				case ChartMenu.mnu_ShowLatestDataToolTip_UnFollowed:
				case ChartMenu.mnu_ShowLatestDataToolTip_StatusBar_UnFollow:
				case EngineMenu.mig_ShowBothToolTips_UnFollowed:
					// For these commands only a ribbon click flips the tool's own check mark.
					// Every caller then passes the constant on to ChartPolicy.ChangeLabelDisplay.
					if (isFromAddInRibbon)
						Shell.Window.SetToolChecked(menuItemConst, !Shell.Window.IsToolChecked(menuItemConst));
					ChartPolicy.ChangeLabelDisplay(menuItemConst);
					break;

				// Showing both tooltips from the ribbon checks the start, end, earliest, latest
				// and both items and unchecks the none item. The related items then agree before
				// the policy changes the labels.
				case ChartMenu.mnu_ShowBothToolTip:
					if(isFromAddInRibbon)
					{
						Shell.Window.SetToolChecked(ChartMenu.mnu_ShowStartToolTip, true); 
						((EngineToolbarManager) Shell.Window).SetToolChecked(ChartMenu.mnu_ShowEndToolTip, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowStartToolTip, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowEndToolTip, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowLatestDataToolTip, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowEarliestDataToolTip, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowBothToolTips, true);
						Shell.Window.SetToolChecked(EngineMenu.mig_ShowNoneToolTip, false);
					}
					ChartPolicy.ChangeLabelDisplay(menuItemConst);
					break;

				// Choosing earliest from the ribbon unchecks the latest, start, end and both items
				// and leaves only earliest checked.
				case ChartMenu.mnu_ShowEarliestToolTip:
                    if (isFromAddInRibbon)
                    {
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowLatestToolTip, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowLatestDataToolTip, false);
                        ((EngineToolbarManager) Shell.Window).SetToolChecked(EngineMenu.mig_ShowLatestDataToolTip, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowStartToolTip, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowEndToolTip, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowBothToolTip, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowBothToolTip_ChartMenu, false);
                        Shell.Window.SetToolChecked(ChartMenu.mnu_ShowEarliestToolTip, true);
                    }
                    ChartPolicy.ChangeLabelDisplay(menuItemConst);
					break;
			}
		}

		
		/// <summary>
		/// This functions checks the appropriate wether to enable or disable undo redo options
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EnableDisableUndoOptions()
		{
			// Returns true when the undo tool, the redo tool or both were updated, and false when
			// neither state changed since the last call.
			bool isUndo = false;

			bool canUndo = Session.UndoStack.CanUndo;
			// For example, if lastCanUndo holds true and the stack still can undo, Equals is true
			// and the tool is left alone. If the stack becomes empty, the tool is disabled and
			// false is cached.
			if (!canUndo.Equals(lastCanUndo))
			{
				((EngineToolbarManager) Shell.Window).SetToolEnabled(EngineMenu.mig_Undo, canUndo, Session.UndoStack.UndoOpDescription, null);
				lastCanUndo = canUndo;
				isUndo = true;
			}

			bool canRedo = Session.UndoStack.CanRedo;
			if (!canRedo.Equals(lastCanRedo))
			{
				// Works like the undo branch, with the redo description passed as the tool's text.
				Shell.Window.SetToolEnabled(EngineMenu.mig_Redo, canRedo, Session.UndoStack.RedoOpDescription, null);
				lastCanRedo = canRedo;
				isUndo = true;
			}
			return isUndo;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConfigureChartMenu()
		{
            // Each group of items is both visible and enabled only when the policy implements the
            // matching interface. For example, a policy that is ISegmentLinks but not IChartStyle
            // hides Appearance and Captions and shows the four segment-link items.
            bool flag = (ChartPolicy is IChartStyle);
			
			Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_Appearance, flag, flag);
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_ChartCaptions, flag, flag);
			
			flag = (ChartPolicy is ISegmentLinks);
			Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_SegmentLinks, flag, flag);
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_MixedSourceDataLinks, flag, flag);
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_AssociatedCalcStatChartStyle, flag, flag);
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_IndividualSeriesDisplay, flag, flag);

            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_LineChartSettings, ChartPolicy is ILineChart, ChartPolicy is ILineChart);

            // The background colour item is always visible but is enabled only when the policy has
            // a background colour.
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_ChartBackgroundColor, true, ChartPolicy.ChartBackgroundColor != null);
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_CompareLines, ChartPolicy is ISeriesComparisonLines, ChartPolicy is ISeriesComparisonLines);
		}
				
		
		/// <summary>
		/// Update Menus
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshMenus()
		{
			// Suppress Events while the menu items are updated.
			Shell.Window.ToolbarSuppressEvents();

			// The chart labels item is forced visible and enabled, and Lock Labels mirrors the
			// policy's LabelsLocked flag.
			Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_ChartLabels, true, true);
            Shell.Window.SetToolChecked(ChartMenu.mnu_LockLabels, chartPolicy.LabelsLocked);			

            // FrameChart is checked here as the inverse of the layout's ViewChartFrame. SetUpMainMenu
            // overwrites it afterwards from ViewChartFrame itself, so in that path that value wins.
            Shell.Window.SetToolChecked(ChartMenu.mnu_FrameChart, !(chartPolicy.ChartLayout.ViewChartFrame));

			// update enabled status of undo redo option
			EnableDisableUndoOptions();
			// The policy merges its menus after the undo tools are set, and ConfigureChartMenu
			// then applies visibility to the merged items.
			ChartPolicy.MergeMenus();
			ConfigureChartMenu();
            SetSelectedNonLabelItemMenus();

			// Resume Updating events
			Shell.Window.ToolbarResumeEvents();			
		}
		
        /// <summary>
        /// SetUpMainMenu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUpMainMenu()
        {
            // RefreshMenus runs first, so the checks set below override anything it set for the
            // same items.
            RefreshMenus();
            Shell.Window.SetToolVisibleEnable(EngineMenu.mim_Edit, true, true);

            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_EditChart, true, true);

            bool asianEnabled = chartPolicy.EnableAsianFont;
            // Editing chart strings is shown and enabled only when the policy enables Asian fonts.
            Shell.Window.SetToolVisibleEnable(ChartMenu.mnu_EditChartStrings, asianEnabled, asianEnabled);

            Shell.Window.SetToolChecked(ChartMenu.mnu_ZoomArea, Session.ChartView.ResizeMode);
            Shell.Window.SetToolChecked(ChartMenu.mnu_FrameChart, chartPolicy.ChartLayout.ViewChartFrame);
            // UpdateMenus runs last, so the policy's own menu state and the selected-item menus
            // are applied after the main items.
            UpdateMenus();
        }

        /// <summary>
        /// Initialize Menu items in the Chart Menu
        /// Disable/Enable menu items based on chart type
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateMenus()
        {
            ((EngineToolbarManager)Shell.Window).ToolbarSuppressEvents();
            
            // The order is the policy's menus, then the label manager's context items, then the
            // selected-item menus and the axis-visibility menus.
            ChartPolicy.UpdateMenus();

            ChartPolicy.LabelManager.UpdateContextMenuItems();
            SetSelectedNonLabelItemMenus();           
            SetAxisVisibilityMenus();
            Shell.Window.ToolbarResumeEvents();
        }

        /// <summary>
        /// ToggleLegend
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleLegend()
		{
			// Policies that do not implement ILegend ignore the command.
			ILegend legend = chartPolicy as ILegend;
			
			if(legend == null)
				return;
			
			legend.HideShowLegendItem();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MenuToggleSegmentLineMode()
		{
			ISegmentLinks segmentLink = chartPolicy as ISegmentLinks;
			
			if(segmentLink == null)
				return;
			
			// Switches the link mode to the opposite of the current InLinkSegmentMode.
			segmentLink.ChangeSegmentLinkMode(!segmentLink.InLinkSegmentMode);
		}
		
		
		/// <summary>
		/// For view tha have comparison lines options 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowAutomaticSegmentLinks()
		{
			// Only comparison-line policies flip ShowComparisonLines. The recalculation and the
			// undo entry tagged as segment-link style happen for any policy.
			if(chartPolicy is ISeriesComparisonLines)
				(chartPolicy as ISeriesComparisonLines).ShowComparisonLines = !(chartPolicy as ISeriesComparisonLines).ShowComparisonLines;
				
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
		}
		
		
		/// <summary>
		/// Clear selected Segment Links for VA2
		/// reset the segment Lines with VA1 style  for VA1
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MenuResetSegmentLink(bool resetAll)
		{
			// Only stacked bar policies are handled. Any other policy does nothing and records no
			// undo entry.
			StackedBarChartPolicy stackedBarChart = chartPolicy as StackedBarChartPolicy;
			
			if (stackedBarChart != null)
			{
				// Links to delete are collected here and removed after the loop, so SegmentLinks
				// is not changed while foreach enumerates it.
				ArrayList l_removeA    = new ArrayList();
				
				if(stackedBarChart.SegmentLinks.Count > 0)
				{					
					// Selected links, or every link when resetAll is set, get the chart's default
					// segment-link line style. Manual links are then removed, but only when
					// resetAll is set.
					foreach(SegmentLink l_segmentLink in stackedBarChart.SegmentLinks)
					{
						// With resetAll false only selected links are restyled and none are
						// removed. With resetAll true every link is restyled and manual links are
						// also deleted.
						if(l_segmentLink.Selected || resetAll)
						{
							l_segmentLink.SegmentLinkStyle = stackedBarChart.SegmentLinksLineStyle;
							if(resetAll && l_segmentLink.ManualLink)
								l_removeA.Add(l_segmentLink);
						}
					}	
					
					if(l_removeA.Count > 0)
					{
						foreach(SegmentLink l_segmentToRemove in l_removeA)
							stackedBarChart.SegmentLinks.Remove(l_segmentToRemove);
					}	
				}
				// Runs even when the chart had no links, so a reset always adds an undo entry. It
				// then unchecks the segment-link format item.
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
				Shell.Window[ChartMenu.mnu_FormatChartMenu_SegmentLink].Checked = false;
			}			
		}
	}
}
