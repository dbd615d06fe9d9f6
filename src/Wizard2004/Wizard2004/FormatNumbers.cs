/*
 * A dialog that lets the user pick one or more labelled chart items in a multi-select list and
 * edit their number format with one shared editor. Selection changes go through RefreshEditor,
 * which loads the first selected item's format into the editor. The editor's ValueChange event
 * then writes the edited format to every selected item, both in the per-item map and on the
 * matching part of the chart. Item labels are static strings read from resources, and string
 * comparisons against them decide which chart interface receives the format. Separator options
 * take effect when the options dialog returns OK, while units and currencies are registered only
 * when this form's OK is clicked.
 */
using System;

namespace Wizard2004 {
    using System.Collections;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class FormatNumbers : Form {
        private ListBox itemsListBox;

        private GroupBox formatGroupBox;

        private Button cancelButton;

        private Button okButton;

        private GroupBox itemsGroupBox;

        /// <summary>
        /// Maps each item label to its NumberFormat. Entries are always replaced with a Clone
        /// result, so they never share the editor's own instance.
        /// </summary>
        private SortedList numberFormats;

        private NumberFormatEditor numberFormatEditor;

        private Container components;

        public static string BarTotals;

        public static string GrandTotal;

        public static string XAxis;

        public static string YAxis;

        public static string Y2Axis;

        public static string SegmentValues;

        public static string RefBubble;

        public static string RegressionLine;

        public static string GrowthLines;

        public static string DataTable;

        public static string BarComparison;

        private SortedList newUnits;

        private SortedList newCurrencies;

        private Button optionsButton;

        /// <summary>
        /// The chart whose parts receive the formats. It is tested against several optional
        /// interfaces, and an item whose interface the chart lacks is simply skipped.
        /// </summary>
        private IChartPolicy chart;

        /// <summary>
        /// Runs once per type, so the labels keep the resource text resolved at that moment. They
        /// serve both as list text and as the keys that RefreshEditor and
        /// numberFormatEditor_ValueChange compare by string equality.
        /// </summary>
        static FormatNumbers()
        {
            BarTotals = Resources.Bar_Totals;
            GrandTotal = Resources.Grand_Total;
            XAxis = Resources.X_Axis;
            YAxis = Resources.Y_Axis;
            Y2Axis = Resources._2Y_Axis;
            SegmentValues = Resources.Segment_Values;
            RefBubble = Resources.Reference_Bubble;
            RegressionLine = Resources.Regression_Line_Slope;
            GrowthLines = Resources.Growth_Lines_Values;
            DataTable = Resources.Data_Rows_Columns;
            BarComparison = Resources.Bar_Comparison_Lines_Values;
        }

        /// <summary>
        /// Captions come from WizardResourceManager keys rather than from the form's
        /// ComponentResourceManager. When this runs after InitializeComponent, it replaces the text
        /// that ApplyResources set.
        /// </summary>
        private void LocalizeText()
        {
            this.Text = WizardResourceManager.String("FormatNumbers.Caption");
            this.itemsGroupBox.Text = WizardResourceManager.String("FormatNumbers.Items");
            this.formatGroupBox.Text = WizardResourceManager.String("FormatNumbers.Format");
            this.optionsButton.Text = WizardResourceManager.String("FormatNumbers.Options");
            this.okButton.Text = WizardResourceManager.String("FormatNumbers.OK");
            this.cancelButton.Text = WizardResourceManager.String("FormatNumbers.Cancel");
        }

        /// <summary>
        /// With nothing selected, the editor is only disabled and keeps its last format. With
        /// several items selected, the first selected item's format is shown as representative, and
        /// any edit is then copied to all of them. The 100% Y axis check applies only when exactly
        /// one item is selected.
        /// </summary>
        private void RefreshEditor()
        {
            if (this.itemsListBox.SelectedItems.Count == 0)
            {
                this.numberFormatEditor.Enabled = false;
                return;
            }
            NumberFormat numberFormat;
            bool enableFormat = true;
            if (this.itemsListBox.SelectedIndices.Count > 1)
            {
                numberFormat = (NumberFormat)this.numberFormats[this.itemsListBox.SelectedItems[0]];
            }
            else
            {
                numberFormat = (NumberFormat)this.numberFormats[this.itemsListBox.SelectedItem];
                // With the Y axis alone selected on a chart whose Y axis is hundred-percent, the
                // editor is still enabled, but RefreshNumberFormat receives false for
                // enableFormat.
                if (this.itemsListBox.SelectedItem.ToString() == FormatNumbers.YAxis)
                {
                    ILinearYAxis linearYAxis = this.chart as ILinearYAxis;
                    if (linearYAxis != null && linearYAxis.YAxis.IsHundredPercent)
                    {
                        enableFormat = false;
                    }
                }
            }
            // The editor is enabled before it is refreshed, so it can also recover from the
            // disabled state that an empty selection left behind.
            this.numberFormatEditor.Enabled = true;
            this.numberFormatEditor.RefreshNumberFormat(numberFormat, enableFormat);
        }

        private void itemsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection becomes empty, SelectedIndex is -1 and the refresh is skipped.
            // The editor then keeps its previous format and enabled state.
            if (this.itemsListBox.SelectedIndex != -1)
            {
                this.RefreshEditor();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Format edits already reach the chart as they happen in
            // numberFormatEditor_ValueChange. OK only hands the collected units and currencies to
            // NumberFormat.
            NumberFormat.AddNewUnitsAndCurrencies(this.newUnits, this.newCurrencies);
        }

        private void numberFormatEditor_ValueChange(object sender, EventArgs e)
        {
            // The map entry and the chart target each get their own Clone of this value. Later
            // edits in the editor therefore cannot reach them through a shared reference.
            NumberFormat numberFormat = this.numberFormatEditor.NumberFormat;
            // The list items are cast to string here, so any item that is not a string would throw
            // InvalidCastException.
            foreach (string item in this.itemsListBox.SelectedItems)
            {
                this.numberFormats[item] = (NumberFormat)numberFormat.Clone();
                if (item == FormatNumbers.BarTotals)
                {
                    if (this.chart is IBarTotals)
                    {
                        ((IBarTotals)this.chart).BarTotalsNumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.GrandTotal)
                {
                    if (this.chart is IGrandTotal)
                    {
                        ((IGrandTotal)this.chart).GrandTotalNumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.XAxis)
                {
                    if (this.chart is ILinearXAxis && ((ILinearXAxis)this.chart).XAxis != null)
                    {
                        ((ILinearXAxis)this.chart).XAxis.NumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.RefBubble)
                {
                    if (this.chart is IBubbleChart)
                    {
                        ((IBubbleChart)this.chart).ReferenceBubbleNumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.YAxis)
                {
                    ILinearYAxis linearYAxis = this.chart as ILinearYAxis;
                    if (linearYAxis != null)
                    {
                        linearYAxis.YAxis.NumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.Y2Axis)
                {
                    if (this.chart is ILinearY2Axis)
                    {
                        ((ILinearY2Axis)this.chart).Y2Axis.NumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.SegmentValues)
                {
                    if (this.chart is ISegmentValues)
                    {
                        ((ISegmentValues)this.chart).SegmentNumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.RegressionLine)
                {
                    IRegressionLines regressionLines = this.chart as IRegressionLines;
                    if (regressionLines != null)
                    {
                        regressionLines.RegressionNumberFormat = (NumberFormat)numberFormat.Clone();
                    }
                }
                else if (item == FormatNumbers.DataTable)
                {
                    // The table-wide format is set first and then copied to each series entry and
                    // each bar entry. Entries flagged IsCustomNumberFormat are skipped. For
                    // example, with three series where one is custom, two entries are updated and
                    // the custom one keeps its own format.
                    IDataTable dataTable = this.chart as IDataTable;
                    if (dataTable != null)
                    {
                        dataTable.DataTableNumberFormat = (NumberFormat)numberFormat.Clone();
                        ISeriesChart seriesChart = this.chart as ISeriesChart;
                        if (seriesChart != null)
                        {
                            foreach (ISeries series in seriesChart.SeriesList)
                            {
                                IDataTableEntryParent entryParent = (IDataTableEntryParent)series;
                                if (entryParent.DataTableEntry.IsCustomNumberFormat)
                                    continue;
                                entryParent.DataTableEntry.NumberFormat = (NumberFormat)dataTable.DataTableNumberFormat.Clone();
                            }
                        }
                        // A chart can be both a series chart and a bar chart, so both loops may
                        // run for the same edit.
                        IBarChartPolicy barChart = this.chart as IBarChartPolicy;
                        if (barChart != null)
                        {
                            foreach (IBar bar in barChart.Bars.Values)
                            {
                                IDataPointBar dataPointBar = bar as IDataPointBar;
                                IDataTableEntryParent entryParent = (IDataTableEntryParent)dataPointBar;
                                if (entryParent.DataTableEntry.IsCustomNumberFormat)
                                    continue;
                                entryParent.DataTableEntry.NumberFormat = (NumberFormat)dataTable.DataTableNumberFormat.Clone();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The options dialog is modal over SessionUI.MainWindow, and nothing changes unless it
        /// returns OK. Each separator is overwritten only when its custom flag is set, and the
        /// settings are static on NumberFormat. They therefore apply globally and at once, even if
        /// this form is later cancelled.
        /// </summary>
        private void optionsButton_Click(object sender, EventArgs e)
        {
            NumberFormatOptionsDlg optionsDialog;
            optionsDialog = new NumberFormatOptionsDlg();
            optionsDialog.StartPosition = FormStartPosition.CenterParent;
            optionsDialog.ShowDialog((IWin32Window)SessionUI.MainWindow);
            if (optionsDialog.DialogResult != DialogResult.OK)
                return;
            if (optionsDialog.DecimalSymbolSetCustom)
            {
                NumberFormat.CustomDecimalSeparator = true;
                NumberFormat.DecimalSeparator = optionsDialog.SelectedDecimalSymbol;
            }
            if (optionsDialog.ThousandSymbolSetCustom)
            {
                NumberFormat.CustomThousandSeparator = true;
                NumberFormat.ThousandSeparator = optionsDialog.SelectedThousandsSymbol;
            }
        }

        /// <summary>
        /// The help topic number is the form's Tag, which InitializeComponent sets to "0". Any
        /// exception from the conversion or from showing help is swallowed, and the event is always
        /// marked handled so it does not go on to parent controls.
        /// </summary>
        private void FormatNumbers_HelpRequested(object sender, HelpEventArgs e)
        {
            try
            {
                SessionUI.ShowHelpTopic(this, Convert.ToInt32(this.Tag));
            }
            catch
            {
            }
            e.Handled = true;
        }

        /// <summary>
        /// MultiExtended selection is what makes the multi-item paths in RefreshEditor and
        /// numberFormatEditor_ValueChange reachable. The OK and Cancel buttons close the form
        /// through their DialogResult values, and the Tag set here is the help topic number.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new ComponentResourceManager(typeof (FormatNumbers));
            this.itemsGroupBox = new GroupBox();
            this.itemsListBox = new ListBox();
            this.formatGroupBox = new GroupBox();
            this.numberFormatEditor = new NumberFormatEditor();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.optionsButton = new Button();
            this.itemsGroupBox.SuspendLayout();
            this.formatGroupBox.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.itemsGroupBox, "itemsGroupBox");
            this.itemsGroupBox.Controls.Add(this.itemsListBox);
            this.itemsGroupBox.FlatStyle = FlatStyle.System;
            this.itemsGroupBox.Name = "itemsGroupBox";
            this.itemsGroupBox.TabStop = false;
            resources.ApplyResources(this.itemsListBox, "itemsListBox");
            this.itemsListBox.Name = "itemsListBox";
            this.itemsListBox.SelectionMode = SelectionMode.MultiExtended;
            this.itemsListBox.SelectedIndexChanged += new EventHandler(this.itemsListBox_SelectedIndexChanged);
            resources.ApplyResources(this.formatGroupBox, "formatGroupBox");
            this.formatGroupBox.Controls.Add(this.numberFormatEditor);
            this.formatGroupBox.FlatStyle = FlatStyle.System;
            this.formatGroupBox.Name = "formatGroupBox";
            this.formatGroupBox.TabStop = false;
            resources.ApplyResources(this.numberFormatEditor, "numberFormatEditor");
            this.numberFormatEditor.Name = "numberFormatEditor";
            this.numberFormatEditor.ValueChange += new NumberFormatEditor.ValueChanged(this.numberFormatEditor_ValueChange);
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            resources.ApplyResources(this.optionsButton, "optionsButton");
            this.optionsButton.Name = "optionsButton";
            this.optionsButton.Click += new EventHandler(this.optionsButton_Click);
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.optionsButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.formatGroupBox);
            this.Controls.Add(this.itemsGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormatNumbers";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Tag = "0";
            this.HelpRequested += new HelpEventHandler(this.FormatNumbers_HelpRequested);
            this.itemsGroupBox.ResumeLayout(false);
            this.formatGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only the designer components container is disposed here, and only when disposing is
        /// true; then the base Form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the same chart instance that the edits were written to, so a caller can read the
        /// updated formats from it.
        /// </summary>
        public IChartPolicy Chart => chart;
    }
}
