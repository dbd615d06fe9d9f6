using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.XPath;
using Wizard2004;
namespace SYROREL.Charts.Gantt
{
    [Serializable()]
    public class AbsoluteGanttChart : GanttChartPolicy, IAbsoluteDates, IGanttChartPolicy
    {
        public AbsoluteGanttChart()
        {
        }

        public override GeneralizedType GeneralizedType { get { return GeneralizedType.GanttAbsolute; } }
        public override ChartSubTypeEnum ChartType {get{ return ChartSubTypeEnum.AbsoluteGanttChart;} }

        public AbsoluteGanttChart(AbsoluteGanttChart ag): base(ag){
        }

        protected override void GetCellData(DataCell cell, out long cellValue, out string cellText)
        {
            // A missing cell gives value 0, which ValidateDate accepts as empty.
            if (cell == null)
            { cellValue = 0;
              cellText = null;
              return;
            }

            cellValue = 0;
            cellText = cell.Text;
            
            try
            {
                DateTime d;
                // Text that does not parse as a date leaves value 0, so it is treated as empty
                // rather than rejected.
                if (DateTime.TryParse(cell.Value.ToString(), out d))
                    cellValue = d.Ticks;
            }
            catch (Exception)
            {
                cellValue = 0;
            }
        }
        // given a value from the underlying data array for a cell, validate its contents.  Specifically,
        // if the datatype is a date, then the string representing the date will be converted to a DateTime
        protected override bool ValidateDate(long cellValue, out string message)
        {
            message = string.Empty;
            
            // Zero means no date entered and passes validation.
            if (cellValue == 0)    
                return true;

            bool successfulConversion;

            try
            {
                // Ticks outside the DateTime range throw, which is reported as an invalid date.
                DateTime date = new DateTime(cellValue);
                
                // Any date before 1990 is rejected, e.g. 1989-12-31 fails and 1990-01-01 passes.
                if (date.Year < 1990)
                {   successfulConversion = false;
                    message = Resources.Date_Entered_is_before_1990;
                }
                else
                    successfulConversion = true;
            }
            catch
            {
                message = Resources.Invalid_Date;
                successfulConversion = false;
            }
            return successfulConversion;
        }

        public override object Clone()
        {
            return new AbsoluteGanttChart(this);
        }

        public AbsoluteGanttChart(SerializationInfo info, StreamingContext content) : base(info, content)
        {
            // Always throws, so this chart cannot be rebuilt through binary deserialization.
            throw new SerializationException();
        }

        #region post conversion - note the paste is the result of the chart converter
        /// <summary>
        /// Set layout and items from originalChart.
        /// Look for parameters to override relative dates
        /// </summary>
        /// <param name="originalChart">second object can by any chart, but preferrably of sub-type GanttChart</param>
        /// <param name="prm">array of parameter that may contain date override </param>
        /// <returns></returns>
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            base.PostConversion(originalChart, prm);

            IGanttChartPolicy originalGanttChart = originalChart as IGanttChartPolicy;

            // some charts, e.g, HoHF, don't expose resourceAlignments and resourceLabelTitles
            if (originalGanttChart != null)
            {
                // Copies the first two resource title labels and alignments. The source must
                // expose at least two of each, or indexing throws.
                for (int x = 0; x < 2; x++)
                {
                    // Clones the label so later edits to this chart leave the original chart's
                    // label unchanged.
                    resourceTitleLabels[x] = (IWizLabel)originalGanttChart.ResourceTitleLabels[x].Clone();
                    resourcesAlignment[x] = originalGanttChart.GetResourceAlignment(x);
                }
            }

            // Manual shading from the source chart is reset to None rather than carried over.
            if (originalGanttChart != null && originalGanttChart.ShadingType == ShadingTypeEnum.Manual)
                ShadingType = ShadingTypeEnum.None;
            // try to update timeperiod to update new templates and names
            if (originalGanttChart != null && originalGanttChart.Level1.FriendFormatID != IDTimeHeadingEnum.Obsolete)
                Level1 = Settings.Current.GetTimePeriodFormat(originalGanttChart.Level1.FriendFormatID);

            if (originalGanttChart != null && originalGanttChart.Level2.FriendFormatID != IDTimeHeadingEnum.Obsolete)
                Level2 = Settings.Current.GetTimePeriodFormat(originalGanttChart.Level2.FriendFormatID);


            UpdateParentLinks();
            // Counts from midnight today, moved to the nearest working day, unless the caller
            // supplies a DateTime under "todayDefault".
            DateTime todayDefault = DateTime.Now;
            todayDefault = new DateTime(todayDefault.Year,todayDefault.Month,todayDefault.Day,0,0,0,0);
            todayDefault = RelAbsConverter.GetClosestWorkingDay(todayDefault,true);
            // override parameters - allows for unit testing
            // ignore magic strings
            if (prm!=null && prm.ContainsKey(nameof(todayDefault)) && prm[nameof(todayDefault)] is DateTime)
                todayDefault = (DateTime)prm[nameof(todayDefault)];

            // Row 0 holds headings, so conversion starts at row 1.
            for (int row = 1; row < chartDataArray.RowCount; row++)
            {
                // Date data starts at column 6 in value/text pairs. The bound stops before the
                // last column, so every column + 1 exists.
                for (int column = 6; column < chartDataArray.Data.GetUpperBound(1); column += 2)
                {
                    DataCell dc = chartDataArray[row, column];
                    DataCell dcText = chartDataArray[row, column + 1];
                    if (dc != null)
                        RelAbsConverter.ConvertToAbsolute(dc, todayDefault);
                    if (dcText != null)
                        RelAbsConverter.ConvertToAbsolute(dcText, todayDefault);

                }
            }
            // handle date line
            if (originalGanttChart != null && originalGanttChart.DateLine != null)
            {
                // The date line is moved by the same base day as the cells, so it stays in line
                // with the tasks.
                DateTime newDate = RelAbsConverter.ConvertRelativeToAbsolute(todayDefault, originalGanttChart.DateLine.Date.Value);

                dateLine.Date = new WizDateAbsolute(newDate.Ticks,nameof(WizDateAbsolute));

            }
            // update sheet
            if (Session.SpreadSheet != null)
                Session.SpreadSheet.UpdateSpreadSheetFromArray(chartDataArray);


            // Only a colour that is set is copied. A null colour keeps this chart's own
            // background.
            if(originalGanttChart != null && originalGanttChart.Header.BackgroundColor != null)
                this.header.BackgroundColor = new WizColor(originalGanttChart.Header.BackgroundColor);

            return true;



        }
        #endregion
    }
}
