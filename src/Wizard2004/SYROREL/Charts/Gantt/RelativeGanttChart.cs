/*
 * A Gantt chart policy that shows dates as working-day offsets instead of calendar dates. Most of
 * its work happens in PostConversion, which runs on a chart converted from another one. It copies
 * resource labels, alignment, time-level formats, shading and header color from the original
 * Gantt. It then finds the earliest date in the data, moves it to a working day, and rewrites date
 * cells and the date line as offsets through RelAbsConverter. Finally it pushes the data back to
 * the spreadsheet. GetCellData and ValidateDate read cell values as integers and cap them at
 * MAX_CHART_DATE.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace SYROREL.Charts.Gantt
{
	[Serializable]
	public class RelativeGanttChart : GanttChartPolicy, IRelativeDates, IGanttChartPolicy
	{
		public RelativeGanttChart()
		{
		}

		public override GeneralizedType GeneralizedType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)] get
			{
				return GeneralizedType.Gantt;
			}
		}

		public override ChartSubTypeEnum ChartType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)] get
			{
				return ChartSubTypeEnum.RelativeGanttChart;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RelativeGanttChart(RelativeGanttChart rg)
            : base(rg)
		{

		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public RelativeGanttChart(SerializationInfo info, StreamingContext content)
            : base(info, content)
		{
			// The base deserialization runs first, and then this constructor always throws.
			throw new SerializationException();
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(RelativeGanttChart)))
			{
				// The base class does the comparison inside an EqLogger scope, and the value
				// returned is EqLogger.LastResult read after that scope has closed.
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new RelativeGanttChart(this);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
			base.PostConversion(originalChart, prm);

			IGanttChartPolicy originalGantt = originalChart as IGanttChartPolicy;
			if (originalGantt != null)
			{
				// Two resource title labels and alignments are copied, at indices 0 and 1. The
				// labels are cloned rather than shared with the original.
				for (int i = 0; i < 2; i++)
				{
					resourceTitleLabels[i] = (IWizLabel)originalGantt.ResourceTitleLabels[i].Clone();
					resourcesAlignment[i] = originalGantt.GetResourceAlignment(i);
				}
			}


			// settings.
			if (originalGantt != null && originalGantt.ShadingType == ShadingTypeEnum.Manual)
			{
				// Only Manual shading is reset, to None. Other shading types are kept as set by
				// the base conversion.
				ShadingType = ShadingTypeEnum.None;
			}

			// level 1.
			if (originalGantt != null && originalGantt.Level1.FriendFormatID != IDTimeHeadingEnum.Obsolete)
			{
				// Each level format is looked up again in the settings by the original's format
				// ID. This is skipped when the ID is Obsolete.
				Level1 = Settings.Current.GetTimePeriodFormat(originalGantt.Level1.FriendFormatID);
			}

			// level 2.
			if (originalGantt != null && originalGantt.Level2.FriendFormatID != IDTimeHeadingEnum.Obsolete)
			{
				Level2 = Settings.Current.GetTimePeriodFormat(originalGantt.Level2.FriendFormatID);
			}

			// update parent links.
			UpdateParentLinks();

			// Convert absolute days to relative.
			DateTime minDt = DateTime.MaxValue;

			// Every cell of the whole array is scanned for DateTime values to find the earliest
			// one. If there are none, minDt stays DateTime.MaxValue.
			DataCell[,] d = ChartDataArray.Data;
			int rowUp = d.GetUpperBound(0);
			int colUp = d.GetUpperBound(1);
			for (int r = d.GetLowerBound(0); r <= rowUp; r++)
			{
				for (int c = d.GetLowerBound(1); c <= colUp; c++)
				{
					DataCell cell = d[r, c];
					if (cell != null)
					{
						if (cell.Value is DateTime)
						{
							if ((DateTime)cell.Value < minDt)
							{
								minDt = (DateTime)cell.Value;
							}
						}
					}
				}
			}

			// Если первый день выходной.
			minDt = RelAbsConverter.GetClosestWorkingDay(minDt, true);

			// Конвертация в относительные.
			for (int r = 1; r < chartDataArray.RowCount; r++)
			{
				// The bound lets the final pair end at the last column, so every pair is converted.
				for (int c = 6; c < chartDataArray.Data.GetUpperBound(1); c += 2)
				{
					// Date columns come in pairs from column 6 onward, starting at row 1. Both
					// cells of a pair use the same minDt, and cells that do not hold a DateTime
					// are skipped inside ConvertToRelative.
					DataCell cell = chartDataArray[r, c];
					DataCell cell2 = chartDataArray[r, c + 1];
					if (cell != null)
					{
						cell.ConvertToRelative(minDt, true);
					}
					if (cell2 != null)
					{
						cell2.ConvertToRelative(minDt, true);
					}
				}
			}

			if (dateLine != null && originalGantt != null)
			{
				// Пересчет в относительное для DateLine.
				long dtl = RelAbsConverter.ConvertAbsoluteToRelative(minDt, RelAbsConverter.GetClosestWorkingDay(new DateTime(originalGantt.DateLine.Date.Value), true));
				// The original date line value is read as ticks. A date line earlier than minDt
				// gives a negative offset, which is clamped to day 0.
				if (dtl < 0)
				{
					dtl = 0;
				}
				dateLine.Date = new WizDateRelative(dtl);
			}

			// Относительные в электронную таблицу.
			if (Session.SpreadSheet != null)
			{
				// The spreadsheet is refreshed only when one is open.
				Session.SpreadSheet.UpdateSpreadSheetFromArray(chartDataArray);
			}

			// header.
			if (originalGantt != null && originalGantt.Header.BackgroundColor != null)
			{
				header.BackgroundColor = new WizColor(originalGantt.Header.BackgroundColor);
			}

			// Returns true whatever the base PostConversion call returned.
			return true;
		}

		#region Methods

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override void GetCellData(DataCell cell, out long cellValue, out string cellText)
		{
			if (cell != null)
			{
				cellText = cell.Text;
			}
			else
			{
				cellText = null;
			}

			try
			{
				// A null cell throws here when Value is read, and that is caught along with any
				// value Convert.ToInt64 cannot convert, so both give 0.
				cellValue = Convert.ToInt64(cell.Value);
			}
			catch (Exception)
			{
				cellValue = 0;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override bool ValidateDate(long cellValue, out string message)
		{
			// Only the upper bound is checked here. For example, 10000 passes and 10001 fails with
			// the formatted message.
			if (cellValue > RelativeGanttChart.MAX_CHART_DATE)
			{
				message = string.Format(Resources.Relative_Chart_is_restricted_t, RelativeGanttChart.MAX_CHART_DATE);
				return false;
			}
			else
			{
				message = string.Empty;
				return true;
			}
		}

		#endregion

        /// <summary>
        /// The largest relative day number that ValidateDate accepts.
        /// </summary>
        private const long MAX_CHART_DATE = 10000;
        private const long MIN_CHART_DATE = 1;
	}
}
