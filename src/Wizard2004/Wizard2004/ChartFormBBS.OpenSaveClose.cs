/*
 * Manages the chart window around a shared session. On load it restores the layout and can open
 * the data editor. It wires static toolbar menus and ribbon editor events, mostly to baseForm
 * handlers, and Cleanup unwinds those subscriptions. SaveChart turns the chart policy into XML and
 * metafile data and passes both, with the Excel source description, to the SavePriravioChart
 * handler. OpenFullEditor tears the UI down, hands the serialised chart to the full wizard, then
 * rebuilds the same wiring around the session policy. Both close paths run Cleanup before Close,
 * and InitializeStaticUI is where UndoStackChanged is subscribed again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

using SYROREL.Utils;
using SYROREL.Utils.Debugging;

using Wizard2004;
using ChartFactory;
using static Wizard2004.CP;

namespace Wizard2004
{
	public partial class ChartFormBBS : Form, IAppWindow, IChartForm
	{
		#region wizardUsageEvents

		
		/// <summary>
		/// FormClosed and Cleanup remove the same handler, so whichever path ends the form drops
		/// the undo subscription.
		/// </summary>
		void ChartForm_Disposed(object sender, EventArgs e)
		{
			Session.UndoStackChanged -= Session_UndoStackChanged;
		}
		#endregion
		#region IChartForm implementation


		private void ChartForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Session.UndoStackChanged -= Session_UndoStackChanged;
		}
		/// <summary>
		/// Runs after each undo stack change. The ribbon is refreshed for every operation except
		/// the five press toggles listed in the condition.
		/// </summary>
		private void Session_UndoStackChanged(object sender, EventArgs e)
		{
			if (Session.UndoStack.UndoOp != UndoOperationEnum.PressDoublePortrait &&
			   Session.UndoStack.UndoOp != UndoOperationEnum.PressDoubleLandscape &&
			   Session.UndoStack.UndoOp != UndoOperationEnum.PressFFT &&
			   Session.UndoStack.UndoOp != UndoOperationEnum.PressSameUnit &&
			   Session.UndoStack.UndoOp != UndoOperationEnum.PressSeriesFillsChart)
			{
				RefreshPriravioAddInRibbon();
			}
			// The visible task panes are refreshed with the changed chart, except after operations
			// whose name contains "move", compared without regard to case.
			if (!Session.UndoStack.UndoOp.ToString().ToLower().Contains("move"))
			{
				OnShowTaskPane(TaskPaneEnum.Close);
			}
		}
		public void SetFocus()
		{
			chartDisplay.Focus();
		}

		/// <summary>
		/// Disables the chart display so it takes no input while a caller changes the chart;
		/// EndUpdate re-enables it. Calls are not counted, so one EndUpdate ends any number of
		/// BeginUpdate calls.
		/// </summary>
		public void BeginUpdate()
		{
			chartDisplay.Enabled = false;
		}
		public void EndUpdate()
		{
			chartDisplay.Enabled = true;
		}
		public void ActivateDataEditor()
		{
			EditChartData();
		}

		/// <summary>
		/// Converts the parent window's screen rectangle into client coordinates of pptHWND. For
		/// example, a parent at screen (100,50)-(500,350) with that client origin at screen (20,10)
		/// gives Rectangle(80,40,400,300). An empty rectangle is returned when either handle is
		/// zero, when GetWindowRect fails, or on any exception, which is logged.
		/// </summary>
		public Rectangle getParentWindowRelativePosition()
		{
			try
			{
				if (ParentHWND == IntPtr.Zero || pptHWND == IntPtr.Zero)
				{
					return new Rectangle(0, 0, 0, 0);
				}

				Win32.RECT rt;
				if (Win32.GetWindowRect(this.ParentHWND, out rt))
				{
					Win32.POINT lefttop;
					lefttop.x = rt.left;
					lefttop.y = rt.top;
					Win32.ScreenToClient(pptHWND, ref lefttop);

					Win32.POINT rightbottom;
					rightbottom.x = rt.right;
					rightbottom.y = rt.bottom;
					Win32.ScreenToClient(pptHWND, ref rightbottom);

					return new Rectangle(lefttop.x, lefttop.y, rightbottom.x - lefttop.x, rightbottom.y - lefttop.y);
				}
				return new Rectangle(0, 0, 0, 0);
			}
			catch (Exception ex)
			{
				Logger.LogError("Calculate size of parent window", ex);
				return new Rectangle(0, 0, 0, 0);
			}
		}

		#endregion
		/// <summary>
		/// Restores the saved layout first, then opens the data editor if requested and clears the
		/// flag so it is not opened again.
		/// </summary>
		private void ChartForm_Load(object sender, EventArgs e)
		{

			OnLoadLayoutM6();
			if (this.OpenDataEditor)
			{
				EditChartData();
				this.OpenDataEditor = false;
			}
		}
		public Point? ContextMenuPosition
		{
			get
			{
				return contextMenuPosition;
			}
			set
			{
				contextMenuPosition = value;
			}
		}
		/// <summary>
		/// A context menu position set before the form is shown is used once: the menu opens there
		/// after the base Shown handling, and the position is cleared.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (contextMenuPosition.HasValue)
			{
				ShowChartMenu(contextMenuPosition.Value);
				contextMenuPosition = null;
			}
		}

		/// <summary>
		/// Marks the form active and clears the base form's popup flag. While fActivating is set,
		/// as during OpenFullEditor, the method returns before fAllowClose is touched, so the value
		/// OpenFullEditor set stays in place.
		/// </summary>
		public void Form_Activated(object sender, EventArgs e)
		{
			fActivated = true;
			baseForm.isPopupMenuActive = false;
			if (fActivating)
				return;

			fActivating = true;
			fActivating = false;
			fAllowClose = true;
		}

		public void Form_Deactivated(object sender, EventArgs e)
		{
			fActivated = false;
		}

		/// <summary>
		/// The close editor menu item is enabled only once opening is marked complete.
		/// </summary>
		public void FinalizeOpening()
		{
			finalizedOpening = true;
			menuCloseEditor.Enabled = true;
		}
		/// <summary>
		/// Requests the label manager pane through OnShowTaskPane and hands any returned control to
		/// the base form. A control that is not a LabelManagerCtrl2 reaches OpenLabelManager as
		/// null. Errors are logged and swallowed.
		/// </summary>
		public void CheckLabelManagerPanel()
		{
			try
			{
					ShowTaskPaneEventArgs args = new ShowTaskPaneEventArgs(TaskPaneEnum.LabelManager, true);
					OnShowTaskPane(args);
					if (args.Control != null)
					{
						baseForm.OpenLabelManager(args.Control as LabelManagerCtrl2);
					}
			}
			catch (Exception ex)
			{
				Logger.LogError("CheckLabelManagerPanel", ex);
			}
		}
		/// <summary>
		/// Hides the format sort item. For charts implementing IAxisBreak, the two break style
		/// items are shown, and the axis break toolbar attached, only when break styles are
		/// supported. Other charts leave these items unchanged.
		/// </summary>
		void InitFormatBarsMenu()
		{
			staticBarsFormatSort.Visibility = BarItemVisibility.Never;

			if (chartPolicy is IAxisBreak)
			{
				IAxisBreak axis = (IAxisBreak)chartPolicy;
				menuAxisBrkStyleSlanted.Visibility =
					menuAxisBrkStyleHoriz.Visibility =
						MainFormBase.IsVisible(axis.SupportsAxisBreakStyles());
				if (axis.SupportsAxisBreakStyles())
				{
					pMenuAxisBreak.RibbonToolbar = tAxisBreak;
				}
				else
				{
					pMenuAxisBreak.RibbonToolbar = null;
				}
			}
		}

		/// <summary>
		/// Cleanup errors are logged and shown, but the finally block still closes the form.
		/// </summary>
		public void CleanAndClose()
		{
			try
			{
				Cleanup();
			}
			catch (Exception ex)
			{

				Logger.LogError("ChartForm.CleanAndClose", ex);
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				Close();
			}
		}
		/// <summary>
		/// Saves the chart, copies the manual link connector setting to the session UI, then
		/// detaches the policy from the display. Any failure is logged and shown; Cleanup and Close
		/// run in every case.
		/// </summary>
		public void SaveAndClose()
		{
			try
			{
				chartDisplay.BackColor = Color.Blue;
				chartDisplay.Size = new Size(HTLEFT, HTLEFT);
				this.Size = chartDisplay.Size;

				SaveChart();
				SessionUI.ShowManualLinkConnectors = chartDisplay.ShowManualLinkConnectors;

				chartDisplay.ChartPolicy = null;   // nothing should try to update the wizard after this point
			}
			catch (Exception exception)
			{
				Logger.LogError("ChartForm.SaveAndClose", exception);
				MessageBox.Show(exception.ToString());
			}
			finally
			{
				Cleanup();
				Close();
			}
		}
		/// <summary>
		/// Commits in-place edits and, where the chart supports it, recalculates connection points.
		/// It runs the automatic fit test when LockVerginState is set and LabelsLocked is not, and
		/// it does all of this before notifying BeforeSavePriravioChart.
		/// </summary>
		public bool SaveChart()
		{
			chartDisplay.FinishInPlaceEdit();
			if (chartPolicy is ISegmentLinks)
			{
				((ISegmentLinks)chartPolicy).CalculateConnectionPoints();
			}
			if ((((IChartPolicyBase)chartPolicy).LockVerginState) && (!((IChartPolicyBase)chartPolicy).LabelsLocked))
			{
				chartPolicy.AutoRecalcFitTest();
			}
			if (BeforeSavePriravioChart != null)
			{
				BeforeSavePriravioChart(chartPolicy);
			}
			long metafileSize = 0;
			long emfLength = 0;
			// These one-byte arrays are placeholders. Both are replaced before SavePriravioChart
			// reads them.
			byte[] emfBytes = new byte[1];
			byte[] emfDataSource = new byte[1];

			// The chart XML goes into this stream; its bytes and length become the third and
			// fourth arguments of SavePriravioChart, while SaveMetafileData supplies the first
			// two.
			MemoryStream stream = new MemoryStream();
			MetafileData.SaveMetafileData((IChartPolicyBase)chartPolicy, out emfLength, out emfDataSource);
			ChartXmlConverter.WriteChart(chartPolicy, stream);
			emfBytes = stream.ToArray();
			metafileSize = stream.Length;
			bool imgUngroup = Settings.Current.UngroupImage;
			if (((IChartPolicyBase)chartPolicy).OutputFormat != "")
			{
				chartPolicy.OutputFormat.ToLower().IndexOf("ungroup");
			}
			// With no SavePriravioChart handler nothing is handed on, yet the method still returns
			// true; it returns true on every path that does not throw.
			if (SavePriravioChart != null)
			{
				//get excelDataObject
				ExcelData excelDataObject = new ExcelData(
					chartPolicy.ExcelDataSourceName,
					chartPolicy.ExcelDataSourceRange,
					chartPolicy.ExcelDataSourceRangeGUID,
					chartPolicy.ExcelDataSourceRangeTime,
					chartPolicy.ExcelDataSourceRangeAddress)
				{
					ExcelAutoUpdate = chartPolicy.ExcelDataSourceAutoUpdate,
					ExcelDataOutdated = chartPolicy.ExcelDataSourceDataOutdated,
					ExcelDataOverwritten = chartPolicy.ExcelDataSourceDataOverwritten

				};

				SavePriravioChart(emfDataSource, emfLength, emfBytes, metafileSize, excelDataObject, false);
			}
			return true;
		}


		#region private methods
		private void ChartForm_ResizeBegin(object sender, EventArgs e)
		{
			chartDisplay.Enabled = false;
		}

		/// <summary>
		/// Reverses the static and session wiring made by InitializeStaticUI and InitializeUI. It
		/// clears the toolbar context menu callback, drops the undo, undo-redo and custom colour
		/// handlers, and cleans the base form's static state. It also saves the layout, the
		/// counterpart of OnLoadLayoutM6, and asks the handler to close the data editor and label
		/// manager panes.
		/// </summary>
		void Cleanup()
		{
			ToolBarManager.PrepareContextMenu = null;
			Session.UndoStackChanged -= Session_UndoStackChanged;
			Session.UndoRedoChanged -= Session_UndoRedoChanged;
			ColorOptions.CustomColorsChanged -= baseForm.ColorOptions_CustomColorsChanged;
			baseForm.CleanupStatic();
			OnSaveLayoutM6();
			if (CloseDataEditorandLabelManagerPanels != null)
				CloseDataEditorandLabelManagerPanels();
		}
		#endregion

		/// <summary>
		/// Points the static ToolBarManager at this form: item clicks go to ItemClick, context menu
		/// preparation goes to the base form, and the popup menu list is replaced with this form's
		/// menus. Because these are static slots, the form that ran this last owns them.
		/// </summary>
		private void InitializeStaticUI()
		{
			LabelManager.InitializeLabelManagerUI(null);
			ToolBarManager.ItemClickedHandler = new ItemClickEventHandler(this.ItemClick);
			ToolBarManager.PrepareContextMenu = new EventHandler<ToolBarManager.PrepareContextMenuEventArgs>(baseForm.WizardToolBarManager_OnPrepareContextMenu);
			ToolBarManager.PopupMenus = new PopupMenu[] {
				pMenuLabelManager,
				pMenuSpreadsheetFunction,
				pMenuAxis,
				pMenuRefBubble,
				pMenuSegment,
				pMenuLegend,
				pMenuLabel,
				pMenuLabelEdit,
				pMenuSeries,
				pMenuChart,
				pMenuLegendItem,
				pMenuDateLine,
				pMenuAverageLine,
				pMenuRegressionLine,
				pMenuDataSet,
				pMenuSegmentLink,
				pMenuInPlaceEdit,
				pMenuLabelManagerStatus,
				pMenuTimePeriod,
				pMenuTimeline,
				pMenuMilestone,
				pMenuNetLine,
				pMenuGrwLine,
				pMenuLabelManager2,
				pMenuAxisBreak,
				pMenuBarComparisonLine,
				pMenuVerticalLine,
				pMenuSegmentComparisonLine,
				pmMargin
			};

			// Each call adds the undo handler again, so the handler runs once per change only if
			// Cleanup removed it beforehand, as OpenFullEditor does.
			Session.UndoStackChanged += Session_UndoStackChanged;
		}

		/// <summary>
		/// Sets the insert items' visibility from the chart's interfaces, then subscribes
		/// galleries, popup queries, editors and colour controls to handlers, most of them on
		/// baseForm. Only the chart type gallery handler is removed before being added; every other
		/// handler is added once per call.
		/// </summary>
		private void InitializeUI()
		{
			menuSgmtLineInsertChartMenu.Visibility = MainFormBase.IsVisible(chartPolicy is ISegmentComparisonLines);

			ColorOptions.CustomColorsChanged += baseForm.ColorOptions_CustomColorsChanged;

			InitializeStaticUI();

			InitChartTypesGallery();
			InitColorStyleGallery();

			menuAverageLineInsert.Visibility =
				MainFormBase.IsVisible(chartPolicy is ILinearYAxis || chartPolicy is ILinearY2Axis);
			// The vertical line item needs both the IVerticalLines interface and
			// VerticalLinesAvailable; after the is-check the as-cast cannot be null.
			menuVerticalLineInsert.Visibility = MainFormBase.IsVisible((chartPolicy is IVerticalLines) && (chartPolicy as IVerticalLines).VerticalLinesAvailable);
			gddChartColorStyle.Gallery.ItemClick += gddChartColorStyle_ItemClick;
			gddChartTypes.Gallery.ItemClick -= gddChartType_ItemClick;
			gddChartTypes.Gallery.ItemClick += gddChartType_ItemClick;
			ribbon.Manager.QueryShowPopupMenu += baseForm.Manager_QueryShowPopupMenu;
			ribbon.Manager.QueryShowPopupMenu += Manager_QueryShowPopupMenu;
			cmbFontName.EditValueChanged += baseForm.cmbFontName_EditValueChanged;
			cmbAsianFontName.EditValueChanged += baseForm.cmbAsianFontName_EditValueChanged;
			cmbLFontName.EditValueChanged += baseForm.cmbLFontName_EditValueChanged;
			cmbLAsianFontName.EditValueChanged += baseForm.cmbLAsianFontName_EditValueChanged;
			cmbTLStartMarker.EditValueChanged += baseForm.EditValueChanged;
			cmbTLEndMarker.EditValueChanged += baseForm.EditValueChanged;
			cmbTLLineStyle.EditValueChanged += baseForm.EditValueChanged;
			cmbMSMarker.EditValueChanged += baseForm.EditValueChanged;
			menuSegmentBorderStyle.EditValueChanged += baseForm.EditValueChanged;
			menuSeriesBorderStyle.EditValueChanged += baseForm.EditValueChanged;
			menuSelectedLineSeriesLineStyle.EditValueChanged += baseForm.EditValueChanged;
			menuSelectedLineSeriesMarker.EditValueChanged += baseForm.EditValueChanged;
			menuScatterRegressionStyle.EditValueChanged += baseForm.EditValueChanged;
			menuScatterMarkerStyle.EditValueChanged += baseForm.EditValueChanged;
			menuScatterLineStyle.EditValueChanged += baseForm.EditValueChanged;
			menuGrowthLineStyle.EditValueChanged += baseForm.EditValueChanged;
			rteGrowthLineTitle.EditValueChanged += baseForm.rteGrowthLineTitle_EditValueChanging;
			menuAverageLineStyle.EditValueChanged += baseForm.EditValueChanged;
			menuVerticalLineDashStyle.EditValueChanged += baseForm.EditValueChanged;
			menuSegmentLinkStyle.EditValueChanged += baseForm.EditValueChanged;
			menuBCLineStyle.EditValueChanged += baseForm.EditValueChanged;
			rteBCLineTitle.EditValueChanged += baseForm.rteBCLineTitle_EditValueChanging;
			menuSgmtLineStyle.EditValueChanged += baseForm.EditValueChanged;
			rteSgmtLineTitle.EditValueChanged += baseForm.rteSgmtLineTitle_EditValueChanging;
			rspnWeight.EditValueChanged += baseForm.rspnWeight_EditValueChanged;
			rspnWidth.EditValueChanged += baseForm.rspnWidth_EditValueChanged;
			rspnMarginPosition.EditValueChanged += RspnMarginPosition_EditValueChanged;
			rspStartAngle.EditValueChanged += baseForm.rspStartAngle_EditValueChanged;

			Session.UndoRedoChanged += Session_UndoRedoChanged;

			baseForm.meEditor = meEditor;
			reAxisTitle.EditValueChanging += baseForm.reAxisTitle_EditValueChanging;
			meEditor.EditValueChanging += baseForm.meAxisTitle_EditValueChanging;
			menuReferenceBubbleBorderStyle.EditValueChanged += baseForm.EditValueChanged;
			ucColor.ColorChanged += ucColor_ColorChanged;
			ucPattern.PatternChanged += baseForm.ucPattern_PatternChanged;		

			menuSelectLabel.ItemClick += menuSelectLabel_ItemClick;
			// Every BarEditItem in the ribbon gets the shared showing and hidden editor handlers.
			foreach (BarItem item in ribbon.Items)
			{
				if (item is BarEditItem)
				{
					(item as BarEditItem).ShowingEditor += cmb_ShowingEditor;
					(item as BarEditItem).HiddenEditor += cmb_HiddenEditor;
				}
			}
			rspnMarginPosition.KeyDown += RspnMarginPosition_KeyDown;

			// Captions are set by link position, so the link order in these popup menus must
			// match. In the average line menu index 2 is smart place and index 3 is restore; in
			// the others restore is at index 2.
			this.pMenuGrwLine.ItemLinks[0].Caption = Resources.Show_Label;
			this.pMenuGrwLine.ItemLinks[1].Caption = Resources.Hide_Label;
			this.pMenuGrwLine.ItemLinks[2].Caption = Resources.Restore_Label;
			this.pMenuAverageLine.ItemLinks[0].Caption = Resources.Show_Label;
			this.pMenuAverageLine.ItemLinks[1].Caption = Resources.Hide_Label;
			this.pMenuAverageLine.ItemLinks[2].Caption = Resources.Smart_Place_Label;
			this.pMenuAverageLine.ItemLinks[3].Caption = Resources.Restore_Label;
			this.pMenuBarComparisonLine.ItemLinks[0].Caption = Resources.Show_Label;
			this.pMenuBarComparisonLine.ItemLinks[1].Caption = Resources.Hide_Label;
			this.pMenuBarComparisonLine.ItemLinks[2].Caption = Resources.Restore_Label;
			this.pMenuSegmentComparisonLine.ItemLinks[0].Caption = Resources.Show_Label;
			this.pMenuSegmentComparisonLine.ItemLinks[1].Caption = Resources.Hide_Label;
			this.pMenuSegmentComparisonLine.ItemLinks[2].Caption = Resources.Restore_Label;
			this.pMenuVerticalLine.ItemLinks[0].Caption = Resources.Show_Label;
			this.pMenuVerticalLine.ItemLinks[1].Caption = Resources.Hide_Label;
			this.pMenuVerticalLine.ItemLinks[2].Caption = Resources.Restore_Label;
			this.pMenuRefBubble.ItemLinks[2].Caption = Resources.Restore_Label;

			rteLineTitle.EditValueChanged += baseForm.rteLineTitle_EditValueChanging;
			rteVerticalLineTitle.EditValueChanged += baseForm.rteVerticalLineTitle_EditValueChanging;

			// The caption offers the opposite of the current output: regroup when OutputFormat is
			// "powerpoint" in any letter case, ungroup otherwise. The item stays hidden either
			// way.
			menuUngroupChart.Caption = chartPolicy.OutputFormat.ToLower() == "powerpoint" ? Resources.Regroup_Save_As_Picture : Resources.Ungroup_Save_As_Powerpoint_Ele;
			menuUngroupChart.Visibility = MainFormBase.IsVisible(false);
		}
		private void Session_ColorPaletteChanged()
		{
			this.ucColor.SetReloadColorsFlag();
		}

		/// <summary>
		/// On Return, opens the popup and copies the edit's selection into meEditor, then marks the
		/// key handled.
		/// </summary>
		void reAxisTitle_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				//bring the popup container content to the foreground
				PopupContainerEdit edit = sender as PopupContainerEdit;
				edit.ShowPopup();
				meEditor.Select(edit.SelectionStart, edit.SelectionLength);
				e.Handled = true;
			}
		}
		#region edit chart data
		/// <summary>
		/// Decides whether to warn before the legacy editor opens, using the last write time of
		/// legacyCheck.txt in the custom data path as the time of the previous warning. Frequency
		/// None returns OK at once. A newly created file always triggers the warning. Otherwise the
		/// warning shows once more hours have passed than the frequency allows. After showing, the
		/// current time is written to the file, which restarts the interval. Any exception leaves
		/// the result OK.
		/// </summary>
		private DialogResult ShowFullEditorWarning()
		{
			DialogResult result = DialogResult.OK;
			bool isNew = false;
			string legacyCheckPath = Settings.Current.CustomDataPath + "\\legacyCheck.txt";
			try
			{
				if (Settings.Current.LegacyEditorWarningFrequency == CheckingFrequency.None)
					return result;
				isNew = !System.IO.File.Exists(legacyCheckPath);
				if (isNew)
				{
					System.IO.File.Create(legacyCheckPath).Close();
				}
				//get hours difference from time of check
				int timeSpan = 0;
				switch (Settings.Current.LegacyEditorWarningFrequency)
				{
					case CheckingFrequency.None:
						timeSpan = Int32.MaxValue;
						break;
					case CheckingFrequency.Hourly:
						timeSpan = 1;
						break;
					case CheckingFrequency.Daily:
						timeSpan = 24;
						break;
					case CheckingFrequency.Weekly:
						timeSpan = 168; // number of hours in a week
						break;
					case CheckingFrequency.Monthly:
						timeSpan = 720; // number of hours in 30 days
						break;
					// An unlisted frequency gives 0 hours, so any positive elapsed time shows the
					// warning.
					default:
						timeSpan = 0;
						break;
				}
				FileInfo legacyCheckInfo = new FileInfo(legacyCheckPath);
				if (legacyCheckInfo != null && legacyCheckInfo.Exists)
				{
					// Ticks divided by TicksPerHour gives fractional hours: a file written 90
					// minutes ago counts as 1.5, which passes the Hourly limit, and one written 30
					// hours ago passes Daily's 24.
					if (isNew || (DateTime.Now - legacyCheckInfo.LastWriteTime).Ticks / (float)TimeSpan.TicksPerHour > timeSpan)
					{
						StringBuilder message = new StringBuilder();
						message.Append(Resources.The_Legacy_Editor_provides_only);
						message.Append(Environment.NewLine);
						message.Append(Environment.NewLine);
						message.Append(Resources.Click_OK_to_launch_the_Legacy_Editor);

						result = MessageBox.Show(message.ToString(), Resources.Priravio_Graphics, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
						System.IO.File.WriteAllText(legacyCheckPath, DateTime.Now.ToString());
					}
				}
			}
			catch
			{
			}
			return result;
		}
		/// <summary>
		/// A Cancel from the warning aborts. Otherwise the chart is serialised with its Excel
		/// source, the UI is torn down and StartfullWizard receives the data. A non-null returned
		/// policy becomes the session policy before the display, label manager events, base form,
		/// layout and static UI are rebuilt. Meanwhile fActivating and fAllowClose block activation
		/// handling and closing until the finally block restores them.
		/// </summary>
		private void OpenFullEditor()
		{

			if (ShowFullEditorWarning() == DialogResult.Cancel)
			{
				return;
			}

			StringBuilder message = new StringBuilder();
			byte[] editModeChartData = null;
			ExcelData editModeExcelData = null;

			chartDisplay.Enabled = false;
			try
			{
				fActivating = true;
				fAllowClose = false;
				// With no chart policy both values stay null and the wizard starts without chart
				// data.
				if (chartPolicy != null)
				{
					MemoryStream stream = new MemoryStream();
					ChartXmlConverter.WriteChart(chartPolicy, stream);
					editModeChartData = stream.ToArray();
					// Unlike the one in SaveChart, this ExcelData carries no range address and no
					// update flags.
					editModeExcelData = new ExcelData(chartPolicy.ExcelDataSourceName,
													  chartPolicy.ExcelDataSourceRange,
													  chartPolicy.ExcelDataSourceRangeGUID,
													  chartPolicy.ExcelDataSourceRangeTime);
				}

				HideMiniToolbars();
				// Cleanup drops the undo, undo-redo and custom colour handlers. They have to be
				// gone before the full wizard runs, and InitializeStaticUI below subscribes
				// UndoStackChanged again. The undo-redo and custom colour handlers are added back
				// after it.
				Cleanup();
				CloseTaskPanes();
				IChartPolicy cPolicy = StartfullWizard(editModeChartData, editModeExcelData);
				Session.isApplicationClosing = false;
				SessionUI.MainWindow = this;

				if (cPolicy != null)
					Session.ChartPolicy = cPolicy;
				// The display is disabled while its policy is reattached and label manager events
				// are resubscribed, then enabled again and repainted.
				chartDisplay.Enabled = false;
				chartDisplay.ChartPolicy = chartPolicy;
				chartPolicy.LabelManager.SubscribeToEvents();
				chartDisplay.Enabled = true;
				chartDisplay.Invalidate();

				Controller.OnInitFormatBarsMenu = InitFormatBarsMenu;
				baseForm.Init(this);

				OnLoadLayoutM6();
				InitializeStaticUI();
				Session.UndoRedoChanged += Session_UndoRedoChanged;
				ColorOptions.CustomColorsChanged += baseForm.ColorOptions_CustomColorsChanged;
				CheckLabelManagerPanel();
				baseForm.tLineSeries = tLineSeries;
				UpdatePriravioColors();
				OnShowTaskPane(TaskPaneEnum.Close);
			}
			finally
			{
				fAllowClose = true;
				fActivating = false;
			}

		}
		/// <summary>
		/// Raised by EditChartData with 1 for a new spreadsheet and 0 otherwise; the handler
		/// returns the sheet control, or null to signal an initialization error.
		/// </summary>
		public event OpenDataEditorPanelMethod OpenDataEditorPanel;
		/// <summary>
		/// Raised at the end of Cleanup when a handler is attached.
		/// </summary>
		public event CloseDataEditorPanelMethod CloseDataEditorandLabelManagerPanels;
		#endregion
		/// <summary>
		/// Before a ribbon popup opens, updates item visibility from the current selection. For the
		/// margin menu it also loads the spin range and value as percentages rounded to one
		/// decimal; a motion range of 0.05 to 0.4, for example, gives 5 to 40. A reset item appears
		/// pressed only for a non-custom layout with the matching margin preset. Auto adjust left
		/// margin shows only for non-pie charts with a selected FirstSeriesOffsetStart line.
		/// </summary>
		void Manager_QueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
		{
			Session.SafeCall(() =>
				{
					mnuDevExSpreadsheet.Visibility = BarItemVisibility.Never;
					mnuDevExSpreadsheet.Down = NewSpreadsheet;
					menuNumberFormat.Visibility = Controller.SelectedLabelsHaveNumberFormat().ToVisibility();
					menuHideAllLabelsType.Visibility = Controller.EnableHideSimilarLabels().ToVisibility();
					var axis = Controller.GetSelectedAxis();
					menuAxisNumberFormat.Visibility = (axis is LinearAxis).ToVisibility();
					if (e.Menu == pmMargin)
					{
						Tuple<double, double> range = ChartDisplay.MarginsController.AvailableMotionRange;
						rspnMarginPosition.MinValue = (decimal)(Math.Round(range.Item1 * 100,1));
						rspnMarginPosition.MaxValue = (decimal)(Math.Round(range.Item2 * 100,1));
						menuMarginPosition.EditValue = Math.Round(chartDisplay.MarginsController.SelectedPercentValue * 100, 1);
						menuResetMargins.Down = !chartPolicy.ChartLayout.CustomLayout && chartPolicy.ChartLayout.MarginsLayout == MarginsLayoutEnum.Default;
						menuResetMarginsNarrow.Down = !chartPolicy.ChartLayout.CustomLayout && chartPolicy.ChartLayout.MarginsLayout == MarginsLayoutEnum.Narrow;
						menuAutoAdjustLeftMargin.Visibility = ((!(chartPolicy is IPieChart)) && (chartDisplay.MarginsController.SelectedLines.Where(line=>line.MarginType== ResizeLineEnum.FirstSeriesOffsetStart).Count() > 0)).ToVisibility();
						menuAutoAdjustLeftMargin.Checked = chartPolicy.ChartLayout.LeftInnerMarginAutoAdjust;
					}

				});

		}
		/// <summary>
		/// Converts the spin value from percent to a fraction rounded to three places, so 12.5
		/// becomes 0.125, and moves the selected margin line. It then marks the layout custom,
		/// shows the controller's resulting percentage and unpresses both reset presets.
		/// </summary>
		private void RspnMarginPosition_EditValueChanged(object sender, EventArgs e)
		{
			Session.SafeCall(() =>
			{
				double value = (double)(decimal)((SpinEdit)sender).EditValue;

				value = Math.Round(value / 100.0, 3);
				chartDisplay.MarginsController.SetLine((float)value);

				chartPolicy.CustomLayout = true;
				chartPolicy.UserResizedChart();
				chartPolicy.Invalidate();
				menuMarginPosition.EditValue = Math.Round(chartDisplay.MarginsController.SelectedPercentValue * 100, 1);
				menuResetMargins.Down = false;
				menuResetMarginsNarrow.Down = false;
			});
		}
		/// <summary>
		/// Escape closes the mini toolbars and the margin popup, and is marked handled so it goes
		/// no further.
		/// </summary>
		private void RspnMarginPosition_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				HideMiniToolbars();
				pmMargin.HidePopup();
			}
		}
		private void mnuDevExSpreadsheet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			NewSpreadsheet = mnuDevExSpreadsheet.Down;
		}
		/// <summary>
		/// Does nothing when no main window is registered or OpenDataEditorPanel has no handler. A
		/// null sheet control shows an initialization error instead of opening the editor.
		/// Exceptions are logged and their message is shown.
		/// </summary>
		private void EditChartData()
		{

			try
			{
				if (SessionUI.MainWindow == null)
				{
					return;
				}

				HideMiniToolbars();
				if (this.OpenDataEditorPanel != null)
				{
					ISheetControl workbook = this.OpenDataEditorPanel(NewSpreadsheet ? 1 : 0);
					if (workbook != null)
					{
						baseForm.OpenDataEditor(workbook, NewSpreadsheet);
					}
					else
					{
						RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Initialization_Error_detected);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogError("Edit Data", ex);
				MessageBox.Show(ex.Message);
			}

		}

		private void CloseChartEditor()
		{
			CloseEditor();
			SelectPriravioShape();
		}
	}
}
