/*
 * Handles help requests and Gantt header highlighting for the chart formatting dialog. A help
 * request picks a topic from the selected tab's name, shows it, and marks the event handled. For
 * Gantt charts, the label-position combo chooses a time period, and HighlightBackgroundColor
 * colours that period in both header levels. The highlight checkbox turns this colouring on or
 * off. Each Gantt handler casts the shared m_chartPolicy to IGanttChartPolicy, and colour changes
 * appear only after the preview chart is invalidated.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WizArrayList = System.Collections.ArrayList;

namespace Wizard2004
{
	/// <summary>
	/// Dialog to format charts
	/// </summary>
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            int helpID = 186;
            try
            {
                // Several tabs share one topic, and any tab not listed falls to the default case;
                // with no selected tab, reading Name throws and no topic is shown.
                switch (tcMain.SelectedTab.Name)
                {
                    case "tabPieChartGeneral":
                        helpID = 241;
                        break;
                    case "tabPieChartBlips":
                        helpID = 252;
                        break;
                    case "tabPieChartFill":
                        helpID = 126;
                        break;
                    case "tabPieChartLabels":
                        helpID = 126;
                        break;
                    case "tabPieChartBackground":
                        helpID = 150;
                        break;
                    case "tabElementFill":
                        helpID = 126;
                        break;
                    case "tabElementTags":
                        helpID = 211;
                        break;
                    case "tabElementFont":
                        helpID = 111;
                        break;
                    case "tabAverageLines":
                        helpID = 197;
                        break;
                    case "tabFlags":
                        helpID = 215;
                        break;
                    default:
                        helpID = 126;
                        break;
                }
                // -----------------------------------------
                // Display help
                // -----------------------------------------
                SessionUI.ShowHelpTopic(this, helpID);
            }
            catch (Exception x)
            {
            }
            finally
            {
                // This runs in finally so the request is marked handled even when showing help
                // fails, which keeps it from being passed on to parent controls.
                hlpevent.Handled = true;
            }
        }

        private void chkLabels_CheckedChanged(object sender, EventArgs e)
        {
            // The position combo is shown only while the highlight-period box is ticked, since it
            // picks the period to highlight.
            this.cboLabelPosition.Visible = this.chkHighLightPeriod.Checked;
        }

        private void chkShowGanttDispLab_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy chartPolicy;

            // The as-cast yields null for a policy that is not a Gantt policy, and then nothing
            // changes and the preview is not redrawn.
            chartPolicy = m_chartPolicy as IGanttChartPolicy;

            if (chartPolicy != null && chartPolicy.Header != null)
            {
                // A null colour removes the header background when the box is unticked.
                chartPolicy.Header.BackgroundColor = this.chkShowLabels.Checked ? WizColor.GanttHeaderBackground : null;
                this.chartPreview.InvalidateChart();
            }
        }

        /// <summary>
        /// Compares every period in both header levels with timePeriod through Equals, colouring
        /// matches and resetting all others to null; for example, picking Q2 from Q1 and Q2 colours
        /// Q2 and clears Q1, while passing null clears them all.
        /// </summary>
        private void HighlightBackgroundColor(IGanttChartPolicy chartPolicy, WizTimePeriod timePeriod)
        {
            if (chartPolicy != null && chartPolicy.Header != null)
            {
                foreach (WizTimePeriod period in chartPolicy.Header.Level1TimePeriods)
                    period.BackgroundColor = period.Equals(timePeriod) ? WizColor.GanttTimePeriodHightlight : null;

                foreach (WizTimePeriod period in chartPolicy.Header.Level2TimePeriods)
                    period.BackgroundColor = period.Equals(timePeriod) ? WizColor.GanttTimePeriodHightlight : null;
            }
        }


        private void cboLabelPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy chartPolicy;
            WizTimePeriod period;

            chartPolicy = m_chartPolicy as IGanttChartPolicy;
            // No selection, or an item that is not a WizTimePeriod, gives null, which clears every
            // highlight.
            period = cboLabelPosition.SelectedItem as WizTimePeriod;                         
            this.HighlightBackgroundColor(chartPolicy, period);
            this.chartPreview.InvalidateChart();
        }

        private void chkHighLightPeriod_CheckedChanged(object sender, EventArgs e)
        {
            IGanttChartPolicy chartPolicy;
            
            WizTimePeriod period;

            chartPolicy = m_chartPolicy as IGanttChartPolicy;
            period = cboLabelPosition.SelectedItem as WizTimePeriod;                
            // Unticking passes null to clear all period colours, and ticking reapplies the combo's
            // current period.
            if(this.chkHighLightPeriod.Checked)
                HighlightBackgroundColor(chartPolicy, period);
            else
                HighlightBackgroundColor(chartPolicy, null);
            // The colour changes live on the policy, so the preview shows them only after it is
            // invalidated.
            this.chartPreview.InvalidateChart();
        }

	}
}
