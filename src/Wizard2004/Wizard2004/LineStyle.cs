/*
 * LineStyle holds one selectable line style (index, name, dash style, weight, display order and a
 * GDI style number) together with static helpers that turn colours and widths into GDI+ pens. The
 * upper-case width properties convert fixed HiMetric constants to pixels after dividing by the
 * chart scale factor, while the border and annotation properties read the current settings on
 * every call. GetPen is the pen factory: black-and-white substitution can replace the colour,
 * width and style before the pen is built. Instances sort by DisplayOrderUI and are copied through
 * Clone and the protected copy constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;


namespace Wizard2004
{
    [Serializable()]
	public partial class LineStyle : IComparable, IPaletteItem, ISerializable, ICloneable
	{		
        public static WizardLines WizardLines;
        public static WizardLines WizardBorderLines;

		#region Static members and props

        public const float LINEWIDTHINCREMENT = 0.1f;
        /// <summary>
        /// These widths are in HiMetric units before scaling. Each one is divided by
        /// WizDrawingUtilities.CHART_SCALE_FACTOR and then converted to pixels by the matching
        /// upper-case property below.
        /// </summary>
        public const float Gantt_Chart_Pen_Width = 8.819f;
        public const float Gantt_Timeline_Pen_Width = 100;
        public const float Default_Line_Width = 105.84f;
        public const float Default_AdornmentLine_Width = 70.56f;

		/// <summary>
		/// This is one shared static instance, so any change made to it is seen by every caller
		/// that reads DefaultLineStyle.
		/// </summary>
		public static LineStyle DefaultLineStyle = new LineStyle();

        public static float GANTT_CHART_PEN_WIDTH
        {
            get
            {
                //Changed by 9.0.0
                return Conv.HiMetricsToPixel(Gantt_Chart_Pen_Width / WizDrawingUtilities.CHART_SCALE_FACTOR);    // No units option here anymore, so it is alway pixels
            }
        }
        /// <summary>
        /// Pen width for gantt timeline
        /// </summary>
        public static float GANTT_TIMELINE_PEN_WIDTH
        {
            get
            {
                //Changed by 9.0.0
                return Conv.HiMetricsToPixel(Gantt_Timeline_Pen_Width / WizDrawingUtilities.CHART_SCALE_FACTOR);    // No units option here anymore, so it is alway pixels
            }
        }

        public static float DEFAULT_LINE_WIDTH
        {
            get
            {
                //Changed by 9.0.0
                return Conv.HiMetricsToPixel(Default_Line_Width / WizDrawingUtilities.CHART_SCALE_FACTOR);    // No units option here anymore, so it is alway pixels
            }
        }

        public static float DEFAULT_ADORNMENTLINE_WIDTH
        {
            get
            {
                //Changed by 9.0.0
                return Conv.HiMetricsToPixel(Default_AdornmentLine_Width / WizDrawingUtilities.CHART_SCALE_FACTOR);    // No units option here anymore, so it is alway pixels
            }
        }

        public static float ChartBorderLineWidth
        {
            get
            {
                // This reads Settings.Current on each access, so the result reflects whichever
                // settings object is current at that moment, not at startup.
                return Settings.Current.ChartAppearance.ChartLines.ChartBorder.Width;
            }
        }

        public static DashStyle ChartBorderLineStyle
        {
            get
            {
                return Settings.Current.ChartAppearance.ChartLines.ChartBorder.DashStyle;
            }
        }

        public static float SegmentBorderLineWidth
        {
            get
            {
                return Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Width;
            }
        }

        public static ChartLineStyle AnnotationLineStyle
        {
            get
            {
                // Commented
                // annotationLineStyle is overridden when user changes the one for chart border. 
                // As its description is "THis is default since these are all editable" this should not be an issue.
               
                // Dark color mode substitution for annotation line color
                return (ChartLineStyle) Settings.Current.ChartAppearance.ChartLines.AnnotationLines.GetDarkColorSubstitute();
            }
        }

		#endregion

        #region Methods

        public static float[] DefaultDashPattern() 
        {            
            // A new array is returned on every call, so a pen that receives it cannot alter a
            // shared pattern. GDI+ measures pattern entries as multiples of the pen width: with a
            // 2-pixel pen this gives 14-pixel dashes and 8-pixel gaps.
            return new float[] {7.0f, 4.0f, 7.0f, 4.0f};
        }

        /// <summary>
        /// The dot pattern: 3 on, 3 off.
        /// </summary>
        public static float[] DefaultDotPattern() 
        {            
            return new float[] {3.0f, 3.0f, 3.0f, 3.0f};
        }

        /// <summary>
        /// A stored line width (HiMetric) in points.
        /// </summary>
        public static decimal GetWidthInPoints(float width) 
        {
            // The division is done in float before the cast, so the decimal result carries float
            // rounding rather than exact decimal precision.
            return (decimal)(width / WizDrawingUtilities.HimetricsPerPoint);
        }

        /// <summary>
        /// Only the supportedLines specified in the Wizard Lines style theme sheet are the only valid options. We convert a request for
        /// dot and dash style to the modified dash patterns set with these two styles.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="weight"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static System.Drawing.Pen GetPen(WizColor color, float weight, DashStyle style) 
        {
            // Custom patterns are on by default, so Dash and Dot requests get the longer patterns
            // defined above instead of the built-in GDI+ ones.
            return GetPen(color, weight, style, true);
        }

        public static System.Drawing.Pen GetPen(WizColor color, float weight, DashStyle style, bool useCustomPen) 
        {
            WizColor newColor = color;
            float newWeight = weight;
            DashStyle newStyle = style;

            // When substitution is active, all three inputs come from the colour's black-and-white
            // substitute. The weight and style passed in are then ignored completely.
            if (WizDrawingUtilities.UseBWSubstitution) 
            {                
                newColor = color.SubLineColorBW;
                newWeight = newColor.SubLineWidthBW;
                newStyle = newColor.SubLineStyleBW.DashStyle;
            }
                        
            Pen newPen = new Pen(newColor.Color, newWeight);
            newPen.Alignment = PenAlignment.Center;
            if (useCustomPen) 
            {
                // Only Dash and Dot are remapped. Assigning DashPattern makes GDI+ treat the pen
                // as a custom dash style, and every other style is passed through unchanged.
                switch ((newStyle)) 
                {
                    case DashStyle.Dash:
                        newPen.DashPattern = DefaultDashPattern();
                        break;
                    case DashStyle.Dot:
                        newPen.DashPattern = DefaultDotPattern();
                        break;
                    default:
                        newPen.DashStyle = newStyle;
                        break;
                }
            } 
            else 
            {
                // With custom pens turned off, Dash and Dot use the GDI+ built-in spacing instead.
                newPen.DashStyle = newStyle;
            }
            
            // Flat caps keep each line end and each dash at exactly its stated length, with no
            // extension past the endpoints.
            newPen.SetLineCap(System.Drawing.Drawing2D.LineCap.Flat, System.Drawing.Drawing2D.LineCap.Flat, System.Drawing.Drawing2D.DashCap.Flat);

            // The caller owns the returned Pen and should dispose of it, since Pen holds a GDI+
            // handle.
            return newPen;
        }

		#region Constructors and Disposor

		/// <summary>
		/// This copy constructor backs Clone. It copies fields one by one, and the name string is
		/// shared between copies, which is harmless because strings are immutable.
		/// </summary>
		protected LineStyle(LineStyle lineStyle)
			: base() 
		{
			this.index = lineStyle.index;
			this.dashStyle = lineStyle.dashStyle;
			this.weight = lineStyle.weight;
			this.displayOrderUI = lineStyle.displayOrderUI;
			this.name = lineStyle.name;			
		}

        public LineStyle(SerializationInfo info, StreamingContext content)
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
        {
        }
            
        public bool EqualsTo(object obj)
        {
            return true;
        }
                 
		#endregion

        #endregion

		#region Properties and property related

        /// <summary>
        /// Clones
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Clone builds a new LineStyle through the protected copy constructor, so changing the
            // clone leaves the original untouched.
            return new LineStyle(this);
        }

        private int index;

        public int Index 
        { 
            get 
            {                
                return index;
            } 
            set 
            {                
                index = value;
            } 
        }
        #region Properties

        
        /// <summary>
        /// Method to get dash parameters based on a gdi dash index
        /// </summary>
        /// <param name="syrorelGDINumber"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static bool GetDashStyle(int syrorelGDINumber, out DashStyle style) 
        {
            
            // GDI numbers 2 to 6 map to a style and return true. For example, 4 gives Dot and
            // true. Any other number, such as 0 or 7, gives Solid but returns false, which lets
            // callers tell an unknown number apart from an explicit 2 (Solid, true).
            switch (syrorelGDINumber) {
                case 2:
                    style = DashStyle.Solid;
                    break;
                case 3:
                    style = DashStyle.Dash;
                    break;
                case 4:
                    style = DashStyle.Dot;
                    break;
                case 5:
                    style = DashStyle.DashDot;
                    break;
                case 6:
                    style = DashStyle.DashDotDot;
                    break;
                default:
                    style = DashStyle.Solid;
                    return false;
            }
            return true;
        }       

		private string name;
        
        public string Name 
        { 
            get 
            {                
                return name;
            } 
            set 
            {                
                name = value;
            } 
        }

		private int lineStyleNumberGDI;

        public int LineStyleNumberGDI 
        { 
            get 
            {                
                return lineStyleNumberGDI;
            } 
            set 
            {                
                lineStyleNumberGDI = value;
            } 
        }

		private System.Drawing.Drawing2D.DashStyle dashStyle;
        
        public DashStyle DashStyle 
        { 
            get 
            {                
                return this.dashStyle;
            } 
            set 
            {                
                dashStyle = value;
            } 
        }

		private int displayOrderUI;
        
        public int DisplayOrderUI 
        { 
            get 
            {                
                return displayOrderUI;
            } 
            set 
            {                
                displayOrderUI = value;
            } 
        }

        /// <summary>
        /// A style with no weight set has width 0.
        /// </summary>
        private float weight = 0;

        public float Weight
        {
            get
            {
                return weight;
            }
            set
            {
                weight = value;
            }
        }

        #endregion

        #endregion // Properties and property related

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Ordering uses only DisplayOrderUI. For example, orders 3 and 1 compare as positive,
            // so the style with order 1 sorts first.
            if (obj is LineStyle)
            {
                LineStyle other = (LineStyle)obj;

                return this.displayOrderUI.CompareTo(other.displayOrderUI);
            }
            // Null or any other type compares as equal (0), so in a mixed list these entries are
            // treated as ties rather than raising an error.
            return 0;
        }

        #endregion
    }
}
