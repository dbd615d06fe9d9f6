/*
 * Represents one tick on a chart axis: a numeric value, an on-screen location, a visibility flag,
 * a line length and an attached label whose kind comes from the axis type. Draw turns the axis
 * dimension into an angle and a side, and GetTickLine builds the two end points from the location
 * and length. DrawLabels and the SetLabelText methods act only on the label: one picks which
 * labels to paint, and the others write the value as text unless the label was edited or made
 * manual. The value, axis type, label and visibility go through ISerializable, and EqualsTo
 * compares the value, axis type and label through EqLogger.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Wizard2004
{
	[Serializable()]
	[DebuggerDisplay("{Value}, {Location}, {label.Text}")]
	public partial class TickMark : ISerializable, ICloneable
	{
		private IWizLabel label;
		private AxisType axisType;
		private double numericValue;
		private bool visible;
		private PointF location;
		/// <summary>
		/// Every constructor resets the length to this value, so a length changed through
		/// TickMarkLength is not kept across serialization.
		/// </summary>
		public const float FTickMarkLength = 215.190f;
		private float tickMarkLength;

		public AxisType AxisType
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return axisType; }
		}

		#region Constructors
        /// <summary>
        /// Leaves visible false and the value 0, so Draw paints nothing until Visible is set. The
        /// label starts with the text "0" and takes its kind from the default axis type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TickMark()
		{
			tickMarkLength = FTickMarkLength;
			label = new CenteredWizLabel(LabelType(), this, numericValue.ToString(), WizColor.FieldColor, ContentAlignment.MiddleRight);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TickMark(AxisType type, double val)
		{
			axisType = type;
			numericValue = val;
			
			visible = true;
			tickMarkLength = FTickMarkLength;
			
			label = new CenteredWizLabel(LabelType(), this, numericValue.ToString(), WizColor.FieldColor, ContentAlignment.MiddleRight);
		}

        /// <summary>
        /// A tick mark read back: its label, axis type, value and visibility.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected TickMark(SerializationInfo info, StreamingContext content)
		{
			// The location is not stored, so a tick read back sits at the default point until
			// Location is set.
			tickMarkLength = FTickMarkLength;
			visible = info.GetBoolean("visible");
			label = (IWizLabel)info.GetValue("label", typeof(IWizLabel));
			axisType = (AxisType)info.GetValue("axisType", typeof(AxisType));
			numericValue = info.GetDouble("numericValue");
		}
		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			// Writes the four values that the serialization constructor reads back by the same
			// names.
			info.AddValue("visible", 0);
			info.AddValue("label", label);		
			info.AddValue("axisType", axisType);
			info.AddValue("numericValue", numericValue);
		}

		#region EqualsTo
        /// <summary>
        /// Compares only the label, axis type and value; visibility, location and length are
        /// ignored. The result is read from EqLogger.LastResult after the logging scope has closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(TickMark)))
			{
				TickMark that = obj as TickMark;
				EqLogger.Log("label", label, that.label);
			
				EqLogger.Log("axisType", axisType, that.axisType);
				EqLogger.Log("numericValue", numericValue, that.numericValue);
			}
			return EqLogger.LastResult;
		}
		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object Clone()
		{
			// Builds the copy through the constructor that takes a TickMark.
			TickMark tk = new TickMark(this);
			return tk;
		}


		#region Draw

        /// <summary>
        /// Horizontal ticks (angle 0 or 180) grow from the location along X, and vertical ticks (90
        /// or 270) along Y. Any other angle leaves both points on the location, which gives a
        /// zero-length line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetTickLine(DimensionEnum dimension, TickMarkPositionEnum tickMarkPosition,int angle, out PointF pt1, out PointF pt2,
			bool swapSide)
		{
			pt1 = location;
			pt2 = location;
			float len = tickMarkLength;
			
			switch (angle)
			{
				case 0:
				case 180:
					// On this path swapSide is not used. A cross tick spans 2 * len, centred on
					// the location.
					switch (tickMarkPosition)
					{
						case TickMarkPositionEnum.Cross:
							pt1.X -= len;
							pt2.X += len;
							break;

						case TickMarkPositionEnum.Inside:
							// On Y2, "inside" means toward smaller X. On every other dimension it
							// means toward larger X, and "outside" is the reverse.
							if (dimension ==DimensionEnum.Y2)	
								pt2.X -= len;
							else
								pt2.X += len;
							break;

						case TickMarkPositionEnum.Outside:
							if (dimension ==DimensionEnum.Y2)	
								pt2.X += len;
							else
								pt2.X -= len;
							break;
					}
					break;

				case 90:
				case 270:
					// Swapping the side negates the length before the start is placed, so the
					// tick is mirrored about the location.
					if (swapSide) 
						len = -len;

					switch (tickMarkPosition)
					{
						case TickMarkPositionEnum.Cross:
							// For a cross tick the length is doubled and the start moved up (down
							// when swapped) by half of it. With the default length of 215.19, the
							// line spans 430.38, centred on the location.
							len *= 2;
							pt1 = new PointF(location.X, location.Y - len/2);
							break;

						case TickMarkPositionEnum.Inside:
							// The inside tick ends at the location. With len 215.19 and Y 500 it
							// runs from Y 284.81 to 500.
							pt1 = new PointF(location.X,location.Y-len);
							break;

						case TickMarkPositionEnum.Outside:
							// The outside tick starts at the location and runs to Y + len, or to Y
							// - len when the sides are swapped.
							pt1 = location;
							break;
					}
					pt2 = new PointF(pt1.X, pt1.Y + len);
					break;
				default:
					break;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(Graphics g, TickMarkPositionEnum tickMarkPosition, DimensionEnum axisDimension, Pen pen, bool swapSide)
		{
			PointF pt1 = new PointF(0f,0f);
			PointF pt2 = new PointF(0f,0f);
			
			// Returns before the pen is used, so in this case the caller's pen is left undisposed.
			if (!visible) return;
			switch (axisDimension)
			{
				// X2 flips swapSide so that its ticks mirror those on X. Any dimension not listed
				// here draws from (0,0) to (0,0).
				case DimensionEnum.X2:
					GetTickLine(axisDimension, tickMarkPosition, 90, out pt1, out pt2,
						!swapSide);
					break;

				case DimensionEnum.X:
					GetTickLine(axisDimension, tickMarkPosition, 90, out pt1, out pt2,
						swapSide);
					break;
				
				case DimensionEnum.Y:
				case DimensionEnum.Y2:
					GetTickLine(axisDimension, tickMarkPosition, 0, out pt1, out pt2,
						swapSide);
					break;
			}
			
			// The using block disposes the pen it was given, so the caller must not reuse it after
			// this call.
			using (Pen p= pen)
			{
				WizDrawingUtilities.DrawLine(g,p,pt1,pt2,false);
			}								
		}
        #endregion

        #region Labels
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			// Paints the label only when the requested kind matches: manual labels for
			// DrawManualLabelsOnly, non-manual ones for DrawDataLabelsOnly. Any other request
			// paints nothing. Drawing exceptions are passed to DrawingError, not rethrown.
			try
			{
				if (label != null)
				{
				if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
					{
						if (label.IsManualLabel)
                        {
                            label.Draw(g);
                        }
                    }
                    else if (labelsToDraw == DrawLabelTypeEnum.DrawDataLabelsOnly && !label.IsManualLabel)
                    {
                        label.Draw(g);
					}
				}
			}
			catch(Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		#region Label handling code


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LabelTypeEnum LabelType()
		{
			// Any axis type not listed keeps the X-axis label kind.
			LabelTypeEnum lb = LabelTypeEnum.X_Axis_Tick_Mark_Label;
			switch (axisType)
			{
				case AxisType.YAxis:
					lb = LabelTypeEnum.Y_Axis_Tick_Mark_Label;
					break;
				case AxisType.Y2Axis:
					lb = LabelTypeEnum.Y2_Axis_Tick_Mark_Label;
					break;
				case AxisType.XAxis:
					lb = LabelTypeEnum.X_Axis_Tick_Mark_Label;
					break;
				case AxisType.SpiderAxis:
					lb = LabelTypeEnum.Spider_Axis_Tick_Label;
					break;
			}
			return lb;
		}
		#endregion
		#endregion

		#region Properties

		public PointF Location
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return location; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { location = value; }
        }

		public double Value
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return numericValue; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { numericValue = value; }
        }

		public IWizLabel Label
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return label; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { label = value; }
        }

		public bool Visible
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return visible; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { visible = value; }
        }
		#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLabelTextWithFormat(NumberFormat nf)
		{
			string tmpText;
			// Text that was changed, a manual label or a recoloured label all keep their current
			// text.
			if (label.IsTextChanged)
            {
                return;
            }
            if (this.Label.IsManualLabel || label.IsColorChanged)
            {
                return;
            }
            else if (nf != null)
            {
                // With no custom format the value is formatted as a number. With one, the value
                // counts days from the 1900 base date shifted by two, so 2 gives the base date and
                // 3 the day after.
                if (String.IsNullOrEmpty(nf.CustomFormat))
                    tmpText = nf.FormattedString(numericValue, true);
				else
					tmpText = DataCell.FormatData(new DateTime(1900, 1, 1).AddDays(numericValue - 2), nf.CustomFormat);
            }
            else
            {
                // A null format falls back to the plain ToString of the value.
                tmpText = numericValue.ToString();
            }
			
			label.Text = tmpText; 
		}

        /// <summary>
        /// Uses the same guards and day mapping as SetLabelTextWithFormat, but nf must not be null,
        /// because its CustomFormat is read before any fallback. Plain numbers go through
        /// GetFormattedNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetLabelText(NumberFormat nf)
		{
			if (label.IsTextChanged)
			{
				return;
			}
            if (this.Label.IsManualLabel || label.IsColorChanged)
			{
				return;
			}
            else if (String.IsNullOrEmpty(nf.CustomFormat))
            {
				label.Text = nf.GetFormattedNumber(this.numericValue);
				return;
			}

			var date = new DateTime(1900, 1, 1).AddDays(numericValue - 2);
			label.Text = DataCell.FormatData(date, nf.CustomFormat);
		}

		public float TickMarkLength 
		{ 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tickMarkLength; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { tickMarkLength = value; }
        }
	}
}
