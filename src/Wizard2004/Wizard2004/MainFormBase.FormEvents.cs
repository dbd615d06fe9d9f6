/*
 * Manages the chart wizard's main form from startup to shutdown. It runs the load sequence, tracks
 * focus and activation, and builds context and main menus. It maps highlighted menu items to help
 * topics and wires up the data editor and label manager. It also serializes the chart into output
 * buffers when the session finishes. Small helper types are included as well: a hidden loader
 * form, a task pane position that round-trips through XML attributes, and a record describing a
 * changed Excel range.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using System.Xml;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using ChartFactory;
using DevExpress.XtraLayout;
using Wizard2004;
using DevExpress.Utils;

namespace Wizard2004
{
	public partial class MainFormBase
	{
		#region Windows Forms designer generated code
		/// <summary>
		/// Runs the startup steps in a fixed order, each wrapped in a performance timer. The
		/// spreadsheet is put into Updating mode first and released only at the end of the try
		/// block. Any exception shows an error, sets shutDownNoSave and closes the form. The
		/// finally block still closes the splash screen, sets formLoaded and makes the form visible
		/// or hidden.
		/// </summary>
		internal void MainForm_Load()
		{
			DebugControl.performanceMonitor.StartWatch("###MainForm_Load");

			iMainForm.SetChartCaption();

			Session.isApplicationClosing = false;

			try
			{
				DebugControl.performanceMonitor.StartWatch("#SaveClipboard");
				// Paired with the reset to false near the end of the try block, after all
				// spreadsheet setup and validation have run.
				SessionUI.SpreadSheet.Updating = true;
				DebugControl.performanceMonitor.StopWatchAndLog("#SaveClipboard");

				DebugControl.performanceMonitor.StartWatch("#CreateUndoStack");
				// Starts a fresh undo history whose first entry is the chart policy as created,
				// tagged with the policy's GUID.
				Session.UndoStack.Reset();
				Session.UndoStack.Add(chartPolicy, UndoOperationEnum.MainChartPolicyCreate);
				Session.UndoStack.GUID = chartPolicy.GUID;
				Session.UndoStackChanged += new EventHandler<EventArgs>(UndoStack_Changed);
				DebugControl.performanceMonitor.StopWatchAndLog("#CreateUndoStack");

				DebugControl.performanceMonitor.StartWatch("#chartPolicy.UpdateSpreadSheet");
				// Pushes the chart's data into the spreadsheet before formatting, range detection
				// and validation run on it.
				chartPolicy.UpdateSpreadSheet();
				DebugControl.performanceMonitor.StopWatchAndLog("#chartPolicy.UpdateSpreadSheet");

				DebugControl.performanceMonitor.StartWatch("#SetSpreadSheetFormat");
				SessionUI.SpreadSheet.SetSpreadSheetFormat(true);
				DebugControl.performanceMonitor.StopWatchAndLog("#SetSpreadSheetFormat");

                DebugControl.performanceMonitor.StartWatch("SpreadSheet.GetDataRange");
                SessionUI.SpreadSheet.GetDataRange();
                DebugControl.performanceMonitor.StopWatchAndLog("SpreadSheet.GetDataRange");

                DebugControl.performanceMonitor.StartWatch("#SetupMainMenu");
				// Menus are built after the spreadsheet is filled because SetUpMainMenu reads
				// sheetControl and the chart policy's type and settings.
				SetUpMainMenu();
				DebugControl.performanceMonitor.StopWatchAndLog("#SetupMainMenu");

				DebugControl.performanceMonitor.StartWatch("#InitializeUI");
				chartPolicy.LabelManager.InitializeUI();
				InitStatusMenu();
				DebugControl.performanceMonitor.StopWatchAndLog("#InitializeUI");

				DebugControl.performanceMonitor.StartWatch("#SpreadSheet.ValidateData");
				SessionUI.SpreadSheet.ValidateData(false);
				DebugControl.performanceMonitor.StopWatchAndLog("#SpreadSheet.ValidateData");

				DebugControl.performanceMonitor.StartWatch("#InitializeEventHandlers");
				SessionUI.SpreadSheet.InitializeEventHandlers();
				DebugControl.performanceMonitor.StopWatchAndLog("#InitializeEventHandlers");

				DebugControl.performanceMonitor.StartWatch("#ChartPolicy.Refreshing");
				// Cleared only after the spreadsheet, menus and label UI have been set up.
				chartPolicy.IsLegacyConversion = false;
				DebugControl.performanceMonitor.StopWatchAndLog("#ChartPolicy.Refreshing");

				DebugControl.performanceMonitor.StartWatch("#Misc");
				// Records another undo entry of the same operation type, capturing the policy
				// after all initialization above.
				Session.UndoStack.Add(chartPolicy, UndoOperationEnum.MainChartPolicyCreate);
				chartPolicy.LabelManager.SubscribeToEvents();
				chartPolicy.LabelManager.UpdateContextMenuItems();
				// Removed again in Finish, so this subscription lasts for one wizard session.
				Session.LabelsChanged += new Session.LabelsChangedHandler(Session_LabelsChanged);
				DebugControl.performanceMonitor.StopWatchAndLog("#Misc");

				DebugControl.performanceMonitor.StartWatch("#Misc1");
				SessionUI.SpreadSheet.Updating = false;
				SessionUI.SpreadSheet.checkControlStatus();
				DebugControl.performanceMonitor.StopWatchAndLog("#Misc1");
			}
			catch (Exception ex)
			{
				RuntimeUserMessage.DisplayErrorMessage(frmMainForm, Resources.Error_Loading_Wizard + ex.Message, ex);
				// Makes the close path skip saving, because the chart never finished loading.
				shutDownNoSave = true;
				frmMainForm.Close();
			}
			finally
			{
				DebugControl.performanceMonitor.StartWatch("#Clipboard.Restore");
				DebugControl.performanceMonitor.StopWatchAndLog("#Clipboard.Restore");

				DebugControl.performanceMonitor.StartWatch("#Visible");

				//force close
				SplashScreen.CloseForm();

				//test to work around focus problem.
				Application.DoEvents();

				FormatPanelResize();

				// Set in the finally block, so it is true even when loading threw and the form is
				// closing.
				formLoaded = true;

				// In add-in mode the host drives the form, so it stays hidden. Otherwise it is
				// shown, layout is resumed and it is brought to the front.
				if (!isAddInMode)
				{
					frmMainForm.Visible = true;
					frmMainForm.ResumeLayout();
					frmMainForm.Activate();
				}
				else
				{
					// Keep the form hidden in add-in mode.
					frmMainForm.Visible = false;
					frmMainForm.Hide();
				}

				// Subscribed in the finally block, so the handler is attached even after a failed
				// load.
				chartPolicy.LabelManager.SelectedLabelsCollectionChanged += LabelManager_SelectedLabelsCollectionChanged;
				SessionUI.SpreadSheet.ActivateSpreadSheet();

				DebugControl.performanceMonitor.StopWatchAndLog("#Visible");
			}

			DebugControl.performanceMonitor.StopWatchAndLog("###MainForm_Load");

			DebugControl.performanceMonitor.StopWatchAndLog("##### Start-Load");
		}

		/// <summary>
		/// Runs its body on the first layout event only, guarded by m_bLayoutCalled. It makes the
		/// main form the splash screen's owner before closing the splash, then activates the main
		/// form.
		/// </summary>
		private void MainForm_Layout(object sender, LayoutEventArgs e)
		{
			if (!m_bLayoutCalled)
			{
				m_bLayoutCalled = true;

				if (SplashScreen.SplashForm != null)
				{
					SplashScreen.SplashForm.Owner = frmMainForm;
				}

				SplashScreen.CloseForm();

				// Force this application to the foreground when first launched by another application.
				frmMainForm.Activate();
			}
		}

		private void MainForm_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape is forwarded to the chart policy. Every other key is marked unhandled so
			// normal processing continues.
			if (e.KeyCode == Keys.Escape)
			{
				chartPolicy.ChartESCKeyUp(sender, e);
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Resizing only records a usage count; layout changes are handled elsewhere.
		/// </summary>
		void MainForm_Resize(object sender, EventArgs e)
		{
			SessionUI.CountFunctionUsage();
		}
		#endregion

		#region Focus and Size Events

		private void MainForm_Activated(object sender, EventArgs e)
		{
			// Acts at most once, because activateCount goes from 0 to 1 here. It only acts when a
			// spreadsheet exists and the Excel dock panel is not floating. The spreadsheet is
			// activated only if that panel is not hidden.
			if (SessionUI.SpreadSheet != null && dockExcel.Dock != DockingStyle.Float && activateCount < 1)
			{
				++activateCount;
				dockExcel.Focus();
				if (dockExcel.Visibility != DockVisibility.Hidden)
				{
					SessionUI.SpreadSheet.ActivateSpreadSheet();
				}
			}
		}

		private void MainForm_Deactivate(object sender, EventArgs e)
		{
		}
		#endregion

		#region Spreadsheet Events
		void UndoStack_Changed(object sender, EventArgs e)
		{
		}
		#endregion

		#region LabelManager Events
		void Session_LabelsChanged(object sender, EventArgs e)
		{
			// Suppresses nested LabelsChanged handling while menus update. It restores the
			// previous flag value rather than false, so an outer caller that already set it keeps
			// it set.
			bool bSaveIgnoreEvent = Session.IgnoreOnLabelsChanged;
			Session.IgnoreOnLabelsChanged = true;
			UpdateMenus();
			Session.IgnoreOnLabelsChanged = bSaveIgnoreEvent;
		}
		#endregion

		#region Finish and cleanup
		/// <summary>
		/// Things have changed (like size) since last time we looked at them so call this function to
		/// update the static values before saving.
		/// </summary>
		/// <returns>true if successful, otherwise false</returns>
		internal bool Finish()
		{
			// Serializes the chart into _metafileBuffer and _outputData for the caller and returns
			// whether every write succeeded. Labels are refitted when needed, the selection is
			// cleared unless running silently, and segment link connection points are computed
			// before saving.
			bool bRet = true;

			formResult = WizardResultEnum.None;

			if ((formResult == WizardResultEnum.None) && (chartPolicy!=null))
			{
				// The automatic fit test runs only when the policy's LockVerginState is set and
				// labels are not locked.
				if (chartPolicy.LockVerginState && !chartPolicy.LabelsLocked)
					chartPolicy.AutoRecalcFitTest();

				// Skipped in silent mode, which Shutdown enables for add-in mode before calling
				// Finish.
				if (!RuntimeUserMessage.SilentMode)
					chartPolicy.DeselectAll();

				ISegmentLinks chartPolicySegmentLinks = chartPolicy as ISegmentLinks;
				if (chartPolicySegmentLinks != null)
				{
					chartPolicySegmentLinks.CalculateConnectionPoints();
				}

				MemoryStream memory = new MemoryStream();
				// The && chain stops at the first failure. If the metafile save fails, nothing is
				// written to memory. Binary data is written only when SaveBinary is on, and XML is
				// appended to the same stream only when SaveXML is on. For example, with
				// SaveBinary off and SaveXML on, memory holds only the XML.
				bRet = MetafileData.SaveMetafileData(chartPolicy, out _metafileBufferLength, out _metafileBuffer) &&
					(!Settings.Current.SaveBinary || chartPolicy.SaveChartData(memory))
					&& (Settings.Current.SaveXML ? ChartXmlConverter.WriteChart(chartPolicy, memory) : true);

				// Captured whatever bRet is, so on a failed step the buffer holds whatever was
				// written before the failure.
				_outputData = memory.ToArray();
				_outputDataLength = memory.Length;
			}
			// Unsubscribes even when chartPolicy is null, ending the subscription made in
			// MainForm_Load.
			Session.LabelsChanged -= new Session.LabelsChangedHandler(Session_LabelsChanged);
			return bRet;

		}

		internal void Destroy()
		{
			// Only acts in add-in mode. It clears the mode, closes without saving and signals
			// completed to whoever waits on it.
			if (isAddInMode == true)
			{
				isAddInMode = false;
				shutDownNoSave = true;
				frmMainForm.Close();
				completed.Set();
			}
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			// bClose is set by Shutdown in add-in mode. The timer hides the form once, then stops
			// and clears the flag.
			if (bClose)
			{
				closeTimer.Stop();
				bClose = false;
				frmMainForm.Hide();
				Application.DoEvents();
			}
		}

		internal void Shutdown()
		{
			// Standalone mode closes the form without saving. Add-in mode instead saves silently
			// through Finish, signals completed, and leaves hiding the form to closeTimer_Tick.
			if (!isAddInMode)
			{
				frmMainForm.Activate();
				frmMainForm.Activate();
				System.Windows.Forms.Application.DoEvents();
				shutDownNoSave = true;
				frmMainForm.Close();
			}
			else
			{
				RuntimeUserMessage.SilentMode = true;
				Finish();
				completed.Set();
				bClose = true;
			}
		}
		#endregion

		#region Applets

		internal void barManager_QueryShowPopupMenu(Object sender, QueryShowPopupMenuEventArgs e)
		{
			// Show all and Hide all in the label manager menus are visible and enabled only for
			// Gantt chart policies.
			if (e.Menu.Name == "pMenuLabelManager2" || e.Menu.Name == "pMenuLabelManager")
			{
				bool bIsFolioChart = chartPolicy is IGanttChartPolicy;
				ToolBarManager.SetToolVisibleEnable("menuShowAllLMLabels", bIsFolioChart, bIsFolioChart);
				ToolBarManager.SetToolVisibleEnable("menuHideAllLMLabels", bIsFolioChart, bIsFolioChart);
				chartPolicy.LabelManager.UpdateContextMenuItems();
			}

			// menuSource is set by barManager_OnPrepareContextMenu. The average line insert is
			// enabled only for a vertical axis or one with no dimension, and the menu item's tag
			// carries that dimension.
			if (menuSource is Axis)
			{
				bool bYAxis = (menuSource as Axis).Dimension == DimensionEnum.Vertical ||
											 (menuSource as Axis).Dimension == DimensionEnum.None;

				ToolBarManager.SetToolEnabled("menuInsertAverageLineAt", bYAxis);
				ToolBarManager.SetToolTag("menuInsertAverageLineAt", (menuSource as Axis).Dimension);
			}

			// Vertical line insertion is shown only when the chart type supports vertical lines
			// and reports them available.
			if (chartPolicy is IVerticalLines)
			{
				bool bVerticalLinesLegal = (chartPolicy as IVerticalLines).VerticalLinesAvailable;
				ToolBarManager.SetToolVisibleEnable("menuVerticalLineInsert", bVerticalLinesLegal, bVerticalLinesLegal);
			}
		}

		public void barManager_OnPrepareContextMenu(object sender, ToolBarManager.PrepareContextMenuEventArgs e)
		{
			// Stores the menu and the object it was opened on for barManager_QueryShowPopupMenu
			// and later menu actions.
			pmenu = e.Menu;
			menuSource = sender;

			if (menuSource is LineSeries)
			{
				// The net line values icon is on only when the policy supports net lines and
				// currently includes their values.
				ToolBarManager.SetIconForNetLineValues(chartPolicy is ISeriesAsNetLine && (chartPolicy as ISeriesAsNetLine).IncludeNetLineValues);
			}
		}

		internal delegate void BuildMainFormMenuDelegate();
		internal delegate void FormatPanelResizeDelegate();
		public delegate void RefreshPriravioRibbonMethod();
		internal delegate void UpdateMenusDelegate();
		public delegate void VoidDelegate();

		internal void SetUpMainMenu()
		{
			if (sheetControl != null)
			{
				// Bubble and scatter charts cannot show a time axis, so column operations are
				// disabled for them.
				bool bCanDisplayTimeAxis = !((chartPolicy is IBubbleChart) || (chartPolicy is IScatterChart));
				sheetControl.EnableColumnOperations(bCanDisplayTimeAxis);
			}

			// Build the menu based on the chart type	
			BuildMainFormMenu();

			ToolBarManager.SetToolVisibleEnable("menuRegister", true, true);
			ToolBarManager.SetToolVisibleEnable("menuContents", true, true);

			// The Asian font combo is shown and enabled only when the chart policy allows Asian
			// fonts.
			bool bEnableAsianFont = chartPolicy.EnableAsianFont;
			ToolBarManager.SetToolVisibleEnable("cmbAsianFontName", bEnableAsianFont, bEnableAsianFont);

			DevExpress.XtraBars.BarItem mi = ToolBarManager.GetTool("menuAbout");
			if (mi != null)
			{
				mi.Caption = WizardResourceManager.String("AboutMenuText");
			}

			mi = ToolBarManager.GetTool("menuHelp");
			if (mi != null)
			{
				mi.Caption = WizardResourceManager.String("HelpMenuText");
				// The tooltip resource is one string whose parts are separated by ';'; the parts
				// are passed to CreateSuperToolTip.
				mi.SuperTip = CreateSuperToolTip(WizardResourceManager.String("HelpMenuToolTip").Split(';'));
			}

			UpdateMenus();

			EnableDebugMenu();
		}

		private void InitStatusMenu()
		{
			// Tags each status menu item with its position (0, 1, 2, ...) and routes its click to
			// the label manager control. It then checks the item whose index equals
			// SystemOptions.LabelManagerStatusFilter. For example, a filter value of 2 checks the
			// third item.
			int nCounter = 0;
			foreach (BarItemLink BarItem in pMenuLabelManagerStatus.ItemLinks)
			{
				BarItem.Item.Tag = nCounter++;
				BarItem.Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(labelManagerCtrl.PopupMenuClicked);
			}
			(pMenuLabelManagerStatus.ItemLinks[(int)SystemOptions.LabelManagerStatusFilter].Item as DevExpress.XtraBars.BarCheckItem).Checked = true;

			if (dockSide != null)
				dockSide.Text = labelManagerCtrl.Caption;
		}

		internal void InitLabelFormatToolbar()
		{
			// Best fit font is enabled only when labels are locked, and auto recalc is checked
			// only when they are not, so the two always disagree.
			ToolBarManager.SetToolEnabled("menuBestFitFont", chartPolicy.LabelsLocked);
			ToolBarManager.SetToolChecked("menuAutoRecalcFitTest", !chartPolicy.LabelsLocked);
		}

		internal bool EnableDisableUndoOptions()
		{
			// Updates the Undo and Redo tools only when availability differs from the cached
			// enableUndo and enableRedo values. It returns true if either one changed.
			bool bChanged = false;

			bool doit = Session.UndoStack.CanUndo;
			string help = doit ? Resources.Undo : Resources.Can_t_Undo;
			if (!doit.Equals(enableUndo))
			{
				ToolBarManager.SetToolEnabled("menuUndo", doit, Session.UndoStack.UndoOpDescription, help);
				enableUndo = doit;
				bChanged = true;
			}

			doit = Session.UndoStack.CanRedo;
			help = doit ? Resources.Redo : Resources.Can_t_Redo;
			if (!doit.Equals(enableRedo))
			{
				ToolBarManager.SetToolEnabled("menuRedo", doit, Session.UndoStack.RedoOpDescription, help);
				enableRedo = doit;
				bChanged = true;
			}
			return bChanged;
		}

		internal void InitViewMenuItems()
		{
			// Each checkmark mirrors whether its dock panel is currently not hidden. A panel that
			// does not exist leaves its menu item untouched.
			if (dockSide != null)
				ToolBarManager.SetToolChecked("menuLabelManager", dockSide.Visibility != DockVisibility.Hidden);

			if (dockExcel != null)
				ToolBarManager.SetToolChecked("menuViewSpreadsheet", dockExcel.Visibility != DockVisibility.Hidden);
		}

		private bool ShowTaskPane(TaskPaneEnum task, bool onShiftOnly = true)
		{
			// With onShiftOnly true, the pane opens only when exactly Shift is held. With false,
			// it opens only when that exact state is absent, so Shift together with Ctrl still
			// counts as not Shift. It returns true only if the main window is an IChartForm that
			// was asked to show the pane.
			if (onShiftOnly && (Control.ModifierKeys != Keys.Shift))
				return false;

			if (!onShiftOnly && (Control.ModifierKeys == Keys.Shift))
				return false;

			if (SessionUI.MainWindow is IChartForm)
			{
				(SessionUI.MainWindow as IChartForm).OnShowTaskPane(task);
				return true;
			}

			return false;
		}

		/// <summary>
		/// This method will handle the logic of which type of FormatBars to show/hide
		/// </summary>
		public void ShowFormatBars(FormatBarTabs formatBarTabs = FormatBarTabs.All)
		{
			try
			{
				// Make sure that the chart and not the spreadsheet has the focus
				if (SessionUI.SpreadSheet != null)
				{
					// Ends any cell edit so pending spreadsheet input is committed before the
					// format pane opens.
					SessionUI.SpreadSheet.EndCellEdit();
				}

				// The format bars task pane is requested only for chart policies that support
				// format bars. Menu initialization and bar widths follow either way.
				if (chartPolicy is IFormatBars)
				{
					ShowTaskPane(TaskPaneEnum.FormatBars, false);
				}

				CP.Controller.initFormatBarsMenus();

				SetBarUserWidths();
			}
			catch (Exception ex)
			{
				ShowAndLogErrorMessage(ex, Resources.Dialog_Error);
			}
		}

		public void ShowFormatSeries(FormatSeriesTabs formatSeriesTab)
		{
			try
			{
				// Make sure that the chart and not the spreadsheet has the focus
				if (SessionUI.SpreadSheet != null)
				{
					SessionUI.SpreadSheet.EndCellEdit();
				}

				// The format series pane is requested only for series charts.
				// initFormatSeriesMenus runs after the try block, so it also runs when an
				// exception was shown.
				if (chartPolicy is ISeriesChart)
				{
					ShowTaskPane(TaskPaneEnum.FormatSeries, false);
				}
			}
			catch (Exception ex)
			{
				ShowAndLogErrorMessage(ex, Resources.Dialog_Error);
			}

			CP.Controller.initFormatSeriesMenus();
		}
		#endregion

		#region Form Event Handlers

		private void HelpRequested(object tag, HelpEventArgs hlpevent)
		{
			try
			{
				// bMenu is set when a menu link was highlighted. The tag passed in is used for
				// this request, and the form's tag then falls back to mapID. Exceptions from
				// showing help are swallowed, and the event is always marked handled.
				if (bMenu)
				{
					bMenu = false;
					frmMainForm.Tag = mapID;
				}
				SessionUI.ShowHelpTopic(frmMainForm, tag.ToString());
			}
			catch
			{
			}
			finally
			{
				hlpevent.Handled = true;
			}
		}

		private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpRequested(frmMainForm.Tag, hlpevent);
		}

		private void labelManagerCtrl_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Uses the label manager control's own Tag as the help topic, not the form's.
			HelpRequested((this.labelManagerCtrl as Control).Tag, hlpevent);
		}

		private void dockExcel_Enter(object sender, EventArgs e)
		{
			// Entering the spreadsheet dock ends any in-place edit on the chart. It switches the
			// help topic to the dock's tag and shows the clipboard menu items. Leaving it restores
			// mapID and hides them.
			this.chartDisplay.FinishInPlaceEdit(this, new EventArgs());
			frmMainForm.Tag = this.dockExcel.Tag;
			EnableEditMenus(true);
		}

		private void dockExcel_Leave(object sender, EventArgs e)
		{
			frmMainForm.Tag = mapID;
			EnableEditMenus(false);
		}

		private void EnableEditMenus(bool enable)
		{
			ToolBarManager.SetToolVisibleEnable("menuCut", enable, enable);
			ToolBarManager.SetToolVisibleEnable("menuCopy", enable, enable);
			ToolBarManager.SetToolVisibleEnable("menuPaste", enable, enable);
			ToolBarManager.SetToolVisibleEnable("menuPasteValue", enable, enable);
			ToolBarManager.SetToolVisibleEnable("menuPasteSpecial", enable, enable);
		}

		internal void barManager_HighlightedLinkChanged(Object sender, HighlightedLinkChangedEventArgs e)
		{
			// Highlighting a menu link makes that item's help topic current and flags that the
			// next help request comes from a menu.
			if (e.Link != null)
			{
				SetHelpTag(e.Link.Item);
				bMenu = true;
			}
		}

		internal void SetHelpTag(BarItem item)
		{
			// Maps a bar item name to a help topic number and stores it in frmMainForm.Tag, where
			// MainForm_HelpRequested reads it. Names not listed keep the default mapID, and a null
			// item leaves the tag unchanged.
			if (item == null)
				return;

			int helpTag = mapID;

			switch (item.Name)
			{
				// SEGMENTLINK EDITOR
				case "menuActivateSegmentLinkMode":
					helpTag = 107;
					break;
				case "menuRemoveAllSegmentLinks":
					helpTag = 107;
					break;
				case "menuSegmentLinksRemove":
					helpTag = 107;
					break;

				// LABEL MANAGER
				case "menuAnnotateLabel":
					helpTag = 109;
					break;
				case "menuSmartAnnotate":
					helpTag = 109;
					break;
				case "menuIncAnnotation":
					helpTag = 109;
					break;
				case "menuDecAnnotation":
					helpTag = 109;
					break;

				// AVERAGE LINE MENU ITEM
				case "menuFormatAverageLines":
					helpTag = 111;
					break;

				// FORMAT CHART
				case "menuFormatChart":
					helpTag = 126;
					break;
				case "menuFormatAxes":
					helpTag = 112;
					break;
				case "menuFormatLegend":
					helpTag = 146;
					break;
				case "menuFormatNumbers":
					helpTag = 127;
					break;

				// LABELS
				case "menuLabelsShowAll":
					helpTag = 175;
					break;
				case "menuLabelsShowOutside":
					helpTag = 175;
					break;
				case "menuLabelsShowFirstBarOnly":
					helpTag = 175;
					break;
				case "menuLabelsShowLastBarOnly":
					helpTag = 175;
					break;
				case "menuLabelsHideAll":
					helpTag = 175;
					break;

				case "menuRegister":
					helpTag = 214;
					break;
				case "menuShowLegend":
					helpTag = 176;
					break;

				// EXCEL USE
				case "menuLinkToExcel":
					helpTag = 178;
					break;
				case "menuRemoveExcelLink":
					helpTag = 216;
					break;
				case "menuRefreshExcelLink":
					helpTag = 212;
					break;
				case "menuOpenLinkedExcelFile":
					helpTag = 198;
					break;

				// CHART VIEW
				case "menuMargins":
					helpTag = 180;
					break;
				case "menuResetMargins":
					helpTag = 180;
					break;
				case "menuSpellCheck":
					helpTag = 245;
					break;

				case "menuDefaultDataView":
					helpTag = 255;
					break;
				case "menuDefaultFormatView":
					helpTag = 255;
					break;
				case "menuDefaultViewAll":
					helpTag = 255;
					break;
				case "menuSaveClose":
					helpTag = 250;
					break;
				case "menuUndo":
					helpTag = 250;
					break;
				case "menuRedo":
					helpTag = 250;
					break;
				case "menuChangeChart":
					helpTag = 125;
					break;
				case "menuLanguageCombo":
					helpTag = 250;
					break;

				case "menuIncreaseFont":
					helpTag = 250;
					break;
				case "menuDecreaseFont":
					helpTag = 250;
					break;
				case "menuFontSize":
					helpTag = 250;
					break;
				case "menuBold":
					helpTag = 250;
					break;
				case "menuItalic":
					helpTag = 250;
					break;
				case "menuUnderline":
					helpTag = 250;
					break;
				case "menuHorizontal":
					helpTag = 250;
					break;
				case "menuSlanted":
					helpTag = 250;
					break;
				case "menuVertical":
					helpTag = 250;
					break;
				case "menuAsianVertical":
					helpTag = 250;
					break;
				case "menuAlignLeft":
					helpTag = 250;
					break;
				case "menuAlignCenter":
					helpTag = 250;
					break;
				case "menuAlignRight":
					helpTag = 250;
					break;
				case "menuSelectModifiedLabels":
					helpTag = 250;
					break;
				case "menuRestoreSelectedModifiedLabels":
					helpTag = 250;
					break;
				case "menuRestoreAllModifiedLabels":
					helpTag = 250;
					break;
				case "menuAutoRecalcFitTest":
					helpTag = 250;
					break;
				case "menuBestFitFont":
					helpTag = 250;
					break;
				case "menuZoomIn":
					helpTag = 250;
					break;
				case "menuZoomOut":
					helpTag = 250;
					break;
				case "menuZoomFactorCombo":
					helpTag = 250;
					break;
				case "menuAlignLefts":
					helpTag = 250;
					break;
				case "menuAlignCenters":
					helpTag = 250;
					break;
				case "menuAlignRights":
					helpTag = 250;
					break;
				case "menuAlignTops":
					helpTag = 250;
					break;
				case "menuAlignMiddles":
					helpTag = 250;
					break;
				case "menuAlignBottoms":
					helpTag = 250;
					break;
				case "menuSpaceHorizontal":
					helpTag = 250;
					break;
				case "menuSpaceVertical":
					helpTag = 250;
					break;

				// CHART STYLE
				case "menuChartStyleMultiColor":
					helpTag = 241;
					break;
				case "menuChartStyleBlackAndWhite":
					helpTag = 241;
					break;
				case "menuChartStyleNoShading":
					helpTag = 241;
					break;
			}
			frmMainForm.Tag = helpTag;
		}

		#endregion

		public void OpenDataEditor(ISheetControl sc, bool newSpreadSheetCtrl)
		{
			// Create ISpreadSheetControl if necessary
			if (sheetControl != sc)
			{
				sheetControl = sc;
				sheetControl.CellEditModeChanged += new CellEditModeChangedHandler(sheetControl_CellEditModeChanged);
				sheetControl.FormatChangesCompleted += new FormatChangesCompletedHandler(sheetControl_FormatChangesCompleted);
				sheetControl.EnablerDisabler += new EnableDisable(EnableSheetControl);

				SessionUI.SpreadSheet = sheetControl.SpreadSheetManager;
				SessionUI.SpreadSheet.SheetChanged += new SheetChangedEventHandler(mgr_SheetChanged);
				SessionUI.SpreadSheet.InitializeEventHandlers();
			}

			// Update data and formats
			SessionUI.SpreadSheet.UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray);
			SessionUI.SpreadSheet.SetSpreadSheetFormat(true);

			// set readonly states
			DataCell[,] ary = chartPolicy.ChartDataArray.Data;
			bool cellFormatCondition = false;
			string ctrlTag = "";

			// For an existing control, scans every cell for more than three format conditions. A
			// cell that throws is logged and the scan continues.
			if (!newSpreadSheetCtrl)
			{
				int numRows = ary.GetLength(0);
				int numCols = ary.GetLength(1);

				for (int col = 0; col < numCols; col++)
				{
					for (int row = 0; row < numRows; row++)
					{
						try
						{
							DataCell cell = (DataCell)ary.GetValue(row, col);

							if ((cell != null) && (cell.CellFormatConditions != null) && (cell.CellFormatConditions.Count > 3))
								cellFormatCondition = true;
						}
						catch (Exception ex)
						{
							Logger.LogError("Check Format Conditions", ex);
						}
					}
				}
			}

			// The tag records why the sheet is read-only: "L" for auto-updating Excel data and "F"
			// for heavy conditional formatting. Both give "LF" and read-only; neither gives "" and
			// an editable sheet.
			ctrlTag = "";
			if (chartPolicy.ExcelDataSourceAutoUpdate)
				ctrlTag += "L";
			if (cellFormatCondition)
				ctrlTag += "F";

			sheetControl.Tag = ctrlTag;
			sheetControl.MakeReadonly(!string.IsNullOrEmpty(ctrlTag));

			sheetControl.SetFocus();
		}

		public Size GetEditorSize(IntPtr ParenWindowHandler)
		{
			// Sizes the editor as a fraction of the parent window, after taking 30 pixels off each
			// dimension. Each side has a 250 pixel floor that is capped at the reduced parent
			// size. For example, a 1030-wide parent gives 1000; a 0.2 fraction gives 200, which is
			// raised to 250. A 230-wide parent gives 200, so 250 is capped to 200.
			Win32.RECT parentMainFormRectangle;
			Win32.GetWindowRect(ParenWindowHandler, out parentMainFormRectangle);
			const int minWid = 30;
			const int minHt = 30;
			const int EDITOR_MIN_WIDTH = 250;
			const int EDITOR_MIN_HEIGHT = 250;
			int parentWidth = parentMainFormRectangle.right - parentMainFormRectangle.left - minWid;
			int parentHeight = parentMainFormRectangle.bottom - parentMainFormRectangle.top - minHt;

			SizeF currentSize = Settings.Current.DataEditorSize;
			int curEditorWidth = (int)((parentWidth) * currentSize.Width);
			if (curEditorWidth < EDITOR_MIN_WIDTH)
			{
				curEditorWidth = EDITOR_MIN_WIDTH;
				if (curEditorWidth > parentWidth)
					curEditorWidth = parentWidth;
			}

			int curEditorHeight = (int)((parentHeight) * currentSize.Height);
			if (curEditorHeight < EDITOR_MIN_HEIGHT)
			{
				curEditorHeight = EDITOR_MIN_HEIGHT;
				if (curEditorHeight > parentHeight)
					curEditorHeight = parentHeight;
			}
			return new Size(curEditorWidth, curEditorHeight);
		}

		private void dataEditor_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closes external Excel, detaches the sheet change handler and disposes the manager.
			// It then clears both references so the next OpenDataEditor call rewires a fresh
			// control.
			if (SessionUI.SpreadSheet != null)
			{
				SessionUI.SpreadSheet.CloseExternalExcel(true);
				SessionUI.SpreadSheet.SheetChanged -= new SheetChangedEventHandler(mgr_SheetChanged);
				SessionUI.SpreadSheet.Dispose();
				SessionUI.SpreadSheet = null;
			}

			sheetControl = null;

			// Returns activation and keyboard focus to the main window once the editor is gone.
			SessionUI.MainWindow.Activate();
			Win32.SetFocus(SessionUI.MainWindow.Handle);
		}

		#region LabelManager_UI
		public void OpenLabelManager(LabelManagerCtrl2 ctl)
		{
			// A null control is ignored. A new control gets its close button hidden, its events
			// subscribed and the label manager UI initialized. The display is refreshed on every
			// call.
			if (ctl == null)
				return;

			if (labelManagerCtrl != ctl)
			{
				ctl.btnClose.Visible = false;
				labelManagerCtrl = ctl;
				labelManagerCtrl.ViewDoubleClick += new EventHandler<EventArgs>(labelManagerCtrl_DoubleClick);
				labelManagerCtrl.ViewSelectedIndexChange += new EventHandler<EventArgs>(labelManagerCtrl_SelectedIndexChanged);
				labelManagerCtrl.Shutdown += new EventHandler<EventArgs>(labelManagerCtrl_Shutdown);
				LabelManager.InitializeLabelManagerUI(labelManagerCtrl);
				chartPolicy.LabelManager.InitializeUI();
			}

			chartPolicy.LabelManager.UpdateUIDisplay();
		}
		#endregion

		private void labelManagerCtrl_Shutdown(object sender, EventArgs e)
		{
			// Detaches from the control that raised Shutdown. It clears labelManagerCtrl and the
			// label manager UI even when the sender is not an ILabelManagerCtrl.
			ILabelManagerCtrl ctrl = sender as ILabelManagerCtrl;
			if (ctrl != null)
			{
				ctrl.ViewDoubleClick -= new EventHandler<EventArgs>(labelManagerCtrl_DoubleClick);
				ctrl.ViewSelectedIndexChange -= new EventHandler<EventArgs>(labelManagerCtrl_SelectedIndexChanged);
				ctrl.Shutdown -= new EventHandler<EventArgs>(labelManagerCtrl_Shutdown);
			}
			labelManagerCtrl = null;
			LabelManager.InitializeLabelManagerUI(null);

		}
	}

	/// <summary>
	/// Hidden host window that forwards ShowMainForm to the IMainForm in form, which must be
	/// assigned before the call. It hides itself afterwards and returns the forwarded result.
	/// </summary>
	public class FormLoader : Form
	{
		public IMainForm form;

		public FormLoader()
		{
			this.ShowInTaskbar = false;
			this.ShowIcon = false;
		}

		public bool ShowMainForm(FormWindowState formWindowState, IChartPolicy chartPolicy, long outputDataLength, byte[] outputData, long metafileBufferLength, byte[] metafileBuffer)
		{
			bool found = form.ShowMainForm(formWindowState, chartPolicy, outputDataLength, outputData, metafileBufferLength, metafileBuffer);
			this.Hide();
			return found;
		}
	}

	/// <summary>
	/// Saved position of a task pane. ToXML writes one TaskPane element with ID, Dock, X, Y, Width
	/// and Height attributes. FromXML reads them back: a missing attribute keeps its default, and
	/// any parse failure returns null instead of a partial item.
	/// </summary>
	public class TaskPaneLocation
	{
		public TaskPaneEnum TaskPaneID;
		public Point Location;
		public Size Size;
		public int DockPosition;

		public TaskPaneLocation()
		{
		}

		public void ToXML(XmlWriter xml)
		{
			xml.WriteStartElement("TaskPane");

			xml.WriteAttributeString("ID", TaskPaneID.ToString());
			xml.WriteAttributeString("Dock", DockPosition.ToString());
			xml.WriteAttributeString("X", Location.X.ToString());
			xml.WriteAttributeString("Y", Location.Y.ToString());
			xml.WriteAttributeString("Width", Size.Width.ToString());
			xml.WriteAttributeString("Height", Size.Height.ToString());

			xml.WriteEndElement();
		}

		public static TaskPaneLocation FromXML(XPathNavigator node)
		{
			TaskPaneLocation item = null;

			try
			{
				item = new TaskPaneLocation();

				string s = node.GetAttribute("ID", string.Empty);
				if (s != string.Empty)
				{
                    // Parses the enum by name, matching what ToXML writes with
                    // TaskPaneID.ToString().
                    item.TaskPaneID = (TaskPaneEnum)Enum.Parse(typeof(TaskPaneEnum), s);
				}

				s = node.GetAttribute("Dock", string.Empty);
				if (s != string.Empty)
				{
					// XmlConvert parses invariant-culture integers, matching the plain ToString
					// output written by ToXML.
					item.DockPosition = XmlConvert.ToInt32(s);
				}

				s = node.GetAttribute("X", string.Empty);
				if (s != string.Empty)
				{
					item.Location.X = XmlConvert.ToInt32(s);
				}

				s = node.GetAttribute("Y", string.Empty);
				if (s != string.Empty)
				{
					item.Location.Y = XmlConvert.ToInt32(s);
				}

				s = node.GetAttribute("Width", string.Empty);
				if (s != string.Empty)
				{
					item.Size.Width = XmlConvert.ToInt32(s);
				}

				s = node.GetAttribute("Height", string.Empty);
				if (s != string.Empty)
				{
					item.Size.Height = XmlConvert.ToInt32(s);
				}
			}
			catch
			{
				item = null;
			}

			return item;
		}
	}

	/// <summary>
	/// Describes a change to a spreadsheet range. The single-argument constructor marks no range
	/// with Index -1, Count 0 and an empty Address.
	/// </summary>
	public class MappingData
	{
		public ExcelRangeType ChangeType;
		public int Index;
		public int Count;
		public string Address;

		public MappingData(ExcelRangeType ChangeType)
		{
			this.ChangeType = ChangeType;
			this.Index = -1;
			this.Count = 0;
			this.Address = "";
		}

		public MappingData(ExcelRangeType ChangeType, int index, int count, string address)
		{
			this.ChangeType = ChangeType;
			this.Index = index;
			this.Count = count;
			this.Address = address;
		}
	}
}
