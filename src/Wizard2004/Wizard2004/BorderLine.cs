/*
 * Holds one edge line of a border: its visibility, dash style, colour, width, end points and
 * border type, and draws it onto a Graphics surface. Defaults come from
 * WizBorder.GetDefaultBorderLine for the line's border type, and this drives three things. A null
 * colour falls back to the default colour, the ShouldSerialize methods report only values that
 * differ from the default, and ResetStyle restores the default style. Custom serialization writes
 * format version 1 and can still read the older unversioned layout. The End and Start points must
 * be set before Draw, since neither constructor nor deserialization fills them.
 */
namespace Wizard2004
{
	using System;
	using System.Runtime.Serialization;
	using System.Drawing.Drawing2D;
	using System.Drawing;

	[Serializable]
	public partial class BorderLine : ISerializable
	{
		/// <summary>
		/// Leaves the field defaults: a hidden solid line of segment border width whose null colour
		/// makes Color report the default for the border type.
		/// </summary>
		public BorderLine()
		{
		}

		/// <summary>
		/// A border line that is shown or hidden, in the given dash style.
		/// </summary>
		public BorderLine(bool visible, DashStyle style)
		{
			this.visible = visible;
			this.style = style;
		}

		private PointF start;
		private PointF end;
        /// <summary>
        /// Null means no colour of its own; the Color getter then substitutes the default line's
        /// colour.
        /// </summary>
        private WizColor color;
		private bool visible = false;
		private WizBorderType borderType;
		private DashStyle style = DashStyle.Solid;
		private float width = LineStyle.SegmentBorderLineWidth;

		/// <summary>
		/// Color is read through its getter, so the copy gets its own clone even when the source's
		/// colour is null; in that case it is a clone of the default colour.
		/// </summary>
		public BorderLine(BorderLine line)
		{
			visible = line.visible;
			style = line.style;
            color = (WizColor)line.Color.Clone();
			width = line.width;
			start = line.start;
			end = line.end;
			borderType = line.BorderType;
		}
		#region Serialization

        public BorderLine(SerializationInfo info, StreamingContext content)
		{
			// A stream without the version entry makes GetInt32 throw, which is treated as the
			// oldest layout, version 0.
			int version = 0;
			try
			{
				version = info.GetInt32( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157676 ) );
			}
			catch( SerializationException )
			{
				version = 0;
			}

