/*
 * Public chart operations that bring a chart's state up to date and then serialize it. Each one
 * produces the same four outputs: data bytes and length, and metafile bytes and length. All paths
 * end in SaveChartData. SaveChartData renders the picture through MetafileData.SaveMetafileData
 * first, and only if that succeeds writes binary and/or XML chart data into one stream. The update
 * variants differ in which refresh steps (style, data initialization, policy update,
 * recalculation, Excel link) they run before saving.
 */
using System.Linq;
using System.IO;

namespace Wizard2004
{
    // The SaveUpdate class holds all the public static methods that encapsulate
    // the external interface for charts.

    public static class SaveUpdate
    {
        /// <summary>
        /// If rendering the picture fails, this returns false with data outputs 0 and null, and no
        /// chart data is written.
        /// </summary>
        public static bool SaveChartData(this IChartPolicyBase chartPolicy, out long outputDataLength, out byte[] outputData, out long metafileBufferLength, out byte[] metafileBuffer, SaveChartAsXMLDelegate saveAsXMLMethod)
        {
            outputDataLength = 0;
            outputData = null;

            if (!MetafileData.SaveMetafileData(chartPolicy, out metafileBufferLength, out metafileBuffer))
                return false;

            MemoryStream ms = new MemoryStream();
            // Binary and XML data are written one after the other into the same stream, and each
            // step is skipped when its setting is off. The && short-circuits, so a failed binary
            // write skips the XML write. The stream's bytes are still returned even when the
            // result is false.
            bool retVal = (!Settings.Current.SaveBinary || chartPolicy.SaveChartData(ms)) &&
                        (!Settings.Current.SaveXML || (saveAsXMLMethod(chartPolicy, ms)));

            outputData = ms.ToArray();
            outputDataLength = ms.Length;

            chartPolicy = null;
            return retVal;

        }


        //For updating embedded charts from Excel to BlackAndWhite
        public static bool ConvertChartToBW(this IChartPolicy chartPolicy, out long outputDataLength, out byte[] outputData, out long metafileBufferLength, out byte[] metafileBuffer, SaveChartAsXMLDelegate saveAsXMLMethod)
        {
            // Replaces the chart's style with the one the current presentation returns for it. It
            // then reinitializes data, updates the policy and recalculates before saving.
            chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(chartPolicy.ChartStyle);
            chartPolicy.InitializeChartData();

            chartPolicy.UpdateChartPolicy();
            chartPolicy.RecalculateChart();
            bool retVal = chartPolicy.SaveChartData(out outputDataLength, out outputData, out metafileBufferLength, out metafileBuffer, saveAsXMLMethod);

            chartPolicy = null;
            return retVal;

        }

        public static bool UpdateChartExcelLink(this IChartPolicy chartPolicy, out long outputDataLength, out byte[] outputData, out long metafileBufferLength, out byte[] metafileBuffer, SaveChartAsXMLDelegate saveAsXMLMethod, IDataLinkProvider linkToExcel)
        {
            // Saving runs only when the Excel link update succeeds. Otherwise the four outputs are
            // set to empty, and the failure is logged under the chart's ToString().
            bool linkUpdateRetVal = chartPolicy.UpdateLinkToExcel(linkToExcel);

            bool retVal = false;
            if (linkUpdateRetVal)
            {
                retVal = chartPolicy.SaveChartData(out outputDataLength, out outputData, out metafileBufferLength, out metafileBuffer, saveAsXMLMethod);
            }
            else
            {
                outputDataLength = 0;
                outputData = null;
                metafileBufferLength = 0;
                metafileBuffer = null;
                Shell.Logger.LogError(chartPolicy.ToString(), "UpdateLinkToExcel Failed");
            }

            chartPolicy = null;

            return linkUpdateRetVal && retVal;
        }

        public static bool UpdateChart(IChartPolicyBase chartPolicy, out long outputDataLength, out byte[] outputData, out long metafileBufferLength, 
            out byte[] metafileBuffer, SaveChartAsXMLDelegate saveAsXMLMethod, bool refreshSettings=true)
        {
            // Setting refreshSettings to false skips the style reload, data initialization and
            // Gantt border refresh. The chart is still updated and recalculated.
            if (refreshSettings)
            {
                chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(chartPolicy.ChartStyle);
                chartPolicy.InitializeChartData();
                // Gantt charts also refresh border colors after their data is initialized.
                if (chartPolicy is SYROREL.Charts.Gantt.GanttChartPolicy)
                    ((SYROREL.Charts.Gantt.GanttChartPolicy)chartPolicy).UpdateBorderColors();
            }

            chartPolicy.UpdateChartPolicy();
            chartPolicy.RecalculateChart();
            bool retVal = SaveChartData(chartPolicy, out outputDataLength, out outputData, out metafileBufferLength, out metafileBuffer, saveAsXMLMethod);

            // Any partial data or metafile bytes from a failed save are discarded, so callers get
            // empty outputs whenever the result is false.
            if (!retVal)
            {
                outputDataLength = 0;
                outputData = null;
                metafileBufferLength = 0;
                metafileBuffer = null;
                Shell.Logger.LogError(chartPolicy.ToString(), "UpdateChart Failed");
            }

            return retVal;
        }

        /// <summary>
        /// Unlike UpdateChart, this does not call UpdateChartPolicy. It also returns
        /// SaveChartData's outputs and result unchanged, without logging.
        /// </summary>
        public static bool ConvertToNewChart(IChartPolicy chartPolicy, out long outputDataLength, out byte[] outputData, out long metafileBufferLength, out byte[] metafileBuffer, SaveChartAsXMLDelegate saveAsXMLMethod)
        {
            chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(chartPolicy.ChartStyle);
            chartPolicy.InitializeChartData();
            chartPolicy.RecalculateChart();
            return SaveChartData(chartPolicy, out outputDataLength, out outputData, out metafileBufferLength, out metafileBuffer, saveAsXMLMethod);
        }
    }
}
