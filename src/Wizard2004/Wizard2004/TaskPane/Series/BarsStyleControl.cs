/*
 * Lists the bars used by displayed bar-chart series in a DevExpress grid backed by an in-memory
 * DataTable, and lets the user set a color and a pattern on the selected bars. SetControls
 * rebuilds the table from the policy in fb. Each row carries the bar's style, its ObjectKey and
 * the bar itself beside the visible Automatic, Name and preview columns. Each grid selection
 * change refills two parallel lists and loads the pickers with the style the policy builds for
 * those bars. The checkbox and picker handlers then act only on those lists: they write through
 * BarChartPolicy by numeric ObjectKey or directly on the row's AreaStyle, recompute Automatic,
 * repaint and raise OnValueChanged. The SelectRow methods let another tab restore a selection by
 * remembered handle, numeric key or key string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace Wizard2004.TaskPane.Series
{
    /// <summary>
    /// Grid panel listing each displayed bar with its automatic flag and a drawn style preview,
    /// beside color and pattern pickers that apply to every selected row at once.
    /// </summary>
    public class BarsStyleControl : StyleColorControl
    {
        /// <summary>
        /// Result of InitBars from the last SetControls call that found a bar-chart policy. Its
        /// count, not the number of rows added, decides whether the panel is enabled.
        /// </summary>
        private List<IBar> bars = new List<IBar>();
        /// <summary>
        /// DataRows of the current grid selection, rebuilt only by SetSelectedRows. The checkbox
        /// and picker handlers iterate over this list, not over the grid.
        /// </summary>
        private ArrayList selectedRows = new ArrayList();
        /// <summary>
        /// Object column values of the rows in selectedRows, handed to BarChartPolicy.GetBarsStyle
        /// to build the combined style shown in the pickers.
        /// </summary>
        private ArrayList selectedBars = new ArrayList();
        /// <summary>
        /// Row handle remembered by FocusedDataRow and reselected by SelectRowFromPreviousTab.
        /// </summary>
        private int selectedRowIdx = 0;

        /// <summary>
        /// Backing table for grShowMode. SetControls clears and refills its rows on every call.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Scratch field overwritten by the getters and by the selection handler, so it holds
        /// whichever row was last read.
        /// </summary>
        DataRow row;

        /// <summary>
        /// Style, ObjectKey and Object have no grid column in InitializeComponent, so they travel
        /// as hidden row data read by name in the handlers.
        /// </summary>
        public BarsStyleControl()
        {

            // The column order here must match the positional writes in Add, where index 0 is
            // Automatic and index 5 is Object.
            dt = new System.Data.DataTable();

            dt.Columns.Add("Automatic", typeof(bool));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("StylePreview", typeof(string));
            dt.Columns.Add("Style", typeof(IStyle));
            dt.Columns.Add("ObjectKey", typeof(object));
            dt.Columns.Add("Object", typeof(object));

            InitializeComponent();
            grShowMode.DataSource = dt;
        }

        /// <summary>
        /// Write-only. It stores a row handle for SelectRowFromPreviousTab and does not move the
        /// grid's focus itself.
        /// </summary>
        public int FocusedDataRow
        {
            set
            {
                selectedRowIdx = value;
            }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView GridView
        {
            get
            {
                return gvShowMode;
            }
        }

        /// <summary>
        /// Returns false, leaving the grid untouched, when fb is not an IBarChartPolicy.
        /// </summary>
        protected override bool SetControls()
        {
            // IBarChartPolicy is enough to fill the grid. The picker handlers need the concrete
            // BarChartPolicy and store nothing through the policy when fb is not one.
            IBarChartPolicy bbch = this.fb as IBarChartPolicy;

            if (bbch != null)
            {
                // Both palettes are reloaded with no selection on each call. The selection is set
                // later by UpdateSelection once a row is selected.
                colorOptions.InitThePalette(WizColor.WizardColors, null);
                patternOptions.InitThePalette(PatternStyle.WizardPatterns, null);

                bars = this.InitBars(bbch);
                // With no bars to show, the whole panel and both picker groups are disabled.
                bool setState = bars.Count > 0;

                groupPatterns.Enabled = setState;
                this.Enabled = setState;
                groupC.Enabled = setState;

                bool auto = false;
                IStyle barStyle = null;
                // Rows are cleared before refilling, so repeated calls do not duplicate them. Any
                // grid selection on the old handles is not restored here.
                dt.Rows.Clear();

                // BeginUpdate and EndUpdate batch the row additions so the grid redraws once after
                // the loop.
                gvShowMode.BeginUpdate();

                foreach (IBar bar in bars)
                {
                    // Bars that do not implement ICustomStyle get no row, while setState above
                    // still counts them.
                    if (bar is ICustomStyle)
                    {
                        barStyle = bar as ICustomStyle;
                        // A row counts as automatic only when neither its color nor its pattern is
                        // custom. UpdateAutoCheck keeps the same rule.
                        auto = !((ICustomStyle)barStyle).Style.IsColorCustom &&
                            !((ICustomStyle)barStyle).Style.IsPatternCustom;

                        // ObjectKey is what the selection methods later compare as a string or
                        // parse with Convert.ToInt32, and what the picker handlers pass to the
                        // policy.
                        this.Add(bar.ToString(), auto, barStyle, barStyle.ObjectKey, bar as IBar);
                    }
                }


                gvShowMode.EndUpdate();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps bars from cp.Bars that are in BarsDisplayOrder and used by a segment of a
        /// displayed BarChartSeries. The order follows cp.Bars.Values, not the series.
        /// </summary>
        private List<IBar> InitBars(IBarChartPolicy cp)
        {
            // Example: series A uses bars 1 and 2, series B uses bars 2 and 3, and
            // BarsDisplayOrder holds 1 and 3. AllBars becomes [1, 2, 3] and the result is 1 and 3,
            // in cp.Bars.Values order.
            List<IBar> BarToDisplay = new List<IBar>();
            List<IBar> AllBars = new List<IBar>();
            // cp must also be an ISeriesChart for this cast to yield a series list. Series of any
            // type other than BarChartSeries add no bars.
            foreach (ISeries series in (cp as ISeriesChart).SeriesToDisplay)
            {
                if (series is BarChartSeries)
                {
                    foreach (ISegment seg in series.SegmentList.Values)
                    {
                        // A bar shared by several series or segments is listed once.
                        if (!AllBars.Contains(seg.Bar))
                        {
                            AllBars.Add(seg.Bar);
                        }
                    }
                }
            }

            // Both filters must pass: being in the display order alone, or being used by a series
            // alone, is not enough.
            foreach (IBar bar in cp.Bars.Values)
            {
                if (cp.BarsDisplayOrder.Contains(bar))
                {
                    if (AllBars.Contains(bar))
                    {
                        BarToDisplay.Add(bar);
                    }
                }
            }

            return BarToDisplay;
        }
        /// <summary>
        /// Clears the selection, then selects and focuses the first row whose ObjectKey parses to
        /// bar. With no match, nothing stays selected and selectedRowIdx keeps its old value.
        /// selectedRows is emptied here and refilled only by SetSelectedRows.
        /// </summary>
        public void SelectRowFromPreviousTabByObjectIndex(int bar)
        {
            selectedRows.Clear();
            int selectedRowsCount = gvShowMode.SelectedRowsCount;

            // The handles are copied first because each UnselectRow changes what GetSelectedRows
            // returns.
            int[] selectedRowArray = new int[selectedRowsCount];
            for (int i = 0; i < selectedRowsCount; i++)
            {
                selectedRowArray[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedRowsCount; i++)
            {
                gvShowMode.UnselectRow(selectedRowArray[i]);
            }


            // k runs over view row handles, so with the Name column sorted, the handle stored in
            // FocusedDataRow is the row's position in the sorted view.
            for (int k = 0; k < this.gvShowMode.RowCount; k++)
            {
                // ObjectKey must hold a string of digits here, or the cast or Convert.ToInt32
                // throws.
                string eachRowObjectKey = (string)this.gvShowMode.GetDataRow(k)["ObjectKey"];
                if (bar == Convert.ToInt32(eachRowObjectKey))
                {
                    this.gvShowMode.SelectRow(k);
                    this.gvShowMode.FocusedRowHandle = k;
                    FocusedDataRow = k;
                    break;
                }
            }
        }
        /// <summary>
        /// Same sequence as SelectRowFromPreviousTabByObjectIndex, but the key is matched as text,
        /// so ObjectKey is not parsed and no conversion can throw.
        /// </summary>
        public void SelectRowFromPreviousTabByObjectName(string serie)
        {
            selectedRows.Clear();
            int selectedRowsCount = gvShowMode.SelectedRowsCount;

            int[] selectedRowArray = new int[selectedRowsCount];
            for (int i = 0; i < selectedRowsCount; i++)
            {
                selectedRowArray[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedRowsCount; i++)
            {
                gvShowMode.UnselectRow(selectedRowArray[i]);
            }


            for (int k = 0; k < this.gvShowMode.RowCount; k++)
            {
                string eachRowObjectKey = (string)this.gvShowMode.GetDataRow(k)["ObjectKey"];
                // The match is an exact, case-sensitive string comparison on ObjectKey.
                if (serie == eachRowObjectKey)
                {
                    this.gvShowMode.SelectRow(k);
                    this.gvShowMode.FocusedRowHandle = k;
                    FocusedDataRow = k;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the focused row, which can differ from the first selected row that GetSelectedBars
        /// uses. Returns null when no row has focus.
        /// </summary>
        public string GetSelectedBarsName()
        {

            row = gvShowMode.GetFocusedDataRow();

            if (row == null)
            {
                return null;
            }

            return (string)row["ObjectKey"];
        }
        /// <summary>
        /// Returns -1 when no row has focus.
        /// </summary>
        public int GetSelectedBarsIndex()
        {

            // Like GetSelectedBarsName, but ObjectKey is parsed as an integer, so a key that is
            // not a string of digits throws.
            row = gvShowMode.GetFocusedDataRow();

            if (row != null)
            {
                return Convert.ToInt32((string)row["ObjectKey"]);
            }
            return -1;
        }
        /// <summary>
        /// Returns the Object column, which holds the IBar given to Add, of the first selected row
        /// rather than the focused one.
        /// </summary>
        public object GetSelectedBars()
        {

            // GetFirstSelectedRow falls back to handle 0, so an empty grid gives a null row here.
            row = gvShowMode.GetDataRow(GetFirstSelectedRow());

            if (row == null)
            {
                return null;
            }

            return row["Object"];
        }
        /// <summary>
        /// Clears the current selection and moves focus and the remembered handle to row 0.
        /// </summary>
        public void SelectFirstRow()
        {
            selectedRows.Clear();
            int selectedRowsCount = gvShowMode.SelectedRowsCount;

            int[] selectedRowArray = new int[selectedRowsCount];
            for (int i = 0; i < selectedRowsCount; i++)
            {
                selectedRowArray[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedRowsCount; i++)
            {
                gvShowMode.UnselectRow(selectedRowArray[i]);
            }


            // Row 0 is selected even when the grid is empty.
            this.gvShowMode.SelectRow(0);
            this.gvShowMode.FocusedRowHandle = 0;
            FocusedDataRow = 0;
        }

        /// <summary>
        /// Reselects the handle last stored through FocusedDataRow after clearing the current
        /// selection. Focus is not moved here.
        /// </summary>
        public void SelectRowFromPreviousTab()
        {
            selectedRows.Clear();
            int selectedRowsCount = gvShowMode.SelectedRowsCount;

            int[] selectedRowArray = new int[selectedRowsCount];
            for (int i = 0; i < selectedRowsCount; i++)
            {
                selectedRowArray[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedRowsCount; i++)
            {
                gvShowMode.UnselectRow(selectedRowArray[i]);
            }


            this.gvShowMode.SelectRow(selectedRowIdx);
            // Rebuilds selectedRows and selectedBars from the new selection, since the handlers
            // below act only on those lists.
            SetSelectedRows();
        }
        /// <summary>
        /// The local array hides the selectedRows field, so this reads the grid directly. With a
        /// selection reported as {3, 1}, it returns 3, the first element in GetSelectedRows order.
        /// </summary>
        public int GetFirstSelectedRow()
        {
            int[] selectedRows = gvShowMode.GetSelectedRows();
            // Negative handles are group rows in XtraGrid, so these cases also fall back to row 0.
            if (selectedRows.Length == 0 || selectedRows[0] < 0)
            {
                return 0;
            }

            return selectedRows[0];
        }

        /// <summary>
        /// The bars parameter hides the bars field. Its value goes into the Object column.
        /// </summary>
        void Add(string text, bool automaticStyle, IStyle barStyle, object objKey, object bars)
        {
            DataRow row1 = dt.NewRow();

            row1[0] = automaticStyle;
            row1[1] = text;
            // StylePreview stays empty text. gvShowMode_CustomDrawCell paints its content instead.
            row1[2] = string.Empty;
            row1[3] = barStyle;
            row1[4] = objKey;
            row1[5] = bars;

            dt.Rows.Add(row1);
        }
        /// <summary>
        /// selectedRows and selectedBars are filled in step, so the same index refers to the same
        /// row in both.
        /// </summary>
        void SetSelectedRows()
        {
            selectedRows.Clear();
            selectedBars.Clear();

            // Handles below zero are skipped, and rows that return no DataRow are left out of both
            // lists, so the lists can be shorter than SelectedRowsCount.
            for (int i = 0; i < gvShowMode.SelectedRowsCount; i++)
            {
                if (this.gvShowMode.GetSelectedRows()[i] >= 0)
                {
                    DataRow row = gvShowMode.GetDataRow(this.gvShowMode.GetSelectedRows()[i]);
                    if (row != null)
                    {

                        selectedRows.Add(row);
                        selectedBars.Add(row["Object"]);
                    }
                }
            }
        }

        void UpdateSelection(AreaStyleMuliselect s)
        {
            // The handler is detached so that setting Checked here does not rerun
            // checkBoxAutoPattern_CheckedChanged. That would reset the selected bars and raise
            // OnValueChanged just from showing the selection.
            checkBoxAutoPattern.CheckedChanged -= new EventHandler(checkBoxAutoPattern_CheckedChanged);
            // A checkbox reads as checked when the combined style of the selection is not custom
            // for that property.
            checkBoxAutoPattern.Checked = !s.IsPatternCustom;
            checkBoxAutoPattern.CheckedChanged += new EventHandler(checkBoxAutoPattern_CheckedChanged);

            checkBoxAutoColor.CheckedChanged -= new EventHandler(checkBoxAutoColor_CheckedChanged);
            checkBoxAutoColor.Checked = !s.IsColorCustom;
            checkBoxAutoColor.CheckedChanged += new EventHandler(checkBoxAutoColor_CheckedChanged);

            colorOptions.SetSelection(GetStyleColor(s.Color, s.IsColorCustom));
            // The pattern swatches are drawn in the bar's color so the preview matches the chart.
            patternOptions.PatternForeColor = GetPatternColor(s.Color, s.IsColorCustom);
            patternOptions.SetSelection(GetStylePattern(s.Pattern, s.IsPatternCustom));
            groupPatterns.Visible = true;
        }

        /// <summary>
        /// Recomputes the Automatic column for one row from its current style. The bound grid shows
        /// the new value once it repaints. A style that is not ICustomStyle always counts as
        /// automatic.
        /// </summary>
        void UpdateAutoCheck(DataRow dRow)
        {
            IStyle bs = dRow["Style"] as IStyle;
            bool customized = false;
            if (bs is ICustomStyle)
            {
                customized = (bs as ICustomStyle).Style.IsColorCustom ||
                    (bs as ICustomStyle).Style.IsPatternCustom;
            }
            dRow["Automatic"] = !customized;
        }


        /// <summary>
        /// Only the StylePreview column is custom-drawn. The other columns use the grid's default
        /// painting.
        /// </summary>
        private void gvShowMode_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "StylePreview")
            {
                // e.RowHandle maps to the row's DataRow, whose Style column was set by Add.
                DataRow drow = gvShowMode.GetDataRow(e.RowHandle);
                // The preview is inset 2 px at the left and top and 4 px at the right and bottom.
                // A 50x20 cell gives a 44x14 rectangle at (X+2, Y+2).
                Rectangle r = new Rectangle(e.Bounds.X + 2,
                    e.Bounds.Y + 2,
                    e.Bounds.Width - 6,
                    e.Bounds.Height - 6);


                ICustomStyle bs = drow["Style"] as ICustomStyle;

                ICustomStyle s = bs.Clone() as ICustomStyle;

                if (bs != null && bs.Style.Color != null)
                {
                    // colorAssigned comes from the inherited IsStyleCustomColor and decides
                    // whether the bar's own color is used for the preview.
                    bool colorAssigned = IsStyleCustomColor(bs.Style.IsColorCustom);

                    // The preview is drawn when the color is custom, or when no color resolves but
                    // a pattern does. In the second case the pattern is shown in the default
                    // pattern color.
                    bool enable = colorAssigned || (GetStyleColor(bs.Style.Color, bs.Style.IsColorCustom) == null
                        && GetStylePattern(bs.Style.Pattern, bs.Style.IsPatternCustom) != null);

                    if (!colorAssigned && enable)
                    {
                        // The default color is set on s, the object returned by Clone, not on bs
                        // held by the row.
                        s.Style.SetColor(WizColor.DefaultPatternColor, false);
                    }

                    if (enable)
                    {
                        s.Style.DrawPreview(e.Graphics, r);
                    }

                }
                // The cell is always marked handled, so the grid never paints the empty
                // StylePreview text. When nothing is drawn, the cell stays blank.
                e.Handled = true;
            }
        }
        /// <summary>
        /// SetSelectedRows runs first, so the lists match the new selection before the pickers are
        /// updated. With an empty selection, the pickers keep their last state.
        /// </summary>
        private void gvShowMode_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetSelectedRows();

            if (selectedRows.Count > 0)
            {
                this.row = selectedRows[0] as DataRow;
                IStyle barStyle = this.row["Style"] as IStyle;
                if (barStyle is ICustomStyle)
                {
                    // Only the concrete BarChartPolicy can build the combined style. Otherwise the
                    // pickers are not refreshed.
                    BarChartPolicy bcp = this.fb as BarChartPolicy;
                    if (bcp != null)
                    {

                        // A single style is built from all selected bars, so the pickers show what
                        // those bars have in common.
                        AreaStyleMuliselect areaStyleMul = (AreaStyleMuliselect)bcp.GetBarsStyle(selectedBars);
                        if (areaStyleMul != null)
                        {
                            UpdateSelection(areaStyleMul);
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Checking resets the color of each selected custom style to automatic. The color picker
        /// ends up showing the automatic color of the last row in the loop.
        /// </summary>
        private void checkBoxAutoColor_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow rw in selectedRows)
            {
                string objectKey = (string)rw["ObjectKey"];
                IStyle barStyle = rw["Style"] as IStyle;
                if (barStyle is ICustomStyle)
                {
                    AreaStyle style = (barStyle as ICustomStyle).Style;

                    // Every selected row is switched. Rows whose style is not ICustomStyle only
                    // have their Automatic flag refreshed.
                    if (checkBoxAutoColor.Checked)
                    {
                        style.SetAutoColor();
                        colorOptions.SetSelection(GetStyleColor(style.Color, false)); ;
                    }
                    else
                    {
                        // Unchecking keeps the style's current color and only flags it as custom,
                        // so the bar looks the same until a color is picked.
                        style.IsColorCustom = true;
                    }
                }
                UpdateAutoCheck(rw);
            }

            gvShowMode.Invalidate();
            // The pattern swatches take the picked color only while the color is custom.
            patternOptions.PatternForeColor = GetPatternColor(colorOptions.Color, !checkBoxAutoColor.Checked);
            OnValueChanged();
        }

        /// <summary>
        /// Same steps as the color checkbox, applied to patterns. The swatch color is left
        /// unchanged here.
        /// </summary>
        private void checkBoxAutoPattern_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow datarow in selectedRows)
            {
                string objectKey = (string)datarow["ObjectKey"];

                IStyle barStyle = datarow["Style"] as IStyle;
                if (barStyle is ICustomStyle)
                {
                    AreaStyle style = (barStyle as ICustomStyle).Style;

                    if (checkBoxAutoPattern.Checked)
                    {
                        style.SetAutoPattern();
                        // The pattern picker ends up showing the automatic pattern of the last
                        // selected row in the loop.
                        patternOptions.SetSelection(GetStylePattern(style.Pattern, false));
                    }
                    else
                    {
                        style.IsPatternCustom = true;
                    }
                }
                UpdateAutoCheck(datarow);
            }

            gvShowMode.Invalidate();
            OnValueChanged();
        }

        /// <summary>
        /// Applies the clicked color to every selected row through the policy, keyed by ObjectKey
        /// parsed as an integer. Without a BarChartPolicy nothing is stored, but the checkbox is
        /// still cleared and the rows refreshed.
        /// </summary>
        private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            BarChartPolicy bcp = this.fb as BarChartPolicy;

            foreach (DataRow rw in selectedRows)
            {
                string objectKey = (string)rw["ObjectKey"];

                if (bcp != null)
                {
                    // A negative index means the color is not a palette entry, so the color itself
                    // is passed. Palette colors are passed by DisplayOrderUI.
                    if (e.NewColor.Index < 0)
                    {
                        bcp.SetCustomBarColor(Convert.ToInt32(objectKey), e.NewColor);
                    }
                    else
                    {
                        bcp.SetCustomBarColor(Convert.ToInt32(objectKey), e.NewColor.DisplayOrderUI);
                    }
                }

                // Choosing a color makes it custom. The checkbox is cleared with its handler
                // detached so the color just set is not reset to automatic.
                this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
                this.checkBoxAutoColor.Checked = false;
                this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
                UpdateAutoCheck(rw);
            }
            gvShowMode.Invalidate();
            // Picker and swatches are set once after the loop, so they show the clicked color even
            // when the selection is empty.
            this.colorOptions.SetSelection(GetStyleColor(e.NewColor, true));
            patternOptions.PatternForeColor = GetStyleColor(e.NewColor, true);
            OnValueChanged();
        }

        /// <summary>
        /// Applies the clicked pattern to every selected row through the policy by the pattern's
        /// DisplayOrderUI. The pattern swatch color is left unchanged.
        /// </summary>
        private void patternOptions_PatternClicked(object sender, PatternOptions.PatternEventArgs e)
        {
            foreach (DataRow rw in selectedRows)
            {
                string objectKey = (string)rw["ObjectKey"];

                BarChartPolicy bcp = this.fb as BarChartPolicy;
                if (bcp != null)
                {
                    bcp.SetCustomBarPattern(Convert.ToInt32(objectKey), e.NewPattern.DisplayOrderUI);
                }

                // Same as for color: picking a pattern clears automatic pattern without running
                // its handler.
                this.checkBoxAutoPattern.CheckedChanged -= new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
                this.checkBoxAutoPattern.Checked = false;
                this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
                UpdateAutoCheck(rw);
            }
            gvShowMode.Invalidate();
            OnValueChanged();
        }

        /// <summary>
        /// Runs from the in-cell checkbox editor of the Automatic column. It switches the whole
        /// style of the focused row between automatic and custom, unlike the two checkboxes beside
        /// the pickers, which change color or pattern alone.
        /// </summary>
        private void rchbAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The style is taken from the focused row only, not from the whole selection.
            IStyle barStyle = gvShowMode.GetFocusedDataRow()["Style"] as IStyle;

            if (barStyle != null)
            {
                // Without an active check editor, no state is read, so the style is left unchanged
                // and no change is reported.
                DevExpress.XtraEditors.CheckEdit cheBox = gvShowMode.ActiveEditor as DevExpress.XtraEditors.CheckEdit;

                if (cheBox == null)
                {
                    return;
                }

                if (cheBox.Checked)
                {
                    // SetToAutoStyle and SetToCustomStyle act on the style object held in the row.
                    // The Automatic cell itself is written by the editor, not by UpdateAutoCheck.
                    barStyle.SetToAutoStyle();
                }
                else
                {
                    barStyle.SetToCustomStyle();
                }
            }

            // The selection is cleared so the pickers do not keep showing the style of the row
            // just toggled.
            this.gvShowMode.ClearSelection();
            this.gvShowMode.Invalidate();
            OnValueChanged();
        }
        /// <summary>
        /// Any other coloring mode, or an fb that is not a BarChartPolicy, gives false.
        /// </summary>
        protected override bool IsColoringAllowed()
        {
            // The pickers are only enabled when bars are colored as parts of a series.
            return (this.fb is BarChartPolicy && (this.fb as BarChartPolicy).ColoringMode == ColoringMode.BarsAsPartsOfSereis);
        }



        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container along with the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid in the left split panel and both picker groups in the fixed right panel.
        /// It turns on multi-row selection and wires every event handler once. The detach and
        /// reattach steps in the handlers above rely on each checkbox handler being attached
        /// exactly once here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarsStyleControl));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grShowMode = new DevExpress.XtraGrid.GridControl();
            this.gvShowMode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbAuto = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreview = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupPatterns = new DevExpress.XtraEditors.GroupControl();
            this.patternOptions = new Wizard2004.PatternOptions();
            this.checkBoxAutoPattern = new DevExpress.XtraEditors.CheckEdit();
            this.groupC = new DevExpress.XtraEditors.GroupControl();
            this.colorOptions = new Wizard2004.ColorOptions();
            this.checkBoxAutoColor = new DevExpress.XtraEditors.CheckEdit();
            this.rPopupFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPatterns)).BeginInit();
            this.groupPatterns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupC)).BeginInit();
            this.groupC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.grShowMode);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupPatterns);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupC);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.MinSize = 150;
            this.splitContainerControl1.SplitterPosition = 246;
            // 
            // grShowMode
            // 
            resources.ApplyResources(this.grShowMode, "grShowMode");
            this.grShowMode.MainView = this.gvShowMode;
            this.grShowMode.Name = "grShowMode";
            this.grShowMode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchbAuto});
            this.grShowMode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvShowMode});
            // 
            // gvShowMode
            // 
            this.gvShowMode.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.BackColor")));
            this.gvShowMode.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.ForeColor")));
            this.gvShowMode.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.BackColor")));
            this.gvShowMode.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.ForeColor")));
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.BackColor")));
            this.gvShowMode.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.ForeColor")));
            this.gvShowMode.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvShowMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuto,
            this.colName,
            this.colPreview});
            this.gvShowMode.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvShowMode.GridControl = this.grShowMode;
            this.gvShowMode.Name = "gvShowMode";
            this.gvShowMode.OptionsCustomization.AllowColumnMoving = false;
            this.gvShowMode.OptionsCustomization.AllowFilter = false;
            this.gvShowMode.OptionsCustomization.AllowGroup = false;
            this.gvShowMode.OptionsMenu.EnableColumnMenu = false;
            this.gvShowMode.OptionsMenu.EnableFooterMenu = false;
            this.gvShowMode.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvShowMode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvShowMode.OptionsSelection.MultiSelect = true;
            this.gvShowMode.OptionsSelection.UseIndicatorForSelection = false;
            this.gvShowMode.OptionsView.ShowGroupPanel = false;
            this.gvShowMode.OptionsView.ShowIndicator = false;
            this.gvShowMode.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvShowMode.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvShowMode_CustomDrawCell);
            this.gvShowMode.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvShowMode_SelectionChanged);
            // 
            // colAuto
            // 
            this.colAuto.AppearanceHeader.Options.UseTextOptions = true;
            this.colAuto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAuto, "colAuto");
            this.colAuto.ColumnEdit = this.rchbAuto;
            this.colAuto.FieldName = "Automatic";
            this.colAuto.MinWidth = 40;
            this.colAuto.Name = "colAuto";
            this.colAuto.OptionsColumn.AllowMove = false;
            this.colAuto.OptionsColumn.AllowSize = false;
            this.colAuto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAuto.OptionsColumn.ShowInCustomizationForm = false;
            this.colAuto.OptionsFilter.AllowFilter = false;
            // 
            // rchbAuto
            // 
            resources.ApplyResources(this.rchbAuto, "rchbAuto");
            this.rchbAuto.Name = "rchbAuto";
            this.rchbAuto.CheckedChanged += new System.EventHandler(this.rchbAuto_CheckedChanged);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 60;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.OptionsFilter.AllowFilter = false;
            // 
            // colPreview
            // 
            this.colPreview.AppearanceCell.Options.UseTextOptions = true;
            this.colPreview.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPreview.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreview.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreview, "colPreview");
            this.colPreview.FieldName = "StylePreview";
            this.colPreview.MinWidth = 60;
            this.colPreview.Name = "colPreview";
            this.colPreview.OptionsColumn.AllowEdit = false;
            this.colPreview.OptionsColumn.AllowMove = false;
            this.colPreview.OptionsColumn.AllowSize = false;
            this.colPreview.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPreview.OptionsColumn.ReadOnly = true;
            this.colPreview.OptionsColumn.ShowInCustomizationForm = false;
            this.colPreview.OptionsFilter.AllowFilter = false;
            this.colPreview.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // groupPatterns
            // 
            this.groupPatterns.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupPatterns.Appearance.BackColor")));
            this.groupPatterns.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.groupPatterns, "groupPatterns");
            this.groupPatterns.Controls.Add(this.patternOptions);
            this.groupPatterns.Controls.Add(this.checkBoxAutoPattern);
            this.groupPatterns.Name = "groupPatterns";
            // 
            // patternOptions
            // 
            resources.ApplyResources(this.patternOptions, "patternOptions");
            this.patternOptions.Name = "patternOptions";
            this.patternOptions.Pattern = null;
            this.patternOptions.PatternClicked += new Wizard2004.PatternOptions.PatternSingleClicked(this.patternOptions_PatternClicked);
            // 
            // checkBoxAutoPattern
            // 
            resources.ApplyResources(this.checkBoxAutoPattern, "checkBoxAutoPattern");
            this.checkBoxAutoPattern.Name = "checkBoxAutoPattern";
            this.checkBoxAutoPattern.Properties.Caption = resources.GetString("checkBoxAutoPattern.Properties.Caption");
            this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
            // 
            // groupC
            // 
            this.groupC.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupC.Appearance.BackColor")));
            this.groupC.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.groupC, "groupC");
            this.groupC.Controls.Add(this.colorOptions);
            this.groupC.Controls.Add(this.checkBoxAutoColor);
            this.groupC.Name = "groupC";
            // 
            // colorOptions
            // 
            this.colorOptions.AutoHeight = true;
            this.colorOptions.Color = null;
            resources.ApplyResources(this.colorOptions, "colorOptions");
            this.colorOptions.Name = "colorOptions";
            this.colorOptions.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
            // 
            // checkBoxAutoColor
            // 
            resources.ApplyResources(this.checkBoxAutoColor, "checkBoxAutoColor");
            this.checkBoxAutoColor.Name = "checkBoxAutoColor";
            this.checkBoxAutoColor.Properties.Caption = resources.GetString("checkBoxAutoColor.Properties.Caption");
            this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
            // 
            // rPopupFormat
            // 
            resources.ApplyResources(this.rPopupFormat, "rPopupFormat");
            this.rPopupFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rPopupFormat.Buttons"))))});
            this.rPopupFormat.Name = "rPopupFormat";
            // 
            // BarsStyleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "BarsStyleControl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPatterns)).EndInit();
            this.groupPatterns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupC)).EndInit();
            this.groupC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl grShowMode;
        private DevExpress.XtraGrid.Views.Grid.GridView gvShowMode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAuto;
        private DevExpress.XtraGrid.Columns.GridColumn colPreview;
        /// <summary>
        /// In-cell checkbox editor of the Automatic column. Its CheckedChanged runs
        /// rchbAuto_CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbAuto;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rPopupFormat;
        /// <summary>
        /// Group holding the color picker and its automatic checkbox. SetControls enables it
        /// together with the panel.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupC;
        private Wizard2004.ColorOptions colorOptions;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutoColor;
        /// <summary>
        /// Group holding the pattern picker and its automatic checkbox. UpdateSelection makes it
        /// visible.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupPatterns;
        private Wizard2004.PatternOptions patternOptions;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutoPattern;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        #endregion
    }
}
