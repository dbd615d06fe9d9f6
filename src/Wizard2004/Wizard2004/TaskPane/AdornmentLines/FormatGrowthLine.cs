/*
 * Provides a task pane that edits the growth line currently selected in a chart policy.
 * SetChartPolicy picks up that line and fills the position, appearance, label, growth type and
 * number format editors while loadingData is set. After that, each editor's change handler copies
 * its values onto the line, marks it selected and calls SaveAndRecalculate. A position change also
 * takes the line out of the policy's GrowthLines list, reinserts it and recomputes its direction
 * flags. SetChartPolicy must succeed before any handler runs, because growthLine starts as null
 * and every handler uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace Wizard2004.TaskPane.AdornmentLines {
    /// <summary>
    /// Task pane that edits the growth line selected in the chart policy; every edit is written
    /// straight onto that line object and then saved through SaveAndRecalculate.
    /// </summary>
    public class FormatGrowthLine : BaseTaskPaneControl, IChartEditorTaskPaneControl {
        /// <summary>selected growth line</summary>
        private WizardGrowthLine growthLine = null;

        /// <summary>
        /// True while SetChartPolicy pushes the line's values into the editors, so the change
        /// handlers skip writing those same values back and saving them as a user edit.
        /// </summary>
        private bool loadingData = false;

        /// <summary>
        /// These are designer-created child controls; InitializeComponent builds them, lays them
        /// out and attaches the change handlers.
        /// </summary>
        private IContainer components = null;
        private SimpleButton btnOriginalPts;
        private LineAppearance lineAppearance;
        private LineLabelDisplay lineLabelDisplay;
        private GroupControl grpGrowthType;
        private RadioGroup optStartPoint;
        private LinePosition linePosition;
        private PanelControlEx pnlOriginalPts;
        private XtraScrollableControlEx scrollableControl;
        private GroupControl grpFormatCodes;
        private LabelControl lblPercentFormat;
        private PanelControlEx pnlMain;
        private NumberFormatComboBox cmbPercentFormat;
        private TableLayoutPanel tblFormatCodes;
        private PanelControl pnlGrowthType;
        private LabelControl lblNumberFormat;
        private NumberFormatComboBox cmbNumberFormat;
        private GroupControl grpNumberFormat;
        private TableLayoutPanel tblNumberFormat;
        private LabelControl lblNumberFormatCode;
        private NumberFormatComboBox cmbNumberFormatCode;
        private LabelControl lblPercentFormatCode;
        private NumberFormatComboBox cmbPercentFormatCode;
        private PanelControlEx pnlCagr;
        private CheckEdit checkUseBarsAsYears;

        /// <summary>
        /// Reports FormatGrowthLine as the undo operation kind for edits made in this pane.
        /// </summary>
        protected override UndoOperationEnum UndoOperation {
            get {
                return UndoOperationEnum.FormatGrowthLine;
            }
        }

        /// <summary>
        /// Returns false when the policy has no selected growth line, leaving the editors as they
        /// were. While a save is running it returns true at once, so the policy refresh caused by
        /// the save does not reload the editors mid-edit.
        /// </summary>
        public bool SetChartPolicy(object cp, TaskPaneEnum pane) {
            if(savingData) {
                return true;
            }
            else {
                // chartPolicy is replaced even when the method then returns false, while
                // growthLine keeps the line loaded earlier.
                chartPolicy = cp as IChartPolicy;
            }
            // The selected line must be a WizardGrowthLine, because the direct cast on the next
            // line throws InvalidCastException for any other type.
            if((chartPolicy is IGrowthLines) && (chartPolicy is IGrowthLines) && ((chartPolicy as IGrowthLines).SelectedGrowthLine != null)) {
                growthLine = (WizardGrowthLine)(chartPolicy as IGrowthLines).SelectedGrowthLine;
            }
            else {
                return false;
            }
            loadingData = true;
            linePosition.InitLinePosition(growthLine, chartPolicy);
            lineAppearance.InitLineAppearance(growthLine);
            lineLabelDisplay.InitLineLabelDisplay(growthLine, false);
            // The radio value is the inverse of showCAGR: true means a plain growth line, false
            // means CAGR. The CAGR options panel is shown only in CAGR mode.
            optStartPoint.EditValue = !growthLine.showCAGR;
            pnlCagr.Visible = growthLine.showCAGR;
            checkUseBarsAsYears.EditValue = growthLine.UseBarsAsYears;
            // Both format combos get the same flags except the third argument, which is true for
            // the percent combo and false for the value combo.
            cmbPercentFormatCode.InitNumberFormat(growthLine.PercentNumberFormat, false, true, true);
            cmbNumberFormatCode.InitNumberFormat(growthLine.ValueNumberFormat, false, false, true);
            loadingData = false;
            return true;
        }

        private void checkUseBarsAsYears_EditValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // The unboxing cast relies on the check editor holding a bool edit value.
            growthLine.UseBarsAsYears = (bool)checkUseBarsAsYears.EditValue;
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            SaveAndRecalculate();
        }

        private void lineAppearance_ValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // The editor's ArrowWidth is stored in the line's ArrowSize.
            growthLine.LineWidth = lineAppearance.LineWidth;
            growthLine.ArrowSize = lineAppearance.ArrowWidth;
            growthLine.Color = lineAppearance.LineColor;
            growthLine.LineDashStyle = lineAppearance.LineStyle;
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            SaveAndRecalculate();
        }

        private void lineLabelDisplay_ValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            growthLine.TitleInLabelText = lineLabelDisplay.TitleInLabel;
            growthLine.ValueInLabelText = lineLabelDisplay.ValueInLabel;
            growthLine.ShowNumberCalculation = lineLabelDisplay.ShowNumberCalculation;
            growthLine.ShowPercentCalculation = lineLabelDisplay.ShowPercentCalculation;
            // The label title is cast from object to string, so a null title stays null on the
            // line.
            growthLine.Title = (string)lineLabelDisplay.LabelTitle;
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            SaveAndRecalculate();
        }

        /// <summary>
        /// Like the other handlers this one returns while loadingData is set, so a ValueChanged
        /// that linePosition raises during InitLinePosition is ignored.
        /// </summary>
        private void linePosition_ValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // start and end are only filled in the cluster branch; stacked charts cast Start and
            // End straight to Bar.
            ClusterBarSegmentComboValues start, end;
            // Stacked charts pick whole bars. Cluster charts pick a bar column plus a segment
            // index inside that bar, resolved against the policy's current bar display order.
            if(growthLine.isStacked) {
                growthLine.StartBar = (Bar)linePosition.Start;
                growthLine.EndBar = (Bar)linePosition.End;
            }
            else {
                start = (ClusterBarSegmentComboValues)linePosition.Start;
                end = (ClusterBarSegmentComboValues)linePosition.End;
                growthLine.StartBar = growthLine.GetBar(start.barColumnIndex, (chartPolicy as IClusterBars).BarsDisplayOrder);
                growthLine.EndBar = growthLine.GetBar(end.barColumnIndex, (chartPolicy as IClusterBars).BarsDisplayOrder);
                // segIndexInsideBar is a position in the chosen bar's
                // VisibleBarSegmentsAndOtherSegments list, so it must be in range for that bar.
                // For example, 1 picks the second entry. The chain of casts requires a ClusterBar
                // whose entry is a ClusterBarSegment that is also a DataPointSegment.
                growthLine.StartSegment = (DataPointSegment)(ClusterBarSegment)((ClusterBar)growthLine.StartBar).VisibleBarSegmentsAndOtherSegments[start.segIndexInsideBar];
                growthLine.EndSegment = (DataPointSegment)(ClusterBarSegment)((ClusterBar)growthLine.EndBar).VisibleBarSegmentsAndOtherSegments[end.segIndexInsideBar];
            }
            (chartPolicy as IGrowthLines).GrowthLines.Remove(growthLine);
            // Clearing MovedMidPoint after the ends change keeps any midpoint offset that belonged
            // to the old ends from carrying over to the new ones.
            growthLine.MovedMidPoint = PointF.Empty;
            growthLine.Selected = true;
            (chartPolicy as IGrowthLines).InsertGrowthLine(growthLine, false);
            // AllowBackward is true only when the line runs from start to end and the start bar
            // is displayed after the end bar; otherwise it is cleared.
            growthLine.LineFromBeginToEnd = growthLine.FromStartToEnd((chartPolicy as IBarChartPolicy).BarsDisplayOrder);
            // Worked case: if the line runs start to end with the start bar at DisplayOrder 5 and
            // the end bar at 2, AllowBackward is true. With orders 2 and 5 it is false.
            if(growthLine.LineFromBeginToEnd) {
                growthLine.AllowBackward = growthLine.StartBar.DisplayOrder > growthLine.EndBar.DisplayOrder;
            }
            else {
                growthLine.AllowBackward = false;
            }
            SaveAndRecalculate();
        }

        private void optStartPoint_EditValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // Inverse mapping of the radio value, as in SetChartPolicy. The CAGR label is adjusted
            // before saving so the saved line carries the matching label.
            growthLine.showCAGR = !(bool)optStartPoint.EditValue;
            growthLine.AdjustCAGRLabel();
            // Toggling the panel here shows or hides the bars-as-years option right away, without
            // waiting for SetChartPolicy to reload the pane.
            pnlCagr.Visible = growthLine.showCAGR;
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            SaveAndRecalculate();
        }

        /// <summary>
        /// Restores the line's defaults, then saves and reloads the whole pane through
        /// SetChartPolicy so every editor shows the restored values.
        /// </summary>
        private void btnOriginalPts_Click(object sender, EventArgs e) {
            // Restore runs first, and it is given chartPolicy. This handler does not check
            // loadingData, so it always acts on a click.
            growthLine.Restore(chartPolicy);
            // This runs under loadingData, so any ValueChanged these calls raise does not reach the
            // format handlers and mark the format as no longer following defaults.
            loadingData = true;
            // These flags differ from the ones SetChartPolicy passes, so the combos are loaded the
            // way a reset needs.
            cmbNumberFormatCode.InitNumberFormat(growthLine.ValueNumberFormat, true, true, false);
            cmbPercentFormatCode.InitNumberFormat(growthLine.PercentNumberFormat, true, true, false);
            loadingData = false;
            growthLine.Selected = true;
            SaveAndRecalculate();
            // This reload runs after SaveAndRecalculate returns. If savingData is still set at
            // that point, SetChartPolicy returns true at once and the editors are not refilled.
            SetChartPolicy(chartPolicy, TaskPaneEnum.edit_Growth_Lines);
        }

        private void cmbPercentFormat_ValueChanged(object sender, EventArgs e) {
        }

        private void cmbNumberFormat_ValueChanged(object sender, EventArgs e) {
        }

        private void cmbPercentFormatCode_ValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // Once the user picks a format, later default format changes no longer apply to this
            // line. The format is cloned so the line does not share the combo box's instance.
            growthLine.PercentNumberFormatFollowsDefaults = false;
            growthLine.PercentNumberFormat = (NumberFormat)cmbPercentFormatCode.numberFormat.Clone();
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            // The handler reads cmbPercentFormatCode.numberFormat after the combo raises
            // ValueChanged, so it picks up the format the combo now holds.
            SaveAndRecalculate();
        }

        private void cmbNumberFormatCode_ValueChanged(object sender, EventArgs e) {
            if(loadingData) {
                return;
            }
            // Same rule as for the percent format: user choice stops default tracking, and the
            // clone keeps the line's format separate from the editor's.
            growthLine.NumberFormatFollowsDefaults = false;
            growthLine.ValueNumberFormat = (NumberFormat)cmbNumberFormatCode.numberFormat.Clone();
            growthLine.LineStatus = AdornmentLineStatus.Modified;
            growthLine.Selected = true;
            // As in the other handlers, Selected is set before the save so the line stays the
            // policy's selected line across the recalculation.
            SaveAndRecalculate();
        }

        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit Dispose; base.Dispose then
            // disposes the child controls held in Controls.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each container is given BeginInit and SuspendLayout before its properties come from the
        /// resource file, and EndInit and ResumeLayout afterwards, so layout runs once the whole
        /// tree is built. Handlers are attached here, during construction, so they can fire before
        /// SetChartPolicy has run. The radio items take their values from resources, and the
        /// optStartPoint handler's bool cast requires those values to be bools.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormatGrowthLine));
            pnlMain = new PanelControlEx();
            grpFormatCodes = new GroupControl();
            tblFormatCodes = new TableLayoutPanel();
            lblNumberFormat = new LabelControl();
            cmbNumberFormat = new NumberFormatComboBox();
            lblPercentFormat = new LabelControl();
            cmbPercentFormat = new NumberFormatComboBox();
            pnlOriginalPts = new PanelControlEx();
            btnOriginalPts = new SimpleButton();
            grpNumberFormat = new GroupControl();
            tblNumberFormat = new TableLayoutPanel();
            lblNumberFormatCode = new LabelControl();
            cmbNumberFormatCode = new NumberFormatComboBox();
            lblPercentFormatCode = new LabelControl();
            cmbPercentFormatCode = new NumberFormatComboBox();
            pnlGrowthType = new PanelControl();
            grpGrowthType = new GroupControl();
            pnlCagr = new PanelControlEx();
            checkUseBarsAsYears = new CheckEdit();
            optStartPoint = new RadioGroup();
            lineAppearance = new LineAppearance();
            lineLabelDisplay = new LineLabelDisplay();
            linePosition = new LinePosition();
            scrollableControl = new XtraScrollableControlEx();
            ((ISupportInitialize)pnlMain).BeginInit();
            pnlMain.SuspendLayout();
            ((ISupportInitialize)grpFormatCodes).BeginInit();
            grpFormatCodes.SuspendLayout();
            tblFormatCodes.SuspendLayout();
            ((ISupportInitialize)pnlOriginalPts).BeginInit();
            pnlOriginalPts.SuspendLayout();
            ((ISupportInitialize)grpNumberFormat).BeginInit();
            grpNumberFormat.SuspendLayout();
            tblNumberFormat.SuspendLayout();
            ((ISupportInitialize)pnlGrowthType).BeginInit();
            pnlGrowthType.SuspendLayout();
            ((ISupportInitialize)grpGrowthType).BeginInit();
            grpGrowthType.SuspendLayout();
            ((ISupportInitialize)pnlCagr).BeginInit();
            pnlCagr.SuspendLayout();
            ((ISupportInitialize)checkUseBarsAsYears.Properties).BeginInit();
            ((ISupportInitialize)optStartPoint.Properties).BeginInit();
            scrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Appearance.BackColor = (Color)resources.GetObject("pnlMain.Appearance.BackColor");
            pnlMain.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(pnlMain, "pnlMain");
            pnlMain.BorderStyle = BorderStyles.NoBorder;
            pnlMain.Controls.Add(grpFormatCodes);
            pnlMain.Controls.Add(pnlOriginalPts);
            pnlMain.Controls.Add(grpNumberFormat);
            pnlMain.Controls.Add(pnlGrowthType);
            pnlMain.Controls.Add(lineAppearance);
            pnlMain.Controls.Add(lineLabelDisplay);
            pnlMain.Controls.Add(linePosition);
            pnlMain.Name = "pnlMain";
            // 
            // grpFormatCodes
            // 
            resources.ApplyResources(grpFormatCodes, "grpFormatCodes");
            grpFormatCodes.Controls.Add(tblFormatCodes);
            grpFormatCodes.Name = "grpFormatCodes";
            // 
            // tblFormatCodes
            // 
            resources.ApplyResources(tblFormatCodes, "tblFormatCodes");
            tblFormatCodes.Controls.Add(lblNumberFormat, 0, 1);
            tblFormatCodes.Controls.Add(cmbNumberFormat, 0, 1);
            tblFormatCodes.Controls.Add(lblPercentFormat, 0, 0);
            tblFormatCodes.Controls.Add(cmbPercentFormat, 1, 0);
            tblFormatCodes.Name = "tblFormatCodes";
            // 
            // lblNumberFormat
            // 
            resources.ApplyResources(lblNumberFormat, "lblNumberFormat");
            lblNumberFormat.Name = "lblNumberFormat";
            // 
            // cmbNumberFormat
            // 
            resources.ApplyResources(cmbNumberFormat, "cmbNumberFormat");
            cmbNumberFormat.Name = "cmbNumberFormat";
            cmbNumberFormat.ValueChanged += new EventHandler<EventArgs>(cmbNumberFormat_ValueChanged);
            // 
            // lblPercentFormat
            // 
            resources.ApplyResources(lblPercentFormat, "lblPercentFormat");
            lblPercentFormat.Name = "lblPercentFormat";
            // 
            // cmbPercentFormat
            // 
            resources.ApplyResources(cmbPercentFormat, "cmbPercentFormat");
            cmbPercentFormat.Name = "cmbPercentFormat";
            cmbPercentFormat.ValueChanged += new EventHandler<EventArgs>(cmbPercentFormat_ValueChanged);
            // 
            // pnlOriginalPts
            // 
            pnlOriginalPts.Appearance.BackColor = (Color)resources.GetObject("pnlOriginalPts.Appearance.BackColor");
            pnlOriginalPts.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(pnlOriginalPts, "pnlOriginalPts");
            pnlOriginalPts.BorderStyle = BorderStyles.NoBorder;
            pnlOriginalPts.Controls.Add(btnOriginalPts);
            pnlOriginalPts.Name = "pnlOriginalPts";
            // 
            // btnOriginalPts
            // 
            btnOriginalPts.Appearance.Options.UseTextOptions = true;
            btnOriginalPts.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            resources.ApplyResources(btnOriginalPts, "btnOriginalPts");
            btnOriginalPts.Name = "btnOriginalPts";
            btnOriginalPts.Click += new EventHandler(btnOriginalPts_Click);
            // 
            // grpNumberFormat
            // 
            resources.ApplyResources(grpNumberFormat, "grpNumberFormat");
            grpNumberFormat.Controls.Add(tblNumberFormat);
            grpNumberFormat.Name = "grpNumberFormat";
            // 
            // tblNumberFormat
            // 
            resources.ApplyResources(tblNumberFormat, "tblNumberFormat");
            tblNumberFormat.Controls.Add(lblNumberFormatCode, 0, 1);
            tblNumberFormat.Controls.Add(cmbNumberFormatCode, 0, 1);
            tblNumberFormat.Controls.Add(lblPercentFormatCode, 0, 0);
            tblNumberFormat.Controls.Add(cmbPercentFormatCode, 1, 0);
            tblNumberFormat.Name = "tblNumberFormat";
            // 
            // lblNumberFormatCode
            // 
            resources.ApplyResources(lblNumberFormatCode, "lblNumberFormatCode");
            lblNumberFormatCode.Name = "lblNumberFormatCode";
            // 
            // cmbNumberFormatCode
            // 
            resources.ApplyResources(cmbNumberFormatCode, "cmbNumberFormatCode");
            cmbNumberFormatCode.Name = "cmbNumberFormatCode";
            cmbNumberFormatCode.ValueChanged += new EventHandler<EventArgs>(cmbNumberFormatCode_ValueChanged);
            // 
            // lblPercentFormatCode
            // 
            resources.ApplyResources(lblPercentFormatCode, "lblPercentFormatCode");
            lblPercentFormatCode.Name = "lblPercentFormatCode";
            // 
            // cmbPercentFormatCode
            // 
            resources.ApplyResources(cmbPercentFormatCode, "cmbPercentFormatCode");
            cmbPercentFormatCode.Name = "cmbPercentFormatCode";
            cmbPercentFormatCode.ValueChanged += new EventHandler<EventArgs>(cmbPercentFormatCode_ValueChanged);
            // 
            // pnlGrowthType
            // 
            resources.ApplyResources(pnlGrowthType, "pnlGrowthType");
            pnlGrowthType.BorderStyle = BorderStyles.NoBorder;
            pnlGrowthType.Controls.Add(grpGrowthType);
            pnlGrowthType.Name = "pnlGrowthType";
            // 
            // grpGrowthType
            // 
            resources.ApplyResources(grpGrowthType, "grpGrowthType");
            grpGrowthType.Controls.Add(pnlCagr);
            grpGrowthType.Controls.Add(optStartPoint);
            grpGrowthType.Name = "grpGrowthType";
            // 
            // pnlCagr
            // 
            pnlCagr.Appearance.BackColor = (Color)resources.GetObject("pnlCagr.Appearance.BackColor");
            pnlCagr.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(pnlCagr, "pnlCagr");
            pnlCagr.BorderStyle = BorderStyles.NoBorder;
            pnlCagr.Controls.Add(checkUseBarsAsYears);
            pnlCagr.Name = "pnlCagr";
            // 
            // checkUseBarsAsYears
            // 
            resources.ApplyResources(checkUseBarsAsYears, "checkUseBarsAsYears");
            checkUseBarsAsYears.Name = "checkUseBarsAsYears";
            checkUseBarsAsYears.Properties.Appearance.ForeColor = (Color)resources.GetObject("checkUseBarsAsYears.Properties.Appearance.ForeColor");
            checkUseBarsAsYears.Properties.Appearance.Options.UseForeColor = true;
            checkUseBarsAsYears.Properties.AutoWidth = true;
            checkUseBarsAsYears.Properties.Caption = resources.GetString("checkUseBarsAsYears.Properties.Caption");
            checkUseBarsAsYears.Properties.GlyphAlignment = (HorzAlignment)resources.GetObject("checkUseBarsAsYears.Properties.GlyphAlignment");
            checkUseBarsAsYears.Properties.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            checkUseBarsAsYears.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            checkUseBarsAsYears.EditValueChanged += new EventHandler(checkUseBarsAsYears_EditValueChanged);
            // 
            // optStartPoint
            // 
            optStartPoint.AutoSizeInLayoutControl = true;
            resources.ApplyResources(optStartPoint, "optStartPoint");
            optStartPoint.Name = "optStartPoint";
            optStartPoint.Properties.Appearance.BackColor = (Color)resources.GetObject("optStartPoint.Properties.Appearance.BackColor");
            optStartPoint.Properties.Appearance.Options.UseBackColor = true;
            optStartPoint.Properties.BorderStyle = BorderStyles.NoBorder;
            optStartPoint.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(resources.GetObject("optStartPoint.Properties.Items"), resources.GetString("optStartPoint.Properties.Items1")),
                new RadioGroupItem(resources.GetObject("optStartPoint.Properties.Items2"), resources.GetString("optStartPoint.Properties.Items3"))});
            optStartPoint.EditValueChanged += new EventHandler(optStartPoint_EditValueChanged);
            // 
            // lineAppearance
            // 
            resources.ApplyResources(lineAppearance, "lineAppearance");
            lineAppearance.Name = "lineAppearance";
            lineAppearance.ValueChanged += new EventHandler<EventArgs>(lineAppearance_ValueChanged);
            // 
            // lineLabelDisplay
            // 
            resources.ApplyResources(lineLabelDisplay, "lineLabelDisplay");
            lineLabelDisplay.Name = "lineLabelDisplay";
            lineLabelDisplay.ValueChanged += new EventHandler<EventArgs>(lineLabelDisplay_ValueChanged);
            // 
            // linePosition
            // 
            resources.ApplyResources(linePosition, "linePosition");
            linePosition.Name = "linePosition";
            linePosition.ValueChanged += new EventHandler<EventArgs>(linePosition_ValueChanged);
            // 
            // scrollableControl
            // 
            resources.ApplyResources(scrollableControl, "scrollableControl");
            scrollableControl.Controls.Add(pnlMain);
            scrollableControl.Name = "scrollableControl";
            // 
            // FormatGrowthLine
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(scrollableControl);
            this.Name = "FormatGrowthLine";
            ((ISupportInitialize)pnlMain).EndInit();
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ((ISupportInitialize)grpFormatCodes).EndInit();
            grpFormatCodes.ResumeLayout(false);
            grpFormatCodes.PerformLayout();
            tblFormatCodes.ResumeLayout(false);
            tblFormatCodes.PerformLayout();
            ((ISupportInitialize)pnlOriginalPts).EndInit();
            pnlOriginalPts.ResumeLayout(false);
            ((ISupportInitialize)grpNumberFormat).EndInit();
            grpNumberFormat.ResumeLayout(false);
            grpNumberFormat.PerformLayout();
            tblNumberFormat.ResumeLayout(false);
            tblNumberFormat.PerformLayout();
            ((ISupportInitialize)pnlGrowthType).EndInit();
            pnlGrowthType.ResumeLayout(false);
            pnlGrowthType.PerformLayout();
            ((ISupportInitialize)grpGrowthType).EndInit();
            grpGrowthType.ResumeLayout(false);
            grpGrowthType.PerformLayout();
            ((ISupportInitialize)pnlCagr).EndInit();
            pnlCagr.ResumeLayout(false);
            ((ISupportInitialize)checkUseBarsAsYears.Properties).EndInit();
            ((ISupportInitialize)optStartPoint.Properties).EndInit();
            scrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
