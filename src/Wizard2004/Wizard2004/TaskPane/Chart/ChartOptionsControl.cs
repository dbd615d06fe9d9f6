/*
 * Presents chart-policy options as check boxes, radio buttons, a spin editor and embedded
 * sub-controls, and moves values between them and the policy held in fb. SetChartPolicy stores the
 * policy and calls SetControls, which shows, enables and fills each control according to which
 * interfaces the policy implements; the initializing flag is raised meanwhile so the handlers
 * ignore these programmatic changes. User edits then go either to the base change notification
 * (OnEditValueChanged, RiseValueChanged, OnValueChanged) or to the host through
 * ShowMarginsChanged, LabelDisplayChanged and DisableLinksConnectorsChanged. SaveChanges later
 * copies the control states back into fb, so it depends on SetChartPolicy having loaded them
 * first. The margin buttons are the exception and write to fb as soon as they are pressed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard2004.WizardUITypes.TaskPane.Chart;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Chart
{
    /// <summary>
    /// TaskPane control for working with chart options.
    /// </summary>
    public class ChartOptionsControl : BaseValueChangedControl
    {
        /// <summary>
        /// Signature of the host callback stored in OpenTaskPaneRequest, which receives the task
        /// pane to open.
        /// </summary>
        public delegate void OpenTaskPaneRequestMethod(TaskPaneEnum name);

        /// <summary>
        /// Raised only for user edits of uxShowMargins, with this control as sender and empty args,
        /// so the new check state is not passed along.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ShowMarginsChanged;

        /// <summary>
        /// LabelDisplayChanged passes a string key as the sender instead of this control. Handlers
        /// must read the sender as that key, for example "ShowHideLegend" or a
        /// SeriesLabelDisplayEnum name.
        /// </summary>
        public event System.EventHandler<System.EventArgs> LabelDisplayChanged;

        /// <summary>
        /// Raised for user edits of uxDisableLinksConnectors only; the value itself reaches the
        /// policy later, inverted, in SaveChanges.
        /// </summary>
        public event System.EventHandler<System.EventArgs> DisableLinksConnectorsChanged;

        /// <summary>
        /// A public delegate field rather than an event, so assigning it replaces any earlier
        /// callback instead of adding to it.
        /// </summary>
        public OpenTaskPaneRequestMethod OpenTaskPaneRequest;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl uxBarLabelsGroup;
        private DevExpress.XtraEditors.GroupControl uxSegmentLabelsGroup;
        private DevExpress.XtraEditors.CheckEdit uxShowBarTotal;
        private DevExpress.XtraEditors.CheckEdit uxShowGrandTotal;
        private DevExpress.XtraEditors.CheckEdit uxShowLegend;
        private DevExpress.XtraEditors.CheckEdit uxShowYAxis;
        private DevExpress.XtraEditors.CheckEdit uxShowY2Axis;
        private DevExpress.XtraEditors.GroupControl uxShowGroup;
        private DevExpress.XtraEditors.CheckEdit uxShowSeriesLinks;
        private DevExpress.XtraEditors.GroupControl uxPie;
        private DevExpress.XtraEditors.LabelControl labelMin;
        /// <summary>
        /// Its decimal Value is loaded from and saved to the float IPieChart.StartAngle.
        /// </summary>
        private DevExpress.XtraEditors.SpinEditEx uxStartAngle;
        /// <summary>
        /// The four embedded option controls each decide through their own SetChartPolicy whether
        /// they apply, and that answer becomes their visibility.
        /// </summary>
        private NormativeBandControl uxNormativeBand;
        private QuadrantLinesControl uxQuadrantLines;
        private RegressionLinesControl uxRegressionLines;
        private GrowthShareControl uxGrowthShare;
        private DevExpress.XtraEditors.GroupControl uxMargins;
        private DevExpress.XtraEditors.CheckEdit uxShowMargins;
        /// <summary>
        /// Reset and Narrow act as a pair of toggle buttons whose change is applied to fb straight
        /// away through SetMarginsLayouts.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton uxResetMargins;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowPercent;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowNumber;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowSeriesName;
        private DevExpress.XtraEditors.GroupControl uxMiscBox;
        private DevExpress.XtraEditors.CheckEdit uxUseEmptyNames;
        private DevExpress.XtraEditors.CheckEdit uxAutoSmartPlace;
        private DevExpress.XtraEditors.CheckEdit checkBoxShowLineValues;
        /// <summary>
        /// Its SetChartPolicy result decides whether uxLayoutGroup is shown.
        /// </summary>
        private ChartAxesLayout uxAxesLayout;
        private DevExpress.XtraEditors.CheckEdit uxShowGridLinesY;
        private DevExpress.XtraEditors.GroupControl uxLayoutGroup;
        private DevExpress.XtraEditors.CheckEdit uxUseLinearXAxis;
        /// <summary>
        /// The only child of uxShowGroup; SetControls reaches it as Controls[0] and counts its
        /// enabled controls to decide the group's visibility.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit uxUseMarkersOnly;
        private DevExpress.XtraEditors.CheckEdit uxShowZeroBarTotals;
        private DevExpress.XtraEditors.CheckEdit uxShowXAxis;
        private DevExpress.XtraEditors.CheckEdit uxShowGridLinesX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLabels;
        /// <summary>
        /// The five label-mode boxes are drawn as radios in RadioGroupIndex 1, so checking one
        /// unchecks the others.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit uxShowAllLabels;
        private DevExpress.XtraEditors.CheckEdit uxHideAllLabels;
        private DevExpress.XtraEditors.CheckEdit uxFirstBarOnlyLabels;
        private DevExpress.XtraEditors.CheckEdit uxLastBarOnlyLabels;
        private DevExpress.XtraEditors.CheckEdit uxAllOutsideLabels;
        private DevExpress.XtraEditors.CheckEdit uxShowGridLines2Y;
        /// <summary>
        /// Loaded from fb, but its changes are passed on only for BarChartPolicy.
        /// </summary>
        private Wizard2004.WizardUITypes.TaskPane.Chart.ColorModeControl uxColoringMode;
        private DevExpress.XtraEditors.CheckEdit uxShowTotalAsSumWithNegative;
        private DevExpress.XtraEditors.CheckEdit uxTransparentBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbLayout;
        private DevExpress.XtraEditors.CheckButton uxNarrowMargins;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Inverted relative to the policy: checked means ISegmentLinks.InLinkSegmentMode is false.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit uxDisableLinksConnectors;
        private DevExpress.XtraEditors.CheckEdit uxAutoAdjustLeftMargin;

        /// <summary>
        /// Constructor 
        /// </summary>
        public ChartOptionsControl()
        {
            // The fields are created here, so every subscription below must come after this call
            // or it would dereference null.
            InitializeComponent();

            // Plain check boxes go to the shared OnEditValueChanged handler; their values reach
            // the policy only when SaveChanges runs.
            uxShowYAxis.EditValueChanged += OnEditValueChanged;
            uxShowXAxis.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);

            uxShowY2Axis.EditValueChanged += OnEditValueChanged;
            uxShowBarTotal.EditValueChanged += OnEditValueChanged;
            uxShowTotalAsSumWithNegative.EditValueChanged += OnEditValueChanged;
            uxShowGrandTotal.EditValueChanged += OnEditValueChanged;
            uxShowSeriesLinks.EditValueChanged += OnEditValueChanged;

            uxShowGridLinesX.EditValueChanged += OnEditValueChanged;
            uxShowGridLinesY.EditValueChanged += OnEditValueChanged;
            uxShowGridLines2Y.EditValueChanged += OnEditValueChanged;

            // Each radio has its own CheckedChanged handler, which raises LabelDisplayChanged with
            // the matching SeriesLabelDisplayEnum name.
            uxShowAllLabels.CheckedChanged += uxShowAllLabels_CheckedChanged;
            uxHideAllLabels.CheckedChanged += uxHideAllLabels_CheckedChanged;
            uxFirstBarOnlyLabels.CheckedChanged += uxFirstBarOnlyLabels_CheckedChanged;
            uxLastBarOnlyLabels.CheckedChanged += uxLastBarOnlyLabels_CheckedChanged;
            uxAllOutsideLabels.CheckedChanged += uxAllOutsideLabels_CheckedChanged;

            // uxUseLinearXAxis also has an EditValueChanged handler below. This one only switches
            // the X grid-line option.
            uxUseLinearXAxis.CheckedChanged += new EventHandler(uxUseLinearXAxis_CheckedChanged);
            // Start-angle edits use the same shared handler as the check boxes.
            uxStartAngle.EditValueChanged += OnEditValueChanged;

            // The embedded option controls report their changes straight through RiseValueChanged.
            uxNormativeBand.ValueChanged += RiseValueChanged;
            uxRegressionLines.ValueChanged += RiseValueChanged;
            uxQuadrantLines.ValueChanged += RiseValueChanged;
            uxGrowthShare.ValueChanged += RiseValueChanged;

            // ChartOptionsControl
            uxShowLegend.EditValueChanged += uxShowLegend_EditValueChanged;

            // BarLabelsControl

            checkBoxShowSeriesName.EditValueChanged += uxShowSegmentLabels_EditValueChanged;
            // Number and percent share the series-name handler; the sender is used only for its
            // IsModified flag.
            checkBoxShowNumber.EditValueChanged += uxShowSegmentLabels_EditValueChanged;
            checkBoxShowPercent.EditValueChanged += uxShowSegmentLabels_EditValueChanged;
            // Line values get their own handler, which raises the fixed key
            // "ShowLineSegmentValues".
            checkBoxShowLineValues.EditValueChanged += checkBoxShowLineValues_EditValueChanged;
            // One Changing handler guards all three boxes so at least one stays checked.
            checkBoxShowSeriesName.EditValueChanging += checkBoxShowSeriesName_EditValueChanging;
            checkBoxShowNumber.EditValueChanging += checkBoxShowSeriesName_EditValueChanging;
            checkBoxShowPercent.EditValueChanging += checkBoxShowSeriesName_EditValueChanging;

            // ChartMarginsControl
            uxShowMargins.EditValueChanged += uxShowMargins_EditValueChanged;
            // Both margin buttons share one handler, which tells them apart by sender.
            uxResetMargins.CheckedChanged += uxResetMargins_CheckedChanged;
            uxNarrowMargins.CheckedChanged += uxResetMargins_CheckedChanged;
            // Uses CheckedChanged rather than EditValueChanged, unlike the other check boxes.
            uxAutoAdjustLeftMargin.CheckedChanged += OnEditValueChanged;

            // The misc options from here on share the generic handler except
            // uxDisableLinksConnectors.
            uxUseEmptyNames.EditValueChanged += OnEditValueChanged;

            uxAutoSmartPlace.EditValueChanged += OnEditValueChanged;

            // Together with the CheckedChanged subscription above, one toggle of this box runs two
            // handlers.
            uxUseLinearXAxis.EditValueChanged += OnEditValueChanged;
            uxUseMarkersOnly.EditValueChanged += OnEditValueChanged;
            uxShowZeroBarTotals.EditValueChanged += OnEditValueChanged;
            uxTransparentBackground.EditValueChanged += this.OnEditValueChanged;
            // Routed to a handler that notifies the host through DisableLinksConnectorsChanged
            // rather than the shared handler.
            uxDisableLinksConnectors.EditValueChanged += uxDisableLinksConnectors_EditValueChanged;

            // Axes-layout changes are forwarded unfiltered, like the other embedded controls.
            uxAxesLayout.ValueChanged += RiseValueChanged;

            // Goes through a handler that filters by policy type and by initializing.
            uxColoringMode.ValueChanged += this.uxColoringMode_ValueChanged;
        }

        /// <summary>
        /// Shared by the three segment-label boxes. An uncheck is cancelled whenever the other two
        /// boxes are both unchecked, so the last checked box of the three cannot be cleared. This
        /// is skipped while initializing so SetControls can load any stored combination.
        /// </summary>
        void checkBoxShowSeriesName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (initializing)
                return;

            // Checking is always allowed. true.Equals also treats a null or non-bool NewValue as
            // an uncheck, so those go on to the test below.
            if (true.Equals(e.NewValue))
                return;

            // Example: only name is checked and the user unchecks it; Cancel = !false && !false =
            // true, so the box stays checked.
            if (sender == checkBoxShowSeriesName)
                e.Cancel = !checkBoxShowNumber.Checked && !checkBoxShowPercent.Checked;
            else if (sender == checkBoxShowNumber)
                e.Cancel = !checkBoxShowSeriesName.Checked && !checkBoxShowPercent.Checked;
            else
                e.Cancel = !checkBoxShowSeriesName.Checked && !checkBoxShowNumber.Checked;
        }

        /// <summary>
        /// Does nothing when no host has set OpenTaskPaneRequest.
        /// </summary>
        protected void OnOpenTaskPaneRequest(TaskPaneEnum name)
        {
            if (OpenTaskPaneRequest != null)
                OpenTaskPaneRequest(name);
        }

        /// <summary>
        /// While a save is in progress the controls are not reloaded. Only isDonotRiseValueChanged
        /// is set, and success is still reported.
        /// </summary>
        public override bool SetChartPolicy(IChartPolicy cp)
        {
            // Nothing is reloaded during a save, so controls keep the state being written and the
            // handlers are not re-entered.
            if (savingData)
            {
                isDonotRiseValueChanged = true;
                return true;
            }
            // Raised before fb is replaced and before any control changes, so every handler
            // triggered by SetControls sees it and returns early.
            initializing = true;
            // fb must be set before SetControls, which reads it for the Marimekko/Area checks, the
            // misc options, the layout and the coloring mode.
            fb = cp;
            try
            {
                SetControls(cp);
                return true;
            }
            finally
            {
                // The finally clears initializing even if SetControls throws, so the event
                // handlers become live again.
                initializing = false;
            }
        }

        /// <summary>
        /// Works through the policy's interfaces in a fixed order: the show group, pie, bar labels,
        /// misc options, segment labels, sub-controls, margins and coloring mode. Values are loaded
        /// only when the matching interface is present, so controls for absent interfaces keep
        /// their earlier values.
        /// </summary>
        private void SetControls(IChartPolicy cp)
        {
            // Layout is suspended while visibility of many children changes and resumed once the
            // group's own visibility is set.
            uxShowGroup.SuspendLayout();
            // Counts the enabled controls of the show group further down.
            int count;

            // show x axis        
            if (cp is ICategoricalXAxis &&
                (cp as ICategoricalXAxis).XAxis != null)
            {
                // Visible and Enabled are both forced on here; only the categorical X axis needs
                // the non-null XAxis check to be offered.
                uxShowXAxis.Checked = (cp as ICategoricalXAxis).XAxis.Visible;
                uxShowXAxis.Enabled = uxShowXAxis.Visible = true;

                // A categorical X axis offers no grid-line option here.
                uxShowGridLinesX.Visible = false;
            }
            else
            {
                // When the axis is not categorical, the X axis and its grid lines are offered only
                // for an ILinearXAxis policy.
                uxShowXAxis.Enabled = uxShowXAxis.Visible
                    = uxShowGridLinesX.Visible = uxShowGridLinesX.Enabled
                    = cp is ILinearXAxis;

                // An ILinearXAxis whose XAxis is null leaves the box shown with its old Checked
                // state while the grid-line option is hidden.
                if (cp is ILinearXAxis &&
                    (cp as ILinearXAxis).XAxis != null)
                {
                    uxShowXAxis.Checked = (cp as ILinearXAxis).XAxis.Visible;

                    // Grid lines stay hidden for Marimekko and Area charts even when the axis
                    // offers them. fb is the same object as cp at this point.
                    uxShowGridLinesX.Visible = uxShowGridLinesX.Enabled =
                        (cp as ILinearXAxis).XAxis.AreGridLinesAvailable() && !(fb is MarimekkoChartPolicy) && !(fb is AreaChartPolicy);

                    // Loaded even when the grid-line box was just hidden, so SaveChanges writes
                    // the axis' current value back.
                    uxShowGridLinesX.Checked = (cp as ILinearXAxis).XAxis.IsGridLinesVisible;
                }
                else
                    uxShowGridLinesX.Visible = false;
            }

            // show y axis
            ILinearYAxis ly = cp as ILinearYAxis;
            // The Y axis box and its grid-line box share one visibility rule, then the grid-line
            // box is narrowed below.
            uxShowGridLinesY.Visible = uxShowGridLinesY.Enabled = uxShowYAxis.Visible = uxShowYAxis.Enabled = ly != null;
            if (ly != null)
            {
                uxShowYAxis.Checked = ly.YAxis.Visible;

                uxShowYAxis.Checked = ly.YAxis.Visible;

                uxShowGridLinesY.Visible = uxShowGridLinesY.Enabled =
                    ly.YAxis.AreGridLinesAvailable()
                    && !(fb is MarimekkoChartPolicy)
                    && !(fb is AreaChartPolicy);

                uxShowGridLinesY.Checked = ly.YAxis.IsGridLinesVisible;
            }
            else
                uxShowGridLinesY.Visible = false;

            // show y2 axis
            ILinearY2Axis ly2 = cp as ILinearY2Axis;
            // The Y2 options appear only when the axis has series assigned. Their values are still
            // loaded, so SaveChanges writes the current state back unchanged while they are
            // hidden.
            uxShowGridLines2Y.Visible = uxShowGridLines2Y.Enabled =
                uxShowY2Axis.Visible = uxShowY2Axis.Enabled =
                ly2 != null && ly2.Y2Axis.HasSeriesAssigned;
            if (ly2 != null)
            {
                uxShowY2Axis.Checked = ly2.Y2Axis.Visible;

                // Re-derived from availability, so an axis with series but no grid lines shows the
                // Y2 axis box while its grid-line box stays hidden.
                uxShowGridLines2Y.Visible = uxShowGridLines2Y.Enabled =
                    ly2.Y2Axis.AreGridLinesAvailable()
                    && ly2.Y2Axis.HasSeriesAssigned;

                uxShowGridLines2Y.Checked = ly2.Y2Axis.IsGridLinesVisible;
            }
            else
                uxShowGridLines2Y.Visible = false;

            
            // show bartotals
            IBarTotals ib = cp as IBarTotals;
            // uxShowZeroBarTotals sits in the misc box's table, so only uxShowBarTotal counts
            // toward the show group below.
            uxShowZeroBarTotals.Visible = uxShowBarTotal.Visible = uxShowBarTotal.Enabled = ib != null;
            if (ib != null)
            {
                uxShowBarTotal.Checked = ib.IncludeBarTotals;
                uxShowZeroBarTotals.Checked = ib.ShowZeroTotals;
            }

            IStackedBars stackedBars = cp as IStackedBars;
            // Also in the misc box's table; it does not affect the show-group count.
            uxShowTotalAsSumWithNegative.Visible = uxShowTotalAsSumWithNegative.Enabled = (stackedBars != null);
            if (stackedBars != null)
            {
                uxShowTotalAsSumWithNegative.Checked = stackedBars.ShowTotalAsSumWithNegative;
            }

            // show grand total
            IGrandTotal igrp = cp as IGrandTotal;
            // Enabled tracks the interface so that the count below reflects it.
            uxShowGrandTotal.Visible = uxShowGrandTotal.Enabled = igrp != null;
            if (igrp != null)
            {
                uxShowGrandTotal.Checked = igrp.IncludeGrandTotal;
            }


            // show links
            ISeriesComparisonLines slp = cp as ISeriesComparisonLines;
            // Same pattern: Visible and Enabled both follow the interface test.
            uxShowSeriesLinks.Visible = uxShowSeriesLinks.Enabled = slp != null;
            if (slp != null)
            {
                uxShowSeriesLinks.Checked = slp.ShowComparisonLines;
            }
            
            // legend
            ILegend legend = cp as ILegend;
            // Legend visibility follows ILegend; loading it raises no host event because
            // initializing is set.
            uxShowLegend.Visible = uxShowLegend.Enabled = (null != legend);
            if (legend != null)
            {
                uxShowLegend.Checked = legend.Legend.Visible;
            }
            // show the group box only if any of its controls is enabled
            count = 0;
            // Controls[0] is tableLayoutPanel1, the group's only child. Its controls are counted
            // by Enabled, not Visible.
            foreach (Control c in uxShowGroup.Controls[0].Controls)
            {
                // Controls that are hidden but still enabled count here too.
                if (c.Enabled) count++;
            }
            uxShowGroup.Visible = (count > 0);
            // Paired with the SuspendLayout at the start of this method.
            uxShowGroup.ResumeLayout();

            // pie options
            IPieChart ipc = cp as IPieChart;
            // The pie group is shown only for IPieChart policies; the spin editor keeps its old
            // value for the others.
            uxPie.Visible = (ipc != null);
            if (ipc != null)
            {
                // The float angle is cast to decimal for the spin editor and back to float in
                // SaveChanges.
                uxStartAngle.Value = (decimal)ipc.StartAngle;
            }

           
            // BarLabelsControl          
            bool visible1 = (cp is IClusterBars || cp is IStackedBars);
            bool visible2 = (cp is IPieChart || cp is IAreaSeries);
            uxBarLabelsGroup.Visible = (visible1 || visible2);
            if (visible1 || visible2)
            {
                // Captions are reassigned from resources on every load, on top of the designer
                // captions.
                uxShowAllLabels.Text = Resources.Show_All;
                uxHideAllLabels.Text = Resources.Hide_All;
                uxFirstBarOnlyLabels.Text = Resources.First_Bar_Only;
                uxLastBarOnlyLabels.Text = Resources.Last_Bar_Only;
                uxAllOutsideLabels.Text = Resources.All_Outside;
                uxShowAllLabels.Visible = uxHideAllLabels.Visible = true;
                uxFirstBarOnlyLabels.Visible = uxLastBarOnlyLabels.Visible = visible1;
                uxAllOutsideLabels.Visible = visible2;

                // Only BarBubbleScatterChartPolicy carries SeriesLabelDisplay. For other policies
                // the radios keep whatever state they last had.
                BarBubbleScatterChartPolicy p = cp as BarBubbleScatterChartPolicy ;
                // A SeriesLabelDisplay value outside the five cases leaves all radios unchanged.
                if (p != null)
                {
                    switch (p.SeriesLabelDisplay)
                    {
                        case SeriesLabelDisplayEnum.Show_All:
                            uxShowAllLabels.Checked = true;
                            break;
                        case SeriesLabelDisplayEnum.Hide_All:
                            uxHideAllLabels.Checked = true;
                            break;
                        case SeriesLabelDisplayEnum.First_Bar_Only:
                            uxFirstBarOnlyLabels.Checked = true;
                            break;
                        case SeriesLabelDisplayEnum.Last_Bar_Only:
                            uxLastBarOnlyLabels.Checked = true;
                            break;
                        case SeriesLabelDisplayEnum.All_Outside:
                            uxAllOutsideLabels.Checked = true;
                            break;
                    }
                    // Hide_All disables the segment-label boxes, since no labels are drawn.
                    checkBoxShowPercent.Enabled = checkBoxShowNumber.Enabled = checkBoxShowSeriesName.Enabled = !(p.SeriesLabelDisplay == SeriesLabelDisplayEnum.Hide_All);
                    
                }
            }


            // Runs whether or not the bar-labels group is shown; uxUseEmptyNames' visibility is
            // not changed here.
            BarBubbleScatterChartPolicy pp = cp as BarBubbleScatterChartPolicy;
            if (pp != null)
            {
                uxUseEmptyNames.Checked = pp.UseSeriesBarsWithEmptyNames;
            }

            BarMekkoChartPolicy barPriravio = cp as BarMekkoChartPolicy;
            uxUseLinearXAxis.Visible = (barPriravio != null);
            if (barPriravio != null)
            {
                uxUseLinearXAxis.Visible = true;
                // Setting Checked here can run uxUseLinearXAxis_CheckedChanged, which may change
                // the X grid-line visibility set earlier.
                uxUseLinearXAxis.Checked = barPriravio.UseLinearXAxix;
            }

            ILineChart lc = cp as ILineChart;
            // Without ILineChart the box is hidden and its Checked state is left as it was.
            if (lc != null)
            {
                // The option is shown only when line series exist, but its value is loaded either
                // way so saving keeps it.
                uxUseMarkersOnly.Visible = lc.LineSeries.Count > 0;
                uxUseMarkersOnly.Checked = lc.UseMarkersOnly;
            }
            else
                uxUseMarkersOnly.Visible = false;

            ISegmentValues isv = cp as ISegmentValues;
            // The whole segment-labels group depends on ISegmentValues; its boxes keep their
            // earlier state otherwise.
            uxSegmentLabelsGroup.Visible = (isv != null);
            if (isv != null)
            {
                checkBoxShowSeriesName.Checked = isv.ShowSeriesTextLabels;
                // Number shows as checked only when value labels and their value part are both on.
                // Percent follows the same rule with the percent part.
                checkBoxShowNumber.Checked = isv.ShowValueLabels && isv.ShowValuePartLabels;
                // Percent is hidden for LineChartPolicy, yet its value is still loaded on the next
                // line.
                checkBoxShowPercent.Visible = !(cp is LineChartPolicy);
                checkBoxShowPercent.Checked = isv.ShowValueLabels && isv.ShowPercentPartLabels;
                // Shown only for bar policies that are also ILineChart and have at least one line
                // series.
                checkBoxShowLineValues.Visible = (cp is IClusterBars || cp is IStackedBars) &&
                    (cp as ILineChart) != null && 
                    (cp as ILineChart).LineSeries.Count > 0;
                checkBoxShowLineValues.Checked = isv.ShowLineSegmentValues;
            }

            // Each sub-control decides from the policy whether it applies, and its answer sets its
            // visibility.
            uxNormativeBand.Visible = uxNormativeBand.SetChartPolicy(cp);
            // Every sub-control receives the same cp and is asked in turn; none depends on
            // another's answer.
            uxQuadrantLines.Visible = uxQuadrantLines.SetChartPolicy(cp);
            uxRegressionLines.Visible = uxRegressionLines.SetChartPolicy(cp);
            uxGrowthShare.Visible = uxGrowthShare.SetChartPolicy(cp);

            // MiscBox
            uxMiscBox.Visible = !(cp is IGanttChartPolicy);
            // The misc values are loaded even for Gantt policies, whose misc box is hidden, so
            // saving keeps them.
            uxAutoSmartPlace.Checked = fb.AutoSmartPlaceAllUnplaced;

            // The transparency option appears only when fb reports IsExcelProcess.
            uxTransparentBackground.Visible = fb.IsExcelProcess;
            // Only values of 1 or more load as checked. SaveChanges writes back only 1 or 0.
            uxTransparentBackground.Checked = fb.BackgroundTransparency >= 1;

            uxDisableLinksConnectors.Visible = cp is ISegmentLinks;
            // For policies without ISegmentLinks, the ?. yields null, which is not equal to false,
            // so the box loads unchecked.
            uxDisableLinksConnectors.Checked = (cp as ISegmentLinks)?.InLinkSegmentMode == false;

            // Hidden whenever the axes-layout control reports it does not apply.
            uxLayoutGroup.Visible = uxAxesLayout.SetChartPolicy(cp);

            // ChartMarginsControl
            if (SessionUI.ChartView != null)
            {
                // Without a chart view the check keeps its previous state.
                uxShowMargins.Checked = SessionUI.ChartView.ResizeMode;
            }
            // A null ChartLayout leaves both margin buttons and the auto-adjust box in their
            // previous state and visibility.
            var layout = fb.ChartLayout;
            if (layout != null)
            {
                // With a custom layout neither Reset nor Narrow shows as pressed.
                uxResetMargins.Checked = !layout.CustomLayout && layout.MarginsLayout == MarginsLayoutEnum.Reset;
                // Example: MarginsLayout Narrow with CustomLayout false gives Reset unchecked and
                // Narrow checked. These loads run under initializing, so the button handler does
                // not re-press anything and both can end up unpressed.
                uxNarrowMargins.Checked = !layout.CustomLayout && layout.MarginsLayout == MarginsLayoutEnum.Narrow;

                // Loaded whether or not the box ends up visible on the next statement.
                uxAutoAdjustLeftMargin.Checked = layout.LeftInnerMarginAutoAdjust;
                // Offered for vertical charts with a linear Y axis, or for horizontal charts with
                // a categorical X axis.
                uxAutoAdjustLeftMargin.Visible = (ext.IsVertical(fb.ChartOrientation) && fb is ILinearYAxis)
                    ||
                    (ext.IsHorizontal(fb.ChartOrientation) && fb is ICategoricalXAxis);
            }
            // Any ValueChanged the coloring control raises during this load is dropped by
            // initializing in its handler.
            uxColoringMode.Visible = uxColoringMode.SetChartPolicy(fb);
        }

        /// <summary>
        /// Writes every control back to fb for each interface the policy implements, visible or
        /// not. This relies on SetControls having loaded the values first. Always reports success.
        /// </summary>
        protected override bool SaveChanges()
        {
            // Each block is guarded by its own type test, so a policy implementing several
            // interfaces receives every matching write.
            if (fb is BarMekkoChartPolicy)
                (fb as BarMekkoChartPolicy).UseLinearXAxix = uxUseLinearXAxis.Checked;

            if (fb is ICategoricalXAxis)
            {
                if ((fb as ICategoricalXAxis).XAxis != null)
                    (fb as ICategoricalXAxis).XAxis.Visible = uxShowXAxis.Checked;
            }

            // A policy that is both categorical and linear on X has Visible written to both axes
            // from the same box.
            if (fb is ILinearXAxis)
            {
                if ((fb as ILinearXAxis).XAxis != null)
                {
                    (fb as ILinearXAxis).XAxis.Visible = uxShowXAxis.Checked;
                    (fb as ILinearXAxis).XAxis.IsGridLinesVisible = uxShowGridLinesX.Checked;
                }
            }
            
            // Unlike the X axis, YAxis and Y2Axis are used without a null check here and in
            // SetControls.
            if (fb is ILinearYAxis)
            {
                (fb as ILinearYAxis).YAxis.Visible = uxShowYAxis.Checked;
                (fb as ILinearYAxis).YAxis.IsGridLinesVisible = uxShowGridLinesY.Checked;
            }

            // Hidden Y2 options still write here, using the values loaded in SetControls.
            if (fb is ILinearY2Axis)
            {
                (fb as ILinearY2Axis).Y2Axis.Visible = uxShowY2Axis.Checked;
                (fb as ILinearY2Axis).Y2Axis.IsGridLinesVisible = uxShowGridLines2Y.Checked;
            }

            // Zero-totals saves together with bar totals, so both go through IBarTotals.
            if (fb is IBarTotals)
            {
                (fb as IBarTotals).IncludeBarTotals = uxShowBarTotal.Checked;
                (fb as IBarTotals).ShowZeroTotals = uxShowZeroBarTotals.Checked;
            }

            if (fb is IStackedBars)
            {
                (fb as IStackedBars).ShowTotalAsSumWithNegative = uxShowTotalAsSumWithNegative.Checked;
            }

            // Written only on an actual change. When it is written, the grand-total label's
            // visibility is set to match, so an unchanged box leaves a separately hidden label
            // alone.
            if (fb is IGrandTotal && (fb as IGrandTotal).IncludeGrandTotal != uxShowGrandTotal.Checked)
            {
                (fb as IGrandTotal).IncludeGrandTotal = uxShowGrandTotal.Checked;
                (fb as IGrandTotal).LabelGrandTotal.Visible = uxShowGrandTotal.Checked;
            }
            // Written unconditionally for ISeriesComparisonLines, unlike grand total above.
            if (fb is ISeriesComparisonLines)
            {
                (fb as ISeriesComparisonLines).ShowComparisonLines = uxShowSeriesLinks.Checked;
            }

            // The spin value is a decimal and the policy stores a float, so the angle round-trips
            // through both casts.
            if (fb is IPieChart)
                (fb as IPieChart).StartAngle = (float)uxStartAngle.Value;

            if (fb is BarBubbleScatterChartPolicy)
                (fb as BarBubbleScatterChartPolicy).UseSeriesBarsWithEmptyNames = uxUseEmptyNames.Checked;

            // Saved even when uxUseMarkersOnly is hidden because there are no line series.
            if (fb is ILineChart)
                (fb as ILineChart).UseMarkersOnly = uxUseMarkersOnly.Checked;

            // These two apply to every policy, with no interface test.
            fb.AutoSmartPlaceAllUnplaced = uxAutoSmartPlace.Checked;
            // Example: a stored BackgroundTransparency of 2 loads as checked and saves back as 1.
            fb.BackgroundTransparency = uxTransparentBackground.Checked ? 1 : 0;

            // Inverted: a checked box sets InLinkSegmentMode to false.
            if(fb is ISegmentLinks)
                (fb as ISegmentLinks).InLinkSegmentMode = !uxDisableLinksConnectors.Checked;

            var layout = fb.ChartLayout;
            if (layout != null)
            {
                // With a null ChartLayout the auto-adjust value is not saved anywhere.
                layout.LeftInnerMarginAutoAdjust = uxAutoAdjustLeftMargin.Checked;
            }

            return true;
        }


        /// <summary>
        /// Reset and Narrow share this handler. Unchecking the pressed button is undone, so one of
        /// them stays pressed. The layout is applied to fb at once through SetMarginsLayouts rather
        /// than waiting for SaveChanges.
        /// </summary>
        private void uxResetMargins_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializing)
                return;

            // Only uxResetMargins and uxNarrowMargins subscribe here, so the cast yields one of
            // the two buttons.
            var cb = sender as DevExpress.XtraEditors.CheckButton;
            if (!cb.Checked)
            {
                // one from {ResetMargins and NarrowMargins } buttons have to be checked
                initializing = true;
                // initializing is raised around the re-check so the CheckedChanged it raises
                // returns early instead of re-entering this logic.
                cb.Checked = true;
                initializing = false;
                return;
            }
            
            // The pressed button picks the layout: Reset for uxResetMargins and Narrow for
            // anything else.
            MarginsLayoutEnum newLayout = (sender == uxResetMargins) ? MarginsLayoutEnum.Reset
                : MarginsLayoutEnum.Narrow;
            fb.SetMarginsLayouts(newLayout);

            // Signals a change even though fb has already been updated, independent of
            // SaveChanges.
            RiseValueChanged();
        }

        private void uxShowMargins_EditValueChanged(object sender, System.EventArgs e)
        {
            // Margin display is left to the host, and only user changes raise the event.
            if (!initializing)
            {
                // Margin display is left to the host, and user changes only.
                ShowMarginsChanged?.Invoke(this, new System.EventArgs());
            }
        }


        #region BarLabelsControl

        /// <summary>
        /// Only user edits (IsModified) raise the event. The key encodes the resulting combination.
        /// For example, name + number + percent gives "ShowValueAndPercent", and name alone gives
        /// "ShowSeriesText". The final else also covers all three unchecked, which the Changing
        /// handler keeps users from reaching.
        /// </summary>
        private void uxShowSegmentLabels_EditValueChanged(object sender, System.EventArgs e)
        {
            // Programmatic loads are ignored twice over: by initializing and by IsModified.
            if (!initializing)
                if ((sender as DevExpress.XtraEditors.CheckEdit).IsModified)
                {
                    // With no subscriber nothing happens; the box states are still picked up later
                    // only through the host.
                    if (LabelDisplayChanged != null)
                    {
                        // Further examples: number alone gives "NumberOnly", percent alone
                        // "PercentOnly", and name with percent but no number "ShowPercentOnly".
                        if (checkBoxShowSeriesName.Checked)
                            if (checkBoxShowNumber.Checked && checkBoxShowPercent.Checked)
                                LabelDisplayChanged("ShowValueAndPercent", new System.EventArgs());
                            else if (checkBoxShowNumber.Checked)
                                LabelDisplayChanged("ShowValueOnly", new System.EventArgs());
                            else if (checkBoxShowPercent.Checked)
                                LabelDisplayChanged("ShowPercentOnly", new System.EventArgs());
                            else
                                LabelDisplayChanged("ShowSeriesText", new System.EventArgs());

                        else if (checkBoxShowNumber.Checked && checkBoxShowPercent.Checked)
                            LabelDisplayChanged("NumberAndPercent", new System.EventArgs());
                        else if (checkBoxShowNumber.Checked)
                            LabelDisplayChanged("NumberOnly", new System.EventArgs());
                        else
                            LabelDisplayChanged("PercentOnly", new System.EventArgs());
                    }
                }
        }

        private void checkBoxShowLineValues_EditValueChanged(object sender, System.EventArgs e)
        {
            // Like the segment-label handler, it needs both a non-initializing state and a user
            // edit (IsModified).
            if (!initializing)
                if (checkBoxShowLineValues.IsModified)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged("ShowLineSegmentValues", new System.EventArgs());
                    }
                }
        }

        /// <summary>
        /// Unlike the other label handlers it does not test IsModified, so any change outside
        /// initializing raises the event.
        /// </summary>
        private void uxShowLegend_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!initializing)
            {
                // Show/hide legend event
                if (LabelDisplayChanged != null)
                {
                    LabelDisplayChanged("ShowHideLegend", new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// Checking one radio in group 1 also unchecks the previous one, which raises
        /// CheckedChanged on it too. Testing Checked makes only the newly selected option raise the
        /// event.
        /// </summary>
        private void uxShowAllLabels_CheckedChanged(object sender, System.EventArgs e)
        {
            // Raises "Show_All" as the sender key.
            if (!initializing)
                if (uxShowAllLabels.IsModified && uxShowAllLabels.Checked)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged(SeriesLabelDisplayEnum.Show_All.ToString(), new System.EventArgs());
                    }
                }
        }

        /// <summary>
        /// Raises "Hide_All"; the segment-label boxes are enabled or disabled only in SetControls,
        /// not here.
        /// </summary>
        private void uxHideAllLabels_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!initializing)
                if (uxHideAllLabels.IsModified && uxHideAllLabels.Checked)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged(SeriesLabelDisplayEnum.Hide_All.ToString(), new System.EventArgs());
                    }
                }
        }

        /// <summary>
        /// Raises "First_Bar_Only" for a user selection of this radio.
        /// </summary>
        private void uxFirstBarOnlyLabels_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!initializing)
                if (uxFirstBarOnlyLabels.IsModified && uxFirstBarOnlyLabels.Checked)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged(SeriesLabelDisplayEnum.First_Bar_Only.ToString(), new System.EventArgs());
                    }
                }
        }

        /// <summary>
        /// Raises "Last_Bar_Only" for a user selection of this radio.
        /// </summary>
        private void uxLastBarOnlyLabels_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!initializing)
                if (uxLastBarOnlyLabels.IsModified && uxLastBarOnlyLabels.Checked)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged(SeriesLabelDisplayEnum.Last_Bar_Only.ToString(), new System.EventArgs());
                    }
                }
        }

        /// <summary>
        /// Raises "All_Outside" for a user selection of this radio.
        /// </summary>
        private void uxAllOutsideLabels_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!initializing)
                if (uxAllOutsideLabels.IsModified && uxAllOutsideLabels.Checked)
                {
                    if (LabelDisplayChanged != null)
                    {
                        LabelDisplayChanged(SeriesLabelDisplayEnum.All_Outside.ToString(), new System.EventArgs());
                    }
                }
        }
        #endregion

        /// <summary>
        /// This is not guarded by initializing, so it also runs when SetControls loads
        /// uxUseLinearXAxis.Checked. Because that load comes after the X grid-line setup, for
        /// BarMekkoChartPolicy this toggle has the last word on grid-line X visibility, but only
        /// when the loaded value differs from the current one.
        /// </summary>
        private void uxUseLinearXAxis_CheckedChanged(object sender, EventArgs e)
        {
            // Example: for a BarMekkoChartPolicy that is not MarimekkoChartPolicy, unchecking the
            // box hides and disables the X grid-line option, and checking it shows and enables it
            // again.
            if (!(fb is MarimekkoChartPolicy))
                uxShowGridLinesX.Visible = uxShowGridLinesX.Enabled =
                    uxUseLinearXAxis.Checked;
        }


        /// <summary>
        /// Coloring-mode changes are passed on only for BarChartPolicy. For other policies they are
        /// ignored.
        /// </summary>
        private void uxColoringMode_ValueChanged(object sender, EventArgs e)
        {
            // The type test comes first, so for policies other than BarChartPolicy the change is
            // dropped even outside initializing.
            if (!(fb is BarChartPolicy))
                return;

            if (initializing)
                return;

            // Uses OnValueChanged rather than RiseValueChanged, which the other embedded controls
            // use.
            OnValueChanged();
            
        }

        private void uxDisableLinksConnectors_EditValueChanged(object sender, EventArgs e)
        {
            // Programmatic loads under initializing do not notify the host.
            if(!initializing)
                DisableLinksConnectorsChanged?.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds every child control, applies captions, sizes and layout from the resource file,
        /// and places the controls in their table panels. The five label options become radios
        /// sharing RadioGroupIndex 1. The show group's only child is tableLayoutPanel1, which
        /// SetControls depends on, while the zero-totals and sum-with-negatives boxes are placed in
        /// the misc box's table. Each BeginInit and SuspendLayout here has a matching EndInit or
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartOptionsControl));
            this.uxMargins = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uxShowMargins = new DevExpress.XtraEditors.CheckEdit();
            this.uxResetMargins = new DevExpress.XtraEditors.CheckButton();
            this.uxNarrowMargins = new DevExpress.XtraEditors.CheckButton();
            this.lbLayout = new DevExpress.XtraEditors.LabelControl();
            this.uxAutoAdjustLeftMargin = new DevExpress.XtraEditors.CheckEdit();
            this.uxSegmentLabelsGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxShowSeriesName = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowLineValues = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowNumber = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxShowPercent = new DevExpress.XtraEditors.CheckEdit();
            this.uxBarLabelsGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutLabels = new System.Windows.Forms.TableLayoutPanel();
            this.uxShowAllLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxHideAllLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxFirstBarOnlyLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxLastBarOnlyLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxAllOutsideLabels = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxUseMarkersOnly = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowGridLines2Y = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowSeriesLinks = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowGrandTotal = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowY2Axis = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowBarTotal = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowLegend = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowGridLinesY = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowXAxis = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowYAxis = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowGridLinesX = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowTotalAsSumWithNegative = new DevExpress.XtraEditors.CheckEdit();
            this.uxPie = new DevExpress.XtraEditors.GroupControl();
            this.labelMin = new DevExpress.XtraEditors.LabelControl();
            this.uxStartAngle = new DevExpress.XtraEditors.SpinEditEx();
            this.uxMiscBox = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.uxTransparentBackground = new DevExpress.XtraEditors.CheckEdit();
            this.uxAutoSmartPlace = new DevExpress.XtraEditors.CheckEdit();
            this.uxUseLinearXAxis = new DevExpress.XtraEditors.CheckEdit();
            this.uxShowZeroBarTotals = new DevExpress.XtraEditors.CheckEdit();
            this.uxUseEmptyNames = new DevExpress.XtraEditors.CheckEdit();
            this.uxDisableLinksConnectors = new DevExpress.XtraEditors.CheckEdit();
            this.uxLayoutGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxAxesLayout = new ChartAxesLayout();
            this.uxNormativeBand = new NormativeBandControl();
            this.uxQuadrantLines = new QuadrantLinesControl();
            this.uxRegressionLines = new RegressionLinesControl();
            this.uxGrowthShare = new GrowthShareControl();
            this.uxColoringMode = new Wizard2004.WizardUITypes.TaskPane.Chart.ColorModeControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxMargins)).BeginInit();
            this.uxMargins.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowMargins.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAdjustLeftMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLabelsGroup)).BeginInit();
            this.uxSegmentLabelsGroup.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowSeriesName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowLineValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarLabelsGroup)).BeginInit();
            this.uxBarLabelsGroup.SuspendLayout();
            this.tableLayoutLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowAllLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAllLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstBarOnlyLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLastBarOnlyLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAllOutsideLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGroup)).BeginInit();
            this.uxShowGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseMarkersOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLines2Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowSeriesLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGrandTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowY2Axis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowBarTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowLegend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLinesY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowXAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLinesX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowTotalAsSumWithNegative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPie)).BeginInit();
            this.uxPie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMiscBox)).BeginInit();
            this.uxMiscBox.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTransparentBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoSmartPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseLinearXAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowZeroBarTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseEmptyNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDisableLinksConnectors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLayoutGroup)).BeginInit();
            this.uxLayoutGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMargins
            // 
            resources.ApplyResources(this.uxMargins, "uxMargins");
            this.uxMargins.Controls.Add(this.tableLayoutPanel2);
            this.uxMargins.Name = "uxMargins";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uxShowMargins, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxResetMargins, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.uxNarrowMargins, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbLayout, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.uxAutoAdjustLeftMargin, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // uxShowMargins
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.uxShowMargins, 3);
            resources.ApplyResources(this.uxShowMargins, "uxShowMargins");
            this.uxShowMargins.Name = "uxShowMargins";
            this.uxShowMargins.Properties.AutoWidth = true;
            this.uxShowMargins.Properties.Caption = resources.GetString("uxShowMargins.Properties.Caption");
            this.uxShowMargins.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowMargins.Properties.GlyphAlignment")));
            this.uxShowMargins.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowMargins.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxResetMargins
            // 
            resources.ApplyResources(this.uxResetMargins, "uxResetMargins");
            this.uxResetMargins.Name = "uxResetMargins";
            // 
            // uxNarrowMargins
            // 
            resources.ApplyResources(this.uxNarrowMargins, "uxNarrowMargins");
            this.uxNarrowMargins.Name = "uxNarrowMargins";
            // 
            // lbLayout
            // 
            this.lbLayout.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbLayout.Appearance.ForeColor")));
            this.lbLayout.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lbLayout, "lbLayout");
            this.lbLayout.Name = "lbLayout";
            // 
            // uxAutoAdjustLeftMargin
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.uxAutoAdjustLeftMargin, 3);
            resources.ApplyResources(this.uxAutoAdjustLeftMargin, "uxAutoAdjustLeftMargin");
            this.uxAutoAdjustLeftMargin.Name = "uxAutoAdjustLeftMargin";
            this.uxAutoAdjustLeftMargin.Properties.AutoWidth = true;
            this.uxAutoAdjustLeftMargin.Properties.Caption = resources.GetString("uxAutoAdjustLeftMargin.Properties.Caption");
            this.uxAutoAdjustLeftMargin.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxAutoAdjustLeftMargin.Properties.GlyphAlignment")));
            this.uxAutoAdjustLeftMargin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxAutoAdjustLeftMargin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxSegmentLabelsGroup
            // 
            resources.ApplyResources(this.uxSegmentLabelsGroup, "uxSegmentLabelsGroup");
            this.uxSegmentLabelsGroup.Controls.Add(this.tableLayoutPanel3);
            this.uxSegmentLabelsGroup.Name = "uxSegmentLabelsGroup";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowSeriesName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowLineValues, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowNumber, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowPercent, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // checkBoxShowSeriesName
            // 
            resources.ApplyResources(this.checkBoxShowSeriesName, "checkBoxShowSeriesName");
            this.checkBoxShowSeriesName.Name = "checkBoxShowSeriesName";
            this.checkBoxShowSeriesName.Properties.AutoWidth = true;
            this.checkBoxShowSeriesName.Properties.Caption = resources.GetString("checkBoxShowSeriesName.Properties.Caption");
            this.checkBoxShowSeriesName.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowSeriesName.Properties.GlyphAlignment")));
            this.checkBoxShowSeriesName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowSeriesName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowLineValues
            // 
            resources.ApplyResources(this.checkBoxShowLineValues, "checkBoxShowLineValues");
            this.checkBoxShowLineValues.Name = "checkBoxShowLineValues";
            this.checkBoxShowLineValues.Properties.AutoWidth = true;
            this.checkBoxShowLineValues.Properties.Caption = resources.GetString("checkBoxShowLineValues.Properties.Caption");
            this.checkBoxShowLineValues.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowLineValues.Properties.GlyphAlignment")));
            this.checkBoxShowLineValues.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowLineValues.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowNumber
            // 
            resources.ApplyResources(this.checkBoxShowNumber, "checkBoxShowNumber");
            this.checkBoxShowNumber.Name = "checkBoxShowNumber";
            this.checkBoxShowNumber.Properties.AutoWidth = true;
            this.checkBoxShowNumber.Properties.Caption = resources.GetString("checkBoxShowNumber.Properties.Caption");
            this.checkBoxShowNumber.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowNumber.Properties.GlyphAlignment")));
            this.checkBoxShowNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // checkBoxShowPercent
            // 
            resources.ApplyResources(this.checkBoxShowPercent, "checkBoxShowPercent");
            this.checkBoxShowPercent.Name = "checkBoxShowPercent";
            this.checkBoxShowPercent.Properties.AutoWidth = true;
            this.checkBoxShowPercent.Properties.Caption = resources.GetString("checkBoxShowPercent.Properties.Caption");
            this.checkBoxShowPercent.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkBoxShowPercent.Properties.GlyphAlignment")));
            this.checkBoxShowPercent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.checkBoxShowPercent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxBarLabelsGroup
            // 
            resources.ApplyResources(this.uxBarLabelsGroup, "uxBarLabelsGroup");
            this.uxBarLabelsGroup.Controls.Add(this.tableLayoutLabels);
            this.uxBarLabelsGroup.Name = "uxBarLabelsGroup";
            this.uxBarLabelsGroup.TabStop = true;
            // 
            // tableLayoutLabels
            // 
            resources.ApplyResources(this.tableLayoutLabels, "tableLayoutLabels");
            this.tableLayoutLabels.Controls.Add(this.uxShowAllLabels, 0, 0);
            this.tableLayoutLabels.Controls.Add(this.uxHideAllLabels, 0, 1);
            this.tableLayoutLabels.Controls.Add(this.uxFirstBarOnlyLabels, 0, 2);
            this.tableLayoutLabels.Controls.Add(this.uxLastBarOnlyLabels, 0, 3);
            this.tableLayoutLabels.Controls.Add(this.uxAllOutsideLabels, 0, 4);
            this.tableLayoutLabels.Name = "tableLayoutLabels";
            // 
            // uxShowAllLabels
            // 
            resources.ApplyResources(this.uxShowAllLabels, "uxShowAllLabels");
            this.uxShowAllLabels.Name = "uxShowAllLabels";
            this.uxShowAllLabels.Properties.Caption = resources.GetString("uxShowAllLabels.Properties.Caption");
            this.uxShowAllLabels.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxShowAllLabels.Properties.RadioGroupIndex = 1;
            this.uxShowAllLabels.TabStop = false;
            // 
            // uxHideAllLabels
            // 
            resources.ApplyResources(this.uxHideAllLabels, "uxHideAllLabels");
            this.uxHideAllLabels.Name = "uxHideAllLabels";
            this.uxHideAllLabels.Properties.Caption = resources.GetString("uxHideAllLabels.Properties.Caption");
            this.uxHideAllLabels.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxHideAllLabels.Properties.RadioGroupIndex = 1;
            this.uxHideAllLabels.TabStop = false;
            // 
            // uxFirstBarOnlyLabels
            // 
            resources.ApplyResources(this.uxFirstBarOnlyLabels, "uxFirstBarOnlyLabels");
            this.uxFirstBarOnlyLabels.Name = "uxFirstBarOnlyLabels";
            this.uxFirstBarOnlyLabels.Properties.Caption = resources.GetString("uxFirstBarOnlyLabels.Properties.Caption");
            this.uxFirstBarOnlyLabels.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxFirstBarOnlyLabels.Properties.RadioGroupIndex = 1;
            this.uxFirstBarOnlyLabels.TabStop = false;
            // 
            // uxLastBarOnlyLabels
            // 
            resources.ApplyResources(this.uxLastBarOnlyLabels, "uxLastBarOnlyLabels");
            this.uxLastBarOnlyLabels.Name = "uxLastBarOnlyLabels";
            this.uxLastBarOnlyLabels.Properties.Caption = resources.GetString("uxLastBarOnlyLabels.Properties.Caption");
            this.uxLastBarOnlyLabels.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxLastBarOnlyLabels.Properties.RadioGroupIndex = 1;
            this.uxLastBarOnlyLabels.TabStop = false;
            // 
            // uxAllOutsideLabels
            // 
            resources.ApplyResources(this.uxAllOutsideLabels, "uxAllOutsideLabels");
            this.uxAllOutsideLabels.Name = "uxAllOutsideLabels";
            this.uxAllOutsideLabels.Properties.Caption = resources.GetString("uxAllOutsideLabels.Properties.Caption");
            this.uxAllOutsideLabels.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxAllOutsideLabels.Properties.RadioGroupIndex = 1;
            this.uxAllOutsideLabels.TabStop = false;
            // 
            // uxShowGroup
            // 
            resources.ApplyResources(this.uxShowGroup, "uxShowGroup");
            this.uxShowGroup.Controls.Add(this.tableLayoutPanel1);
            this.uxShowGroup.Name = "uxShowGroup";
            this.uxShowGroup.TabStop = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.uxUseMarkersOnly, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.uxShowGridLines2Y, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxShowSeriesLinks, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.uxShowGrandTotal, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxShowY2Axis, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uxShowBarTotal, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxShowLegend, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxShowGridLinesY, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxShowXAxis, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uxShowYAxis, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.uxShowGridLinesX, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxUseMarkersOnly
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxUseMarkersOnly, 2);
            resources.ApplyResources(this.uxUseMarkersOnly, "uxUseMarkersOnly");
            this.uxUseMarkersOnly.Name = "uxUseMarkersOnly";
            this.uxUseMarkersOnly.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseMarkersOnly.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseMarkersOnly.Properties.AutoWidth = true;
            this.uxUseMarkersOnly.Properties.Caption = resources.GetString("uxUseMarkersOnly.Properties.Caption");
            this.uxUseMarkersOnly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxUseMarkersOnly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowGridLines2Y
            // 
            resources.ApplyResources(this.uxShowGridLines2Y, "uxShowGridLines2Y");
            this.uxShowGridLines2Y.Name = "uxShowGridLines2Y";
            this.uxShowGridLines2Y.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowGridLines2Y.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowGridLines2Y.Properties.AutoWidth = true;
            this.uxShowGridLines2Y.Properties.Caption = resources.GetString("uxShowGridLines2Y.Properties.Caption");
            this.uxShowGridLines2Y.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowGridLines2Y.Properties.GlyphAlignment")));
            this.uxShowGridLines2Y.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowGridLines2Y.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowSeriesLinks
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxShowSeriesLinks, 2);
            resources.ApplyResources(this.uxShowSeriesLinks, "uxShowSeriesLinks");
            this.uxShowSeriesLinks.Name = "uxShowSeriesLinks";
            this.uxShowSeriesLinks.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowSeriesLinks.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowSeriesLinks.Properties.AutoWidth = true;
            this.uxShowSeriesLinks.Properties.Caption = resources.GetString("uxShowSeriesLinks.Properties.Caption");
            this.uxShowSeriesLinks.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowSeriesLinks.Properties.GlyphAlignment")));
            this.uxShowSeriesLinks.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowSeriesLinks.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowGrandTotal
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxShowGrandTotal, 2);
            resources.ApplyResources(this.uxShowGrandTotal, "uxShowGrandTotal");
            this.uxShowGrandTotal.Name = "uxShowGrandTotal";
            this.uxShowGrandTotal.Properties.AutoWidth = true;
            this.uxShowGrandTotal.Properties.Caption = resources.GetString("uxShowGrandTotal.Properties.Caption");
            this.uxShowGrandTotal.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowGrandTotal.Properties.GlyphAlignment")));
            this.uxShowGrandTotal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowGrandTotal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowY2Axis
            // 
            resources.ApplyResources(this.uxShowY2Axis, "uxShowY2Axis");
            this.uxShowY2Axis.Name = "uxShowY2Axis";
            this.uxShowY2Axis.Properties.AutoWidth = true;
            this.uxShowY2Axis.Properties.Caption = resources.GetString("uxShowY2Axis.Properties.Caption");
            this.uxShowY2Axis.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowY2Axis.Properties.GlyphAlignment")));
            this.uxShowY2Axis.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowY2Axis.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowBarTotal
            // 
            resources.ApplyResources(this.uxShowBarTotal, "uxShowBarTotal");
            this.uxShowBarTotal.Name = "uxShowBarTotal";
            this.uxShowBarTotal.Properties.AutoWidth = true;
            this.uxShowBarTotal.Properties.Caption = resources.GetString("uxShowBarTotal.Properties.Caption");
            this.uxShowBarTotal.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowBarTotal.Properties.GlyphAlignment")));
            this.uxShowBarTotal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowBarTotal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowLegend
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxShowLegend, 2);
            resources.ApplyResources(this.uxShowLegend, "uxShowLegend");
            this.uxShowLegend.Name = "uxShowLegend";
            this.uxShowLegend.Properties.AutoWidth = true;
            this.uxShowLegend.Properties.Caption = resources.GetString("uxShowLegend.Properties.Caption");
            this.uxShowLegend.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowLegend.Properties.GlyphAlignment")));
            this.uxShowLegend.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowLegend.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowGridLinesY
            // 
            resources.ApplyResources(this.uxShowGridLinesY, "uxShowGridLinesY");
            this.uxShowGridLinesY.Name = "uxShowGridLinesY";
            this.uxShowGridLinesY.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowGridLinesY.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowGridLinesY.Properties.AutoWidth = true;
            this.uxShowGridLinesY.Properties.Caption = resources.GetString("uxShowGridLinesY.Properties.Caption");
            this.uxShowGridLinesY.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowGridLinesY.Properties.GlyphAlignment")));
            this.uxShowGridLinesY.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowGridLinesY.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowXAxis
            // 
            resources.ApplyResources(this.uxShowXAxis, "uxShowXAxis");
            this.uxShowXAxis.Name = "uxShowXAxis";
            this.uxShowXAxis.Properties.AutoWidth = true;
            this.uxShowXAxis.Properties.Caption = resources.GetString("uxShowXAxis.Properties.Caption");
            this.uxShowXAxis.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowXAxis.Properties.GlyphAlignment")));
            this.uxShowXAxis.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowXAxis.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowYAxis
            // 
            resources.ApplyResources(this.uxShowYAxis, "uxShowYAxis");
            this.uxShowYAxis.Name = "uxShowYAxis";
            this.uxShowYAxis.Properties.AutoWidth = true;
            this.uxShowYAxis.Properties.Caption = resources.GetString("uxShowYAxis.Properties.Caption");
            this.uxShowYAxis.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowYAxis.Properties.GlyphAlignment")));
            this.uxShowYAxis.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowYAxis.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowGridLinesX
            // 
            resources.ApplyResources(this.uxShowGridLinesX, "uxShowGridLinesX");
            this.uxShowGridLinesX.Name = "uxShowGridLinesX";
            this.uxShowGridLinesX.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowGridLinesX.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowGridLinesX.Properties.AutoWidth = true;
            this.uxShowGridLinesX.Properties.Caption = resources.GetString("uxShowGridLinesX.Properties.Caption");
            this.uxShowGridLinesX.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowGridLinesX.Properties.GlyphAlignment")));
            this.uxShowGridLinesX.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowGridLinesX.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowTotalAsSumWithNegative
            // 
            resources.ApplyResources(this.uxShowTotalAsSumWithNegative, "uxShowTotalAsSumWithNegative");
            this.uxShowTotalAsSumWithNegative.Name = "uxShowTotalAsSumWithNegative";
            this.uxShowTotalAsSumWithNegative.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowTotalAsSumWithNegative.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowTotalAsSumWithNegative.Properties.AutoWidth = true;
            this.uxShowTotalAsSumWithNegative.Properties.Caption = resources.GetString("uxShowTotalAsSumWithNegative.Properties.Caption");
            this.uxShowTotalAsSumWithNegative.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowTotalAsSumWithNegative.Properties.GlyphAlignment")));
            this.uxShowTotalAsSumWithNegative.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowTotalAsSumWithNegative.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxPie
            // 
            this.uxPie.Controls.Add(this.labelMin);
            this.uxPie.Controls.Add(this.uxStartAngle);
            resources.ApplyResources(this.uxPie, "uxPie");
            this.uxPie.Name = "uxPie";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // uxStartAngle
            // 
            resources.ApplyResources(this.uxStartAngle, "uxStartAngle");
            this.uxStartAngle.Name = "uxStartAngle";
            this.uxStartAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxStartAngle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxMiscBox
            // 
            resources.ApplyResources(this.uxMiscBox, "uxMiscBox");
            this.uxMiscBox.Controls.Add(this.tableLayoutPanel4);
            this.uxMiscBox.Name = "uxMiscBox";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.uxTransparentBackground, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.uxAutoSmartPlace, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxUseLinearXAxis, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.uxShowTotalAsSumWithNegative, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxShowZeroBarTotals, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxUseEmptyNames, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.uxDisableLinksConnectors, 0, 7);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // uxTransparentBackground
            // 
            resources.ApplyResources(this.uxTransparentBackground, "uxTransparentBackground");
            this.uxTransparentBackground.Name = "uxTransparentBackground";
            this.uxTransparentBackground.Properties.Appearance.Options.UseTextOptions = true;
            this.uxTransparentBackground.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxTransparentBackground.Properties.AutoWidth = true;
            this.uxTransparentBackground.Properties.Caption = resources.GetString("uxTransparentBackground.Properties.Caption");
            this.uxTransparentBackground.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxTransparentBackground.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxAutoSmartPlace
            // 
            resources.ApplyResources(this.uxAutoSmartPlace, "uxAutoSmartPlace");
            this.uxAutoSmartPlace.Name = "uxAutoSmartPlace";
            this.uxAutoSmartPlace.Properties.Appearance.Options.UseTextOptions = true;
            this.uxAutoSmartPlace.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxAutoSmartPlace.Properties.AutoWidth = true;
            this.uxAutoSmartPlace.Properties.Caption = resources.GetString("uxAutoSmartPlace.Properties.Caption");
            this.uxAutoSmartPlace.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxAutoSmartPlace.Properties.GlyphAlignment")));
            this.uxAutoSmartPlace.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxAutoSmartPlace.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxUseLinearXAxis
            // 
            resources.ApplyResources(this.uxUseLinearXAxis, "uxUseLinearXAxis");
            this.uxUseLinearXAxis.Name = "uxUseLinearXAxis";
            this.uxUseLinearXAxis.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseLinearXAxis.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseLinearXAxis.Properties.AutoWidth = true;
            this.uxUseLinearXAxis.Properties.Caption = resources.GetString("uxUseLinearXAxis.Properties.Caption");
            this.uxUseLinearXAxis.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxUseLinearXAxis.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxShowZeroBarTotals
            // 
            resources.ApplyResources(this.uxShowZeroBarTotals, "uxShowZeroBarTotals");
            this.uxShowZeroBarTotals.Name = "uxShowZeroBarTotals";
            this.uxShowZeroBarTotals.Properties.Appearance.Options.UseTextOptions = true;
            this.uxShowZeroBarTotals.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxShowZeroBarTotals.Properties.AutoWidth = true;
            this.uxShowZeroBarTotals.Properties.Caption = resources.GetString("uxShowZeroBarTotals.Properties.Caption");
            this.uxShowZeroBarTotals.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxShowZeroBarTotals.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxUseEmptyNames
            // 
            resources.ApplyResources(this.uxUseEmptyNames, "uxUseEmptyNames");
            this.uxUseEmptyNames.Name = "uxUseEmptyNames";
            this.uxUseEmptyNames.Properties.Appearance.Options.UseTextOptions = true;
            this.uxUseEmptyNames.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxUseEmptyNames.Properties.AutoWidth = true;
            this.uxUseEmptyNames.Properties.Caption = resources.GetString("uxUseEmptyNames.Properties.Caption");
            this.uxUseEmptyNames.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxUseEmptyNames.Properties.GlyphAlignment")));
            this.uxUseEmptyNames.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxUseEmptyNames.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxDisableLinksConnectors
            // 
            resources.ApplyResources(this.uxDisableLinksConnectors, "uxDisableLinksConnectors");
            this.uxDisableLinksConnectors.Name = "uxDisableLinksConnectors";
            this.uxDisableLinksConnectors.Properties.Appearance.Options.UseTextOptions = true;
            this.uxDisableLinksConnectors.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.uxDisableLinksConnectors.Properties.AutoWidth = true;
            this.uxDisableLinksConnectors.Properties.Caption = resources.GetString("uxDisableLinksConnectors.Properties.Caption");
            this.uxDisableLinksConnectors.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxDisableLinksConnectors.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxLayoutGroup
            // 
            resources.ApplyResources(this.uxLayoutGroup, "uxLayoutGroup");
            this.uxLayoutGroup.Controls.Add(this.uxAxesLayout);
            this.uxLayoutGroup.Name = "uxLayoutGroup";
            // 
            // uxAxesLayout
            // 
            resources.ApplyResources(this.uxAxesLayout, "uxAxesLayout");
            this.uxAxesLayout.Name = "uxAxesLayout";
            // 
            // uxNormativeBand
            // 
            resources.ApplyResources(this.uxNormativeBand, "uxNormativeBand");
            this.uxNormativeBand.Name = "uxNormativeBand";
            // 
            // uxQuadrantLines
            // 
            resources.ApplyResources(this.uxQuadrantLines, "uxQuadrantLines");
            this.uxQuadrantLines.Name = "uxQuadrantLines";
            // 
            // uxRegressionLines
            // 
            resources.ApplyResources(this.uxRegressionLines, "uxRegressionLines");
            this.uxRegressionLines.Name = "uxRegressionLines";
            // 
            // uxGrowthShare
            // 
            resources.ApplyResources(this.uxGrowthShare, "uxGrowthShare");
            this.uxGrowthShare.Name = "uxGrowthShare";
            // 
            // uxColoringMode
            // 
            resources.ApplyResources(this.uxColoringMode, "uxColoringMode");
            this.uxColoringMode.Name = "uxColoringMode";
            // 
            // ChartOptionsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxMargins);
            this.Controls.Add(this.uxMiscBox);
            this.Controls.Add(this.uxColoringMode);
            this.Controls.Add(this.uxGrowthShare);
            this.Controls.Add(this.uxPie);
            this.Controls.Add(this.uxSegmentLabelsGroup);
            this.Controls.Add(this.uxBarLabelsGroup);
            this.Controls.Add(this.uxNormativeBand);
            this.Controls.Add(this.uxQuadrantLines);
            this.Controls.Add(this.uxRegressionLines);
            this.Controls.Add(this.uxShowGroup);
            this.Controls.Add(this.uxLayoutGroup);
            this.Name = "ChartOptionsControl";
            ((System.ComponentModel.ISupportInitialize)(this.uxMargins)).EndInit();
            this.uxMargins.ResumeLayout(false);
            this.uxMargins.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowMargins.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAdjustLeftMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSegmentLabelsGroup)).EndInit();
            this.uxSegmentLabelsGroup.ResumeLayout(false);
            this.uxSegmentLabelsGroup.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowSeriesName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowLineValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShowPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarLabelsGroup)).EndInit();
            this.uxBarLabelsGroup.ResumeLayout(false);
            this.uxBarLabelsGroup.PerformLayout();
            this.tableLayoutLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxShowAllLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHideAllLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstBarOnlyLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLastBarOnlyLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAllOutsideLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGroup)).EndInit();
            this.uxShowGroup.ResumeLayout(false);
            this.uxShowGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseMarkersOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLines2Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowSeriesLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGrandTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowY2Axis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowBarTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowLegend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLinesY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowXAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowGridLinesX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowTotalAsSumWithNegative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPie)).EndInit();
            this.uxPie.ResumeLayout(false);
            this.uxPie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMiscBox)).EndInit();
            this.uxMiscBox.ResumeLayout(false);
            this.uxMiscBox.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTransparentBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoSmartPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseLinearXAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowZeroBarTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseEmptyNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDisableLinksConnectors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLayoutGroup)).EndInit();
            this.uxLayoutGroup.ResumeLayout(false);
            this.uxLayoutGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
