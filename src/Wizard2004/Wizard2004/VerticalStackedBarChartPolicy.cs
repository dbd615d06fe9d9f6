/*
 * Draws a stacked vertical bar chart with an ordinary linear Y axis instead of a 100% one. It
 * reuses the hundred-percent stacked policy for the bars and adds net line series.
 * GetSeriesForDisplay refreshes the series and sorts them into a display list, a net line list and
 * the Other series. CalculateChartPicture then computes net lines after the base calculation, and
 * the drawing overrides paint net lines and their labels after the base output. HitTestSegments
 * gives net lines first claim on a click, and the includeNetLineValues flag is persisted, restored
 * and compared by name.
 */
using System;
using System.Drawing;

namespace Wizard2004
{
	using System.Collections;

	[Serializable]	
	public class VerticalStackedBarChartPolicy : HundredPctStackedBarChartPolicy, IHideShowBars, IBarChartPolicy, ISeriesAsNetLine, IBarComparisonLines, IGrowthLines, ISupportAutomaticAnnotation
	{
		/// <summary>
		/// A new chart with its own (not 100%) Y axis.
		/// </summary>
		public VerticalStackedBarChartPolicy()
		{
			// Replaces the base axis with the non-percentage linear Y axis built by DefaultYAxis.
			yAxis = DefaultYAxis();
		}

		/// <summary>
		/// A chart read back: its net line values.
		/// </summary>
		protected VerticalStackedBarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		    // Must match the key written in GetObjectData.
		    includeNetLineValues = info.GetBoolean("includeNetLineValues");
		}

		#region ctor
        public static LinearAxis DefaultYAxis()
        {
            var retval = new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis);
            // Marks the new axis as having series assigned.
            retval.HasSeriesAssigned = true;

            return retval;
        }

		/// <summary>
		/// Used by Clone; adds no copying of its own beyond the base constructor.
		/// </summary>
		protected VerticalStackedBarChartPolicy(VerticalStackedBarChartPolicy cp) : base(cp)
		{
		}

		#endregion

		#region properties - inherited
		public override GeneralizedType		GeneralizedType					{get{return Wizard2004.GeneralizedType.BAR; } }
		#endregion

		#region properties - defaulted
		#endregion

		#region properties - internal - persisted
		#endregion

		#region properties - internal - not persisted
		#endregion

		#region Serialization
		#region Public methods
		// This method is called when the object is serialized.
		// The info parameter is the collection containing the data to be serialized.The content parameter describes the source of the serialized stream. 
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);
				info.AddValue(VersionLBL, 0);
				info.AddValue("includeNetLineValues", includeNetLineValues);
			}
			catch(System.Runtime.Serialization.SerializationException err)
			{
				throw err;
			}
		}
		#endregion
		#endregion

		#region Equality
		public override bool EqualsTo(Object obj)
		{
			VerticalStackedBarChartPolicy cp;
			using (EqLogger log = new EqLogger(typeof(VerticalStackedBarChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				cp = obj as VerticalStackedBarChartPolicy;
				// Compares the net line flag by the same name used for serialization.
				EqLogger.Log("includeNetLineValues", includeNetLineValues, cp.includeNetLineValues);
			}

			return EqLogger.LastResult;
		}
		#endregion

        public bool SupportAutomaticAnnotation()
        {
            return true;
        }

        public override object Clone()
        {
            return new VerticalStackedBarChartPolicy(this);
        }

        public override ISelectable HitTestSegments(PointF pt)
        {
            var found = false;
            
            // A line series at the head of the selection makes net lines the only candidates.
            if (selectedSegments.Count > 0 && selectedSegments[0] is LineSeries)
                found = true;

            // Net lines are tried when nothing is selected or a line is selected. For example,
            // with an empty selection a click on a net line returns it, and a miss falls through
            // to the base bar test.
            if (selectedSegments.Count == 0 || found)
            {
                var hit = (ISelectable)WizDrawingUtilities.HitTestObjects(pt, netLineSeries);

                if (hit != null)
                {
                    return hit;
                }
            }

            // With a line selected and no net line hit, null is returned rather than testing the
            // bars.
            if (found)
                return null;

            return base.HitTestSegments(pt);
        }

		#region drawing


		protected override void DrawChartObjects(Graphics g)
		{
			base.DrawChartObjects(g);
			// Drawn after the bars, so the net lines paint over them.
			DrawNetLineSeries(g);
		}

		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			base.DrawLabels(g, labelsToDraw);

			// Net line labels follow the base labels, so they paint over them.
			DrawNetLineLabels(g, labelsToDraw);
		}

        public override void CalculateChartPicture()
        {
            base.CalculateChartPicture();
            // The base calculation runs first, then the net lines.
            CalculateNetLines();
        }
        #endregion

        #region calculations
        public override void GetSeriesForDisplay()
        {
            //get the lists of series, plus the data rows
            seriesDisplayOrder = new ArrayList();

            // Both lists are rebuilt on every call, so series from an earlier call do not linger.
            netLineSeries = new ArrayList();

            other = null;

            foreach (ISeries iSeries in series.Values)
            {
                // Each series is refreshed before its data is checked. Only series with drawable
                // data enter the display list, and net line series go into both lists.
                iSeries.RefreshSeriesData();
                if (iSeries.HasDrawableData())
                {
                    seriesDisplayOrder.Add(iSeries);

                    if (iSeries is NetLineSeries)
                    {
                        netLineSeries.Add(iSeries);
                    }
                }
                // The Other series is picked up even when it has nothing to draw; with several,
                // the last one wins.
                if (iSeries is OtherSeries)
                {
                    other = (OtherSeries) iSeries;
                }
            }

            //so we get "Other" displayed on top
            UpdateOtherSeries(other);

            // Reversing after UpdateOtherSeries fixes the final display order.
            seriesDisplayOrder.Reverse();

            // The horizontal data table is shown only when BarChartUtilities finds a data row.
            chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
        }

        #endregion
    }
}
