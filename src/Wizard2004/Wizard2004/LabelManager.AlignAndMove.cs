using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

#if !WPF

namespace Wizard2004
{
	public abstract partial class LabelManager : ILabelManager, System.ICloneable
	{
		/// <summary>
		/// Spaces the target label from the anchor label
		/// </summary>
		/// <param name="anchor">Label the space is measured from</param>
		/// <param name="target">Label to move</param>
		/// <param name="type">HorizontalSP or VerticalSP</param>
		/// <param name="space">Space between labels.</param>
		protected static void SpaceLabels( IWizLabel anchor, IWizLabel target, AlignTypeEnum type, float space, IChartPolicy chart )
		{
			if( anchor.Parent is Legend.LegendItem || target.Parent is Legend.LegendItem )
				return;

			RectangleF r = anchor.LabelRect;

			if( type == AlignTypeEnum.HorizontalSP )
				MoveLabel( target, GetModifiedLocation( new PointF( r.Right + space - target.LabelRect.Left, 0 ), target ), chart, true );
			else if( type == AlignTypeEnum.VerticalSP )
				MoveLabel( target, GetModifiedLocation( new PointF( 0, ( r.Bottom + space ) - target.LabelRect.Top ), target ), chart, true );
		}

		/// <summary>
		/// Aligns the labels with set type.
		/// </summary>
		/// <param name="type">Aligment type to set.</param>
		/// <param name="chart">Chart used in this LabelManager session.</param>
		public static void AlignSelected( AlignTypeEnum type, IChartPolicy chart )
		{
			if( selectedLabels.Count < 2 )
				return;

			IWizLabel anchor = GetAnchor( type, chart );

			if( anchor == null )
				return;

			foreach( IWizLabel label in selectedLabels )
				AlignLabel( anchor, label, type, chart );
		}

		/// <summary>
		/// Aligns the target label with the anchor label.
		/// </summary>
		/// <param name="type">Aligment type to set.</param>
		/// <param name="chart">Chart used in this LabelManager session.</param>
		private static void AlignLabel( IWizLabel anchor, IWizLabel target, AlignTypeEnum type, IChartPolicy chart )
		{
			PointF pt = new PointF( 0, 0 );

			if( anchor.Parent is Legend.LegendItem || target.Parent is Legend.LegendItem )
			{
				// Labels in legends are not aligned relative to each other
				return;
			}

			switch (type)
			{
				case AlignTypeEnum.Left:
					pt.X = anchor.LabelRect.Left - target.LabelRect.Left;
					break;
				case AlignTypeEnum.Right:
					pt.X = anchor.LabelRect.Right - target.LabelRect.Right;
					break;
				case AlignTypeEnum.Top:
					pt.Y = anchor.LabelRect.Top - target.LabelRect.Top;
					break;
				case AlignTypeEnum.Bottom:
					pt.Y = anchor.LabelRect.Bottom - target.LabelRect.Bottom;
					break;
				case AlignTypeEnum.Centers:
					pt.X = WizDrawingUtilities.CenterOfRectangle( anchor.LabelRect ).X - WizDrawingUtilities.CenterOfRectangle( target.LabelRect ).X;
					break;
				case AlignTypeEnum.Middles:
					pt.Y = WizDrawingUtilities.CenterOfRectangle( anchor.LabelRect ).Y - WizDrawingUtilities.CenterOfRectangle( target.LabelRect ).Y;
					break;
			}

			MoveLabel( target, GetModifiedLocation( pt, target ), chart, true );
		}

		/// <summary>
		/// Returns the modified location of label taking relative location into account
		/// </summary>
		/// <param name="pt">Relative distance between label and target</param>
		/// <param name="label">Label whose coordinates are to be modified</param>
		/// <returns></returns>
		private static System.Drawing.PointF GetModifiedLocation( System.Drawing.PointF pt, IWizLabel label )
		{
			if( Math.Abs( pt.X ) >= 0.01 || Math.Abs( pt.Y ) >= 0.01 )
				pt = new PointF( label.Location.X + pt.X, label.Location.Y + pt.Y );
			else
				pt = label.Location;

			return pt;
		}

