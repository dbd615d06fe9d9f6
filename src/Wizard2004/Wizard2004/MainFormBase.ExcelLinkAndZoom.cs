/*
 * Turns menu, combo-box and scroll-bar actions on the main wizard form into changes on the current
 * chart policy and its display. The line-editing methods treat a selected label as selecting its
 * line and then open the matching task pane. The Excel-link methods copy the five link fields
 * between ExcelData and chartPolicy, call UpdateLinkToExcel and push an undo entry. The zoom,
 * font-size and language combos share a "NoEvent" Tag guard so that code-driven value changes skip
 * their EditValueChanged handlers. The closing paths set formResult before they close frmMainForm.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.Serialization.Formatters.Soap;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using SYROREL.Utils.Debugging;
using static Wizard2004.SpellChecker;

namespace Wizard2004
{
  public partial class MainFormBase 
  {
    #region Instance-Variables

    /// <summary>
    /// The exception is logged under the "MainForm" source before the message box is shown, so the
    /// log entry exists even while the dialog is still open.
    /// </summary>
    internal void ShowAndLogErrorMessage(Exception ex, string message)
    {
      Logger.LogError("MainForm", ex);
      RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, message);
    }

    /// <summary>
    /// Does nothing unless chartPolicy supports growth lines and one is selected. Selecting only a
    /// line's label counts as selecting the line, so the growth-line task pane opens in either
    /// case.
    /// </summary>
    public void MenuEditGrowthLine()
    {
      IGrowthLines aGrowthLines = chartPolicy as IGrowthLines;
      if (aGrowthLines == null || aGrowthLines.SelectedGrowthLine == null) return;

      //check if the label is also selected, then make
      //the corresponding tables showing
      if (aGrowthLines.SelectedGrowthLine.Label.Selected)
      {
        aGrowthLines.SelectedGrowthLine.Selected = true;
      }
        
      if (aGrowthLines.SelectedGrowthLine.Selected)
      {
        ShowTaskPane(TaskPaneEnum.GROWTH_LINE, false);
      }
    }

    /// <summary>
    /// Same pattern as MenuEditGrowthLine, for bar comparison lines and their task pane.
    /// </summary>
    public void MenuEditBCLines()
    {
      IBarComparisonLines aBarComparisonLines = chartPolicy as IBarComparisonLines;
      if (aBarComparisonLines == null || aBarComparisonLines.SelectedBarComparisonLine == null) return;

      //check if the label is also selected, then make
      //the corresponding tables showing
      if (aBarComparisonLines.SelectedBarComparisonLine.Label.Selected)
      {
        aBarComparisonLines.SelectedBarComparisonLine.Selected = true;
      }
        
      if (aBarComparisonLines.SelectedBarComparisonLine.Selected)
      {
        ShowTaskPane(TaskPaneEnum.BAR_COMPARISON_LINE, false);
      }
    }

    /// <summary>
    /// Same pattern for average lines. Note that this interface exposes the selection as
    /// lower-camel selectedAverageLine.
    /// </summary>
    public void ShowEditAverageLines()
    {
      IAverageLines aAverageLines = chartPolicy as IAverageLines;
      if (aAverageLines == null || aAverageLines.selectedAverageLine == null) return;

      //check if the label is also selected, then make
      //the corresponding tables showing
      if (aAverageLines.selectedAverageLine.Label.Selected)
      {
        aAverageLines.selectedAverageLine.Selected = true;
      }

      if (aAverageLines.selectedAverageLine.Selected)
      {
        ShowTaskPane(TaskPaneEnum.AVERAGE_LINE, false);
        return;
      }
    }

    /// <summary>
    /// Same pattern for segment comparison lines and their task pane.
    /// </summary>
    public void MenuEditSgmtLines()
    {
      ISegmentComparisonLines aSegmentComparisonLines = chartPolicy as ISegmentComparisonLines;
      if (aSegmentComparisonLines == null || aSegmentComparisonLines.SelectedSegmentComparisonLine == null) return;

      //check if the label is also selected, then make
      //the corresponding tables showing
      if (aSegmentComparisonLines.SelectedSegmentComparisonLine.Label.Selected)
      {
        aSegmentComparisonLines.SelectedSegmentComparisonLine.Selected = true;
      }
        
      if (aSegmentComparisonLines.SelectedSegmentComparisonLine.Selected)
      {
        ShowTaskPane(TaskPaneEnum.SEGMENT_COMPARISON_LINE, false);
      }

    }

    /// <summary>
    /// Follows the same label-to-line rule as the other line editors. It also recalculates the
    /// chart and records a SelectedObject undo entry whenever a vertical line is selected, even
    /// when the line turns out not to be selected and no task pane opens.
    /// </summary>
    public void ShowEditVerticalLines()
    {
      IVerticalLines aVerticalLines = chartPolicy as IVerticalLines;
      if (aVerticalLines == null || aVerticalLines.SelectedVerticalLine == null) return;

      //check if the label is also selected, then make
      //the corresponding tables showing
      if (aVerticalLines.SelectedVerticalLine.Label.Selected)
      {
        aVerticalLines.SelectedVerticalLine.Selected = true;
      }

      if (aVerticalLines.SelectedVerticalLine.Selected)
      {
        ShowTaskPane(TaskPaneEnum.VERTICAL_LINE, false);
        aVerticalLines.SelectedVerticalLine.Selected = true;
      }
      
      // Runs after the selection change, so the redraw and the undo snapshot both reflect the
      // updated selection.
      chartPolicy.RecalculateChart();
      Session.UndoStack.Add(chartPolicy, UndoOperationEnum.SelectedObject, null);
    }

    /// <summary>
    /// Active only when conversion validation is on. It deserializes a "Template" object of
    /// newChart's runtime type and brings it to newChart's inputs. It then compares the two objects
    /// at level 3. Any differences appear in a dialog labelled with the old chart's type, or
    /// chartPolicy's type when oldChart is null; otherwise a no-errors message is shown. If
    /// deserialization gives nothing usable as IChartPolicy, nothing is shown.
    /// </summary>
    private void CheckChartPolicy(IChartPolicy newChart, IChartPolicy oldChart)
    {
      if (SessionUI.ConversionValidationEnabled())
      {
        IChartPolicy tempObject = SessionUI.DeserializeObject("Template", newChart.GetType()) as IChartPolicy;
        if (tempObject != null)
        {
          // The order matters: copy the fit-test parameters, pull the spreadsheet data,
          // recalculate, then invalidate. This way the template is compared in a state built from
          // the same inputs as newChart.
          tempObject.SetFitTestParameters(newChart);
          tempObject.UpdateChartObjectsFromSpreadSheet();
          tempObject.RecalculateChart();
          tempObject.Invalidate();

          ArrayList errorStrings = new ArrayList();
          WizConverter converter = new WizConverter();
          converter.CompareLevel = 3;
          converter.CompareObjects(ref errorStrings, tempObject, newChart, newChart.GetType(), newChart.GetType(), "");
          if (errorStrings.Count > 0)
          {
            Type policytype;
            if (oldChart != null)
              policytype = oldChart.GetType();
            else
              policytype = chartPolicy.GetType();
            ConversionsErrorDlg mismatchdlg = new ConversionsErrorDlg(errorStrings, policytype, newChart.GetType());
            mismatchdlg.StartPosition = FormStartPosition.CenterParent;
            mismatchdlg.ShowDialog(SessionUI.MainWindow);
          }
          else
            RuntimeUserMessage.DisplayUserMessage(Resources.No_Errors_detected_in_Conversi);
        }
      }
    }

    /// <summary>
    /// The debug menu follows the same conversion-validation switch that gates CheckChartPolicy.
    /// </summary>
    internal void EnableDebugMenu()
    {
      ToolBarManager.SetToolVisibleEnable("mnu_Debug", SessionUI.ConversionValidationEnabled(), true);
    }

    /// <summary>
    /// Maps a menu button key to a spreadsheet function type, using the same keys that
    /// SetFunctionMenu checks. An unknown key leaves FunctionType unchanged, but the spreadsheet
    /// function is recalculated anyway.
    /// </summary>
    private void UpdateSpreadsheetFunction(string buttonKey)
    {
      switch (buttonKey)
      {
        case "menuFuncNone":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.None;
          break;
        case "menuFuncAverage":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Average;
          break;
        case "menuFuncCount":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Count;
          break;
        case "menuFuncCountNums":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.CountNumbers;
          break;
        case "menuFuncMax":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Max;
          break;
        case "menuFuncMin":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Min;
          break;
        case "menuFuncSum":
          SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Sum;
          break;
      }

      SessionUI.SpreadSheet.CalculateSpreadsheetFunction();
    }
    
    /// <summary>
    /// Any exception from deselection is swallowed so that the form always closes. If DeselectAll
    /// throws, formResult keeps its previous value.
    /// </summary>
    internal void Cancel(WizardResultEnum result)
    {
      try
      {
        chartPolicy.DeselectAll();
        formResult = result;
      }
      catch
      {
      }
      
      frmMainForm.Close();
    }

    /// <summary>
    /// Commits any cell edit in progress and snapshots the five link fields. It then lets the user
    /// edit the link through an ExcelData seeded with the current values. The new values are
    /// written to chartPolicy before UpdateLinkToExcel runs. When that call returns false, the
    /// snapshot is restored so the chart keeps its old link. Only a successful update is pushed on
    /// the undo stack.
    /// </summary>
    public void LinkToExcel() {
      if (SessionUI.SpreadSheet != null)
        SessionUI.SpreadSheet.EndCellEdit();
      
      string oldExcelDataSourceName = chartPolicy.ExcelDataSourceName; 
      string oldExcelDataSourceRange = chartPolicy.ExcelDataSourceRange;
      string oldExcelDataSourceRangeAddress = chartPolicy.ExcelDataSourceRangeAddress; 
      string oldExcelDataSourceRangeGUID = chartPolicy.ExcelDataSourceRangeGUID;
      string oldExcelDataSourceRangeTime = chartPolicy.ExcelDataSourceRangeTime; 
      
      ExcelData ed = new ExcelData(chartPolicy.ExcelDataSourceName, chartPolicy.ExcelDataSourceRange, chartPolicy.ExcelDataSourceRangeGUID, chartPolicy.ExcelDataSourceRangeTime, chartPolicy.ExcelDataSourceRangeAddress);
      // OpenExcelifNeeded sets this to true when it opens an extra Excel instance. The finally
      // block then releases that instance, even if the link dialog or the update throws.
      bool bExtraExcelApp = false; 
      try {
      bExtraExcelApp = Wizard2004.LinkToExcel.OpenExcelifNeeded();
      if (Wizard2004.LinkToExcel.UserUpdatedLink(ref ed))
      {
        chartPolicy.ExcelDataSourceName = ed.ExcelFileName;  
        chartPolicy.ExcelDataSourceRange = ed.ExcelRangeName; 
        chartPolicy.ExcelDataSourceRangeAddress = ed.ExcelRangeAddress;
        chartPolicy.ExcelDataSourceRangeGUID = ed.ExcelRangeGUID; 

        chartPolicy.ExcelDataSourceRangeTime = ed.ExcelRangeTime; 

        // UpdateLinkToExcel reads the link from chartPolicy's fields, which is why they are
        // assigned first and rolled back on failure.
        if (!chartPolicy.UpdateLinkToExcel(new LinkToExcel()))  
        {
          chartPolicy.ExcelDataSourceName = oldExcelDataSourceName ; 
          chartPolicy.ExcelDataSourceRange = oldExcelDataSourceRange ; 
          chartPolicy.ExcelDataSourceRangeAddress = oldExcelDataSourceRangeAddress ;
          chartPolicy.ExcelDataSourceRangeGUID = oldExcelDataSourceRangeGUID ; 
          chartPolicy.ExcelDataSourceRangeTime = oldExcelDataSourceRangeTime ;
        }
        else
        {
          Session.UndoStack.Add(chartPolicy, UndoOperationEnum.LinkExcel, null);
        }
        // Update menu items.
        chartPolicy.UpdateLinkExcelMenuItems();
      }
      }finally {
        if(bExtraExcelApp) {
          Wizard2004.LinkToExcel.releaseExtraExcelApp(true);
        }
      }
    }

    /// <summary>
    /// Links to the range currently selected in Excel. A return of 1 from GetSelectedRange means a
    /// range was obtained. A return of -1 shows an informational message. Any other value asks the
    /// user to select a range in Excel.
    /// </summary>
    public void LinkToSelectedRange() {
      if (SessionUI.SpreadSheet != null)
        SessionUI.SpreadSheet.EndCellEdit();
      
      
      
      // This instance is replaced by the out parameter of GetSelectedRange.
      ExcelData ed = new ExcelData();
      int iLink =Wizard2004.LinkToExcel.GetSelectedRange(out ed);
      if (iLink==1)
      {
        chartPolicy.ExcelDataSourceName = ed.ExcelFileName ; 
        chartPolicy.ExcelDataSourceRange= ed.ExcelRangeName ; 
        chartPolicy.ExcelDataSourceRangeGUID = ed.ExcelRangeGUID; 
        chartPolicy.ExcelDataSourceRangeTime= ed.ExcelRangeTime; 
        chartPolicy.ExcelDataSourceRangeAddress = ed.ExcelRangeAddress ;
        
        chartPolicy.UpdateLinkToExcel(new LinkToExcel());
        
        // Update menu items
        chartPolicy.UpdateLinkExcelMenuItems();

        Session.UndoStack.Add(chartPolicy, UndoOperationEnum.LinkExcel, null);
      }
      else
      {
        if(iLink == -1)  
        {
          RuntimeUserMessage.DisplayUserMessage(SessionUI.MainWindow, Resources.Priravio_Graphics_AddIn_for, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          MessageBox.Show(Resources.Please_Select_range_in_Excel);
        }
      }

    }

    /// <summary>
    /// Clears every link field and the auto-update, overwritten and outdated flags. It then
    /// refreshes the link menu items and records a RemoveExcelLink undo entry.
    /// </summary>
    public void RemoveLinkToExcel()
    {
      chartPolicy.ExcelDataSourceName         ="";
      chartPolicy.ExcelDataSourceRange        ="";
      chartPolicy.ExcelDataSourceAutoUpdate   = false;
      chartPolicy.ExcelDataSourceDataOverwritten= false;
      chartPolicy.ExcelDataSourceDataOutdated = false;
      chartPolicy.ExcelDataSourceRangeGUID    = "";
      chartPolicy.ExcelDataSourceRangeTime    = "";
      chartPolicy.ExcelDataSourceRangeAddress = "";

      // Update menu items
      chartPolicy.UpdateLinkExcelMenuItems();

      Session.UndoStack.Add(chartPolicy, UndoOperationEnum.RemoveExcelLink, null);
    }

    /// <summary>
    /// Does nothing when the chart has no link. Otherwise it commits a pending cell edit, re-reads
    /// the linked data and records an UpdateExcelLink undo entry.
    /// </summary>
    public void RefreshLinkToExcel()
    {
      if(chartPolicy.HasLinkToExcel)
      {
        if (SessionUI.SpreadSheet != null)
          SessionUI.SpreadSheet.EndCellEdit();
        chartPolicy.UpdateLinkToExcel(new LinkToExcel());
        Session.UndoStack.Add(chartPolicy, UndoOperationEnum.UpdateExcelLink, null);
      }
    }

    /// <summary>
    /// Toggles auto-update. Turning it on also pulls the linked data at once; turning it off only
    /// clears the flag. Both directions record an UpdateExcelLink undo entry.
    /// </summary>
    public void AlterExcelAutoUpdate()
    {
      if(chartPolicy.HasLinkToExcel)
      {
        if (SessionUI.SpreadSheet != null)
          SessionUI.SpreadSheet.EndCellEdit();
        if(chartPolicy.ExcelDataSourceAutoUpdate)
          chartPolicy.ExcelDataSourceAutoUpdate = false;
        else
        {
          chartPolicy.ExcelDataSourceAutoUpdate = true;
          chartPolicy.UpdateLinkToExcel(new LinkToExcel());
        }
        Session.UndoStack.Add(chartPolicy, UndoOperationEnum.UpdateExcelLink, null);
      }
    }

    /// <summary>
    /// Builds ExcelData from the stored link in the same argument order that LinkToExcel uses:
    /// name, range, GUID, time, address.
    /// </summary>
    public void OpenLinkToExcel()
    {
      if(chartPolicy.HasLinkToExcel)
      {
        Wizard2004.LinkToExcel.OpenLinkToExcel(new ExcelData(chartPolicy.ExcelDataSourceName, chartPolicy.ExcelDataSourceRange, chartPolicy.ExcelDataSourceRangeGUID, chartPolicy.ExcelDataSourceRangeTime, 
                                                  chartPolicy.ExcelDataSourceRangeAddress));
      }
    }

    /// <summary>
    /// Checks the menu item that matches the stored function type, using the keys that
    /// UpdateSpreadsheetFunction maps from. This method only sets a check and does not clear any
    /// other item.
    /// </summary>
    internal void SetFunctionMenu()
    {
      switch (SystemOptions.FunctionType)
      {
        case SpreadsheetFunctionTypeEnum.None :
          ToolBarManager.SetToolChecked("menuFuncNone", true);
          break;
        case SpreadsheetFunctionTypeEnum.Average :
          ToolBarManager.SetToolChecked("menuFuncAverage", true);
          break;
        case SpreadsheetFunctionTypeEnum.Count:
          ToolBarManager.SetToolChecked("menuFuncCount", true);
          break;
        case SpreadsheetFunctionTypeEnum.CountNumbers:
          ToolBarManager.SetToolChecked("menuFuncCountNums", true);
          break;
        case SpreadsheetFunctionTypeEnum.Max:
          ToolBarManager.SetToolChecked("menuFuncMax", true);
          break;
        case SpreadsheetFunctionTypeEnum.Min:
          ToolBarManager.SetToolChecked("menuFuncMin", true);
          break;
        case SpreadsheetFunctionTypeEnum.Sum:
          ToolBarManager.SetToolChecked("menuFuncSum", true);
          break;
      }
    }

    #endregion


    #region Zoom Methods

    /// <summary>
    /// Steps one entry through rcmbZoomFactor's items from the current value, clamped at both ends.
    /// For example, with six items at index 5, zooming in gives 6, which is clamped back to 5. A
    /// value not in the list gives IndexOf -1, so either direction lands on index 0. The assignment
    /// leaves Tag unset, so the NoEvent guard does not block the change handler.
    /// </summary>
    private void Zoom(bool zoomOut)
    {
      int i = rcmbZoomFactor.Items.IndexOf(cmbZoomFactor.EditValue);
      
      if (zoomOut)
        i -= 1;
      else 
        i += 1;
      
      if (i < 0)
        i = 0;
      if (i >= rcmbZoomFactor.Items.Count)
        i = rcmbZoomFactor.Items.Count - 1;

      cmbZoomFactor.EditValue = rcmbZoomFactor.Items[i];
    }

    /// <summary>
    /// A scroll bar is shown only when the display allows a range of offsets on that axis.
    /// LargeChange is a tenth of the maximum offset, and Maximum is extended by it because a
    /// WinForms ScrollBar can only be dragged to Maximum - LargeChange + 1. For example, MaxOffSetY
    /// 1000 gives LargeChange 100, SmallChange 100/20 = 5 and Maximum 1100.
    /// </summary>
    private void ShowHideScrollBars()
    {
      if (chartDisplay.MinOffSetY != chartDisplay.MaxOffSetY)
      {
        vScrollBar.Maximum = (int)chartDisplay.MaxOffSetY;
        vScrollBar.Minimum = (int)chartDisplay.MinOffSetY;
        int iThumb = vScrollBar.Maximum / 10;
        int iSmall = iThumb / 20;
        vScrollBar.SmallChange = iSmall;
        vScrollBar.LargeChange = iThumb;
        vScrollBar.Maximum = vScrollBar.Maximum + iThumb;
        // Value is copied only when the offset lies strictly inside the bar's range. At either
        // bound the bar keeps its previous Value.
        if (chartDisplay.OffSetY > vScrollBar.Minimum && chartDisplay.OffSetY < vScrollBar.Maximum) 
          vScrollBar.Value = (int)chartDisplay.OffSetY;
        vScrollBar.Visible = true;
      }
      else
        vScrollBar.Visible = false;

      if (chartDisplay.MinOffSetX != chartDisplay.MaxOffSetX)
      {
        // Horizontal SmallChange is derived from Maximum rather than from LargeChange. For
        // example, MaxOffSetX 1000 gives LargeChange 100, SmallChange 50 and Maximum 1100.
        hScrollBar.Maximum = (int)chartDisplay.MaxOffSetX;
        hScrollBar.Minimum = (int)chartDisplay.MinOffSetX;
        int iLarge = hScrollBar.Maximum / 10;
        int iSmall = hScrollBar.Maximum / 20;
        hScrollBar.SmallChange = iSmall;
        hScrollBar.LargeChange = iLarge;
        hScrollBar.Maximum = hScrollBar.Maximum + iLarge;
        if (chartDisplay.OffSetX > hScrollBar.Minimum && chartDisplay.OffSetX < hScrollBar.Maximum)
          hScrollBar.Value = (int)chartDisplay.OffSetX;
        hScrollBar.Visible = true;
        // When the horizontal bar is shown, each bar's Maximum grows by the other bar's thickness.
        vScrollBar.Maximum += hScrollBar.Height;
        hScrollBar.Maximum += vScrollBar.Width;
      }
      else
        hScrollBar.Visible = false;
    }

    /// <summary>
    /// Zooming changes the offset range, so the scroll bars are rebuilt together with the zoom-in
    /// and zoom-out enable states.
    /// </summary>
    private void EnableDisableZoomControls()
    {
      ToolBarManager.SetToolEnabled("menuZoomIn", chartDisplay.CanZoomIn);
      ToolBarManager.SetToolEnabled("menuZoomOut", chartDisplay.CanZoomOut);
      ShowHideScrollBars();
    }

    /// <summary>
    /// Writes the factor as percent text, so 1.5 becomes "150%". The temporary "NoEvent" Tag makes
    /// cmbZoomFactor_EditValueChanged return at once, so the zoom is not re-applied and no undo
    /// entry is added.
    /// </summary>
    internal void UpdateZoomPercentCombo(double percent)
    {
      if (cmbZoomFactor != null)
      {
        cmbZoomFactor.Tag = "NoEvent";
        cmbZoomFactor.EditValue = (percent * 100.0).ToString() + "%";
        cmbZoomFactor.Tag = null;
        EnableDisableZoomControls();
      }
    }

    /// <summary>
    /// Compares against the chart's current percentage before applying the new one. For example,
    /// going from 1.0 to 1.5 is recorded as ZoomIn, and an equal value is recorded as ZoomOut.
    /// </summary>
    private void MenuZoomPercentChanged(double zoomPercent)
    {
      bool zoomIn = zoomPercent > chartPolicy.ZoomPercentage;
      chartDisplay.SetZoomPercentage(zoomPercent);
      EnableDisableZoomControls();
      Session.UndoStack.Add(chartPolicy,
        zoomIn? UndoOperationEnum.ZoomIn : UndoOperationEnum.ZoomOut,
        null);
    }

    private double GetZoomPercentage(string percent)
    {
      //Remove the percent sign (if any)
      percent = percent.Replace("%", "").Trim();
      // Covert value to double using current locale
      return System.Convert.ToDouble(percent) / 100.0;
    }

    #endregion
    
    #region Font Size Methods

    /// <summary>
    /// Ignores the changes made by UpdateZoomPercentCombo. Any parse or apply failure, including a
    /// null EditValue, is logged and reported as an invalid zoom factor.
    /// </summary>
    private void cmbZoomFactor_EditValueChanged(object sender, System.EventArgs e)
    {
      if ("NoEvent".Equals(cmbZoomFactor.Tag))
        return;

      try
      { 
        double aZoomPercentValue = GetZoomPercentage(cmbZoomFactor.EditValue.ToString());
        MenuZoomPercentChanged(aZoomPercentValue);
      } 
      catch (System.Exception ex) 
      {
        ShowAndLogErrorMessage(ex,Resources.Invalid_Zoom_Factor );
      }
    }

    /// <summary>
    /// Both Asian font combos are filled inside BeginUpdate/EndUpdate from one Graphics, which is
    /// disposed before the row counts are set. Each drop-down shows at most 20 rows.
    /// </summary>
    private void InitAsianFontCombo()
    {
      rcmbAsianFontName.BeginUpdate();
      rcmbLAsianFontName.BeginUpdate();
      using (Graphics g = frmMainForm.CreateGraphics())
      {
        rcmbAsianFontName.Items.AddRange(FontEnumerator.GetAsianFonts(g));
        rcmbLAsianFontName.Items.AddRange(FontEnumerator.GetAsianFonts(g));
      }
      rcmbAsianFontName.DropDownRows =  rcmbAsianFontName.Items.Count > 20 ? 20 : rcmbAsianFontName.Items.Count;
      rcmbLAsianFontName.DropDownRows =  rcmbLAsianFontName.Items.Count > 20 ? 20 : rcmbLAsianFontName.Items.Count;
      rcmbAsianFontName.EndUpdate();
      rcmbLAsianFontName.EndUpdate();
    }

    /// <summary>
    /// Lists sizes from MinimumFontSize up to but excluding MaximumFontSize. The extra increments
    /// in the loop body make the steps 1 below 12, 2 from 12 and 4 from 20. For example, a range of
    /// 8 to 40 gives 8–12, 14, 16, 18, 20, 24, 28, 32, 36. The handlers are attached at the end, so
    /// calling this more than once would attach them twice.
    /// </summary>
    private void InitFontSizeCombo()
    {
      rcmbFontSize.BeginUpdate();
      if (rcmbLFontSize != null)
      {
        rcmbLFontSize.BeginUpdate();
      }
      for (int i = (int)WizLabel.MinimumFontSize; i < (int)WizLabel.MaximumFontSize; i++)
      {
        rcmbFontSize.Items.Add(i.ToString());
        if (rcmbLFontSize != null)
        {
          rcmbLFontSize.Items.Add(i.ToString());
        }
        // The loop's own i++ adds one more on top of these, so 12 is followed by 14, and 20 is
        // followed by 24.
        if (i >= 12) i++;   // sizes > 12 are 2 points increment
        if (i >= 20) i += 2;  // sizes > 20 are 4 points increment
      }
      rcmbFontSize.DropDownRows =  rcmbFontSize.Items.Count > 20 ? 20 : rcmbFontSize.Items.Count;
      if (rcmbLFontSize != null)
      {
        rcmbLFontSize.DropDownRows = rcmbLFontSize.Items.Count > 20 ? 20 : rcmbLFontSize.Items.Count;
      }
      rcmbFontSize.EndUpdate();
      if (rcmbLFontSize != null)
      {
        rcmbLFontSize.EndUpdate();
      }
      cmbFontSize.EditValueChanged += new EventHandler(cmbFontSize_EditValueChanged);
      if (cmbLFontSize != null)
      {
        cmbLFontSize.EditValueChanged += new EventHandler(cmbLegendFontSize_EditValueChanged);
      }
    }

    /// <summary>
    /// Parses the text with Convert.ToSingle using the current culture. A value that cannot be
    /// parsed is logged and reported as an invalid font size; values set under the "NoEvent" Tag
    /// are skipped.
    /// </summary>
    private void cmbFontSize_EditValueChanged(object sender, System.EventArgs e)
    {
      if ("NoEvent".Equals(cmbFontSize.Tag))
        return;

      try
      { 
        float fontSize = System.Convert.ToSingle(cmbFontSize.EditValue.ToString());
        chartDisplay.SetFontSize(fontSize);
      } 
      catch (System.Exception ex) 
      {
        ShowAndLogErrorMessage(ex,Resources.Invalid_Font_Size );
      }
    }

    /// <summary>
    /// Same handling as cmbFontSize_EditValueChanged, but applied to the legend font size.
    /// </summary>
    private void cmbLegendFontSize_EditValueChanged(object sender, System.EventArgs e)
    {
      if ("NoEvent".Equals(cmbLFontSize.Tag))
        return;

      try
      { 
        float fontSize = System.Convert.ToSingle(cmbLFontSize.EditValue.ToString());
        chartDisplay.SetLegendFontSize( fontSize );
      } 
      catch (System.Exception ex) 
      {
        ShowAndLogErrorMessage(ex,Resources.Invalid_Font_Size );
      }
    }
    
    #endregion

    #region Language Methods

    /// <summary>
    /// Rebuilds the language combo from enabled restricted languages sorted by local name. The
    /// selection is the spell checker's current language if listed. Otherwise it is the
    /// presentation's language, and the spell checker is switched to it. Failing both, and if any
    /// item exists, it falls back to ID 1033. Errors are only logged, and the finally block always
    /// ends the update.
    /// </summary>
    private void InitLangCombo()
    {
      bool found = false;

      try
      {
        cmbLanguage.BeginUpdate();
        rcmbLanguage.BeginUpdate();
        rcmbLanguage.Items.Clear();
        string currentLanguage = SpellChecker.GetLanguageName();
        string pptLanguage = "";
        if (SpellCheckLanguage.GetLanguage(Convert.ToInt32(Session.Presentation.PPLangID) )!=null)
            pptLanguage = SpellCheckLanguage.GetLanguage(Convert.ToInt32(Session.Presentation.PPLangID)).NameLocal;
        SortedList list = SpellCheckLanguage.GetRestrictedLanguageList();
        WizardComboBoxItem pptItem = null;
        foreach (SpellCheckLanguage language in list.Values)
        {
          if (language.Enabled)
          {
            new WizardComboBoxItem(language.ID, language.NameLocal);
          }
        }

        // Local sorted list to hold restricted langauage.
        SortedList localSortedList = new SortedList();
        // SortedList.Add throws on a duplicate local name. The catch below then logs it, leaving
        // the combo empty and the change handler unattached.
        foreach (SpellCheckLanguage language in list.Values)
        {
            localSortedList.Add(language.NameLocal, language);
        }

        WizardComboBoxItem enuItem = null;
        foreach (SpellCheckLanguage language in localSortedList.Values)
        {
          if (language.Enabled)
          {
            WizardComboBoxItem item = new WizardComboBoxItem( language.ID, language.NameLocal);
            // Remembered as the fallback used when neither the current nor the presentation
            // language is in the list.
            if (language.ID == 1033)
            {
              enuItem = item;
            }
            rcmbLanguage.Items.Add(item);
            if (language.NameLocal.Equals(currentLanguage))
            {
              found = true;
              cmbLanguage.EditValue = item;
            }
            else if (language.NameLocal.Equals(pptLanguage))
            {
              pptItem = item;	
            }
          }
        }

        if (!found)
        {
          if (pptItem != null)
          {	
            cmbLanguage.EditValue = pptItem;
            Session.SpellChecker.SetLanguage(Convert.ToInt32(Session.Presentation.PPLangID));
          }		
          else if (rcmbLanguage.Items.Count > 0)
          {
            Session.SpellChecker.SetLanguage(1033);
            cmbLanguage.EditValue = enuItem;
          }
        }
        // Attached only after the initial selection, so setting EditValue above does not run the
        // handler.
        cmbLanguage.EditValueChanged += new EventHandler(cmbLanguage_EditValueChanged);
      }
      catch (Exception ex)
      {
        Logger.LogError("InitLangCombo", ex.Message);
      }
      finally
      {
        rcmbLanguage.EndUpdate();
        cmbLanguage.EndUpdate();
      }
    }

    /// <summary>
    /// A null or non-WizardComboBoxItem EditValue throws here and is reported as an invalid
    /// language. Only Gantt chart policies are recalculated after the change.
    /// </summary>
    private void cmbLanguage_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        WizardComboBoxItem item = (WizardComboBoxItem)cmbLanguage.EditValue;
        Session.SpellChecker.SetLanguage(Convert.ToInt32(item.Value));
        if (chartPolicy is IGanttChartPolicy)
        {
          chartPolicy.RecalculateChart();
        }
      }
      catch (Exception ex)
      {
        ShowAndLogErrorMessage(ex, Resources.Invalid_Language);
      }
    }

    #endregion

    #region private methods
    private void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
      chartDisplay.FinishInPlaceEdit(sender, e);
      // The scroll position is turned into a ratio of the maximum. For example, a NewValue of 550
      // with a Maximum of 1100 gives 0.5. It is passed on when the new value lies within the
      // bar's bounds.
      float vRat = (float)e.NewValue / (float)vScrollBar.Maximum;
      if (e.NewValue >= vScrollBar.Minimum && e.NewValue <= vScrollBar.Maximum) 
        chartDisplay.ScrollY(vRat);
    }

    /// <summary>
    /// Uses the same ratio scheme as the vertical bar. For example, a NewValue of 275 with a
    /// Maximum of 1100 gives 0.25.
    /// </summary>
    private void hScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
    {
      chartDisplay.FinishInPlaceEdit(sender, e);
      float hRat = (float)e.NewValue / (float)hScrollBar.Maximum;
      if (e.NewValue >= hScrollBar.Minimum && e.NewValue <= hScrollBar.Maximum)
        chartDisplay.ScrollX(hRat);
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// FinishInPlaceEdit runs first so that a pending in-place edit is committed before the label
    /// action.
    /// </summary>
    private void labelManagerCtrl_DoubleClick(object sender, System.EventArgs e)
    {
      chartDisplay.FinishInPlaceEdit(sender, e);
      chartPolicy.ListViewLabelsDoubleClick();
    }

    private void labelManagerCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      chartDisplay.FinishInPlaceEdit(sender, e);
      Session.RaiseLabelSelectionChanged(labelManagerCtrl);
    }

    /// <summary>
    /// Copies the control's caption into the dock panel title whenever the status filter changes.
    /// </summary>
    private void labelManagerCtrl_StatusFilterChange(object sender, System.EventArgs e)
    {
      dockSide.Text = labelManagerCtrl.Caption;
    }

    #endregion

    /// <summary>
    /// Per-item keys flip their own check when called from the ribbon, which is the default, and
    /// then go to the chart policy. The show-all and hide-all Gantt keys set the whole group of
    /// checks at once. Unknown keys are not forwarded, but the ribbon refresh delegate still runs
    /// if it is set.
    /// </summary>
    public void ChangeLabelDisplay(string menuItemConst, bool isFromAddInRibbon = true)
    {
      switch (menuItemConst)
      {
        case "menuShowLegend":
        case "menuLabelsShowAll":
        case "menuLabelsShowFirstBarOnly":
        case "menuLabelsShowLastBarOnly":
        case "menuLabelsHideAll":
        case "menuLabelsShowOutside":
        case "menuShowSeriesText":
        case "menuShowValueAndText":
        case "menuShowValues":
        case "menuShowValueOnly":
        case "menuNumberOnly":
        case "menuShowPercentOnly":
        case "menuPercentOnly":
        case "menuShowValueAndPercent":
        case "menuNumberAndPercent":
        case "menuShowMSCustomLabel":
        case "menuShowMSDate":
        case "menuShowTLCustomLabel":
        case "menuShowTLDuration":
        case "menuShowTLEndDate":
        case "menuShowTLStartDate":
          if (isFromAddInRibbon)
            ToolBarManager.SetToolChecked(menuItemConst,!ToolBarManager.IsToolChecked(menuItemConst));
          chartPolicy.ChangeLabelDisplay(menuItemConst);
          break;
        case "menuShowGanttAll":
          if (isFromAddInRibbon)
          {
            ToolBarManager.SetToolChecked("menuShowMSCustomLabel", true);
            ToolBarManager.SetToolChecked("menuShowMSDate", true);
            ToolBarManager.SetToolChecked("menuShowTLCustomLabel", true);
            ToolBarManager.SetToolChecked("menuShowTLDuration", true);
            ToolBarManager.SetToolChecked("menuShowTLEndDate", true);
            ToolBarManager.SetToolChecked("menuShowTLStartDate", true);
            ToolBarManager.SetToolChecked("menuShowGanttAll", true);
            ToolBarManager.SetToolChecked("menuHideGanttAll", false);
          }
          chartPolicy.ChangeLabelDisplay(menuItemConst);
          break;
        case "menuHideGanttAll":
          if (isFromAddInRibbon)
          {
            ToolBarManager.SetToolChecked("menuShowMSCustomLabel", false);
            ToolBarManager.SetToolChecked("menuShowMSDate", false);
            ToolBarManager.SetToolChecked("menuShowTLCustomLabel", false);
            ToolBarManager.SetToolChecked("menuShowTLDuration", false);
            ToolBarManager.SetToolChecked("menuShowTLEndDate", false);
            ToolBarManager.SetToolChecked("menuShowTLStartDate", false);
            ToolBarManager.SetToolChecked("menuShowGanttAll", false);
            ToolBarManager.SetToolChecked("menuHideGanttAll", true);
          }
          chartPolicy.ChangeLabelDisplay(menuItemConst);
          break;
      }
      if (RefreshPriravioAddInRibbon != null)
        RefreshPriravioAddInRibbon();
    }

    /// <summary>
    /// A corrupt local copy gives corruptLocalCopy; otherwise the result is releaseLock. It is set
    /// before Close so that it is in place when the form closes.
    /// </summary>
    internal void EndSession(bool corrupt)
    {
      formResult = corrupt ? WizardResultEnum.corruptLocalCopy : WizardResultEnum.releaseLock;
      frmMainForm.Close();
    }
  }
}
