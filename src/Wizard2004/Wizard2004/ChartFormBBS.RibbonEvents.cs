/*
 * Routes ribbon command strings for the chart editor form to actions on the shared chartPolicy,
 * the controller reached through CP.Controller, and baseForm. A command arrives as
 * "Command%argument": PriravioChartRibbonCommands splits it on '%', runs the matching case, and
 * then activates the window unless the caller or a dialog-opening case set the flag. Commands that
 * change chart state often push an undo entry and refresh the ribbon. The two gallery initializers
 * build items whose Tag uses the same "Command%argument" form, and mark as checked the item that
 * matches the current policy. After an undo or redo, Session_UndoRedoChanged refreshes the ribbon
 * for selected operation kinds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using SYROREL.Utils.Debugging;
using RenreTra;


namespace Wizard2004
{
    public partial class ChartFormBBS : Form, IAppWindow, IChartForm
    {
		//*************************************************************************
		//*  Command Name:  OpenLabelManager()
		//*  Chapter:  BaseForm
		//*  Section:  Method
		//*  Purpose:  This method opens LabelManager.
		//*  Syntax:  OpenLabelManager()
		//*  Return Value:  void
		//*************************************************************************
		private void OpenLabelManager()
		{
			HideMiniToolbars();
			// The same args object is passed to OnShowTaskPane and then read back, so whoever
			// handles the event reports the pane it showed through e.Control; the second
			// constructor argument is false.
			ShowTaskPaneEventArgs e = new ShowTaskPaneEventArgs(TaskPaneEnum.LabelManager, false);
			OnShowTaskPane(e);

			// If no handler supplied a control, the label manager is not opened. A control of
			// another type reaches baseForm as null through the as cast.
			if (e.Control != null)
			{
				baseForm.OpenLabelManager(e.Control as LabelManagerCtrl2);
			}
		}
		//*************************************************************************
		//*  Command Name:  Group()
		//*  Chapter:  BaseForm
		//*  Section:  Method
		//*  Purpose:  This method groups/ungroups selected objects
		//*  Syntax:  Group()
		//*  Return Value:  void
		//*************************************************************************
		private void Group(bool Regroup)
		{
			// Regroup true sets the output format string to "WMF", and false sets it to
			// "PowerPoint". The format is assigned before CloseEditor runs.
			chartPolicy.OutputFormat = Regroup ? "WMF" : "PowerPoint";
			CloseEditor();
		}
		//*************************************************************************
		//*  Command Name:  DeleteChartForm()
		//*  Chapter:  BaseForm
		//*  Section:  Method
		//*  Purpose:  This method deletes the mekko chart
		//*  Syntax:  DeleteChartForm()
		//*  Return Value:  void
		//*************************************************************************
		private void DeleteChartForm()
		{
			// Delete, cut and copy each close the editor first and only then act on the shape.
			CloseEditor();
			DeletePriravioShape();
		}
		//*************************************************************************
		//*  Command Name:  CutChartForm()
		//*  Chapter:  BaseForm
		//*  Section:  Method
		//*  Purpose:  This method cuts this Form to the cut buffer.
		//*  Syntax:  CutChartForm()
		//*  Return Value:  void
		//*************************************************************************
		private void CutChartForm()
        {
			CloseEditor();
			CutPriravioShape();
        }
		//*************************************************************************
		//*  Command Name:  CopyChartForm()
		//*  Chapter:  BaseForm
		//*  Section:  Method
		//*  Purpose:  This method copies this Form to the cut buffer.
		//*  Syntax:  CopyChartForm()
		//*  Return Value:  void
		//*************************************************************************
		private void CopyChartForm()
        {
			CloseEditor();
			CopyPriravioShape();
        }
		//*************************************************************************
		//*  GetZoomPercentage
		//*  Purpose:  This method will return the true Zoom factor, given the 
		//*            input specified in the Ribbon.
		//*
		//*  ARGUMENT
		//*   percent - string that is the value specified in the drop down.
		//*  RETURN VALUE
		//*   Returns a double that represents the zoom percentage as a fraction,
		//*   i.e 50% zoom will return 0.50.
		//*************************************************************************
		private double GetZoomPercentage(string percent)
		{
			// Only the first three characters are kept before converting, so "100%" becomes "100"
			// and yields 1.0. A string shorter than three characters makes Substring throw
			// ArgumentOutOfRangeException.
			percent = percent.Substring(0, 3);
			return System.Convert.ToDouble(percent) / 100;
		}
		//*************************************************************************
		//*  Command Name:  MekkoChartRibbonCommands
		//*  Chapter:  BaseFormBBS
		//*  Section:  Method
		//*  Purpose:  This method handles all the click events from the new
		//*            devexpress ribbon.
		//*  Syntax:  MekkoChartRibbonCommands(Command)
		//*            - Command  == A command string, command passed on to menu code
		//*  Return Value:  void
		//*************************************************************************
		public void PriravioChartRibbonCommands(string Command, bool doNotAcivateChartWindow = false)
		{
			// Splitting on '%' turns "Zoom%100" into parms[0] "Zoom" and parms[1] "100". Cases
			// that read parms[1] without a length check (Zoom, ColorStyle, ShadesPalettes,
			// ChartType) throw IndexOutOfRangeException if no argument was sent.
			string[] parms = Command.Split(new char[] { '%' });
			string sCommand = parms[0];

			// A command that matches no case does nothing here but still reaches the Activate step
			// at the end.
			switch (sCommand)
			{
				#region Margin
                case "Zoom":
                    // Zoom applies the factor, updates the scroll bars for the new size and
                    // records a ZoomMove undo entry. ZoomMove is one of the kinds that
                    // RefreshRibbonAfterUndoRedo refreshes for.
                    chartDisplay.SetZoomPercentage(GetZoomPercentage(parms[1]));
                    ShowHideScrollBars();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.ZoomMove);
                    break;
				#endregion Margin

				#region Home Menu
                case "AxesLayoutToggle":
		            // Axis layout commands pass a menu command name to the controller and then
		            // refresh the ribbon, so its toggle states reflect the new layout.
		            CP.Controller.Execute("menuChartAxesOrientationToggle");
                    RefreshMekkoRibbon();
                    break;
                case "AxesLayoutVertical":
					CP.Controller.Execute("menuChartAxesOrientationVertical");
					RefreshMekkoRibbon();
					break;
				case "AxesLayoutHorizontal":
					CP.Controller.Execute("menuChartAxesOrientationHorizontal");
					RefreshMekkoRibbon();
					break;
				case "AxesLayoutSwapYAxis":
					CP.Controller.Execute("menuYAxisSideSwap");
					RefreshMekkoRibbon();
					break;
				case "AxesLayoutReverseXAxis":
					CP.Controller.Execute("menuReverseXAxis");
					RefreshMekkoRibbon();
					break;
				case "ColorsFromSpreadsheet":
					// Each of these three toggles changes a setting, recalculates the chart,
					// pushes an undo entry of the matching kind and refreshes the ribbon. All
					// three undo kinds are in the refresh list of RefreshRibbonAfterUndoRedo.
					CP.Controller.MenuApplyCellColorsFromSpreadsheet();
					chartPolicy.RecalculateChart();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.ColorFromSpreadSheet);
					RefreshMekkoRibbon();
					break;
				case "UseLineStyles":
					CP.Controller.MenuUseLineStylesChecked();
					chartPolicy.RecalculateChart();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.UseLineStyles);
					RefreshMekkoRibbon();
					break;
			    case "UseChartBackground":
					CP.Controller.MenuUseChartBackground();
					chartPolicy.RecalculateChart();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.UseChartBackground);
					RefreshMekkoRibbon();
					break;
				// Paired case labels send both the long and the short command name to the same
				// label display change. These cases go through baseForm and do not refresh the
				// ribbon here.
				case "LabelsShowAll":
				case "ShowAll":
					baseForm.ChangeLabelDisplay("menuLabelsShowAll");
					break;
				case "LabelsHideAll":
				case "HideAll":
					baseForm.ChangeLabelDisplay("menuLabelsHideAll");
					break;
				case "LabelsShowFirstBarOnly":
				case "ShowFirstBarOnly":
					baseForm.ChangeLabelDisplay("menuLabelsShowFirstBarOnly");
					break;
				case "LabelsShowLastBarOnly":
				case "ShowLastBarOnly":
					baseForm.ChangeLabelDisplay("menuLabelsShowLastBarOnly");
					break;
				case "LabelsShowOutside":
				case "ShowAllOutside":
					baseForm.ChangeLabelDisplay("menuLabelsShowOutside");
					break;
				case "ShowLinesSeriesText":
				case "ShowSeriesText":
					// Segment value commands pass true and the menu name to the controller, then
					// refresh the ribbon.
					CP.Controller.MenuSegmentValueChanged(true, "menuShowSeriesText");
					RefreshMekkoRibbon();
					break;
				case "ShowLinesValueAndText":
				case "ShowValueAndText":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowValueAndText");
					RefreshMekkoRibbon();
					break;
				case "ShowLinesValues":
				case "ShowValues":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowValues");
					RefreshMekkoRibbon();
					break;
				case "ShowValueOnly":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowValueOnly");
					RefreshMekkoRibbon();
					break;
				case "ShowPercentOnly":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowPercentOnly");
					RefreshMekkoRibbon();
					break;
				case "ShowValueAndPercent":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowValueAndPercent");
					RefreshMekkoRibbon();
					break;
				case "NumberOnly":
					CP.Controller.MenuSegmentValueChanged(true, "menuNumberOnly");
					RefreshMekkoRibbon();
					break;
				case "PercentOnly":
					CP.Controller.MenuSegmentValueChanged(true, "menuPercentOnly");
					RefreshMekkoRibbon();
					break;
				case "NumberAndPercent":
					CP.Controller.MenuSegmentValueChanged(true, "menuNumberAndPercent");
					RefreshMekkoRibbon();
					break;
				case "ShowLineSegmentValues":
					CP.Controller.MenuSegmentValueChanged(true, "menuShowLineSegmentValues");
					RefreshMekkoRibbon();
					break;
				case "ShowNetLineSegmentValues":
					// Net line values go through Execute with a menu name instead of
					// MenuSegmentValueChanged.
					CP.Controller.Execute("menuIncludeNetLineValues");
					RefreshMekkoRibbon();
					break;
                case "ShowMSCustomLabel":
                    baseForm.ChangeLabelDisplay("menuShowMSCustomLabel");
                    break;
                case "ShowMSDate":
                    baseForm.ChangeLabelDisplay("menuShowMSDate");
                    break;
                case "ShowTLCustomLabel":
                    baseForm.ChangeLabelDisplay("menuShowTLCustomLabel");
                    break;
                case "ShowTLDuration":
                    baseForm.ChangeLabelDisplay("menuShowTLDuration");
                    break;
                case "ShowTLEndDate":
                    baseForm.ChangeLabelDisplay("menuShowTLEndDate");
                    break;
                case "ShowTLStartDate":
                    baseForm.ChangeLabelDisplay("menuShowTLStartDate");
                    break;
                case "ShowGanttAll":
                    baseForm.ChangeLabelDisplay("menuShowGanttAll");
                    break;
                case "HideGanttAll":
                    baseForm.ChangeLabelDisplay("menuHideGanttAll");
                    break;
				case "ModifiedLabels":
					// The modified-label and fit test commands call the controller directly, with
					// no ribbon refresh and no undo entry in this method.
					CP.Controller.SelectModifiedLabels();
					break;
				case "SelectedLabels":
					CP.Controller.RestoreSelectedModifiedLabels();
					break;
				case "RestoreModified":
					CP.Controller.RestoreAllModifiedLabels();
					break;
				case "LockUnlockFitTest":
					CP.Controller.AutoRecalFitTest();
					break;
				case "RunFitTest":
					CP.Controller.RunBestFitFont();
					break;
				#endregion Home Menu

				#region Insert Menu
				case "FormatNumbers":
					// Cases that open a dialog or pane set doNotAcivateChartWindow, which skips
					// the Activate call at the end so the form does not take focus back from what
					// was just opened.
					doNotAcivateChartWindow = true;
					// The Numbers and Chart tabs open after DeselectAll, while FormatBars and
					// FormatSeries keep the current selection.
					DeselectAll();
                    baseForm.ShowFormatChartDlg(FormatChartTabs.Numbers);
					break;

				case "FormatChart":
					doNotAcivateChartWindow = true;
					DeselectAll();
                    baseForm.ShowFormatChartDlg(FormatChartTabs.Chart);
					break;
				case "FormatBars":
					doNotAcivateChartWindow = true;
                    baseForm.ShowFormatBars(FormatBarTabs.Bars);
					break;
				case "FormatSeries":
					doNotAcivateChartWindow = true;
                    baseForm.ShowFormatSeries(FormatSeriesTabs.Series);
					break;
				case "FormatAxes":
					doNotAcivateChartWindow = true;
					// A current Axis selection is kept for the axes dialog; any other selection is
					// cleared first.
					if (SelectedObject is Axis)
					{
					}
					else
						DeselectAll();
                    baseForm.MenuShowFormatAxes(FormatAxesTabs.Axis);
					break;
				case "EditChartData":
					doNotAcivateChartWindow = true;
					EditChartData();
					break;
				case "OpenLabelManager":
					doNotAcivateChartWindow = true;
					OpenLabelManager();
					break;
				#endregion Insert Menu

				#region Auto Smart Place Menu
				case "SmartPlaceAllUnplaced":
					CP.Controller.Execute("menuSmartPlaceAllUnplaced");
					break;
				case "AnnotateAllUnplaced":
					CP.Controller.Execute("menuAnnotateAllUnplaced");
					break;
				case "PlaceAllManual":
					CP.Controller.Execute("menuPlaceAllManual");
					break;
				case "SelectAllLabels":
					CP.Controller.Execute("menuSelectAllLabels");
					break;
				#endregion Auto Smart Place Menu

				#region File Menu
				case "OpenFullEditor":
					OpenFullEditor();
					break;
				case "CloseChartEditor":
					// An optional second part sets the output format before the editor closes, so
					// "CloseChartEditor%WMF" assigns "WMF". Without that part, the current format
					// is left unchanged.
					if (parms.Length > 1)
						chartPolicy.OutputFormat = parms[1];
					CloseChartEditor();
					break;
				#endregion File Menu

				#region Design Menu
				case "ApplyTheme":
					// The theme click handler is called directly with a null sender and null args.
					// Convert does the same, refreshes the ribbon, and then runs the best-fit font
					// step.
					baseForm.menuApplyTheme_ItemClick(null, null);
					RefreshMekkoRibbon();
					break;
				case "Convert":
					baseForm.menuApplyTheme_ItemClick(null, null);
					RefreshMekkoRibbon();
					CP.Controller.RunBestFitFont();
					break;
				case "ResetCustomColors":
					CP.Controller.ResetChartCustomColors();
					break;
				#endregion Design Menu

				#region ChartScale Menu
				case "ChartProperties":
					baseForm.ShowProperties();
					break;
				#endregion ChartScale Menu

				#region Action Menu
				case "LinkToExcel":
					// The Excel link commands call Refresh on this form afterwards; opening the
					// linked file does not.
					baseForm.LinkToExcel();
					Refresh();
					break;
				case "LinkToExcelRange":
					baseForm.LinkToSelectedRange();
					Refresh();
					break;
				case "RefreshLink":
					baseForm.RefreshLinkToExcel();
					Refresh();
					break;
				case "ExcelAutoUpdate":
					baseForm.AlterExcelAutoUpdate();
					Refresh();
					break;
				case "RemoveLink":
					baseForm.RemoveLinkToExcel();
					Refresh();
					break;
				case "OpenLinkedFile":
					baseForm.OpenLinkToExcel();
					break;
                case "ResetMargins":
                    baseForm.ResetMargins();
                    break;
                case "SetNarrowMargins":
                    baseForm.SetNarrowMargins();
                    break;
                case "HideShowMargins":
                    baseForm.HideShowMargins();
                    break;
                case "Undo":
                    // Undo and Redo are handed to Session with the operation name as the argument.
                    Session.ChartPolicyUndo("Undo");
                    break;
                case "Redo":
                    Session.ChartPolicyRedo("Redo");
                    break;
				#endregion Action Menu

				#region GrowthLine Menu
				case "InsertGrowthLine":
					CP.Controller.MenuInsertGrowthLines();
					break;

				case "RestoreAllGrowthLines":
					CP.Controller.Execute("menuRestoreAllGrowthLines");
					break;
				case "RemoveAllGrowthLines":
					CP.Controller.Execute("menuRemoveAllGrowthLines");
					break;
				#endregion GrowthLine Menu

				#region AverageLine Menu
				case "InsertAverageLine":
					// Insertion only happens for policies that implement IAverageLines. Otherwise
					// break leaves the switch, and the window is still activated.
					if (!(chartPolicy is IAverageLines))
						break;

					// The dimension starts as X. If the Y axis exists and has series, its
					// dimension is used; otherwise the Y2 axis is tried the same way. For example,
					// an empty Y axis with a Y2 axis that has series uses the Y2 dimension, and if
					// neither axis has series, X stays.
					DimensionEnum dimension = DimensionEnum.X;
					LinearAxis defaultAxis = null;
					if (chartPolicy is ILinearYAxis)
						defaultAxis = (chartPolicy as ILinearYAxis).YAxis;
					if (defaultAxis != null && defaultAxis.HasSeriesAssigned)
						dimension = defaultAxis.Dimension;
					else
					{
						if (chartPolicy is ILinearY2Axis)
							defaultAxis = (chartPolicy as ILinearY2Axis).Y2Axis;
						if (defaultAxis != null && defaultAxis.HasSeriesAssigned)
							dimension = defaultAxis.Dimension;
					}

					(chartPolicy as IAverageLines).InsertAverageLine(dimension);
					break;

				case "RestoreAllAvrgLines":
					CP.Controller.Execute("menuRestoreAllAverageLines");
					break;
				case "RemoveAllAvrgLines":
					CP.Controller.Execute("menuRemoveAllAverageLines");
    				break;
				#endregion AverageLine Menu

                #region VerticalLine Menu
                case "InsertVerticalLine":
                    if (!(chartPolicy is IVerticalLines))
                        break;

                    // The vertical line is placed at the mouse position that the chart view
                    // reports, with true as the second argument, and only for policies that
                    // implement IVerticalLines.
                    PointF CursorPosition = Session.ChartView.GetChartMousePosition();
                    (chartPolicy as IVerticalLines).InsertVerticalLine(CursorPosition, true);
                    break;

                case "RestoreAllVerticalLines":
                    CP.Controller.Execute("menuRestoreAllVerticalLinesContext");
                    break;
                case "RemoveAllVerticalLines":
                    CP.Controller.Execute("menuRemoveAllVerticalLinesContext");
                    break;
                #endregion VerticalLine Menu

                #region BarComparisonLine Menu
                case "InsertBarComparisonLines":
                    CP.Controller.MenuInsertBarComparisonLines();
                    break;
                case "RemoveAllBarComparisonLines":
                    CP.Controller.Execute("menuRemoveAllBarComparisonLines");
                    break;
                case "RestoreAllBarComparisonLines":
                    CP.Controller.Execute("menuRestoreAllBarComparisonLines");
                    break;
                #endregion BarComparisonLine Menu

                #region BarComparisonLine Menu
                case "InsertSegmentComparisonLines":
                    CP.Controller.MenuInsertSegmentComparisonLines();
                    break;
                case "RemoveAllSegmentComparisonLines":
                    CP.Controller.Execute("menuRemoveAllSegmentComparisonLines");
                    break;
                case "RestoreAllSegmentComparisonLines":
                    CP.Controller.Execute("menuRestoreAllSegmentComparisonLines");
                    break;
                #endregion BarComparisonLine Menu

                #region Format Chart
                case "NormativeBand":
                    // These cases open the format chart dialog on a given tab through
                    // MenuFormatChart. AverageLines uses ShowFormatChartDlg instead, and only for
                    // policies with IAverageLines.
                    baseForm.MenuFormatChart(FormatChartTabs.FitTest);
                    break;
                case "RegressionLines":
                    baseForm.MenuFormatChart(FormatChartTabs.Regression);
                    break;
                case "GrowthShare":
                    baseForm.MenuFormatChart(FormatChartTabs.Forecast);
                    break;
                case "QuadrantLines":
                    baseForm.MenuFormatChart(FormatChartTabs.ReferenceLine);
                    break;
                case "AverageLines":
                    if (!(chartPolicy is IAverageLines))
                        break;
                    baseForm.ShowFormatChartDlg(FormatChartTabs.AverageLines);
                    break;
                #endregion

                #region Format Gantt
                case "Headers":
                    baseForm.MenuFormatGanttHeaders();
                    break;
                case "Gridlines":
                    baseForm.MenuFormatGanttGridlines();
                    break;
                #endregion

                #region Design/Colors
                case "ColorStyle":
					// ColorStyle sets the style named in parms[1], refreshes the ribbon and
					// rebuilds the color style gallery so its checked item follows the new
					// ChartStyle. ShadesPalettes sets the theme and only refreshes the ribbon.
					CP.Controller.ChangeChartStyle(parms[1]);
					RefreshMekkoRibbon();
					InitColorStyleGallery();
					break;
				case "ShadesPalettes":
					CP.Controller.SetTheme(parms[1]);
					RefreshMekkoRibbon();
					break;
				#endregion Design/Colors
                #region Legend
                case "ShowHideLegend":
                    baseForm.ChangeLabelDisplay("menuShowLegend");
                    break;
                case "FormatLegend":
                    doNotAcivateChartWindow = true;
                    if (SelectedObject is Legend)
                    { }
                    else
                        DeselectAll();
                    baseForm.MenuShowFormatLegend();
                    break;
                #endregion
				#region ChartType
				case "ChartType":
					// Tags built by InitChartTypesGallery have the form "ChartType%" plus a
					// GeneralizedType name, so parms[1] is parsed back into the enum by name. A
					// name that is not a member makes Enum.Parse throw ArgumentException.
					ChangeChartType((GeneralizedType)Enum.Parse(typeof(GeneralizedType), parms[1]));
					RefreshMekkoRibbon();
					break;
				// Named chart type commands map directly to a GeneralizedType. Unlike the
				// ChartType case, they do not refresh the ribbon here.
				case "Marimekko":
					ChangeChartType(GeneralizedType.Marimekko);
					break;
				case "Bar_Mekko":
					ChangeChartType(GeneralizedType.BarMekko);
					break;
				case "Stacked_Bar":
					ChangeChartType(GeneralizedType.Stacked);
					break;
				case "_100Pct_Stacked_Bar":
					ChangeChartType(GeneralizedType._100PctStacked);
					break;
				case "Cluster_Bar":
					ChangeChartType(GeneralizedType.Cluster);
					break;
				case "Cascade":
					ChangeChartType(GeneralizedType.Cascade);
					break;
				case "Area":
					ChangeChartType(GeneralizedType.Area);
					break;
				case "_100Pct_Area":
					ChangeChartType(GeneralizedType._100PctArea);
					break;
				case "Pie":
					ChangeChartType(GeneralizedType.Pie);
					break;
				case "Line":
					ChangeChartType(GeneralizedType.Line);
					break;
				case "Bubble":
				case "XY_Linear_Bubble":
					ChangeChartType(GeneralizedType.XY_Linear_Bubble);
					break;
				case "Growth_Growth":
					ChangeChartType(GeneralizedType.Growth_Growth);
					break;
				case "Growth_Share":
					ChangeChartType(GeneralizedType.Growth_Share);
					break;
				case "ROS_ROA_vs_RMS":
					ChangeChartType(GeneralizedType.ROS_ROA_vs_RMS);
					break;
				case "Scatter":
				case "XY_Linear_Scatter":
					ChangeChartType(GeneralizedType.XY_Linear_Scatter);
					break;
				case "Gantt":
					ChangeChartType(GeneralizedType.Gantt);
					break;
				case "Relative_Gantt":
					ChangeChartType(GeneralizedType.Relative_Gantt);
					break;
				#endregion ChartType

				#region AndGantt
                case "CheckSpelling":
                    baseForm.CheckSpelling();
                    break;
                case "RemoveAllSegmentLinks":
                    CP.Controller.Execute("menuRemoveAllManualSegmentLinks");
                    break;
                case "HideShowManualLinksConnector":
                    // Toggling the segment line mode refreshes the ribbon and then raises a task
                    // pane request for TaskPaneEnum.None.
                    CP.Controller.MenuToggleSegmentLineMode();
                    RefreshMekkoRibbon();
                    OnShowTaskPane(TaskPaneEnum.None);
                    break;
                case "RestoreAllSegmentLinks":
                    CP.Controller.Execute("menuRestoreSegmentLinkFormatting");
                    break;
                case "ShowAutomaticSegmentLinks":
                    CP.Controller.ShowAutomaticSegmentLinks();
                    break;
				#endregion AndGantt

				#region LayoutStyle
				case "TransposeChart":
					//toggle the transpose flag
					chartPolicy.TransposeData = !chartPolicy.TransposeData;

					//create a new data array, transposing all data with Category Names
					chartPolicy.ChartDataArray = chartPolicy.ChartDataArray.TransposeChartDataArrayPlusOneRow();

					//notify the chart that the data array has changed
					chartPolicy.UpdateChartObjects();

					//clear out and recreate all data structures
					chartPolicy.RecalculateChart();

                    // The undo entry is pushed only after the flag, data array, chart objects and
                    // recalculation have all been updated in that order.
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.TransposeChart);
					break;
				#endregion LayoutStyle
			}

			// This runs after every case, including unknown commands, unless the caller passed
			// true or a dialog case set the flag.
			if (!doNotAcivateChartWindow)
				Activate();
		}
		//*************************************************************************
		//*  ChangeChartType()
		//*    This method will change the type of chart.
		//*  ARGUMENT
		//*   newType - GeneralizedType - a type to change
		//*  RETURN VALUE
		//*   none
		//*************************************************************************
		protected void ChangeChartType(GeneralizedType newType)
		{
			// Task panes are closed before baseForm switches the chart type.
			CloseTaskPanes();
            baseForm.SelectChartType(newType);
		}
		//*************************************************************************
		//*  ShowAndLogErrorMessage()
		//*  Purpose:  Log the error message and show a friendly error message
		//*  ARGUMENT
		//*  ex - the exception 
		//*  message - A friendly message to show
		//*  RETURN VALUE
		//*   void
		//*************************************************************************
		internal void ShowAndLogErrorMessage(Exception ex, string message)
		{
			// The exception is logged under "MainForm", and the user sees only the given message,
			// shown with SessionUI.MainWindow as its window.
			Logger.LogError("MainForm", ex);
			RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, message);
		}
		//*************************************************************************
		//*  paletteForDisplay
		//*   property that returns the palette name for displaying in UI
		//*************************************************************************
		public string paletteForDisplay
		{
			get
			{
				// Each read asks baseForm again; the name is not cached here.
				return baseForm.getPaletteNameForDisplay();
			}
		}
		//*************************************************************************
		//*  Method:  InitColorStyleGallery()
		//*  Purpose: This method will initialize the "Color Style" gallery
		//*           definded in Home Ribbon Tab. 
		//*           Gallery control is just initialized with some persistently defined "Color Style" values.
		//*  ARGUMENT: none
      //*    none
		//*  RETURN VALUE
		//*   void
		//*************************************************************************
		public void InitColorStyleGallery()
		{
			// With no chart policy, the gallery is left as it was.
			if (chartPolicy == null)
			{
				return;
			}
			//begin init
			gddChartColorStyle.Gallery.BeginUpdate();
			// BeginUpdate is called before the try and EndUpdate after the catch, so the update is
			// closed even if building an item throws. An exception stops the loop and keeps the
			// items added up to that point.
			try
			{
				//clear previous items
				gddChartColorStyle.Gallery.Groups[0].Items.Clear();
				gddChartColorStyle.Gallery.DrawImageBackground = false;
				gddChartColorStyle.Gallery.ImageSize = new System.Drawing.Size(89, 14);
				gddChartColorStyle.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
				gddChartColorStyle.Gallery.ItemImagePadding = new DevExpress.Skins.SkinPaddingEdges(0);
				gddChartColorStyle.Gallery.ItemTextPadding = new DevExpress.Skins.SkinPaddingEdges(0);
				// There is one row per color style and the scroll bar is hidden, so the row count
				// grows with SessionUI.chartColorStyles.
				gddChartColorStyle.Gallery.RowCount = SessionUI.chartColorStyles.Count;
				gddChartColorStyle.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
				//create all items
				for (int i = 0; i < SessionUI.chartColorStyles.Count; i++)
				{
					DevExpress.XtraBars.Ribbon.GalleryItem galItem = new DevExpress.XtraBars.Ribbon.GalleryItem();
					// Each style's first key has the form "command%caption": strTag[0] selects the
					// checked-state rule below, and strTag[1] is the caption. A key without '%'
					// makes strTag[1] throw, which ends the loop through the catch.
					string[] strTag = SessionUI.chartColorStyles[i].Keys[0].Split('%');// the first part is the command, the second is the caption
					galItem.Caption = strTag[1];
					// The image comes from the first value of the same entry whose first key
					// supplied the caption, and that key is also stored whole as the item's Tag.
					galItem.Image = SessionUI.chartColorStyles[i].Values[0];
					//the item tag is used to keep command string info
					galItem.Tag = SessionUI.chartColorStyles[i].Keys[0];
					//to mark a checked state, keep in mind the command type
					switch (strTag[0])
					{
						// A Default Palette or Black and White caption is checked when ChartStyle
						// matches that style. Any other ColorStyle caption is checked when
						// ChartStyle is ShadesOfOneColor.
						case "ColorStyle":
							if (strTag[1] == Resources.Default_Palette)
							{
								galItem.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.DefaultPalette);
							}
							else if (strTag[1] == Resources.Black_and_White)
							{
								galItem.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.BlackAndWhite);
							}
							else
							{
								galItem.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.ShadesOfOneColor);
							}
							break;
						case "ShadesPalettes":
							// ShadesPalettes items can only be checked while ChartStyle is
							// DefaultPalette. The Default Palette caption also matches when
							// PaletteName is "Default" or the display name equals it; any other
							// caption must equal PaletteName exactly.
							if (chartPolicy.ChartStyle == FormatChartStyleEnum.DefaultPalette)
							{
								if (strTag[1] == Resources.Default_Palette)
								{
									galItem.Checked = (chartPolicy.PaletteName == "Default") || (paletteForDisplay == Resources.Default_Palette);
								}
								else
								{
									galItem.Checked = (chartPolicy.PaletteName == strTag[1]);
								}
							}
							else
							{
								galItem.Checked = false;
							}
							break;
						// Items with any other command part are never shown as checked.
						default:
							galItem.Checked = false;
							break;
					}
					//add it to map
					gddChartColorStyle.Gallery.Groups[0].Items.Add(galItem);
				}
			}
			catch
			{
			}
			//end init
			gddChartColorStyle.Gallery.EndUpdate();
		}
		//*************************************************************************
		//*  Method:  InitChartTypesGallery()
		//*  Purpose: This method will initialize the "Chart Types" gallery
		//*           definded in Design Ribbon Tab. 
		//*           Gallery control is just initialized with some presistently defined "Chart Type" values.
		//*  ARGUMENT: none
        //*    none
		//*  RETURN VALUE
		//*   void
		//*************************************************************************
		public void InitChartTypesGallery()
		{
			// With no chart policy, the chart types gallery is left as it was.
			if (chartPolicy == null)
			{
				return;
			}
			//begin init
			gddChartTypes.Gallery.BeginUpdate();
			try
			{
				//clear previous items
				gddChartTypes.Gallery.Groups[0].Items.Clear();
				gddChartTypes.Gallery.DrawImageBackground = false;
				gddChartTypes.Gallery.ImageSize = new System.Drawing.Size(24, 24);
				gddChartTypes.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
				gddChartTypes.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.Stretch;
				gddChartTypes.Gallery.ItemImagePadding = new DevExpress.Skins.SkinPaddingEdges(0);
				// The icons are laid out in a fixed three-row, five-column grid of stretched 24x24
				// images with no scroll bar.
				gddChartTypes.Gallery.RowCount = 3;
				gddChartTypes.Gallery.ColumnCount = 5;
				gddChartTypes.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
				gddChartTypes.Gallery.SizeMode = DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
				//create all items
				foreach (MekkoChartNames chart in Enum.GetValues(typeof(MekkoChartNames)))
				{
					DevExpress.XtraBars.Ribbon.GalleryItem galItem = new DevExpress.XtraBars.Ribbon.GalleryItem();
					galItem.Image = GetChartIcon(chart);
					// The tag is the string that PriravioChartRibbonCommands splits into
					// "ChartType" and the enum name, which Enum.Parse then reads back.
					galItem.Tag = "ChartType" + "%" + GetChartTypeName(chart).ToString();

					DevExpress.Utils.SuperToolTip tip = new DevExpress.Utils.SuperToolTip();
					DevExpress.Utils.SuperToolTipSetupArgs args = new DevExpress.Utils.SuperToolTipSetupArgs();
					args.Title.Text = GetChartToolTip(chart);
					tip.Setup(args);
					galItem.SuperTip = tip;

					// An item is checked when its mapped GeneralizedType equals the current
					// policy's type.
					galItem.Checked = chartPolicy.GeneralizedType == GetChartTypeName(chart);
					//add it to map
					gddChartTypes.Gallery.Groups[0].Items.Add(galItem);
				}
			}
			catch
			{
			}
			//end init
			gddChartTypes.Gallery.EndUpdate();
		}

		/// <summary>
		/// Maps a gallery chart name to a GeneralizedType. Bubble and Scatter map to the XY_Linear
		/// types, and any value without a case keeps the Marimekko default.
		/// </summary>
		private GeneralizedType GetChartTypeName(MekkoChartNames chartItem)
		{
			GeneralizedType chartTypeName = GeneralizedType.Marimekko;

			try
			{
				switch (chartItem)
				{
					case MekkoChartNames.Marimekko:
						chartTypeName = GeneralizedType.Marimekko;
						break;
					case MekkoChartNames.Bar_Mekko:
						chartTypeName = GeneralizedType.BarMekko;
						break;
					case MekkoChartNames.Stacked_Bar:
						chartTypeName = GeneralizedType.Stacked;
						break;
					case MekkoChartNames._100Pct_Stacked_Bar:
						chartTypeName = GeneralizedType._100PctStacked;
						break;
					case MekkoChartNames.Cluster_Bar:
						chartTypeName = GeneralizedType.Cluster;
						break;
					case MekkoChartNames.Cascade:
						chartTypeName = GeneralizedType.Cascade;
						break;
					case MekkoChartNames.Area:
						chartTypeName = GeneralizedType.Area;
						break;
					case MekkoChartNames._100Pct_Area:
						chartTypeName = GeneralizedType._100PctArea;
						break;
					case MekkoChartNames.Pie:
						chartTypeName = GeneralizedType.Pie;
						break;
					case MekkoChartNames.Line:
						chartTypeName = GeneralizedType.Line;
						break;
					case MekkoChartNames.Bubble:
						chartTypeName = GeneralizedType.XY_Linear_Bubble;
						break;
					case MekkoChartNames.Growth_Growth:
						chartTypeName = GeneralizedType.Growth_Growth;
						break;
					case MekkoChartNames.Growth_Share:
						chartTypeName = GeneralizedType.Growth_Share;
						break;
					case MekkoChartNames.ROS_ROA_vs_RMS:
						chartTypeName = GeneralizedType.ROS_ROA_vs_RMS;
						break;
					case MekkoChartNames.Scatter:
						chartTypeName = GeneralizedType.XY_Linear_Scatter;
						break;
				}
			}
            catch {}

			return chartTypeName;
		}
		/// <summary>
		/// Returns the localized tooltip title for each chart name. A value without a case gets the
		/// Marimekko text.
		/// </summary>
		private string GetChartToolTip(MekkoChartNames chartItem)
		{
			switch (chartItem)
			{
				case MekkoChartNames.Marimekko:
					return WizardResourceManager.String("chartSubTypeMarimekkoName");
				case MekkoChartNames.Bar_Mekko:
					return WizardResourceManager.String("chartSubTypeBarMekkoName");
				case MekkoChartNames.Cascade:
					return WizardResourceManager.String("chartSubTypeCascadeName");
				case MekkoChartNames.Cluster_Bar:
					return WizardResourceManager.String("chartSubTypeClusterBarName");
				case MekkoChartNames.Stacked_Bar:
					return WizardResourceManager.String("chartSubTypeStackedBarName");
				case MekkoChartNames._100Pct_Stacked_Bar:
					return WizardResourceManager.String("chartSubTypeHundredPercentStackedBarName");
				case MekkoChartNames.Area:
					return WizardResourceManager.String("chartSubTypeAreaName");
				case MekkoChartNames._100Pct_Area:
					return WizardResourceManager.String("chartSubTypeHundredPercentAreaName");
				case MekkoChartNames.Line:
					return WizardResourceManager.String("chartSubTypeLineName");
				case MekkoChartNames.Pie:
					return WizardResourceManager.String("chartSubTypePieChartName");
				case MekkoChartNames.Bubble:
					return WizardResourceManager.String("chartSubTypeBubbleXYLinearName");
				case MekkoChartNames.Growth_Growth:
					return WizardResourceManager.String("chartSubTypeBubbleGrowthGrowthName");
				case MekkoChartNames.Growth_Share:
					return WizardResourceManager.String("chartSubTypeBubbleGrowthShareName");
				case MekkoChartNames.ROS_ROA_vs_RMS:
					return WizardResourceManager.String("chartSubTypeBubbleROSvsRMSName");
				case MekkoChartNames.Scatter:
					return WizardResourceManager.String("chartSubTypeScatterXYLinearName");
			}

			return WizardResourceManager.String("chartSubTypeMarimekkoName");
		}
		/// <summary>
		/// Uses the same cases as the tooltip lookup and falls back to the Marimekko icon.
		/// </summary>
		private Image GetChartIcon(MekkoChartNames chartItem)
		{
			switch (chartItem)
			{
				case MekkoChartNames.Marimekko:
					return IMGResources.Marimekko;
				case MekkoChartNames.Bar_Mekko:
					return IMGResources.Bar_Mekko;
				case MekkoChartNames.Stacked_Bar:
					return IMGResources.Stacked_Bar;
				case MekkoChartNames._100Pct_Stacked_Bar:
					return IMGResources._100pct_Stacked_bar;
				case MekkoChartNames.Cluster_Bar:
					return IMGResources.Cluster_Bar;
				case MekkoChartNames.Cascade:
					return IMGResources.Cascade;
				case MekkoChartNames.Area:
					return IMGResources.Area;
				case MekkoChartNames._100Pct_Area:
					return IMGResources._100Pct_Area;
				case MekkoChartNames.Pie:
					return IMGResources.Pie;
				case MekkoChartNames.Line:
					return IMGResources.Line;
				case MekkoChartNames.Bubble:
					return IMGResources.XY_Linear_Bubble;
				case MekkoChartNames.Growth_Growth:
					return IMGResources.Growth_Growth;
				case MekkoChartNames.Growth_Share:
					return IMGResources.Growth_Share;
				case MekkoChartNames.ROS_ROA_vs_RMS:
					return IMGResources.ROS_ROA_vs_RMS;
				case MekkoChartNames.Scatter:
					return IMGResources.XY_Linear_Scatter;
			}
			return IMGResources.Marimekko;
		}

		/// <summary>
		/// After an undo or redo, this hides the ribbon mini toolbar and refreshes the ribbon for
		/// the kinds listed in RefreshRibbonAfterUndoRedo. It rebuilds the chart types gallery only
		/// after a SetCentralMargin operation.
		/// </summary>
		private void Session_UndoRedoChanged(object sender, ChartPolicyEventArgs args)
		{
			baseForm.HideRibbonMiniToolbar();
			RefreshRibbonAfterUndoRedo(args.Operation);
			if (args.Operation == UndoOperationEnum.SetCentralMargin)
				InitChartTypesGallery();
		}

		/// <summary>
		/// Determine if refreshing the ribbon is required after the current undo or redo operation.
		/// </summary>
		/// <param name="op">The operation that occurred.</param>
		private void RefreshRibbonAfterUndoRedo(UndoOperationEnum op)
		{
			// Only the listed kinds trigger a refresh, including NoOperation; any other operation
			// leaves the ribbon as it is.
			switch (op)
			{
				case UndoOperationEnum.ColorFromSpreadSheet:
				case UndoOperationEnum.EditFitTest:
				case UndoOperationEnum.ToggleFitTest:
				case UndoOperationEnum.UseChartBackground:
				case UndoOperationEnum.UseLineStyles:
				case UndoOperationEnum.ZoomMove:
				case UndoOperationEnum.NoOperation:
				case UndoOperationEnum.AutoRecalcFit:
				case UndoOperationEnum.TransposeChart:
                case UndoOperationEnum.ShowHideMargins:
                    RefreshMekkoRibbon();
					break;
			}
		}

		/// <summary>
		/// Asks the host to refresh its ribbon; nothing happens while no host listens.
		/// </summary>
		public void RefreshMekkoRibbon()
		{
			if (RefreshPriravioRibbon != null) RefreshPriravioRibbon();
		}

		/// <summary>
		/// Refreshes the mekko ribbon in response to a change in the chart, for example selecting the chart,
		/// an undo, redo, etc.
		/// </summary>
		public void RefreshPriravioAddInRibbon()
		{
			// Forwards to RefreshMekkoRibbon, so both method names lead to the same refresh.
			RefreshMekkoRibbon();
		}

	}
}