		/// <summary>
		/// Move a label to a new location
		/// </summary>
		/// <param name="label"></param>
		/// <param name="location"></param>
		/// <param name="chart"></param>
		/// <param name="recalculateChartLables"></param>
		public static void MoveLabel( IWizLabel label, PointF location, IChartPolicy chart, bool recalculateChartLables = true )
		{
			if( label.Location != location )
			{
				if( ValidLabelLocationToMove( location, label, chart.ChartLayout.ChartRect ) )
				{
					label.Move( location );

					PointF pt = WizLabel.CreateColorLocationPoint(label.LabelRect);
					chart.UpdateLabelColorAtLocation(pt, label);

					if( recalculateChartLables )
						chart.LabelManager.OnLabelsChanged();
				}
			}
		}

		/// <summary>
		/// Check if labels are not out of chart region
		/// </summary>
		/// <param name="pt">label coordinates</param>
		/// <param name="label">Current Label</param>
		/// <param name="container">Container in which to place label</param>
		/// <returns></returns>
		public static bool ValidLabelLocation( PointF pt, IWizLabel label, RectangleF container )
		{
			return container.Contains( new RectangleF( pt, label.Size ) );
		}

		/// <summary>
		/// Check if label is at least partially positioned in chart region
		/// </summary>
		/// <param name="pt">label coordinates</param>
		/// <param name="label">Current Label</param>
		/// <param name="container">Container in which to place label</param>
		/// <returns></returns>
		public static bool ValidLabelLocationToMove( PointF pt, IWizLabel label, RectangleF container )
		{
			return container.IntersectsWith( new RectangleF( pt, label.Size ) );
		}

		/// <summary>
		/// Gets the row of labels the label is in.
		/// </summary>
		/// <param name="groups"></param>
		/// <param name="label">return the row of labels the label is in.</param>
		/// <returns></returns>
		protected static ArrayList GetLabelsGroup( ArrayList groups, IWizLabel label )
		{
			IWizLabel wizLabel;
			for ( int i = 0; i < groups.Count; i++ )
			{
				ArrayList labels = (ArrayList)groups[ i ];

				for( int j = 0; j < labels.Count; j++ )
				{
					wizLabel = (IWizLabel)labels[ j ];

					if( wizLabel.Parent is ISegment && ( (ISegment)wizLabel.Parent ).RowIndex == ( (ISegment)label.Parent ).RowIndex
						&& ( (ISegment)wizLabel.Parent ).ColumnIndex == ( (ISegment)label.Parent ).ColumnIndex )
					{
						return (ArrayList)groups[ i ];
					}
				}
			}

			return null;
		}

        protected virtual void RelocateLabels()
        {
            try
            {
                RelocateChartLabels();

                if( chart is IAverageLines )
                    LocateAverageLinesLabels();

                if( chart is IVerticalLines )
                    LocateVerticalLinesLabels();
            }
            catch( Exception ex )
            {
                ShowFitTestErrorMessage( ex, "Error relocating labels." );
            }
        }

        public virtual void CalculateLabels()
        {
            CalculateChartLabels();
            allLabels = GetAllLabels();
        }

