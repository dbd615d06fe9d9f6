using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Runtime.CompilerServices;

using Wizard2004;
using SYROREL.Charts.Gantt;

namespace ChartFactory
{
    /// <summary>
    /// Summary description for ChartWizDataConverter.
    /// </summary>
    public partial class ChartXmlConverter 
    {
        #region Private Variables
        ChartPolicy chart = null;
        XmlWriter xmlWriter = null;
        public BackgroundWorker bwrk = null;
        BarBubbleScatterChartPolicy bb_scatChart= null;
        GanttChartPolicy gc = null;
        public bool RefreshTheme = false;
        string TemplateThemeFile = "";
        string TemplatesFileLoc = "";

        //Added to support Charting Templates
        public string TemplateName = "";
        public static bool TemplateThemeIsLoaded = false;
        #endregion

        #region Properties
        private bool IsCancelPending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No worker means no cancellation, so direct callers run to completion.
                if ((bwrk != null) && (bwrk.CancellationPending))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region Private Functions
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReportProgress(string status)
        {
            if (bwrk != null)
            {
                bwrk.ReportProgress(0, status);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creats the Wizard binary data from a ChartWiz chart.
        /// </summary>
        /// <param name="chart">The chart to create the Wizard binary data from.</param>
        /// <param name="wizData">The stream to write the binary data to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteChart(IChartPolicyBase chart, MemoryStream wizData)
        {
            // Each call uses a new converter, so the fields of one write never carry over into
            // another.
            ChartXmlConverter xchg = new ChartXmlConverter();
            return xchg.WriteChartData(chart, wizData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteChartData(IChartPolicyBase chart, MemoryStream wizData)
        {
            long length = 0;
            XmlWriterSettings settings;

            // The length is taken before any XML is written, so it is the stream's starting
            // length, not the size of the chart XML; with an empty stream it is 0.
            length = wizData.Length;

            settings = new XmlWriterSettings();
            // Character checking is off so chart text with characters not allowed in XML is
            // written as is rather than throwing.
            settings.CheckCharacters = false;

            XmlWriter wrt = XmlWriter.Create(wizData, settings);
            try
            {
                WriteChart(chart, wrt);
            }
            catch (Exception e)
            {
                Shell.Logger.LogError("CalcFactory.ChartXmlConverter.WriteChart error ", e);
                return false;
            }
            finally
            {
                // Flush runs even on failure, so partial XML may already be in the stream when
                // false is returned; callers should not treat the stream as intact then.
                wrt.Flush();
            }

            if (Wizard2004.Settings.Current.SaveBinary)
            {
                BinaryWriter bw = new BinaryWriter(wizData);
                // The eight-byte length goes after the XML, so a reader must take it from the end
                // of the stream to find where the chart data begins.
                bw.Write(length);         // Append chart's binary data length for proper chart binary restoration.
                bw.Flush();
            }

            bb_scatChart = null;
            this.chart = null;

            chart = null; // clean up memory
            return true;
        }

        /// <summary>
        /// Creats the Wizard binary data from a ChartWiz chart.
        /// </summary>
        /// <param name="chart">The chart to create the Wizard binary data from.</param>
        /// <param name="XMLWriter">The writer to write the chart data to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteChart(IChartPolicyBase chart, XmlWriter XMLWriter)
        {
            ChartXmlConverter xchg = new ChartXmlConverter();
            // A new converter is made here too, so this overload does not share state with the
            // stream overload's instance.
            xchg.WriteChart2(chart, XMLWriter);
        }
        #endregion
    }
}
