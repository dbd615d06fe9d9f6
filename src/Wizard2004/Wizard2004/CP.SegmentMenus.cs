/*
 * Keeps the chart's Office-style menus and the selected chart items' styles in step, in both
 * directions. Menu handlers read a menu item's Checked or Value state, write it into a cached
 * multiselect style, and pass it to the chart policy through its scatter, segment or series
 * interface, and the scatter paths then record an undo step. The refresh path runs the other way:
 * SetSelectedSegmentsMenu asks the chart policy for the selection's style, caches it in
 * selectedSegmentsStyle, selectedDataSetSegmentsStyle or selectedRegressionLineStyle, and loads it
 * into the menus. The setters and border handlers read those cached fields, so a refresh must run
 * before them, and bubble charts take a separate series-based branch.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MS = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace Wizard2004
{
	public partial class CP
	{
    public void ScatterRegressionShow()
    {
      // Passes no style, only the menu's Checked state as showRegressionLine, and pushes a new
      // undo entry because merge defaults to false.
      ApplyStyleToScatterRegressionLine(null, ApplyStyleOptions.UseShowLine, UndoOperationEnum.Apply_Line_Visibility, Shell.Window[MenuItemSwitch.RegressionShow.ToString()].Checked);
    }

    public void ScatterRegressionLabelShow()
    {
      // The label flag goes in the fifth argument with showRegressionLine left null, but the
      // option is still UseShowLine.
      ApplyStyleToScatterRegressionLine(null, ApplyStyleOptions.UseShowLine, UndoOperationEnum.Apply_Label_Visibility, null, Shell.Window[MenuItemSwitch.RegressionLabelShow.ToString()].Checked);
    }

    public void ScatterRegressionStyleChanged()
    {
      int val;
      LineStyleMultiselect style;

      // A data-set selection supplies its RegressionLine style; otherwise the cached regression
      // line style is used, which is null unless the selection itself was a LineStyleMultiselect.
      if (selectedDataSetSegmentsStyle != null)
        style = selectedDataSetSegmentsStyle.RegressionLine;
      else
        style = selectedRegressionLineStyle;
      // If the setting's value does not parse as an int, nothing is applied and no undo entry is
      // made. A parsed value is cast straight to a DashStyle member, so 1 becomes DashStyle.Dash.
      if (int.TryParse(Shell.Window[SettingEnum.SettingEnum_LineStyle.ToString()].Value.ToString(), out val))
      {
        style.Style = (DashStyle)val;
        ApplyStyleToScatterRegressionLine(style, ApplyStyleOptions.UseLineWidth | ApplyStyleOptions.UseLineStyle, UndoOperationEnum.Apply_Line_Style);
      }
    }
    
    public void SetScatterRegressionWidth(float value)
    {
      LineStyleMultiselect style;
        
      // With a data-set selection, the width goes into Series.Line rather than RegressionLine, and
      // that style object is what gets passed on as the regression style.
      if (selectedDataSetSegmentsStyle != null)
        style = selectedDataSetSegmentsStyle.Series.Line;
      else  
        style = selectedRegressionLineStyle;
        
      style.Width = value;  
      // Passing merge as true merges this change into the undo stack instead of pushing a separate
      // entry.
      ApplyStyleToScatterRegressionLine(style, ApplyStyleOptions.UseLineWidth, UndoOperationEnum.Apply_Regression_Line_Width, null,null,true);

    }

    public void SetScatterLineWidth(float value)
    {
      // Assumes the current selection is a data set. selectedDataSetSegmentsStyle is null for any
      // other selection.
      selectedDataSetSegmentsStyle.Series.Line.Width = value;
      ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.UseLineWidth, UndoOperationEnum.Apply_Line_Width,true);
      
    }

    public void SetScatterMarkerSize(float value)
    {
      // The incoming size goes through Conv.ToHiMetrics before it is stored on the marker.
      selectedDataSetSegmentsStyle.Series.Marker.Size = Conv.ToHiMetrics(value);
      ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.UseMarkerSize, UndoOperationEnum.Apply_Marker_Size, true);
      
    }

    /// <summary>
    /// Every scatter data-line change goes through here: the chart policy applies the style, and
    /// then merge decides between merging with the undo stack and pushing a new entry. chartPolicy
    /// is assumed to implement IScatterChart.
    /// </summary>
    public void ApplyStyleToScatterDataLine(DataSetStyleMultiselect style, ApplyStyleOptions opt, UndoOperationEnum op, bool merge)
    {
      (chartPolicy as IScatterChart).ApplyStyleToSelectedSeries(style, opt);
      if (merge)
        RecalculateAndMergeUndoStack(op);
      else
        RecalculateAndPushIntoUndoStack(op);
    }

    /// <summary>
    /// Same apply-then-record pattern for regression lines. The two nullable flags pass null when a
    /// visibility setting is not being changed.
    /// </summary>
    public void ApplyStyleToScatterRegressionLine(LineStyleMultiselect style, ApplyStyleOptions opt, UndoOperationEnum op, bool? showRegressionLine = null, bool? showRegressionLabels = null, bool merge = false)
    {
      (chartPolicy as IScatterChart).ApplyStyleToSelectedRegressionLines(style, opt, showRegressionLine, showRegressionLabels);
      if (merge)
        RecalculateAndMergeUndoStack(op);
      else
        RecalculateAndPushIntoUndoStack(op);
    }

    //CP.SetSelectedNonLabelItemMenus
    /// <summary>
    /// Sets the menus based on the selected segments, series, series line, and  axis.
    /// </summary>
    public void SetSelectedNonLabelItemMenus()
    {
      // Stays true throughout the refresh below, so code that checks updatingMenuValues can tell
      // these programmatic menu writes apart from user edits.
      updatingMenuValues = true;
      SetSelectedSegmentsMenu();
      SetSelectedSeriesMenu();
      SetSelectedBarsMenu();
      SetSelectedGanttMenu();
      SetSelectedGrowthLineStyleMenuItems();
      SetSelectedAxisMenuItems();
      SetSelectedAverageLineStyleMenuItems();
      SetSelectedBCLineStyleMenuItems();
      SetSelectedSgmtLineStyleMenuItems();
      SetSelectedReferenceBubbleMenuItems();
      SetSelectedLineStyleMenuItems();
      SetSelectedVerticalLineStyleMenuItems();
      updatingMenuValues = false;
    }

    #region SelectedSegments Menu

    public void SetSelectedSegmentsMenu()
    {
      object o;

      // Each "as" cast below gives null unless the returned object is of that type, so the three
      // cached fields show which kind of selection is current.
      o = chartPolicy.GetSelectedSegmentsStyle();
      selectedSegmentsStyle = o as AreaStyleMuliselect;
      // A null area style disables the segment style menus and clears their checks.
      SetSegmentStyleMenus(selectedSegmentsStyle);
      selectedDataSetSegmentsStyle = o as DataSetStyleMultiselect;
      SetSelectedSegmentStyleMenuItems(selectedDataSetSegmentsStyle);
      selectedRegressionLineStyle = o as LineStyleMultiselect;
      // Regression line menus are loaded only when the first selected segment is a visible
      // RegressionLine, and its ShowLabels sets the label state.
      if (chartPolicy.SelectedSegments.Count > 0)
      {
        if (chartPolicy.SelectedSegments[0] is RegressionLine)
        {
          if ((chartPolicy.SelectedSegments[0] as RegressionLine).Visible)
            SetSelectedregressionLineStyleMenuItems(selectedRegressionLineStyle, true,(chartPolicy.SelectedSegments[0] as RegressionLine).ShowLabels);
        }
      }
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].SetLinksVisible(true);
      if (chartPolicy is BubbleChartPolicy)
      {
        // Bubble charts without data sets hide and disable the group style menus and stop here.
        if (!(chartPolicy as BubbleChartPolicy).UseDataSets)
        {
          EnableGroupStyle(false);
          return;
        }
        o = (chartPolicy as BubbleChartPolicy).GetSelectedDataSetsStyle();
         
        // The data-set style replaces selectedSegmentsStyle even when the cast fails, leaving it
        // null in that case.
        if ((selectedSegmentsStyle = o as AreaStyleMuliselect) != null)
        {
          EnableGroupStyle(true);
          // borderStyleUpdating marks the border-style write as programmatic. A mixed style leaves
          // the value null.
          borderStyleUpdating = true;
          if (selectedSegmentsStyle.BorderStyleTheSame)
            Shell.Window[MenuItemSwitch.SelSgmtBorder.ToString()].Value = (int)selectedSegmentsStyle.BorderStyle.Value;
          else
            Shell.Window[MenuItemSwitch.SelSgmtBorder.ToString()].Value = null;
          borderStyleUpdating = false;
        }
      }

    }

    private void SetSegmentStyleMenus(AreaStyleMuliselect a)
    {
      if (a == null)
      {
        EnableSegmentStyleMenuItems(false);
        return;
      }
      EnableSegmentStyleMenuItems(true);
      // The partial-border item and the four edge items follow AllowPartialBorder, so styles
      // without partial borders hide the edge choices.
      Shell.Window[MenuItemSwitch.SelSgmtBorderPartial.ToString()].Enabled = a.Border.AllowPartialBorder;
      Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Visible = a.Border.AllowPartialBorder;
      // true.Equals on the tri-state values checks an item only for a definite true; a mixed
      // selection (null) or false leaves it unchecked. The edges map as BorderAll to Top,
      // BorderNone to Bottom, TLR to Right and TCB to Left.
      Shell.Window[MenuItemSwitch.SelbarOff.ToString()].Checked = false.Equals(a.AllBorderCustom);
      Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked = true.Equals(a.AllTopVisible);
      Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked = true.Equals(a.AllBottomVisible);
      Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked = true.Equals(a.AllRightVisible);
      Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked = true.Equals(a.AllLeftVisible);
      {
        borderStyleUpdating = true;
        if (a.BorderStyleTheSame)
          Shell.Window[MenuItemSwitch.SelSgmtBorder.ToString()].Value = (int)a.BorderStyle.Value;
        else
          Shell.Window[MenuItemSwitch.SelSgmtBorder.ToString()].Value = null;
        borderStyleUpdating = false;
      }
    }

    public void EnableSegmentStyleMenuItems(bool enable)
    {
      // Enabling returns early; disabling also clears the edge checks and the menu value, so stale
      // selection state is not shown.
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Enabled = Shell.Window[MenuItemSwitch.SelSgmtKeyStyles.ToString()].Enabled = enable;
      Shell.Window[ToolbarMenus.Segment_Border.ToString()].Enabled = enable;

      if (enable)
        return;
      Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Value = null;
    }

    public void EnableGroupStyle(bool enable)
    {
      // Sets both visibility and enabled state. Disabling also unchecks the Segment_Border toolbar
      // item.
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Visible = enable;
      Shell.Window[MenuItemSwitch.SelSgmtKeyStyles.ToString()].Visible = enable;
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Enabled = enable;
      Shell.Window[MenuItemSwitch.SelSgmtKeyStyles.ToString()].Enabled = enable;

      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Enabled = enable;
      if (enable)
        return;
      Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked = false;
      Shell.Window[ToolbarMenus.Segment_Border.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked = false;
      Shell.Window[MenuItemSwitch.SelSegmentMenu.ToString()].Value = null;
    }


    /// <summary>
    /// true or false sets all four edges, and null takes each edge from its menu check.
    /// selectedSegmentsStyle must already be set by SetSelectedSegmentsMenu.
    /// </summary>
    public void SetSegmentBorderEdges(bool? allChecked)
    {
      if (chartPolicy is BubbleChartPolicy)
      {
        // In the bubble branch an explicit value changes the style but leaves the menu checks as
        // they are.
        if (allChecked.HasValue)
        {
          selectedSegmentsStyle.Border.Top.Visible = allChecked.Value;
          selectedSegmentsStyle.Border.Bottom.Visible = allChecked.Value;
          selectedSegmentsStyle.Border.Left.Visible = allChecked.Value;
          selectedSegmentsStyle.Border.Right.Visible = allChecked.Value;
        }
        else
        {
          selectedSegmentsStyle.Border.Top.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked;
          selectedSegmentsStyle.Border.Bottom.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked;
          selectedSegmentsStyle.Border.Left.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked;
          selectedSegmentsStyle.Border.Right.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked;
        }
        (chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(selectedSegmentsStyle, (ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderStyle), true);
      }
      else
      {
        if (allChecked.HasValue)
        {
            // Outside bubble charts the menu checks are updated first, because the edge
            // visibilities below are always read back from them.
            Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked = Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked = Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked = allChecked.Value;
        }
        // Any edge edit makes the border custom and unchecks CustomBorder.
        selectedSegmentsStyle.Border.IsCustom = true;
        Shell.Window[MenuItemSwitch.CustomBorder.ToString()].Checked = false;
        selectedSegmentsStyle.Border.Top.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderAll.ToString()].Checked;
        selectedSegmentsStyle.Border.Bottom.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderNone.ToString()].Checked;
        selectedSegmentsStyle.Border.Left.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTCB.ToString()].Checked;
        selectedSegmentsStyle.Border.Right.Visible = Shell.Window[MenuItemSwitch.SelSgmtBorderTLR.ToString()].Checked;
        (chartPolicy as ICustomSegmentStyle).ApplyStyleToSelectedSegments(selectedSegmentsStyle, ApplyStyleOptions.UseBorder);

      }
    }

    public void SegmentBorderAuto()
    {
      // A checked CustomBorder resets the border, and an unchecked one marks it custom. The style
      // then goes to series on bubble charts and to segments otherwise.
      if (Shell.Window[MenuItemSwitch.CustomBorder.ToString()].Checked)
        selectedSegmentsStyle.Border.Reset();
      else
        selectedSegmentsStyle.Border.IsCustom = true;
      if (chartPolicy is BubbleChartPolicy)
        (chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(selectedSegmentsStyle, (ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderStyle), true);
      else
        (chartPolicy as ICustomSegmentStyle).ApplyStyleToSelectedSegments(selectedSegmentsStyle, ApplyStyleOptions.UseBorder);
    }

    public void SegmentBorderNone()
    {
      // Hides all four edges.
      SetSegmentBorderEdges(false);
    }

    public void SegmentBorderAll()
    {
      // Shows all four edges.
      SetSegmentBorderEdges(true);
    }

    public void SegmentBorder()
    {
      // Takes each edge from its current menu check.
      SetSegmentBorderEdges(null);
    }
    
    #endregion
	} //end class
}  //end namespace
