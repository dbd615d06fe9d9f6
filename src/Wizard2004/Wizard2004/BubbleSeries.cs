/*
 * Represents one bubble data point and hands its value, geometry, style, selection and group to a
 * single Bubble object, while keeping the outlier, normative-band and sort-exclusion state itself.
 * CalculateSeries must place the bubble and rebuild its shape before anything reads Shape, Region,
 * OuterRectangle or the label rectangles. The nested comparer orders BubbleSeries objects by sort
 * mode, custom order, exclusion position, value sign and row index. The label methods build text
 * from the name, the value or percentage and the coordinates. They then set the label colour and
 * opacity from whether the label sits inside the bubble.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    [Serializable]
    public partial class BubbleSeries : DataPointSeries, IStyle, ICustomStyle, ILegendItemStyle, IDataValue
    {
        #region BubbleComparer

        /// <summary>
        /// Orders BubbleSeries for sorting with a mode fixed at construction; the field
        /// initialiser's default is always replaced by the constructor.
        /// </summary>
        public class BubbleComparer : IComparer
        {
        	public BubbleComparer(SortTypeEnum sortType)
        	{
        		this.sortType = sortType;
        	}

            // IComparer members

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int Compare(object obj1, object obj2)
            {
                // Any argument that is not a BubbleSeries makes the method fall through and return
                // 0, so mixed items compare as equal.
                if (obj1 is BubbleSeries)
                {
                    if (obj2 is BubbleSeries)
                    {
                        // series1 is taken from the second argument and series2 from the first, so
                        // a positive result below means obj2 ranks ahead of obj1. For example,
                        // under BiggestOnLeftBottom, obj1 with Value 3 and obj2 with Value 5 give
                        // 5.CompareTo(3) = 1, so the sort puts obj2 (5) first.
                        BubbleSeries series1 = (BubbleSeries) obj2;
                        BubbleSeries series2 = (BubbleSeries) obj1;

                        int		val = 0;

                        SortTypeEnum sortType=this.sortType;
                        // Custom mode decides here only when both series are included in the sort;
                        // otherwise control falls through to the exclusion rules, and then to
                        // DefaultSort through the switch's default branch.
                        if (sortType == SortTypeEnum.Custom)
                        {
							// Two non-negative custom orders rank the higher one first. A series
							// with a non-negative order ranks ahead of one with a negative order.
							// Two negative orders fall back to ascending row index.
							if (series1.CustomSortOrder >= 0 && series2.CustomSortOrder >= 0)
							{
								val = series1.CustomSortOrder.CompareTo(series2.CustomSortOrder);
							}
							else if (series1.CustomSortOrder >= 0 && series2.CustomSortOrder < 0)
							{
								val = 1;
							}
							else if (series1.CustomSortOrder < 0 && series2.CustomSortOrder >= 0)
							{
								val = -1;
							}
							else
							{
								val = -1*series1.RowIndex.CompareTo(series2.RowIndex);
							}

							if (series1.IncludeInSort && series2.IncludeInSort)
							{
								return val;
							}
						}
                        // These branches handle excluded series. An excluded series with a
                        // positive ExcludedFromSortPosition goes before included ones, a negative
                        // position goes after, and 0 ties. Among excluded series a higher position
                        // comes first.
                        if (!series1.IncludeInSort && series2.IncludeInSort)
                        {
                            return series1.ExcludedFromSortPosition;
                        }
                        else if (series1.IncludeInSort && !series2.IncludeInSort)
                        {
                            return series2.ExcludedFromSortPosition*-1;
                        }
                        else if (!series1.IncludeInSort && !series2.IncludeInSort)
                        {
                            if (series1.ExcludedFromSortPosition != series2.ExcludedFromSortPosition)
                            {
                                return series1.ExcludedFromSortPosition.CompareTo(series2.ExcludedFromSortPosition);
                            }
                            else
                            {
                                // Excluded series with equal positions put a negative Value ahead
                                // of a non-negative one. NaN fails both tests, so it falls through
                                // to the mode switch.
                                if (series1.Value < 0 && series2.Value >= 0)
                                {
                                    return 1;
                                }
                                else if (series1.Value >= 0 && series2.Value < 0)
                                {
                                    return -1;
                                }
                            }
                        }
                        else if (series1.Value<0 && series2.Value>=0)
                        {
                            return 1;
                        }
                        else if (series1.Value>=0 && series2.Value<0)
                        {
                            return -1;
                        }

                        switch (sortType)
                        {
                            // Larger values first; equal values rank the higher row index first.
                            case SortTypeEnum.BiggestOnLeftBottom:
                                val = series1.Value.CompareTo(series2.Value);
                                if (val == 0)
                                    return series1.RowIndex.CompareTo(series2.RowIndex);
                                return val;

                            // Smaller values first; ties again rank the higher row index first.
                            // double.CompareTo places NaN below every number.
                            case SortTypeEnum.BiggestOnRightTop:
                                val = (-1)*series1.Value.CompareTo(series2.Value);
                                if (val == 0)
                                    return series1.RowIndex.CompareTo(series2.RowIndex);
                                return val;

                            // Rows run in descending order, except when both values are negative,
                            // which run in ascending order. This is the reverse of DefaultSort.
                            case SortTypeEnum.ReverseOrder:
                                if (series1.Value < 0 && series2.Value < 0)
                                {
                                    return (-1)* series1.RowIndex.CompareTo(series2.RowIndex);
                                }
                                else
                                {
                                    return series1.RowIndex.CompareTo(series2.RowIndex);
                                }


                            case SortTypeEnum.NoSort:
                                return DefaultSort(series1, series2);

                            default:
                                return DefaultSort(series1, series2);
                        }
                    }
                }

                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int DefaultSort(BubbleSeries series1, BubbleSeries series2)
            {
				// Two negative values put the higher row index first; all other pairs put the
				// lower row index first.
				if (series1.Value < 0 && series2.Value < 0)
				{
					return series1.RowIndex.CompareTo(series2.RowIndex);
				}
				return -1 * series1.RowIndex.CompareTo(series2.RowIndex);
            }

            // Fields

            private	SortTypeEnum	sortType = SortTypeEnum.BiggestOnLeftBottom;
        }

        #endregion BubbleComparer

        #region Serialization

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, System.Runtime.Serialization.StreamingContext content) 
		{ 
			try 
			{
				base.GetObjectData(info, content);

                // Version 0 is written ahead of the bubble, outlier and includeInNormativeBand
                // entries, all keyed by Strings constants, so a reader must use the same keys.
                int	version = 0;

                info.AddValue(Strings.Version, version);
                info.AddValue(Strings.Bubble, bubble);
                info.AddValue(Strings.Outlier, outlier);
                info.AddValue(Strings.IncludeInNormativeBand, includeInNormativeBand);

			} 
			catch (System.Runtime.Serialization.SerializationException e) 
			{
				throw e;
            } 
		} 

		#endregion Serialization

        #region Equal

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // The base result is stored first, and each field pair is then logged with EqLogger.
            // The method returns whatever EqLogger reports as the last result once the using block
            // closes.
            using (new EqLogger(typeof(BubbleSeries)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);

				BubbleSeries	s=obj as BubbleSeries;
				// The four field comparisons run only when obj is a BubbleSeries; otherwise only
				// the base comparison is logged.
				if (s != null)
				{
					EqLogger.Log("bubble", bubble, s.bubble);
					EqLogger.Log("outlier", outlier, s.outlier);
					EqLogger.Log("includeInNormativeBand", includeInNormativeBand, s.includeInNormativeBand);
					EqLogger.Log("includeInSort", includeInSort, s.includeInSort);
				}
			}

			return EqLogger.LastResult;
        }

        #endregion Equal

        #region Clone

        /// <summary>
        /// Clone this BubbleSeries
        /// </summary>
        /// <returns>a cloned BubbleSeries</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
        {
            // Relies on the copy constructor in the class's other partial part.
            return new BubbleSeries(this);
        }
        #endregion Clone

        public override bool Visible
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
            {
                return base.Visible;
            }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
            {
                // Hiding a point clears the outlier flag and puts it back into the normative band.
                // This writes the fields directly, so the label include flags set by the Outlier
                // setter keep their old values.
                base.Visible = value;
                if (!value)
                {
                    outlier = false;
                    includeInNormativeBand = true;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void UpdateStyleSettings(WizColor color, PatternStyle pattern)
        {
            bubble.Style.UpdateStyleSettings(color, pattern);
        }
        
        public AreaStyle	Style
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
			{
				// The cast assumes the bubble's style is always an AreaStyle; any other style type
				// throws InvalidCastException here.
				return (AreaStyle)bubble.Style;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
			{
				bubble.Style=value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetColor(WizColor color, bool isCustom)
		{
            bubble.SetColor(color, isCustom);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPattern(PatternStyle pattern, bool isCustom)
		{
            bubble.SetPattern(pattern, isCustom);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetBorder(DashStyle borderStyle, bool isCustom)
		{
            bubble.SetBorder(borderStyle, isCustom);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBorderWidth(float width)
        {
            // Style returns the bubble's own style object, so both assignments set the border
            // width of the same bubble style.
            Style.Border.Width = width;
            bubble.Style.Border.Width = width;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetToAutoStyle()
        {
            ((AreaStyle) bubble.Style).SetToAutoStyle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetToCustomStyle()
        {
            // Marks only the colour and the pattern as custom; the border's custom state is not
            // touched here.
            bubble.Style.IsColorCustom = true;
            bubble.Style.IsPatternCustom = true;
        }
        

        public OutlierDirectionEnum OutlierDirection
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
            {
                return outlierDirection;
            }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
            {
                outlierDirection = value;
            }
        }

        /// <summary>
        /// The sign and size of this value control where an excluded series sorts in
        /// BubbleComparer. Setting IncludeInSort to true resets it to 0.
        /// </summary>
        public int ExcludedFromSortPosition
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
            {
                return excludedFromSortPosition;
            }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
            {
                excludedFromSortPosition = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void	ResetLabelInfo()
        {
            base.ResetLabelInfo();
            // After the base reset, the label is taken to be inside the bubble again;
            // SetLabelTextColor reads this flag to pick the colour.
            labelPlacementStatus.LabelInside=true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLabelInfo(ReduceSideEnum side)
        {
            // Each call only sets one occlusion flag, so several calls add up. ReduceSideEnum
            // values not listed leave the status unchanged.
            switch (side)
            {
                case ReduceSideEnum.Top:
                    {
                        labelPlacementStatus.OccludedFromTop = true;
                        break;
                    }

                case ReduceSideEnum.Left:
                    {
                        labelPlacementStatus.OccludedFromLeft = true;
                        break;
                    }

                case ReduceSideEnum.Right:
                    {
                        labelPlacementStatus.OccludedFromRight = true;

                        break;
                    }

                case ReduceSideEnum.Bottom:
                    {
                        labelPlacementStatus.OccludedFromBottom = true;

                        break;
                    }
            }
        }

        public RectangleF OuterRectangle
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get 
            { 
                return bubble.OuterRect;
            }
        }

		// IShape members

		public override Region Region
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get 
			{ 
                // A new Region is built from the bubble's shape on every call, and Region is
                // IDisposable.
                return new Region(bubble.Shape);
			}
		}

        public override GraphicsPath Shape
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get 
            {
                return bubble.Shape;
            }
        }

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Intersects(RectangleF rect)
		{
            bool result;
            Region tempRegion = new Region(bubble.Shape);
            // True when any part of rect falls within the bubble's shape.
            result = tempRegion.IsVisible(rect);
			return result;
		}

		public override float Size
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
			{
				return bubble.Size;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
			{
				bubble.Size=value;
			}
		}

		public bool Outlier
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
			{
				return outlier;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
			{
				// Turning outlier on or off sets both label include flags to the same value.
				outlier=value;
                labelIncludeXValue = value;
                labelIncludeYValue =value;
			}
		}

        public bool	IncludeInNormativeBand
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
            {
                return includeInNormativeBand;
            }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
            {
                includeInNormativeBand=value;
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Contains(PointF pt)
		{
			return bubble.Contains(pt);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool HasDrawableData()
        {
            // A NaN bubble value makes the point undrawable whatever the base class says.
            if (double.IsNaN(bubble.Value))
                return false;
            return base.HasDrawableData();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ValidValueData()
		{
			// Hidden points and points with a NaN coordinate pass without any check on the bubble
			// value.
			if (!visible || double.IsNaN(xValue) || double.IsNaN(yValue))
				return true;
			// Only a real, non-positive size fails. For example, a visible point at (1, 2) with
			// value -3 returns false, while the same point with a NaN value returns true.
			if (!double.IsNaN(bubble.Value) && bubble.Value <= 0)
				return false;
			return true;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidXValue(double min, double max)
        {
            // Outliers pass the axis range check for any min and max, so they are not rejected for
            // lying outside the axis.
            if (outlier)
                return true;
            return base.ValidXValue(min, max);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidYValue(double min, double max)
        {
            if (outlier)
                return true;
            return base.ValidYValue(min, max);
        }

        // IDraw members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void	Draw(System.Drawing.Graphics g)
        {
			try
			{
				if (visible)
				{
					// The arrow is drawn after the bubble so it appears on top. Any exception goes
					// to DrawingError and does not leave Draw.
					bubble.Draw(g);
					if (outlier)
						DrawArrow(g);
				}
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DrawSelectionMarkers(System.Drawing.Graphics g) 
        { 
            if (visible)
                bubble.DrawSelectionMarkers(g);
        } 

        // Protected methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Pen	DefaultChartBorderPen()
        {
            // If the field colour matches black, the chart border colour is used; otherwise the
            // light colour is used. The caller owns the returned pen and must dispose it.
            Pen p=LineStyle.GetPen(WizColor.FieldColor.CompareToSystemColor(System.Drawing.Color.Black)?WizColor.ChartBorderColor:WizColor.WizLightColor, LineStyle.ChartBorderLineWidth, DashStyle.Solid);
            p.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
            return p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void	DrawArrow(System.Drawing.Graphics g)
        {
            PointF	pt=new PointF();
            Pen p=null;
            // The arrow point is derived from the point's location, its Radius and the outlier
            // direction, so it moves with the bubble.
            pt = ObjectSelectionGraphics.CalculatePoint(location, Radius, outlierDirection);
            p=DefaultChartBorderPen();

            try
            {
                WizDrawingUtilities.DrawArrow(p, g, pt, outlierDirection, true);			
            }
            finally
            {
                if (p != null)
                    p.Dispose();
            }
        }

        // Properties

		public double Value
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
			{
				return bubble.Value;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
			{
				bubble.Value=value;
			}
		}

        public double	AbsValue
        {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
            {
                // A NaN value stays NaN.
                return System.Math.Abs(bubble.Value);
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public float	GetBubbleBorderWidth()
		{
			return bubble.BubbleBorderWidth;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void	CalculateSeries(PointF location)
		{
			// The base class runs first. Location must be assigned before CalculateShape, since
			// the shape is rebuilt from the bubble's current settings.
			base.CalculateSeries(location);
			bubble.Location=location;
			bubble.CalculateShape();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SmartPlaceLabel(int targetSize, int minSmartPlace)
		{
			// The label goes back to the bubble's own label rectangle before SmartPlace moves it,
			// so placement always starts from the same home.
			ResetLabelHomeRect();
			label.SmartPlace(targetSize, minSmartPlace);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ResetLabelHomeRect()
		{
			// The bubble's label rectangle is kept as the default. The label is marked inside
			// before SetLabelTextColor runs, because that method picks the colour from this flag.
			defaultLabelRect = bubble.LabelRect;
			label.Recalculate(defaultLabelRect);
			labelPlacementStatus.LabelInside=true;
			SetLabelTextColor();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void EmptyLabelHomeRect()
		{
			// create default size one PointF Size right in the middle.
			RectangleF rect=new RectangleF(new PointF(bubble.OuterRect.X+bubble.OuterRect.Size.Width/2 - bubble.LabelRect.Width/2, bubble.OuterRect.Y+bubble.OuterRect.Height/2), new SizeF(bubble.LabelRect.Width, 1)); 
			// The rectangle is the label's width by 1 high, centred across the outer rectangle,
			// with its top at the vertical centre. For example, outer rectangle (10, 20, 40×30)
			// and label width 16 give (22, 35, 16×1).
			label.Recalculate(rect);
			labelPlacementStatus.LabelInside=true;
			SetLabelTextColor();
		}

		public override bool Selected
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
			{
				return selected;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
			{
				// The bubble and this series are both updated, but the getter reads only the
				// series field.
				bubble.Selected=value;
				selected=value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateGroup(Group gr)
		{
			// The group is stored on the bubble only; the Group property reads it back from there.
			bubble.Group=gr;
		}

		public override Group Group
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return bubble.Group;
			}
		}

		// ITextValue members

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateValue(object val)
		{
			double	newVal=double.NaN;

			if (val != null)
			{
				try
				{
					// Parsing uses the invariant culture, so "2.5" gives 2.5 whatever the
					// machine's locale. Null or unconvertible input becomes NaN through the catch.
					newVal=Convert.ToDouble(val, CultureInfo.InvariantCulture.NumberFormat);
				}
				catch
				{
					newVal=double.NaN;
				}
			}
			
			// Zero, negative and NaN results all store NaN, which HasDrawableData treats as
			// nothing to draw. For example, "-1" and "0" both end up as NaN.
			if (double.IsNaN(newVal) || newVal <=0)
				bubble.Value=double.NaN;
			else
				bubble.Value=newVal;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLabelText()
		{
			// A label the user has edited keeps its text.
			if (label.IsTextChanged)
				return;

			StringBuilder	sb=new StringBuilder(name);
			sb.Append(GetCoordinatesText(null, null));
			label.Text=sb.ToString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetLabelText(NumberFormat nf, bool includeSeriesName, bool includeValue, double total, bool includeValuePart, bool includePercentPart, NumberFormat nfPercent, NumberFormat nfYAxis, NumberFormat nfXAxis)
		{
			try
			{
				if (!label.IsTextChanged)
				{
					// Parts are added in this order: name, value, percentage, coordinates. Text is
					// cleared first, so an exception caught below leaves the label empty.
					label.Text="";
					StringBuilder	sb=new StringBuilder();
					if (includeSeriesName)
						sb.Append(Name);
					if (includeValue)
					{
						if (includeValuePart)
						{
							// " - " separates the value from anything before it, unless the value
							// format's NewLine flag is set.
							if (sb.Length > 0 && !nf.NewLine)
							{
								sb.Append(" - ");
							}
							sb.Append(nf.FormattedString(GetDisplayValue(nf, total), true));
						}
						if (includePercentPart)
						{
							if (sb.Length > 0 && !nfPercent.NewLine)
							{
								sb.Append(" ");
							}
							// The percent format is cloned so that turning off brackets, when no
							// value part precedes it, does not change the caller's format object.
							NumberFormat cloneNF=(NumberFormat)nfPercent.Clone();
							if (!includeValuePart)
								cloneNF.ShowBrackets=false;
							sb.Append(cloneNF.FormattedString(GetDisplayValue(cloneNF, total), true));
						}
					}
					sb.Append(GetCoordinatesText(nfYAxis, nfXAxis));
					// A leading newline is removed when nothing came before the first part that
					// starts on a new line.
					if (sb.Length>0 && sb[0]=='\n')
						sb.Remove(0, 1);
					label.Text=sb.ToString();
				}
			}
			catch (Exception)
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double GetDisplayValue(NumberFormat nf, double total)
		{
			// For percentages the value is divided by total, for example 25 / 200 = 0.125. A total
			// of 0 gives infinity or NaN under double division.
			if (nf.ShowAsPercentage)
				return bubble.Value/total;
			else
				return bubble.Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void	SetLabelTextColor()
		{
			// The colour is chosen only when no custom font colour is set and the label has not
			// been edited or recoloured. An inside label gets a colour that contrasts with the
			// fill; an outside label gets the field colour.
			if (this.CustomFont.FontColor == null)
			{
				if (label.IsManualLabel || label.IsColorChanged)
					return;
				if (labelPlacementStatus.LabelInside)
					label.Color=((AreaStyle) bubble.Style).GetContrastColor();
				else
					label.Color=WizColor.FieldColor;
			}
			if (label.IsManualLabel)
				return;
			// The label is opaque only when it sits inside the bubble and the style asks for an
			// opaque label background; manual labels are left as they are.
			label.Opaque=labelPlacementStatus.LabelInside && Style.IsLabelBackgroundOpaque();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect)
		{
			// The fill brush is disposed in the finally block even if drawing throws.
			Brush fb=Style.GetFillBrush();
            try
            {
                WizDrawingUtilities.FillEllipse(g, fb, rect);
            }
            finally
            {
                if (fb != null)
                    fb.Dispose();
            }
			// With no border the preview is just the filled ellipse.
			if (Style.Border.IsNone())
				return;
            // The border is drawn with a new pen that copies only the border pen's colour, at the
            // Pen class's default width of 1.
            Pen p=new Pen(Style.GetBorderPen().Color);
            try
            {
                WizDrawingUtilities.DrawEllipse(g, p, rect, false);
            }
            finally
            {
                if (p != null)
                    p.Dispose();
            }
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect, bool useCustomPen)
        {
            // useCustomPen is not used; this overload draws the same preview as the two-argument
            // version.
            DrawPreviewInHimetrics(g, rect);
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool	isBubbleHasBorder()
		{
			bool retVal=!bubble.Style.Border.IsNone();
			return retVal;
		}

		public bool IncludeInSort
		{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return includeInSort;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Putting a series back into the sort resets its exclusion position to 0.
				// Excluding it keeps whatever position was last set.
				includeInSort = value;
				if (includeInSort)
					excludedFromSortPosition = 0;
			}
		}

        // Fields

        private Bubble bubble;
        /// <summary>
        /// Cleared by hiding the point. It lets the point skip axis range checks, adds an arrow
        /// when drawn, and drives both label include flags.
        /// </summary>
        private bool outlier;
        /// <summary>
        /// Set back to true whenever the point is hidden.
        /// </summary>
        private bool includeInNormativeBand;
        /// <summary>
        /// Decides whether BubbleComparer applies the mode ordering or the exclusion position rules
        /// to this series.
        /// </summary>
        private bool includeInSort;
        /// <summary>
        /// Positive values sort ahead of included series, negative values after them, and 0 ties.
        /// </summary>
        private int excludedFromSortPosition;
        /// <summary>
        /// Selects both the arrow's start point and its direction when an outlier is drawn.
        /// </summary>
        private OutlierDirectionEnum outlierDirection;
    }
}
