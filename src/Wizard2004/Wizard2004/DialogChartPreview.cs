/*
 * A group box that shows a thumbnail chart preview inside a borderless panel. InitializeChart
 * creates the panel and the chart control; InitChartPreview and RefreshChart both use that chart
 * control, so InitializeChart must run first. InitChartPreview sets the chart policy, resizes the
 * panel to the policy's aspect ratio, centers it in the box and sets the background. RefreshChart
 * invalidates the chart so it redraws.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Dialog Chart Preview
    /// </summary>
    public class DialogChartPreview : GroupBox
    {
        /// <summary>
        /// The panel's width is the box width minus twice this margin (20). For the default 248x192
        /// box, the panel is 228x169.
        /// </summary>
        private const int ChartLeftMargin = 10;
        /// <summary>
        /// The panel's height is the box height minus 23, which is this margin plus a 10-pixel
        /// bottom margin.
        /// </summary>
        private const int ChartTopMargin = 13;
        private System.Windows.Forms.Panel chartPanel;
        private ChartControl chartControl;
        private Container components;

        /// <summary>
        /// Creates the chart control and the panel that holds it.
        /// </summary>
        private void InitializeChart()
        {
            // Layout is suspended so the adds and size changes are applied once, when ResumeLayout
            // runs.
            SuspendLayout();
            chartControl = new ChartControl();
            chartPanel = new System.Windows.Forms.Panel();
            chartControl.SuspendLayout();
            chartPanel.SuspendLayout();
            chartPanel.Controls.Add(chartControl);
            Controls.Add(chartPanel);
            chartPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chartPanel.Width = this.Width - 20;
            chartPanel.Height = this.Height - 23;
            chartPanel.Left = ChartLeftMargin;
            chartPanel.Top = ChartTopMargin;
            // Filling the panel makes the chart follow every later resize of the panel.
            chartControl.Dock = DockStyle.Fill;
            chartControl.BackColor = Color.White;
            chartControl.Thumbnail = true;
            chartControl.ResumeLayout();
            chartPanel.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Initialized the chart preview.
        /// </summary>
        /// <param name="chartPolicy">Chart policy</param>
        public void InitChartPreview(IChartPolicy chartPolicy)
        {
            chartControl.ChartPolicy = chartPolicy;
            int i = this.Width - 20;
            int h = this.Height - 23;
            chartPanel.Size = Presentation.CalculateChartSize(new System.Drawing.Size(i, h), chartControl.ChartPolicy.AspectRatio);
            // Centers the panel vertically, then moves it 3 pixels down. Example: (192 - 169) / 2
            // + 3 = 14.
            chartPanel.Top = (this.Height - chartPanel.Height) / 2 + 3;
            chartPanel.Left = (this.Width - chartPanel.Width) / 2;
            chartControl.BackColor = Session.Presentation.WizardBackgroundColor.Color;
        }

        /// <summary>
        /// Refreshes the chart.
        /// </summary>
        public void RefreshChart()
        {
            chartControl.InvalidateChart();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form  
        /// </summary>
        private void InitializeComponent()
        {
            FlatStyle = System.Windows.Forms.FlatStyle.System;
            Size = new System.Drawing.Size(248, 192);
            Text = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(360752);
        }
    }
}
