/*
 * Represents one pie slice on top of the bar series base class: it holds the slice value, turns it
 * into a sweep angle and wedge path, fills and borders that wedge, hit-tests points against it and
 * builds its label text from name, value and percentage. CalculateSeriesShape creates the path, so
 * it has to run before Draw, DrawBorder, DrawSelectionMarkers or Contains, which all read shape.
 * The label must be assigned before any label method runs. Dispose or the finalizer releases the
 * path once.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace Wizard2004
{
	[Serializable]
	public partial class PieSeries : BarChartSeries, ISeriesLabel, ISelectable, IDisposable, IPieAnnotationLine, IDataValue, ILabelParent
	{
		/// <summary>
		/// Shared by every label method here; the LabelHomeRect getter reads this field directly,
		/// while the setter goes through the Label property to the same object.
		/// </summary>
		IWizLabel label;

		bool isHighlighted;

		bool selected;		// Used in for selected manual label detection

		/// <summary>
		/// Sweep in degrees, written by CalculateSeriesShape from this slice's share of the pie
		/// total.
		/// </summary>
		float angle;

		float startAngle;

		PieQuadrantEnum quadrant;

		/// <summary>
		/// Signed slice value; sizing, percentages and HasDrawableData use its absolute value.
		/// </summary>
		double val;

		PointF center;
		PointF[] borderPts;
		RectangleF innerRect;
		RectangleF outerRect;

		PointF annotationAnchor;

		/// <summary>
		/// Selects the inner or outer rectangle for LabelRect and switches label color and opacity
		/// rules in SetLabelTextColor.
		/// </summary>
		bool useInnerRect;

		bool disposed = false;

		/// <summary>
		/// Wedge outline built by CalculateSeriesShape and released by Disposing.
		/// </summary>
		GraphicsPath shape;

        #region label methods

        protected IWizLabel DefaultSeriesLabel()
        {
            return new CenteredWizLabel(LabelTypeEnum.Segment_Label, this, "", WizColor.FieldColor, ContentAlignment.MiddleCenter);
        }

        #endregion

        #region Serialization

		#region constructors

        public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{

			try
			{
				// Base data is written first, then this slice's keys are added to the same
				// SerializationInfo.
				base.GetObjectData(info, content);

                // Serialize label borders to default to NOT showing
                info.AddValue("ShowLabelBorders", 0);
                            
                info.AddValue("IsHighlighted", isHighlighted);
				info.AddValue("Label", label);
			}
			catch (System.Runtime.Serialization.SerializationException)
			{
				throw;
			}
		}

        #endregion

        #region methods
        public override bool EqualsTo(object obj)
		{
            using (new EqLogger(typeof(PieSeries)))
            {
                // The base comparison result is recorded first; slice-specific fields are compared
                // only while this slice is visible.
                EqLogger.BaseResult = base.EqualsTo(obj);
                
                if (Visible)
                {
                    PieSeries psObj = obj as PieSeries;

                    EqLogger.Log("isHighlighted", this.isHighlighted, psObj.isHighlighted);
                    EqLogger.Log("label", this.label, psObj.label);
                }
                
                return EqLogger.LastResult;

            }
		}

        #endregion

        #endregion

        #region Copying

        public override object Clone()
        {
            return new PieSeries(this);
        }

		#endregion

		#region destructors

		~PieSeries()
		{
			// Finalizer path; the disposed flag keeps the path from being released twice.
			if(!disposed)
			{
				Disposing();
			}

		}

		public void Dispose() 
		{
			if (!disposed)
			{
				Disposing();
                // Called only after the explicit dispose, so the finalizer will not repeat the
                // cleanup.
                System.GC.SuppressFinalize(this);
			}
		}

		private void Disposing()
		{
			if(shape !=null)
			{
				shape.Dispose();
			}
			// Set even when there was no path, so later Dispose calls do nothing.
			disposed = true;
		}
		#endregion

		#region ISpreadSheetLabeledObject Members

		public RectangleF LabelHomeRect 
		{ 
			get 
			{ 
				return this.label.HomeRect; 
			} 
			set 
			{ 
				this.Label.HomeRect = value; 
			} 
		} 

        public void SetLabelSelected(bool selected)
        {
            this.Label.Selected = selected;
        }
        
        public bool IsVisible()
		{
		
				// Reports visible regardless of the visible field.
				return true;

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelText()
		{
            // The series name is copied in only when the user has neither edited the text nor made
            // the label manual.
            if(!this.label.IsTextChanged && !this.label.IsManualLabel)
            {
                this.label.Text = this.name;
            }
        }

		public override void ResetLabelFormat(IWizLabel label)
		{

		}

		public override void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
		{
			Bold = false;
			Italic = false;
			Underline = false;
			StrikeOut = false;
		
		}

		public void HideShowLabel(bool show)
		{
			// Hiding also locks visibility so the label stays hidden.
			this.label.IsVisibilityLocked = !show;
			this.label.Visible = show;
		}

		#endregion

		#region IDataValueObject Members
		public double Value
		{
			get
			{
				return this.val;
			}
			set
			{
				this.val = value;
			}
		}
		public double AbsValue
		{
			get
			{
				return Math.Abs(this.val);
			}
		}
		#endregion

        public override void AddSegmentToSeries(ISegment sgmt)
        {
               base.AddSegmentToSeries(sgmt);
               this.Label.SetDefaultFontAndAttributes(this.CustomFont);   // Handles changing from "auto" to "specified" via Use Cell Value Label
        }
            
        public void SetContextMenu()
		{
			Shell.Window.SetContextMenuFor(this, "cmpie");
		}

		public bool Contains(PointF point)
		{
			// Hidden slices never register a hit, even when the point lies inside the wedge.
			return this.visible && this.shape.IsVisible(point);
		}

		public bool Selected
		{
			get
			{
				return this.selected;
			}
			set
			{
				this.selected = value;
			}
		}
		public virtual void CalculateSeriesShape(RectangleF totalRect, float startAngle,
			double pieTotal, PointF centerPt)
		{
			this.startAngle = startAngle;
			// perc is how many times this slice fits into the total; total 200 and value -50 give
			// perc 4 and an angle of 360/4 = 90 degrees. A zero total gives perc 0, and zero over
			// zero gives NaN; both fail the test below and leave angle 0.
			double perc = pieTotal / Math.Abs(val);
			if(perc > 0)
			{
				this.angle = 360/(float)perc;
			}
			else
			{
				this.angle = 0;
			}
			this.borderPts = new PointF[6];
			this.shape = new GraphicsPath();
			// AddPie takes the start and sweep in degrees, clockwise from the positive x-axis,
			// inside the bounding rectangle.
			this.shape.AddPie(totalRect.X,totalRect.Y,totalRect.Width,totalRect.Height,
				this.startAngle,this.angle);
			this.center = centerPt;
		}

		public void SetLabelText(NumberFormat nf, bool includeSeriesName, bool includeValue, double total, bool includeValuePart, bool includePercentPart, NumberFormat nfPercent)
		{
			try
			{
				// Cleared first so that if formatting throws, the swallowed exception leaves the
				// label empty rather than stale.
				this.label.Text = "";

				StringBuilder strBld = new StringBuilder();
                
	

				if(includeSeriesName)
				{
					strBld.Append(Name);
                    
				}

				if(includeValue)
				{
					if(includeValuePart)
					{
						// A space separates name and value only when the value format does not
						// request a new line.
						if(strBld.Length > 0 && !nf.NewLine)
						{
							strBld.Append(" ");
						}
						strBld.Append(nf.FormattedString(this.GetDisplayValue(nf,total),true));
					}
					if(includePercentPart)
					{
						// The percent part goes on its own line when something precedes it and the
						// percent format does not request a new line.
						if(strBld.Length > 0 & !nfPercent.NewLine)
						{
							strBld.Append("\n");
						}
                        NumberFormat tempNf = (NumberFormat)nfPercent.Clone();     // Need to clone so when called from PreferencePie.cs Apply GUI, doesn't alter original nfPercent (causes crash)
						// With no value part the percentage is shown without brackets.
						if(!includeValuePart)
						{
                            tempNf.ShowBrackets = false;
						}
						strBld.Append(tempNf.FormattedString(this.GetDisplayValue(tempNf,total),true));
					}
				}

				// Remove any leading CR
				if(strBld.Length > 0 && strBld[0] == '\n')
				{
					// Happens when only the percent part was added, since the newline was prefixed
					// to an empty name.
					strBld.Remove(0,1);
				}
				this.label.Text = strBld.ToString();
			}
			catch(Exception)
			{
			}
        }
        
		public double GetDisplayValue(NumberFormat nf, double total)
		{
			// A zero total returns 0 in both modes, which avoids dividing by zero.
			if(total == 0)
			{
				return 0;
			}
			if(nf.ShowAsPercentage)
			{
				// Percent mode returns a fraction of the total, for example 50 of 200 gives 0.25;
				// the plain mode returns the signed value.
				return this.AbsValue / total;
			}
			else
			{
				return this.val;
			}
		}

		public override bool HasDrawableData()
		{
			// A visible slice with a zero value has nothing to draw.
			return (this.visible && this.AbsValue > 0);
		}

		public void Draw(Graphics g)
		{
			try
			{

				// The fill goes first so the border is drawn on top of it.
				if(this.visible)
				{
					// Fill segment 
					using(Brush fillBrush = this.style.GetFillBrush())
					{
						WizDrawingUtilities.FillPath(g, fillBrush, this.shape);
					}
					
					// Draw segment border
					this.DrawBorder(g);
				}
			}
			catch(Exception e)
			{
				// Drawing failures are reported here instead of propagating to the caller.
				WizDrawingUtilities.DrawingError(e);
			}
		}

		public void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				ObjectSelectionGraphics.DrawSelectionGhostBorderPie(g, this.shape.PathPoints);
			}
			catch(Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}

		public void DrawBorder(Graphics g)
		{
			try
			{
				// Draw segment border
				this.Style.Border.Draw(g,this.shape,false);
			}
			catch(Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}

		public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			// Labels are drawn in two passes: manual labels only in the manual pass, automatic
			// ones only in the all-labels pass, so no label is drawn twice.
			if(labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
			{
				if(this.label.IsManualLabel)
				{
					this.label.Draw(g);
				}
			}
			else if(labelsToDraw == DrawLabelTypeEnum.DrawAllLabels && !this.label.IsManualLabel)
			{
				this.label.Draw(g);
			}
		}
		public bool IsHighlighted
		{
			get
			{
				return this.isHighlighted;
			}
			set
			{
				this.isHighlighted = value;
			}
		}
		public IWizLabel Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}
		public GraphicsPath Shape
		{
			get
			{
				return this.shape;
			}
			set
			{
				this.shape = value;
			}
		}
		public PointF Center
		{
			get
			{
				return this.center;
			}
			set
			{
				this.center = value;
			}
		}

		public RectangleF InnerRect
		{
			get
			{
				return this.innerRect;
			}
			set
			{
				this.innerRect = value;
			}
		}

		public RectangleF LabelRect
		{
			get
			{
				RectangleF rectToUse;
				if(useInnerRect)
					rectToUse = this.innerRect;
				else
					rectToUse = this.outerRect;
				return rectToUse;
			}
		}

		/// <summary>
		/// Write-only; the stored rectangle is read back only through LabelRect.
		/// </summary>
		public RectangleF OuterRect
		{
			set
			{
				this.outerRect = value;
			}
		}
		public float StartAngle
		{
			get
			{
				return this.startAngle;
			}
			set
			{
				this.startAngle = value;
			}
		}
		public float Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
			}
		}
		public PieQuadrantEnum Quadrant
		{
			get
			{
				return this.quadrant;
			}
			set
			{
				this.quadrant = value;
			}
		}
		#region IPieAnnotationLine Members

		public PointF AnnotationAnchor
		{
			get
			{
				return this.annotationAnchor;
			}
			set
			{
				this.annotationAnchor = value;
			}
		}
		#endregion


		#region ISegmentedSeriesObject Interface implementation

		public ISegment GetSegment(int barColumn)
		{
			StringBuilder sb = new StringBuilder();
			// Segment keys take the form row_column, as "3_1".
			sb.Append(this.rowIndex).Append("_").Append(barColumn);
			// The loop body returns on its first pass, so it acts as a single key check; a missing
			// key returns null.
			while(this.segmentList.ContainsKey(sb.ToString()))
			{
                ISegment Seg = (ISegment)segmentList[sb.ToString()];
                return Seg;
			}
			return null;
		}
		#endregion

        public bool LabelInside
        {
            get { return this.useInnerRect; }
            set { this.useInnerRect = value; }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelTextColor()
		{
			// Automatic color only when no custom font color is set
			if(null == this.CustomFont.FontColor && !this.label.IsManualLabel && !this.label.IsColorChanged)
			{
				if(this.useInnerRect)
				{
					// Inside label uses explosion fill contrast color 
                    this.label.Color = this.style.GetContrastColor();
				}
				else
				{
					// Outside label uses default field color
					this.label.Color = WizColor.FieldColor;
				}
			}
			// Opacity is set for inside automatic labels even when a custom font color blocks the
			// color change above.
			if(!this.label.IsManualLabel && this.useInnerRect)
			{
				// Inside label determines opaqueness per fill of segment
                this.label.Opaque = this.style.IsLabelBackgroundOpaque();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelText(bool showValues, bool inside)
		{
            // This overload uses the value's default ToString formatting, not a NumberFormat, and
            // also records the label placement.
            this.label.Text = showValues ? this.val.ToString() : this.name;
			this.useInnerRect = inside;
		}

        public bool UseInnerRect
        {
            // Write-only counterpart of the LabelInside setter on the same field.
            set { this.useInnerRect = value; }
        }


    }
}
