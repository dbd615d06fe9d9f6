/*
 * Ribbon command handlers on CP that apply bar-chart and line-series edits to the current chart
 * selection. Most handlers read a ribbon command's checked state or value from Shell.Window,
 * change bars or series reached through chartPolicy, and end with RecalculateAndPushIntoUndoStack
 * so the edit becomes one undo step. Bar data-table formatting flows from ApplyBarFormatFromRibbon
 * through ShowBarAs to SetBarDataTableFormat. It covers both selected bars and bars that own
 * selected data-table labels. Line-series handlers first store the chosen value on the shared
 * selectedLineSeriesStyle, then apply it with an ApplyStyleOptions flag naming the property to
 * copy.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
namespace Wizard2004;
public partial class CP
{
    /// <summary>
    /// Bars that are not IDataTableEntryParent are left untouched. A non-null format is stored and
    /// makes the bar visible, while null resets the format to Graph and hides the bar.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetBarDataTableFormat(IBar bar, DataTableFormatEnum? format)
    {
        if (bar is IDataTableEntryParent)
        {
            if (format != null)
            {
                ((IDataTableEntryParent)bar).DataTableFormat = format.Value;
                // The check reads the value just stored, so only CAGR switches the entry's number
                // format to percentages; other formats leave that flag as it was.
                if (((IDataTableEntryParent)bar).DataTableFormat == DataTableFormatEnum.CAGR)
                {
                    ((IDataTableEntryParent)bar).DataTableEntry.NumberFormat.ShowAsPercentage = true;
                }
                bar.Visible = true;
            }
            else
            {
                ((IDataTableEntryParent)bar).DataTableFormat = DataTableFormatEnum.Graph;
                bar.Visible = false;
            }
        }
    }
    /// <summary>
    /// Applies one format to every selected bar and to every bar behind a selected data-table
    /// label. A bar reached both ways simply receives the same values twice.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowBarAs(DataTableFormatEnum? format)
    {
        try
        {
            foreach (IBar bar in chartPolicy.SelectedBars)
            {
                SetBarDataTableFormat(bar, format);
            }
            // Labels are mapped back to their owning bar; labels that do not resolve to a bar
            // return null and are skipped.
            foreach (IWizLabel selectedLabel in Wizard2004.LabelManager.SelectedLabels)
            {
                IBar bar2 = GetBarFromSelectedLabel(selectedLabel);
                if (bar2 != null)
                {
                    SetBarDataTableFormat(bar2, format);
                }
            }
            // Runs after all bars are updated, so the percentage flag set for CAGR is already in
            // place when BarChartPolicy applies its number formats.
            if (chartPolicy is BarChartPolicy)
            {
                ((BarChartPolicy)chartPolicy).ApplyDataTableNumberFormat();
            }
            // Chart objects are refreshed before the recalculation and undo push so the recorded
            // state includes the new visibility and format.
            chartPolicy.UpdateChartObjects();
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Set_Visibility);
            // When the bars are hidden (null) or shown as table only, the session is told the
            // selection changed, passing null.
            if (format == null || format.Value == DataTableFormatEnum.Table)
            {
                Session.SelectedObjectChanged(null);
            }
        }
        catch { }
    }
    /// <summary>
    /// Picks one format from the ribbon in priority order. CAGR wins even if other commands are
    /// checked; GraphAndTable needs both bar-and-table and percent checked; then Table; otherwise
    /// Graph. The value passed on is never null, so this path never hides bars.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyBarFormatFromRibbon()
    {
        DataTableFormatEnum dataTableFormatEnum = DataTableFormatEnum.Graph;
        if (((UIToolItem)Shell.Window.Tools["cmdBarChartCAGR"]).Checked)
        {
            dataTableFormatEnum = DataTableFormatEnum.CAGR;
        }
        else if (Shell.Window["cmdBarChartBarAndTable"].Checked && Shell.Window["cmdBarChartBarTablePercent"].Checked)
        {
            dataTableFormatEnum = DataTableFormatEnum.GraphAndTable;
        }
        else if (Shell.Window["cmdBarChartTable"].Checked)
        {
            dataTableFormatEnum = DataTableFormatEnum.Table;
        }
        ShowBarAs(dataTableFormatEnum);
        SetDataPointBarVisibility();
        // The selection is cleared unless the bar-only command is checked.
        if (!Shell.Window["cmdBarChartBarOnly"].Checked)
        {
            chartPolicy.DeselectAll();
        }
    }
    /// <summary>
    /// Resolves a bar only for Data_Column_Label labels. A label on a DataTableEntry gives that
    /// entry's parent. A label on a DataTableValueEntry sits one level deeper, so it needs
    /// Parent.Parent. Any other type or parent yields null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private IBar GetBarFromSelectedLabel(IWizLabel label)
    {
        IBar result = default(IBar);
        switch (label.LabelType)
        {
        case LabelTypeEnum.Data_Column_Label:
        {
            if (((WizLabel)label).Parent is DataTableEntry)
            {
                result = ((DataTableEntry)((WizLabel)label).Parent).Parent as IBar;
            }
            else if (((WizLabel)label).Parent is DataTableEntry.DataTableValueEntry)
            {
                result = ((DataTableEntry.DataTableValueEntry)((WizLabel)label).Parent).Parent.Parent as IBar;
            }
            break;
        }
        }
        return result;
    }
    /// <summary>
    /// Sets label visibility on every bar in display order, not only the selected ones, from the
    /// bar-label command's checked state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BarShowBarLabel()
    {
        ArrayList arrayList = ((IBarChartPolicy)chartPolicy).BarsDisplayOrder;
        // The enumerator is disposed in finally when it implements IDisposable, matching what a
        // foreach loop does.
        IEnumerator enumerator = arrayList.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                ((IBarLabel)enumerator.Current).Label.Visible = Shell.Window["cmdBarChartBarLabel"].Checked;
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Label_Visibility);
    }
    /// <summary>
    /// Each selected bar's IncludeInSort takes the command's checked state. When that state was
    /// true, both the tool item and the window command are then set back to unchecked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToggleBarInclusionInSort()
    {
        bool IncludeInSort = Shell.Window["cmdBarChartInclude"].Checked;
        {
            IEnumerator enumerator = chartPolicy.SelectedBars.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ((IStackedBar)enumerator.Current).IncludeInSort = IncludeInSort;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        if (IncludeInSort)
        {
            ((UIToolItem)Shell.Window.Tools["cmdBarChartInclude"]).Checked = false;
            Shell.Window["cmdBarChartInclude"].Checked = false;
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Include_In_Sort);
    }
    /// <summary>
    /// Only when the command is checked are selected bars taken out of the sort, with
    /// ExcludedFromSortPosition -1. When unchecked, bars stay as they are but an undo step is still
    /// pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToggleSegmentInclusionInSort()
    {
        bool IncludeInSort;
        IncludeInSort = Shell.Window["cmdSegmentChartInclude"].Checked;
        {
            IEnumerator enumerator = chartPolicy.SelectedBars.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    IStackedBar stackedBar = (IStackedBar)enumerator.Current;
                    if (!IncludeInSort)
                    {
                        continue;
                    }
                    stackedBar.IncludeInSort = false;
                    stackedBar.ExcludedFromSortPosition = -1;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        if (IncludeInSort)
        {
            Shell.Window["cmdSegmentChartInclude"].Checked = false;
            Shell.Window["cmdSegmentChartInclude"].Checked = false;
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Include_In_Sort);
    }
    /// <summary>
    /// Same flow as ToggleSegmentInclusionInSort, but excluded bars get ExcludedFromSortPosition 1
    /// instead of -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToggleSegmentUsedInTotalSort()
    {
        bool isExcluded;
        IStackedBar stbar;
        isExcluded = Shell.Window["cmdSegmentChartExclude"].Checked;
        {
            IEnumerator enumerator = chartPolicy.SelectedBars.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    stbar = (IStackedBar)enumerator.Current;
                    if (!isExcluded)
                    {
                        continue;
                    }
                    stbar.IncludeInSort = false;
                    stbar.ExcludedFromSortPosition = 1;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        if (isExcluded)
        {
            Shell.Window["cmdSegmentChartExclude"].Checked = false;
            Shell.Window["cmdSegmentChartExclude"].Checked = false;
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Include_In_Sort);
    }
    /// <summary>
    /// Every bar in display order, not just the selection, is cast to CascadeBar and gets
    /// IsTotalCascadeBar from the total command's checked state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToggleBarInTotalCascade()
    {
        {
            IEnumerator enumerator = ((IBarChartPolicy)chartPolicy).BarsDisplayOrder.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ((CascadeBar)enumerator.Current).IsTotalCascadeBar = Shell.Window["cmdBarChartTotal"].Checked;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Include_In_Total_Cascade);
    }
    /// <summary>
    /// Flags each selected cascade bar to drop its previous bar, then records one undo step for the
    /// whole selection.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemovePreviousBarForSelectedBars()
    {
        foreach (CascadeBar item2 in chartPolicy.SelectedBars)
        {
            item2.RemovePreviousBar = true;
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Remove_Previous_Cascade_Bar);
    }
    /// <summary>
    /// If b is the bar directly before an item in display order, the item reverts to its default
    /// previous bar instead of storing b. With order [A, B, C] and C selected, b = B calls
    /// SetDefaultPreviousBar, while b = A sets PreviousBar to A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetPreviousBarForSelectedBars(Bar b)
    {
        ArrayList allBars = (chartPolicy as BarChartPolicy).BarsDisplayOrder;
        CascadeBar item;
        foreach (CascadeBar item2 in chartPolicy.SelectedBars)
        {
            item = item2;
            if ((object)b == allBars[allBars.IndexOf(item) - 1])
            {
                item.SetDefaultPreviousBar();
                continue;
            }
            item.PreviousBar = b;
        }
        RecalculateAndPushIntoUndoStack(UndoOperationEnum.Set_Previous_Cascade_Bar);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ChangeColorForSelectedLineSerie()
    {
        ApplyStyleToSelectedLineSeriering(ApplyStyleOptions.UseColor, UndoOperationEnum.Apply_Color);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SelectedLinearRestore()
    {
        ApplyStyleToSelectedLineSeriering(ApplyStyleOptions.ApplyAutoStyle, UndoOperationEnum.Apply_Automatic_Style);
    }
    /// <summary>
    /// The combo value is parsed as an int and cast to DashStyle; a value that does not parse
    /// changes nothing and pushes no undo step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SelectedLineSeriesLineStyleChanged()
    {
        if (int.TryParse(Shell.Window["cmdLineStyle"].Value.ToString(), out var result))
        {
            selectedLineSeriesStyle.Line.Style = (DashStyle)result;
            ApplyStyleToSelectedLineSeriering(ApplyStyleOptions.UseLineStyle, UndoOperationEnum.Apply_Line_Style);
        }
    }
    /// <summary>
    /// The width comes from a spinner, so the change is merged into the undo stack rather than
    /// pushed as a new step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplySelectedLineWidth(float i)
    {
        selectedLineSeriesStyle.Line.Width = i;
        ApplyStyleWithMergeIfNescary(ApplyStyleOptions.UseLineWidth, UndoOperationEnum.Apply_Line_Width, fromSpinner: true);
    }
    /// <summary>
    /// The parsed int is cast to a nullable MarkerStyleEnum on the multiselect marker; values that
    /// do not parse are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SelectedLineSeriesMarkerChanged()
    {
        if (int.TryParse(Shell.Window["cmdMarkerStyle"].Value.ToString(), out var result))
        {
            ((MarkerStyleMultiselect)selectedLineSeriesStyle.Marker).Style = (MarkerStyleEnum?)result;
            ApplyStyleToSelectedLineSeriering(ApplyStyleOptions.UseMarkerStyle, UndoOperationEnum.Apply_Marker_Style);
        }
    }
    /// <summary>
    /// The spinner value is converted with Conv.ToHiMetrics before being stored as the marker size.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplySelectedMarkerSize(float i)
    {
        selectedLineSeriesStyle.Marker.Size = (float)Conv.ToHiMetrics(i);
        ApplyStyleWithMergeIfNescary(ApplyStyleOptions.UseMarkerSize, UndoOperationEnum.Apply_Marker_Size, fromSpinner: true);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyStyleToSelectedLineSeriering(ApplyStyleOptions options, UndoOperationEnum undoOperation)
    {
        {
            chartPolicy.ApplyStyleToSelectedSeries(selectedLineSeriesStyle, options);
        }
        RecalculateAndPushIntoUndoStack(undoOperation);
    }
    /// <summary>
    /// With fromSpinner true, RecalculateAndMergeUndoStack is used in place of pushing a new undo
    /// entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyStyleWithMergeIfNescary(ApplyStyleOptions options, UndoOperationEnum undoOperation, bool fromSpinner)
    {
        {
            chartPolicy.ApplyStyleToSelectedSeries(selectedLineSeriesStyle, options);
        }
        if (!fromSpinner)
        {
            RecalculateAndPushIntoUndoStack(undoOperation);
            return;
        }
        RecalculateAndMergeUndoStack(undoOperation);
    }
    /// <summary>
    /// Converts each selected series, by RowIndex, to a line or stacked-bar series. Charts that are
    /// not ISeriesDisplay return at once, with no undo step. Markers-only mode is copied from
    /// ILineChart and is false otherwise. Selected segments are then cleared, an undo step matching
    /// the direction is pushed, and the menus are refreshed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowAs(bool asLine)
    {
        ISeriesDisplay seriesDisplay = chartPolicy as ISeriesDisplay;
        if (seriesDisplay == null)
        {
            return;
        }
        bool useMarkersOnly = false;
        if (chartPolicy is ILineChart)
        {
            useMarkersOnly = ((ILineChart)chartPolicy).UseMarkersOnly;
        }
        {
            foreach (ISeries selectedSeries in chartPolicy.SelectedSeries)
            {
                if (asLine)
                {
                    seriesDisplay.ConvertToLineSeries(selectedSeries.RowIndex, useMarkersOnly);
                }
                else
                {
                    seriesDisplay.ConvertToStackedBarSeries(selectedSeries.RowIndex);
                }
            }
        }
        chartPolicy.ClearAllSelectedSegments();
        RecalculateAndPushIntoUndoStack(asLine ? UndoOperationEnum.Convert_To_Linear_Series : UndoOperationEnum.Convert_To_StackedBar_Series);
        SetSelectedNonLabelItemMenus();
    }
}
