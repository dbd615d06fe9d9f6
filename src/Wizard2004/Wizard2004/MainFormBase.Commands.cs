/*
 * Routes ribbon and menu clicks to chart, spreadsheet, label, legend, help and layout actions, and
 * keeps the two axis title editors in step with the selected axis. ItemClick first offers each
 * command to CP.Controller.Execute. Only when the controller declines does the local switch on the
 * item name run. A second switch on the same name then runs for every click that did not return
 * early. The axis title code shares the axisUpdating flag so that writing one editor does not
 * re-enter the other's change handler. ShowMainForm stores the output buffers and defaults the
 * result to Cancel; SetChart then wires the spreadsheet, label manager, menus and undo stack
 * before showing the form.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting;

using Microsoft.Win32;
using System;
using System.Xml.Serialization;

using SYROREL.Utils;
using SYROREL.Utils.Debugging;

using RenreTra;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;



namespace Wizard2004
{
  public partial class MainFormBase
  {
		/// <summary>
		/// Returns false only when an exception is caught; every switch case returns true, and the
		/// final line also yields true because e.Item has already been dereferenced by then.
		/// </summary>
		public bool ItemClick(object sender, ItemClickEventArgs e)
    {
			try
			{
				// The cast yields null for items that are not check items; only the label manager
				// and spreadsheet dock cases read it.
				BarCheckItem barCheckItem = e.Item as BarCheckItem;


				// Every item not tagged "Font" commits any pending in-place chart edit before the
				// command runs, while font items leave the edit open.
				if (!"Font".Equals(e.Item.Tag)) {
					chartDisplay.FinishInPlaceEdit();
				}

        BarItem barItem = e.Item;
				// Despite its name, tag holds the item Name, and the second switch below matches
				// on it.
				String tag = barItem.Name;
        // When the controller executes the command, this whole switch is skipped, but the second
        // switch still runs.
        if (!CP.Controller.Execute(barItem.Name, barItem.Tag)) {

				switch (barItem.Name)
				{
					// These items have no local action; returning true here only keeps them away
					// from the second switch.
					case "menuEditData":
						return true;
					case "menuShowLabelManager":
						return true;
					case "galleryChartColorStyle":
						return true;
					case "galleryChartType":
						return true;
					case "menuShowSegmentText":
						return true;
					case "menuBarsFormatSort":
						return true;
					case "menuSeriesFormatSort":
						return true;
          case "menuShowBarAs":
            return true;
          case "menuShowSeriesAs":
            return true;
          case "menuOrientation":
            return true;
          case "menuChartLabels":
            return true;
          // The clipboard commands act on the spreadsheet control, not on the chart.
          case "menuCut":
            sheetControl.Cut();
            return true;
          case "menuCopy":
            sheetControl.Copy();
            return true;
          case "menuPaste":
            sheetControl.Paste();
            return true;
          case "menuPasteSpecial":
            sheetControl.PasteSpecial();
            return true;
          case "menuPasteValue":
            sheetControl.PasteValue();
            return true;
					case "menuHelp":
						SessionUI.ShowHelpTopic(this.frmMainForm, null);
						return true;
					case "menuAbout":
						this.ShowAboutDialog();
						return true;
					case "menuContents":
            SessionUI.ShowHelpTopic(this.frmMainForm, "161");
						return true;
					case "menuRegister":
						this.RegisterPriravioGraphics();
						return true;
					// All summary-function items share one handler, which reads the item name to
					// pick the function.
					case "menuFuncNone":
					case "menuFuncAverage":
					case "menuFuncCount":
					case "menuFuncCountNums":
					case "menuFuncMax":
					case "menuFuncMin":
					case "menuFuncSum":
						UpdateSpreadsheetFunction(barItem.Name);
						return true;
					case "menuSaveClose":
						// Both close commands go through Cancel and differ only in the result
						// value; ShowMainForm starts formResult at Cancel.
						this.Cancel(WizardResultEnum.Save);
						return true;
					case "menuClose":
						this.Cancel(WizardResultEnum.Cancel);
						return true;
					case "menuChangeChart":
            SelectChartType();
						return true;
					case "menuChartProperties":
            ShowProperties();
            return true;
					case "menuChartStyleBlackAndWhite":
						// The black-and-white and no-shading styles clear the multicolor submenu
						// image by passing -1; the multicolor case leaves the image alone.
						ToolBarManager.SetSubMenuImage("subMenuChartStyleMultiColor",-1);
            MenuChangeChartStyle(FormatChartStyleEnum.BlackAndWhite, true);
						return true;
					case "menuChartStyleMultiColor":
            MenuChangeChartStyle(FormatChartStyleEnum.ColorByGroup, true);
						return true;
					case "menuChartStyleNoShading":
						ToolBarManager.SetSubMenuImage("subMenuChartStyleMultiColor",-1);
            MenuChangeChartStyle(FormatChartStyleEnum.NoShading, true);
						return true;
          case "menuDefaultDataView":
            SetDataViewWindowLayout();
            return true;
          case "menuDefaultFormatView":
            SetFormatViewWindowLayout();
            return true;
					case "menuDefaultViewAll":
						SetViewAllWindowLayout();
						return true;
          case "menuFormatStyle":
            // The style pane opens when a series is selected, or, for a scatter policy, when a
            // data set is selected; otherwise the click is absorbed with no pane shown.
            if (chartPolicy.SelectedSeries.Count > 0)
            {
              ShowTaskPane(TaskPaneEnum.FormatStyle, false);
            }
            else if ((chartPolicy as ScatterChartPolicy) != null && (chartPolicy as ScatterChartPolicy).SelectedDataSets.Count > 0)
            {
              ShowTaskPane(TaskPaneEnum.FormatStyle, false);
            }
            return true;
          case "menuFormatAxes":
					case "menuFormatAxes2":
            // The chart selection is cleared unless an Axis is already selected, so an existing
            // axis selection survives into the axes dialog.
            if (SessionUI.MainWindow != null && SessionUI.MainWindow is IChartForm && !((SessionUI.MainWindow as ChartFormBBS).SelectedObject is Axis))
            {
              (SessionUI.MainWindow as IChartForm).DeselectAll();
            }
            MenuShowFormatAxes(FormatAxesTabs.Format);
						return true;
					case "menuFormatBars":
            ShowFormatBars(FormatBarTabs.Format);
						return true;
					case "menuFormatChart":
					case "menuFormatChart2":
            // Formatting the chart always clears the selection first when the main window is a
            // chart form.
            if (SessionUI.MainWindow != null && SessionUI.MainWindow is IChartForm)
            {
              (SessionUI.MainWindow as IChartForm).DeselectAll();
            }
						ShowFormatChartDlg(FormatChartTabs.Shading);
						return true;
					case "menuFormatLegend":
					case "menuFormatLegendPopup":
            // Same rule as for axes: a selected Legend is kept, and any other selection is
            // cleared.
            if (SessionUI.MainWindow != null && SessionUI.MainWindow is IChartForm && !((SessionUI.MainWindow as ChartFormBBS).SelectedObject is Legend))
            {
              (SessionUI.MainWindow as IChartForm).DeselectAll();
            }
            MenuShowFormatLegend();
            return true;
					case "menuFormatSeries":
            ShowFormatSeries(FormatSeriesTabs.Shading);
						return true;
					case "menuBarLabels":
            MenuShowFormatBarLabels();
						return true;
					case "menuLinkToExcel":
            LinkToExcel();
						return true;
					case "menuLinkToSelectedRange":
            LinkToSelectedRange();
            return true;
          case "menuOpenLinkedExcelFile":
						this.OpenLinkToExcel();
						return true;
					case "menuRefreshExcelLink":
						this.RefreshLinkToExcel();
						return true;
					case "menuRemoveExcelLink":
						this.RemoveLinkToExcel();
						return true;
					// For these label display items, the only local work is refreshing the ribbon,
					// and only when the delegate is set.
					case "menuShowValues":
					case "menuShowValueAndText":
					case "menuShowSeriesText":
					case "menuShowValueOnly":
					case "menuShowValueAndPercent":
					case "menuShowPercentOnly":
					case "menuPercentOnly":
					case "menuNumberOnly":
					case "menuNumberAndPercent":
            if (RefreshPriravioAddInRibbon != null)
            {
              RefreshPriravioAddInRibbon();
            }
						return true;
					case "menuSpellCheck":
            CheckSpelling();
            return true;
					case "menuMargins":
					case "menuMargins2":
            ShowTaskPane(TaskPaneEnum.Layout, false);
						if (RefreshPriravioAddInRibbon != null)
            {
              RefreshPriravioAddInRibbon();
            }
						return true;
					case "menuResetMargins":
						if (RefreshPriravioAddInRibbon != null)
            {
              RefreshPriravioAddInRibbon();
            }
						return true;
					// Zoom in passes false and zoom out passes true.
					case "menuZoomIn":
						Zoom(false);
						return true;
					case "menuZoomOut":
						Zoom(true);
						return true;
					case "menuLabelManager":
						// The check state after the click decides whether the dock panel is shown
						// or hidden.
						ShowDockPanel(dockSide, barCheckItem.Checked);
						return true;
					case "menuViewSpreadsheet":
						ShowDockPanel(dockExcel, barCheckItem.Checked);
						return true;
					case "menuFormatHeaders":
						MenuFormatChart(FormatChartTabs.Titles);
						return true;
					case "menuFormatChartRegressionLines":
						MenuFormatChart(FormatChartTabs.Regression);
						return true;
					case "menuFormatChartQuadrantLines":
						MenuFormatChart(FormatChartTabs.Quadrants);
						return true;
					case "menuFormatChartNormativeBand":
						MenuFormatChart(FormatChartTabs.NormativeBand);
						return true;
					case "menuFormatGrowthShareLines":
						MenuFormatChart(FormatChartTabs.GrowthShareLines);
						return true;
          case "menuAddToOther":
            Dialogs.Controller.AddSelectedLabelsToOther();
            return true;
          case "menuAddAllUnplacedToOther":
            Dialogs.Controller.AddAllUnplacedLabelsToOther();
            return true;
					case "menuBold":
						chartDisplay.BoldSelectedLabels(ToolBarManager.IsToolChecked("menuBold"));
						return true;
					case "menuItalic":
						chartDisplay.ItalicSelectedLabels(ToolBarManager.IsToolChecked("menuItalic"));
						return true;
					case "menuUnderline":
						chartDisplay.UnderlineSelectedLabels(ToolBarManager.IsToolChecked("menuUnderline"));
						return true;
					case "menuIncreaseFont":
						chartDisplay.IncreaseFontSelectedLabels();
						return true;
					case "menuDecreaseFont":
						chartDisplay.DecreaseFontSelectedLabels();
						return true;
					case "menuLBold":
						this.chartDisplay.BoldLegendLabels(ToolBarManager.IsToolChecked("menuLBold"));
						return true;
					case "menuLItalic":
						this.chartDisplay.ItalicLegendLabels(ToolBarManager.IsToolChecked("menuLItalic"));
						return true;
					case "menuLUnderline":
						this.chartDisplay.UnderLineLegendLabels(ToolBarManager.IsToolChecked("menuLUnderline"));
						return true;
					case "menuLIncreaseFont":
						this.chartDisplay.IncreaseFontLegendLabels();
						return true;
					case "menuLDecreaseFont":
						this.chartDisplay.DecreaseFontLegendLabels();
						return true;
					case "menuAlignLeft":
						this.chartDisplay.SetSelectedLabelsAlignment(Wizard2004.TextAlignment.Left);
						return true;
					case "menuAlignCenter":
						this.chartDisplay.SetSelectedLabelsAlignment(Wizard2004.TextAlignment.Center);
						return true;
					case "menuAlignRight":
						this.chartDisplay.SetSelectedLabelsAlignment(Wizard2004.TextAlignment.Right);
						return true;
					case "mnu_Compare":
						// Reads the stored "Template" as the current policy's runtime type and
						// compares only when an object comes back; mnu_CreateTemplate writes under
						// the same key.
						IChartPolicy thirdChartPolicy = (IChartPolicy)SessionUI.DeserializeObject("Template", this.chartPolicy.GetType());
            if (thirdChartPolicy != null)
            {
              CheckChartPolicy(this.chartPolicy, thirdChartPolicy);
            }
						return true;
					case "mnu_CreateTemplate":
            SessionUI.SerializeObject("Template", chartPolicy, chartPolicy.GetType(), false);
						return true;
					case "menuFormatGrowthLine":
            MenuEditGrowthLine();
						return true;
					case "menuInsertAverageLineAt":
					case "menuAverageLineInsert":
            if (chartPolicy is IAverageLines)
            {
              // The chart mouse position is the point where the average line is inserted.
              PointF mousePosition = this.chartDisplay.GetChartMousePosition();
              DimensionEnum axis = DimensionEnum.Value;
              // The axis defaults to Value unless the item's Tag carries a DimensionEnum.
              if (barItem.Tag != null)
              {
                axis = (DimensionEnum)barItem.Tag;
              }
              (chartPolicy as IAverageLines).InsertAverageLineAt(axis, mousePosition);
            }
						return true;
					case "menuEditAverageLine":
						ShowEditAverageLines();
						return true;
					case "menuFormatVerticalLines":
						ShowEditVerticalLines();
						return true;
          case "menuFormatbcLine":
            MenuEditBCLines();
            return true;
          case "menuFormatSgmtLine":
            MenuEditSgmtLines();
            return true;
          case "menuLegendAlignLeft":
            chartDisplay.setLegendHAlignment(LegendItemsHAlignment.Left);
						return true;
					case "menuLegendAlignRight":
						chartDisplay.setLegendHAlignment(LegendItemsHAlignment.Right);
						return true;
					case "menuLegendAlignMiddle":
						chartDisplay.setLegendHAlignment(LegendItemsHAlignment.Middle);
						return true;
					case "menuLegendAlignJustfify":
						chartDisplay.setLegendHAlignment(LegendItemsHAlignment.Justify);
						return true;
					case "menuLegendAlignTop":
						chartDisplay.setLegendVAlignment(LegendItemsVAlignment.Top);
						return true;
					case "menuLegendAlignCenter":
						chartDisplay.setLegendVAlignment(LegendItemsVAlignment.Center);
						return true;
					case "menuLegendAlignBottom":
						chartDisplay.setLegendVAlignment(LegendItemsVAlignment.Bottom);
						return true;
					case "menuLegendEqualSpread":
						chartDisplay.setLegendVAlignment(LegendItemsVAlignment.Spread);
						return true;
					case "menuLegendByColumn":
						chartDisplay.setLegendDisplayOrder(LegendDisplayOrder.ByColumn);
						return true;
					case "menuLegendByRow":
						chartDisplay.setLegendDisplayOrder(LegendDisplayOrder.ByRow);
						return true;
					case "menuBarsFormatSortColumns":
						ShowFormatBars(FormatBarTabs.Order);
						return true;
					case "menuBarFormatWidthsAuto":
						menuBarFormatWidth_ItemClick(sender, e);
						return true;
					case "subMenuPreviousBarNone":
						menuSetPreviousBar_ItemClick(sender, e);
						return true;
					case "menuBubbleOrderFront":
					case "menuBubbleOrderBack":
					case "menuBubbleOrderSorted":
						this.menuBubbleOrder_ItemClick(sender, e);
						return true;
          case "menuSeriesShowAsNetLine":
          case "menuSeriesShowAsBar":
            HideToolbar(sender, e);
            return true;
          case "menuApplyTheme":
            this.menuApplyTheme_ItemClick(sender, e);
            return true;
          case "subMenuColorStyle_DefaultMultiColor":
            subMenuPaletteDefaultTheme_ItemClick(sender, e);
            return true;
					case "menuFormatRefBubble":
						MenuShowFormatAxes(FormatAxesTabs.Reference);
						return true;
          case "menuAxisBrkStyleSlanted":
            SetAxisBreakStyle(AxisBreak.StyleEnum.Slanted);
            return true;
          case "menuAxisBrkStyleHoriz":
            SetAxisBreakStyle(AxisBreak.StyleEnum.HorizontalLine);
            return true;

				// Names not listed here fall through to the second switch with nothing done
				// locally.
				default:
						break;
				} // switch
        } // if

        // This switch runs for controller-executed commands too, so menuShowLegend opens a pane
        // even after Execute has handled it.
        switch (tag)
        {
          case "menuHideAllLabelsType":
            if (RefreshPriravioAddInRibbon != null)
            {
              RefreshPriravioAddInRibbon();
            }
            break;
          case "menuShowLegend":
            // A hidden legend opens the legend format pane, and a visible legend opens the legend
            // options pane, both through the chart form's OnShowTaskPane.
            if (!(chartPolicy as BarBubbleScatterChartPolicy).Legend.Visible)
            {
              TaskPaneEnum taskPaneEnum = TaskPaneEnum.LegendFormat;
              (SessionUI.MainWindow as IChartForm).OnShowTaskPane(new ShowTaskPaneEventArgs(taskPaneEnum, true));
            }
            else
            {
              TaskPaneEnum taskPaneEnum = TaskPaneEnum.LegendOptions;
              (SessionUI.MainWindow as IChartForm).OnShowTaskPane(new ShowTaskPaneEventArgs(taskPaneEnum, true));
            }
            break;
        }

        return (barItem != null) ? true : false;
      }
      catch (Exception ex)
      {
        // The failure is shown to the user and logged under the item name, and false tells the
        // caller the click was not handled.
        RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
				Logger.LogError("MenuItem:= " + e.Item.Name, ex);
        return false;
      }
    }


    /// <summary>
    /// Does nothing when the policy does not support axis breaks; when the selected break rejects
    /// the style, the policy is rolled back through the undo stack and a message is shown.
    /// </summary>
    private void SetAxisBreakStyle(AxisBreak.StyleEnum style)
    {
      if ((chartPolicy as IAxisBreak) != null && !(chartPolicy as IAxisBreak).SetStyleSelectedBreak(style))
      {
        Session.ChartPolicyUndo("Undo");
        RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.Axis_Break_style_can_not_be_ch);
      }
    }

    /// <summary>
    /// Hides the ribbon mini toolbar of the popup menu that the clicked link belongs to; at each
    /// missing link, object or toolbar it returns quietly.
    /// </summary>
    private void HideMiniToolbar(ItemClickEventArgs e)
    {
      if (e.Link != null)
      {
        if (e.Link.LinkedObject != null)
        {
          PopupMenu popupMenu = e.Link.LinkedObject as PopupMenu;
          if (popupMenu != null)
          {
            if (popupMenu.RibbonToolbar != null)
            {
              popupMenu.RibbonToolbar.Hide();
            }
          }
        }
      }
    }

    /// <summary>
    /// A missing spell checker is raised as an exception, so it reaches the same error message as a
    /// failed check.
    /// </summary>
    public void CheckSpelling()
    {
      try
      {
        if (Session.SpellChecker == null)
        {
          throw new Exception("Spell Checker is not initialized");
        }

        // Chart form resizing is suppressed and a wait cursor shown for the whole check; the
        // finally block restores both, even on failure.
        Session.doNotResizeChartForm = true;
        SessionUI.SetMouseCursor(Cursors.WaitCursor);
        RuntimeUserMessage.DisplayDoNotShowAgainMessage(SessionUI.MainWindow, RuntimeUserMessage.SpellCheckInBackground);
        // DoEvents lets the notice and the cursor change paint before the check blocks the UI
        // thread.
        Application.DoEvents();

        chartPolicy.CheckSpelling(Session.SpellChecker);

        RuntimeUserMessage.DisplayInformationMessage(SessionUI.MainWindow, RuntimeUserMessage.SpellCheckComplete);
      }
      catch (Exception ex)
      {
        RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
      }
      finally
      {
        SessionUI.SetMouseCursor(Cursors.Default);
        Session.doNotResizeChartForm = false;
      }
    }


    /// <summary>
    /// A null axis is ignored; axisUpdating stays true while both editors are loaded, so their
    /// change handlers return early instead of writing the title back.
    /// </summary>
    public void SetAxisMenuItems(Axis axis)
    {
      if (axis == null) return;
      this.axisUpdating = true;
      CP.Controller.SetAxisMenuItems(axis);
      meEditor.EditValue = axis.Title;
      SetTitleEditor(axis.Title);
      this.axisUpdating = false;
    }

    /// <summary>
    /// A multi-line title is shown as its first line plus " …", so "Sales" + NewLine + "EUR"
    /// becomes "Sales …"; the ribbon editor is then made read-only, because it cannot hold the
    /// hidden lines.
    /// </summary>
    private void SetTitleEditor(string title)
    {
      string line1 = title;
      if (line1.Contains(Environment.NewLine))
      {
        line1 = line1.Substring(0, line1.IndexOf(Environment.NewLine)) + " …";
        if (reAxisTitle != null)
        {
          reAxisTitle.TextEditStyle = TextEditStyles.DisableTextEditor;
        }
      }
      else if (reAxisTitle != null)
      {
        // A single-line title re-enables typing in the ribbon editor.
        reAxisTitle.TextEditStyle = TextEditStyles.Standard;
      }
      CP.Controller.SetTitleEditor(line1);
    }


		/// <summary>
		/// The guard stops re-entry while SetAxisMenuItems or the other handler is writing the
		/// editors; otherwise it updates the compact editor and the axis title from the new text.
		/// </summary>
		public void meAxisTitle_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (this.axisUpdating) return;
			string title = e.NewValue.ToString();
			this.axisUpdating = true;
			SetTitleEditor(title);
			CP.Controller.SetAxisTitle(title);
			this.axisUpdating = false;
		}

		/// <summary>
		/// The flag is set before meEditor is written, so meEditor's own change handler returns
		/// early and the title is sent to the controller only once.
		/// </summary>
		public void reAxisTitle_EditValueChanging(object sender, ChangingEventArgs e)
		{
			if (this.axisUpdating) return;
			this.axisUpdating = true;
			string title = e.NewValue.ToString();
			this.meEditor.EditValue = title;
			CP.Controller.SetAxisTitle(title);
			this.axisUpdating = false;
		}


		/// <summary>
		/// Stores the window state and output buffers, then loads the chart; it returns true in
		/// every case.
		/// </summary>
		internal bool ShowMainForm(FormWindowState formWindowState, IChartPolicy chartPolicy,
				long outputDataLength, byte[] outputData, long metafileBufferLength, byte[] metafileBuffer)
    {
      this.frmMainForm.WindowState = formWindowState;

      // The result starts as Cancel, so closing without a save command reports Cancel.
      this.formResult = WizardResultEnum.Cancel;

      this._outputDataLength = outputDataLength;
      this._outputData = outputData;
      this._metafileBufferLength = metafileBufferLength;
      this._metafileBuffer = metafileBuffer;

			this.SetChart(chartPolicy);

      Session.isApplicationClosing = false;

      return true;
    }

    /// <summary>
    /// Reads the form's chartPolicy field throughout, not the parameter. The spreadsheet must be
    /// bound to that policy before menus, data ranges and labels are built from it.
    /// </summary>
    internal void SetChart(IChartPolicy chartPolicy)
    {
      this.chartDisplay.Thumbnail = false;
			DebugControl.performanceMonitor.stopLogging = false;
			// Updating stays true through the data and label setup and is cleared before the
			// spreadsheet format is applied.
			SessionUI.SpreadSheet.Updating = true;

			LabelManager.InitializeLabelManagerUI(this.labelManagerCtrl);

			SessionUI.SpreadSheet.ChartPolicy = this.chartPolicy;
			SessionUI.SpreadSheet.DataValidator = this.chartPolicy.GetDataValidator();

			this.chartDisplay.BackColor = Session.Presentation.WizardBackgroundColor.Color;

			Session.isApplicationClosing = false;

			this.SetUpMainMenu();
			this.chartPolicy.UpdateSpreadSheet();
			SessionUI.SpreadSheet.GetDataRange();

			// The label manager UI is built before it subscribes to events, so handlers never meet
			// an uninitialized UI.
			this.chartPolicy.LabelManager.InitializeUI();
			this.chartPolicy.LabelManager.SubscribeToEvents();

			SessionUI.SpreadSheet.ValidateData(false);
			this.chartPolicy.IsLegacyConversion = false;
			this.frmMainForm.Refresh();
			this.iMainForm.SetChartCaption();
			SessionUI.SpreadSheet.Updating = false;

      SessionUI.SpreadSheet.SetSpreadSheetFormat(true);

			// The fully loaded policy is pushed as a load-backup entry, so it is the first state
			// the undo stack can return to.
			Session.UndoStack.Add(this.chartPolicy, UndoOperationEnum.ChartPolicy_LoadBackup, null);
			SessionUI.SpreadSheet.SelectA1Cell();

			// The form is made visible, shown, focused and activated, and DoEvents lets it paint
			// before control returns.
			this.frmMainForm.ShowInTaskbar = true;
			this.frmMainForm.Visible = true;
			this.frmMainForm.Show();
			this.frmMainForm.Focus();
			this.frmMainForm.Activate();
			Application.DoEvents();
		}
  }
}
