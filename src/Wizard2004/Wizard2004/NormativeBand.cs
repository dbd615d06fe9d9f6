/*
 * Fits and draws a normative band around a least-squares line of Y on log10 X, using the bubble
 * series that opt in. CanDisplay and Calculate both read each series' IncludeInNormativeBand flag.
 * Calculate sets slope, intercept and width, and either method may clear visible. Draw fills the
 * area between the lines held in Line1 and Line2 and strokes them, but only while visible is set.
 * Serialization and EqualsTo treat an automatic band as defined by its flag alone.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable]
	public partial class NormativeBand : ISerializable, ICloneable
	{
		protected bool visible;
		protected bool automatic;
		protected double slope;
		protected double intercept;
		protected double width;
		protected WizLine line1;
		protected WizLine line2;

		/// <summary>
		/// Writes format version 1. For an automatic band only the flag is written, so slope,
		/// intercept, width and visibility have to be recomputed from the series after loading.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			info.AddValue( "Version", 1 );

			info.AddValue( "automatic", automatic );

			if ( !automatic )
			{
				info.AddValue( "slope", slope );
				info.AddValue( "intercept", intercept );
				info.AddValue( "width", width );
				info.AddValue( "visible", visible );
			}
		}

		/// <summary>
		/// Mirrors GetObjectData: for automatic bands only the flag is compared, so differing
		/// computed parameters still count as equal. The result is read from EqLogger.LastResult
		/// after the logging scope closes.
		/// </summary>
		public bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(NormativeBand)))
			{
				NormativeBand b = obj as NormativeBand;

				EqLogger.Log("automatic", this.automatic, b.automatic);

				if (!automatic)
				{
					EqLogger.Log("slope", this.slope, b.slope);
					EqLogger.Log("intercept", this.intercept, b.intercept);
					EqLogger.Log("width", this.width, b.width);
					EqLogger.Log("visible", this.visible, b.visible);
				}
			}

			return EqLogger.LastResult;
		}

		public object Clone()
		{
			return new NormativeBand( this );
		}

		public WizLine Line1
		{
			get{ return line1; }
			set{ line1 = value; }
		}

		public WizLine Line2
		{
			get{ return line2; }
			set{ line2 = value; }
		}

		public bool Visible
		{
			get{ return visible; }
			set{ visible = value; }
		}

		public bool Automatic
		{
			get{ return automatic; }
			set{ automatic = value; }
		}

		public double Slope
		{
			get{ return slope; }
			set{ slope = value; }
		}

		public double Intercept
		{
			get{ return intercept; }
			set{ intercept = value; }
		}

		public double Width
		{
			get { return width; }
			set { width = value; }
		}

		/// <summary>
		/// Two included series are needed, since the fit and the n - 1 deviation in Calculate need
		/// two points. The answer is also stored in visible.
		/// </summary>
		public bool CanDisplay(ArrayList visibleSeries)
		{
			// Determine the number of participating series
			int count = 0;
			foreach (BubbleSeries line in visibleSeries)
			{
				if (line.IncludeInNormativeBand)
					count++;
			}

			visible = ( count >= 2 );

			return visible;
		}

		/// <summary>
		/// For x = 10 and 100 with y = 1 and 3, lx is 1 and 2. Covariance is then 0.5 and variance
		/// 0.25, so slope is 2 and intercept is 2 - 2 * 1.5 = -1. Width is 0 because both points
		/// lie on the line.
		/// </summary>
		public void Calculate( ArrayList visibleSeries )
		{
			//Recalculate parameters for new normative band calculated based on data series
			double sum = 0;
			double y = 0;
			double sumsq = 0;
			double sumlogx = 0;
			double sumlogxy = 0;
			double lx;
			double ly;
			double count = 0;
			double firstlx = 0;
			bool varied = false;

			foreach( BubbleSeries line in visibleSeries )
			{
				if ( !line.IncludeInNormativeBand )
					continue;

				lx = Math.Log10( line.XValue );
				ly = line.YValue; 
				sum += lx;
				sumlogx += Math.Pow( lx, 2 );
				y += ly;
				sumsq += Math.Pow( ly, 2 );
				sumlogxy += lx * ly;
				if ( count == 0 )
					firstlx = lx;
				else if ( lx != firstlx )
					varied = true;
				count++;
			}

			// The variance of log x is zero when every participating log x is the same, for
			// example x = 10 and 10, which would divide by zero in the slope.
			if( !varied )
			{
				visible = false;
				return;
			}

			// Reaching here means at least two points with different log x, so count is at least 2
			// and count - 1 below is nonzero.
			double mean_x = sum / count;  
			double mean_y = y / count;  
			double mean_xy = sumlogxy / count;
			double sumx2 = sumlogx / count;

			// Covariance and variance are computed as E[xy] - E[x]E[y] and E[x²] - E[x]².
			double sumxysqr = mean_xy - ( mean_x * mean_y );
			double sumxsqr = sumx2 - Math.Pow( mean_x, 2 );
			slope = sumxysqr / sumxsqr;
			intercept = mean_y - slope * mean_x; 

			double res = 0;
			foreach( BubbleSeries bs in visibleSeries )
			{
				if (!bs.IncludeInNormativeBand)
					continue;

				res += Math.Pow((bs.YValue - (slope * Math.Log10(bs.XValue) + intercept)), 2);
			}
			// Width is the standard deviation of the residuals, with n - 1 in the denominator.
			width = Math.Sqrt( res / ( count - 1 ) );

		}

		public void Draw( Graphics g, WizLineStyle style, WizColor pathColor )
		{
			try
			{
				if( Visible )
				{
					//Draw only as much as needed
					//Draw by creating a path of the area for the normative band
					//Then draw in the correct color
					//1st path is where line 1 is
					//2nd path is where line 2 is.

					GraphicsPath path = new GraphicsPath();
					// The outline runs along line1, over a corner beyond the right ends, back
					// along line2, then over a corner beyond the left ends. This lets the fill
					// cover the area between the lines even when their ends do not line up.
					path.AddLine(line1.StartPoint, line1.EndPoint);

					// X is the further right end. If line1's start Y is smaller than its end Y, Y
					// is the larger end Y, else the smaller. For line1 (0,10)-(100,50) and line2
					// (0,20)-(90,60) the corner is (100,60).
					PointF point = new PointF
					(
						line1.EndPoint.X > line2.EndPoint.X ? line1.EndPoint.X : line2.EndPoint.X,
						line1.StartPoint.Y < line1.EndPoint.Y ? line1.EndPoint.Y > line2.EndPoint.Y ? line1.EndPoint.Y : line2.EndPoint.Y : line1.EndPoint.Y < line2.EndPoint.Y ? line1.EndPoint.Y : line2.EndPoint.Y
					);					
	
					path.AddLine(line1.EndPoint, point);
					path.AddLine(point, line2.EndPoint);
					path.AddLine(line2.EndPoint, line2.StartPoint);


					// The same choice is made at the left ends, with the Y comparison reversed;
					// the example above gives corner (0,10).
					point = new PointF
					(
						line1.StartPoint.X < line2.StartPoint.X ? line1.StartPoint.X : line2.StartPoint.X,
						line1.StartPoint.Y < line1.EndPoint.Y ? line1.StartPoint.Y < line2.StartPoint.Y ? line1.StartPoint.Y : line2.StartPoint.Y : line1.StartPoint.Y > line2.StartPoint.Y ? line1.StartPoint.Y : line2.StartPoint.Y
					);

					path.AddLine(line2.StartPoint, point);
					path.AddLine(point, line1.StartPoint);

					//Path needs brush not a pen
					using( Brush brush = pathColor.GetBrush() )
						WizDrawingUtilities.FillPath ( g, brush, path );

					using( Pen pen = style.GetPen() )
					{
						// Flat caps end both strokes exactly at their endpoints.
						pen.SetLineCap( LineCap.Flat, LineCap.Flat, DashCap.Flat );

						line1.Draw( g, pen );
						line2.Draw( g, pen );
					}
				}
			}
			catch( Exception e )
			{
				// Drawing failures are reported here rather than thrown to the caller.
				WizDrawingUtilities.DrawingError( e );
			}
		}
	}
}