        public bool AdjustLeftInnerMargin()
		{
			try
			{
				int fontPointMax = chart.LabelsLocked ? chart.MaximumFontPoint : chart.FitTestMaximumFontSize;

                float leftLabelRectPosition = ext.IsVertical(chart.ChartOrientation) ? GetLeftmostLabelPositionForVerticalChart(fontPointMax) : GetLeftmostLabelPositionForHorizontalChart(fontPointMax);

				if( !float.IsNaN( leftLabelRectPosition ) )
				{
					ResizeLine leftLine = chart.ChartLayout.MarginLines[ ResizeLineEnum.LeftMargin ] as ResizeLine;
					if( !leftLine.Visible )
						leftLine.PercentValue = 0;

					float factor = chart.ChartLayout.ChartSize.Width * 0.001f;
					
					if( chart.ChartLayout.LeftInnerMarginChartValue != ( ( leftLine.Visible ? chart.ChartLayout.LeftOuterMarginChartValue : 0 ) + ( chart.ChartLayout.LeftInnerMarginChartValue - leftLabelRectPosition ) + factor ) )
					{
						chart.ChartLayout.LeftInnerMarginChartValue = ( ( leftLine.Visible ? chart.ChartLayout.LeftOuterMarginChartValue : 0 ) + ( chart.ChartLayout.LeftInnerMarginChartValue - leftLabelRectPosition ) + factor );
						return true;
					}
				}
			}
			catch( Exception ex )
			{
				ShowFitTestErrorMessage( ex, "Error adjusting inner margins.4" );
				return false;
			}

			return false;
		}

		/// <summary>
		/// Gets the left label position for vertical chart
		/// </summary>
		/// <returns></returns>
		protected float GetLeftmostLabelPositionForVerticalChart( int fontPointMax )
		{
            ILinearYAxis linearYAxisChart = chart as ILinearYAxis;
            LinearAxis axis = linearYAxisChart != null ? linearYAxisChart.YAxis : null;

			if( axis != null )
			{
				if( axis.Visible )
				{
					#region look in tickmark list
                    IEnumerable<IWizLabel> labels = from tick in axis.TickMarks where tick.Label != null select tick.Label;

					if( labels.Count() > 0 )
					{
                        return GetLeftmostPosition(labels, fontPointMax);
					}
					else if( !axis.AreTickMarksHidden )
					{
                        return axis.StartPoint.X - 107.595f;
					}
					#endregion
				}
				
				if( !axis.Visible || axis.IsLineHidden )
				{
                    return axis.StartPoint.X;
				}
				
                return axis.StartPoint.X - Conv.PointToHimetrics( axis.AxisLineStyle.Width.Value ) / 2;
			}
			return float.NaN;
		}

		/// <summary>
		/// Gets the leftmost label position for horizontal charts
		/// </summary>
		/// <returns></returns>
		protected float GetLeftmostLabelPositionForHorizontalChart( int fontPointMax )
		{
            IBarChartPolicy chartPolicy = chart as IBarChartPolicy;
            ICategoricalXAxis categoricalChart = chart as ICategoricalXAxis;
            Axis axis = categoricalChart != null ? categoricalChart.XAxis : null;
            if (axis != null)
            {
                if (axis.Visible)
                {
                    IEnumerable<IWizLabel> labels = from bar in chartPolicy.BarsDisplayOrder.OfType<IBarLabel>()
                                                    where bar.IncludeBarLabel
                                                    select bar.Label;
                    if (labels.Count() > 0)
                    {
                        return GetLeftmostPosition(labels, fontPointMax);
                    }
                }
                if (!axis.Visible || axis.IsLineHidden)
                {
                    return axis.StartPoint.X;
                }

                return axis.StartPoint.X - Conv.PointToHimetrics(axis.AxisLineStyle.Width.Value) / 2;
            }
            return float.NaN;
		}

		/// <summary>
		/// Gets the leftmost position in the list of labels.
		/// </summary>
		/// <param name="labels"></param>
		/// <returns></returns>
		protected float GetLeftmostPosition( IEnumerable<IWizLabel> labels, int fontPointMax )
		{
			float leftmostPosition = float.MaxValue;
			foreach( IWizLabel label in labels )
			{
				IWizLabel clonedLabel = (IWizLabel)label.Clone();

				if( clonedLabel.Status != LabelStatusEnum.Edited && clonedLabel.Status != LabelStatusEnum.Resized )
				{
                    clonedLabel.WordWrapManual = false;
					clonedLabel.WordWrap = false;
                    clonedLabel.FitInRange( fontPointMax );
				}

				leftmostPosition = Math.Min( leftmostPosition, clonedLabel.LabelRect.Left );
			}

			return leftmostPosition;
		}