			// Version 1 stores style and colour only when they differ from the defaults, each
			// behind a flag written by GetObjectData.
			if( version >= 1 )
			{
				if( info.GetBoolean( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157760 ) ) )
				{
                    visible = info.GetBoolean( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157794 ) );
					// Width is not restored from the stream in any branch; it is always reset to
					// the segment border width.
					style = ( DashStyle )info.GetValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157812 ), typeof( DashStyle ) );
                    width = LineStyle.SegmentBorderLineWidth;
				}
				else
				{
                    // The flag was false, so visibility, style and width take the default line's
                    // values for the border type currently held.
                    ResetStyle();
				}

				// When the flag is false, color stays null and the getter supplies the default
				// colour.
				if( info.GetBoolean( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157826 ) ) == true )
				{
					int displayOrder = info.GetInt32( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157852 ) );
					// The colour is rebuilt from its UI display order by looking it up in the
					// wizard colour list.
					this.color = WizColor.WizardColors.GetByDisplayOrderUI( displayOrder );
				}
			}
			else
			{
				// Version 0 stored visibility, style and a whole WizColor object unconditionally.
				visible = info.GetBoolean( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157714 ) );
				style = ( DashStyle )info.GetValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157732 ), typeof( DashStyle ) );
				color = ( WizColor )info.GetValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157746 ), typeof( WizColor ) );
                width = LineStyle.SegmentBorderLineWidth;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			// Always writes version 1, the layout the deserializing constructor reads first.
			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157876 ), 1 );
            info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157914 ), ShouldSerializeStyle() );
			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157948 ), visible );
			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157966 ), style );
			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 157980 ), ShouldSerializeColor() );

			// The display order is written only when the colour differs from the default, matching
			// the reader's flag check.
			if( ShouldSerializeColor() )
			{
				info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 158006 ), Color.DisplayOrderUI );
			}

			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 158030 ), Color );
			info.AddValue( T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI( 158044 ), width );
		}
		#endregion
		public bool EqualsTo(object obj)
		{
			// EqLogger records each named comparison, and LastResult is read after the using block
			// has disposed the logger.
			using (EqLogger equalsLogger = new EqLogger(typeof(BorderLine)))
			{
				BorderLine matchingLine = obj as BorderLine;

				EqLogger.Log(
					T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158058),
					visible,
					matchingLine.visible);

				// Style and colour are compared only when this line is visible, so two hidden
				// lines are compared on visibility alone.
				if( visible )
				{
					EqLogger.Log(
						T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158076),
						ShouldSerializeStyle(),
						matchingLine.ShouldSerializeStyle());

					EqLogger.Log(
						T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158110),
						style,
						matchingLine.style);

					EqLogger.Log(
						T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158124),
						ShouldSerializeColor(),
						matchingLine.ShouldSerializeColor());

					if( ShouldSerializeColor() )
					{
						EqLogger.Log(
							T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158150),
							Color.DisplayOrderUI,
							matchingLine.Color.DisplayOrderUI);
					}

					EqLogger.Log(
						T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(158174),
						Color,
						matchingLine.Color);
				}
			}

			return EqLogger.LastResult;
		}


		public object Clone()
		{
			return new BorderLine( this );
		}
		
		#region Accessor Methods

		// <summary>
		// accessor for border type property.
		// </summary>
		public WizBorderType BorderType
		{
			get 
            {
                return borderType;
			}
			set 
            {
                borderType = value;
			}
		}

		// <summary>
		// accessor for visibility property.
		// </summary>
		public bool Visible
		{
			get 
            {
                return visible;
			}
			set 
            {
                visible = value;
			}
		}

		// <summary>
		// accessor for style property.
		// </summary>
		public DashStyle Style
		{
			get 
            {
                return style;
			}
			set 
            {
                style = value;
			}
		}

		
		// <summary>
		// accessor for width property.
		// </summary>
		public float Width
		{
			get 
            { 
                return width; 
            }
			set 
            { 
                width = value;
			}
		}
		
        /// <summary>
        /// Compares colour names against the default line for this border type and side, so two
        /// colours with equal names count as equal.
        /// </summary>
        public bool ShouldSerializeColor( string side )
        {
            return( Color.Name != WizBorder.GetDefaultBorderLine( borderType, side, 1f ).Color.Name );
        }

		public bool ShouldSerializeColor()
		{
			// An empty side asks for the default line without naming a particular side.
			return ShouldSerializeColor( "" );
		}

        public bool ShouldSerializeWidth( string side )
        {
            return( Width != WizBorder.GetDefaultBorderLine( borderType, side, 1f ).Width );
        }

		public bool ShouldSerializeWidth()
		{
			return ShouldSerializeWidth( "" );
		}
		
		/// <summary>
		/// With a solid default that is visible, a hidden solid line returns true from the
		/// visibility check, and a dashed line returns true whatever its visibility.
		/// </summary>
		public bool ShouldSerializeStyle( string side )
		{
            BorderLine defaultLine = WizBorder.GetDefaultBorderLine( borderType, side, 1f );
            if (Style == defaultLine.Style)
            {
                return Visible != defaultLine.Visible;
            }

			return true;
		}

		public bool ShouldSerializeStyle()
		{
			return ShouldSerializeStyle( "" );
		}
		
		/// <summary>
		/// Width is not part of this test, so a line differing only in width reports false.
		/// </summary>
		public bool ShouldSerialize( string side )
		{
			return ShouldSerializeColor( side ) || 
					ShouldSerializeStyle( side );
		}
		
		public bool ShouldSerialize()
		{
			return ShouldSerialize( "" );
		}

		
		#endregion

		/// <summary>
		/// Reads BorderType as it stands, so the border type should be set before this runs.
		/// </summary>
		private void ResetStyle()
		{
            BorderLine defaultLine = WizBorder.GetDefaultBorderLine( BorderType, "", 1f );

			Width = defaultLine.Width;
			this.style = defaultLine.Style;
			Visible = defaultLine.Visible;
		}

        internal PointF Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        internal PointF End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }

        /// <summary>
        /// Getting never returns null while a default line exists, because the default colour is
        /// used instead.
        /// </summary>
        public WizColor Color
        {
            get
            {
                if (color != null)
                {
                    return color;
                }

                return WizBorder.GetDefaultBorderLine(borderType, "", 1f).Color;
            }

            set
            {
                color = value;
            }
        }

        public void Draw(Graphics g, bool isHimetrics)
        {
            try
            {
                if (Visible)
                {
                    // Local copies of the points are passed to the drawing call instead of the
                    // fields.
                    PointF actualStart = new PointF(start.X, start.Y);
                    PointF actualEnd = new PointF(end.X, end.Y);

                    // For a dashed or dotted line, a solid stroke in the field background colour
                    // is drawn first, so the gaps show background rather than whatever was
                    // underneath.
                    if (style != DashStyle.Solid)
                    {
                        using (Pen blankPen = new Pen(WizColor.FieldBackgroundColor.Color, width))
                        {
	                        blankPen.SetLineCap( LineCap.Round,  LineCap.Round,  DashCap.Round );
                            WizDrawingUtilities.DrawLine(g, blankPen, actualStart, actualEnd, isHimetrics);
                        }
                    }

                    // Round line and dash caps are set on both pens, so the background stroke
                    // reaches as far as the ends of the visible line.
                    using (Pen pen = LineStyle.GetPen(Color, width, style))
                    {
	                    pen.SetLineCap( LineCap.Round,  LineCap.Round,  DashCap.Round );
                        WizDrawingUtilities.DrawLine(g, pen, actualStart, actualEnd, isHimetrics);
                    }
                }
            }
            catch(Exception e)
            {
                // Any drawing failure is passed to the shared error handler instead of propagating
                // to the caller.
                WizDrawingUtilities.DrawingError(e);
            }
        }
    }
}