		public virtual int FitTestLabels()
		{
			try
			{
				lock( Session.MetafileGraphics.Graphics )
				{
					int fontPointMax;
					int fontPointMin;

					if( chart.LabelsLocked )
					{
						// Locked labels
						fontPointMax = chart.MaximumFontPoint;
						fontPointMin = Math.Max( chart.FitTestMinimumFontSize, fontPointMax - chart.FitTestFontSizeSpread );
						if( fontPointMin > fontPointMax )
							fontPointMin = fontPointMax;

						PerformFitTest( fontPointMax, fontPointMin, chart.FitTestFontSizeDecrement, chart.FitTestSmartPlaceMinimumFontSize, chart.FitTestQuotient );
					}
					else
					{
						fontPointMax = chart.FitTestMaximumFontSize;
						fontPointMin = Math.Max( chart.FitTestMinimumFontSize, fontPointMax - chart.FitTestFontSizeSpread );

						// keep reducing tolerance and retrying until threshold
						while ( fontPointMin >= chart.FitTestMinimumFontSize )
						{
							if ( PerformFitTest( fontPointMax, fontPointMin, chart.FitTestFontSizeDecrement, 
								chart.FitTestSmartPlaceMinimumFontSize, chart.FitTestQuotient ) || fontPointMin == chart.FitTestMinimumFontSize )
								break;

							fontPointMax--;
							fontPointMin = Math.Max( chart.FitTestMinimumFontSize, fontPointMax - chart.FitTestFontSizeSpread );
						}
					}

					chart.MaximumFontPoint = fontPointMax;

					DebugControl.performanceMonitor.StartWatch( "RelocateLabels" );
					RelocateLabels();
					DebugControl.performanceMonitor.StopWatchAndLog( "RelocateLabels" );


					// For remaining smart placed labels get them to the max size 
					//and move them to the nearest possible location
                    SmartPlaceSmartPlacedLabels(allLabels);
                    PlaceRemainingLabels();
                    RestoreMinimumSizeLabels(allLabels);

					if( chart is ILegend )
						FitTestLegend( true );

					UpdateLabelManager( true );

					return fontPointMax;
				}
			}
			catch( Exception ex )
			{
				ShowFitTestErrorMessage( ex, "Error occurred while doing Automatic Fit Test.3" );
				return (int)WizLabel.DefaultFontSize;
			}
		}

		/// <summary>
		/// Restore the hidden labels to minimum font size
		/// </summary>
		/// <param name="allLabels"></param>
		private static void RestoreMinimumSizeLabels(System.Collections.ArrayList allLabels)
		{
			try
			{
				foreach( IWizLabel label in allLabels )
				{
                    if (!label.IsPlaced && label.Visible && !label.IsConvertible && !label.IsTextChanged && !label.IsUserModified)
                    {
                        label.Restore();
                    }
				}
			}
			catch( Exception ex )
			{
				Shell.SysMessage.DisplayErrorMessage( ex );
			}
		}

		/// <summary>
		/// Shows the fit test error message.
		/// </summary>
		/// <param name="ex"></param>
		protected static void ShowFitTestErrorMessage( Exception ex, string message )
		{
			Shell.Logger.LogError( "Label Session: ", ex );
			StringBuilder sb = new StringBuilder( "Label Session: " ).Append( message );
			sb.Append( "\n\nPlease contact support at " ).Append( "bugs@support.example" );
			Shell.SysMessage.DisplayErrorMessage( sb.ToString() );
		}
	}
}

#endif
