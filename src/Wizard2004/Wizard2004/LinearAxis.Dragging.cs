using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Text.RegularExpressions;



namespace Wizard2004
{
	public partial class LinearAxis : Axis
	{
		#region Graph Object Implementation

		/// <summary>
		/// Determine what part of the axis was pressed
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="mouseButton"></param>
		/// <returns></returns>
		public override bool MouseDown(PointF pt, MGMouseButtons mouseButton)
		{
			// Clear any earlier tick target, so a Tick drag only ever uses the tick found by this
			// press.
			tmResize = null;
			// Resize handles are hit-tested only when the axis was already selected, so the first
			// click just selects it and a later press starts a drag.
			if (selected)
			{
				if (GetResizeRectangle(this.MaxScalePosition, false).Contains(pt))
				{
					DragMode = AxisDragMode.Max;
					selected = true;
				}
				else if (GetResizeRectangle(this.MinScalePosition, false).Contains(pt))
				{
					DragMode = AxisDragMode.Min;
					selected = true;
				}
				else if (OverTickResize(pt))
				{
					tmResize = GetTickMarkResizePoint();
					DragMode = AxisDragMode.Tick;
					selected = true;
				}
				else
				{
					DragMode = AxisDragMode.None;
					selected = base.Contains(pt);
				}
			}
			else
			{
				DragMode = AxisDragMode.None;
				selected = base.Contains(pt);
			}
			dragStartPos = pt;
			DragOffset = 0.0f;
			// Handles are shown only for a left-button press on the axis.
			ShowResizeHandles = selected && mouseButton == MGMouseButtons.Left;
			return selected;
		}

		private double GetDragValue(PointF pt)
		{
			SizeF dragSize;
			if (dimension == DimensionEnum.X || dimension == DimensionEnum.X2 )
			{
				// On the X axes a rightward drag is positive. On Y, screen Y grows downward, so
				// the offset is reversed so that an upward drag is positive.
				DragOffset = pt.X - dragStartPos.X;
				// The offset is negated here, so the later "location -= dragSize" moves the point
				// in the drag direction on both axes.
				dragSize = new SizeF(-DragOffset, 0);
			}
			else
			{
				DragOffset = dragStartPos.Y - pt.Y;
				dragSize = new SizeF(0, DragOffset);
			}
			double val = 0;
			if (DragMode == AxisDragMode.Max)
			{
				PointF location = MaxScalePosition;
				location -= dragSize;
				val = GetValueAt(location);
				val = this.GetRoundedValue(val);
			}
			else if (DragMode == AxisDragMode.Min)
			{
				PointF location = MinScalePosition;
				location -= dragSize;
				val = GetValueAt(location);
				val = this.GetRoundedValue(val);
			}
			else if (DragMode == AxisDragMode.Tick)
			{
				var currentLine = tmResize;
				if (currentLine != null)
				{
					PointF location = currentLine.Location;
					location -= dragSize;
					val = GetValueAt(location);
					val = GetTickResizeValue(val);
					val = GetRoundedValue(val);
				}
			}
			return val;
		}

		/// <summary>
		/// Shows the value that the dragged part would get.
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="mouseButton"></param>
		/// <param name="barsToDisplay"></param>
		/// <returns></returns>
		public override HoverResult MouseDrag(PointF pt, MGMouseButtons mouseButton, ArrayList barsToDisplay)
		{
			if (!selected)
			{
				return null;
			}
			if (DragMode == AxisDragMode.None)
			{
				return null;
			}
			// The preview goes through the same rounding as MouseUp, so the tooltip value is the
			// one a release at this point would try to apply.
			double val = GetDragValue(pt);
			bool invalid = false;
			HoverResult hr = new HoverResult((object)null);
			if (DragMode == AxisDragMode.Max)
			{
				// The max must stay strictly above the current min, and the min strictly below the
				// max.
				if (val <= scaleMinValue)
				{
					invalid = true;
				}
				else
				{
					hr.ToolTipText = string.Format("{0}: ", Resources.Max);
				}
			}
			else if (DragMode == AxisDragMode.Min)
			{
				if (val >= scaleMaxValue)
				{
					invalid = true;
				}
				else
				{
					hr.ToolTipText = string.Format("{0}: ", Resources.Min);
				}
			}
			else if (DragMode == AxisDragMode.Tick)
			{
				// A tick interval of zero or less is shown as invalid.
				if (val <= 0)
				{
					invalid = true;
				}
				else
				{
					hr.ToolTipText = string.Format("{0}: ", Resources.Tick_Interval);
				}
			}
			if (!invalid)
			{
				hr.ToolTipText += GetFormattedValue(val);
				hr.Cursor = ResizeCursor;
			}
			else
			{
				hr.ToolTipText = string.Format(Resources._0, Resources.Invalid_position);
				hr.Cursor = MGCursor.No;
			}
			return hr;
		}

		/// <summary>
		/// Get new tick value based on current tick value.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private double GetTickResizeValue(double val)
		{
			if (tmResize != null)
			{
				double tmVal = Math.Round(val, this.NumberFormat.ShowAsPercentage ? 2 : this.GetActualDecimalPoints(Math.Abs(val)));
				// The dragged tick's value change is added to the current interval. Example:
				// interval 10, tick at 20 dragged to 23 gives |10 + (23 - 20)| = 13. Abs keeps the
				// result positive when the tick crosses far enough past zero.
				val = Math.Abs(MajorScaleInterval + (tmVal - tmResize.Value));
			}
			return val;
		}

		/// <summary>
		/// Convert values returned by log function to actual decimal number.
		/// For some values, log function return values are 3.9999 and 3.000001 for 1000 and 10000 respectively.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private int GetActualDecimalPoints(double? val)
		{
			try
			{
				if (!val.HasValue)
				{
					// With no value given, the current scale span is used.
					val = this.ScaleMaxValue - this.ScaleMinValue;
				}
				double v = val.Value;
				if (this.numberFormat.ShowAsPercentage)
				{
					v *= 100;
				}
				double logVal = Math.Log10(v);
				int approxPoints;
				// Example: 50 gives log 1.7, so 0 places; 5 gives log 0.7, so 1 place; 0.05 gives
				// log -1.3, so ceil(1.3) + 1 = 3 places.
				if (logVal >= 1)
				{
					approxPoints = 0;
				}
				else if (logVal >= 0)
				{
					approxPoints = 1;
				}
				else
				{
					approxPoints = (int)(Math.Ceiling(Math.Abs(logVal)) + 1);
				}

				int decPoints = 0;
				int dp2 = NumberFormat.ComputeDecimalPlaces(v);
				// Because decPoints starts at 0, this picks min(approx, dp2) whenever dp2 is
				// positive and otherwise stays at 0.
				if (decPoints < dp2)
				{
					decPoints = Math.Min(approxPoints, dp2);
				}
				if (this.numberFormat.ShowAsPercentage && decPoints > 1)
				{
					decPoints = 1;
				}
				return decPoints;
			}
			catch
			{
			}
			return 0;
		}

		/// <summary>
		/// Return the formatted string representation of the given value.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private string GetFormattedValue(double val)
		{
			NumberFormat fmt = (NumberFormat)this.NumberFormat.Clone();
			// Decimals follow the size of the moving step, so a step of 0.5 shows one decimal.
			// Currency, unit and sign are stripped so the tooltip shows just the bare number.
			double step = this.GetMovingStep(val);
			List<double> list = new List<double>();
			list.Add(step);
			fmt.CalculateNumberOfDecimalPlaces(list);
			fmt.UseAutoFormat = true;
			fmt.CurrencyInfo = null;
			fmt.UnitInfo = null;
			fmt.ShowSign = false;
			return fmt.FormattedString(val, true);
		}

		/// <summary>
		/// Release mouse button and apply new scale with new ScaleUnit.
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="mouseButton"></param>
		public override bool MouseUp(PointF pt, MGMouseButtons mouseButton)
		{
			bool ret = false;
			DragOffset = 0.0f;
			if (DragMode == AxisDragMode.None)
			{
				return ret;
			}

			// The release point is measured from dragStartPos, so MouseDown must have run first
			// for this drag.
			double val = GetDragValue(pt);
			if (ProcessValue(val))
			{
				// A manual change marks the scale as no longer computed.
				IsScaleComputed = false;
				ret = true;
			}
			// Drag state is cleared even when the value was rejected or the user declined.
			tmResize = null;
			DragMode = AxisDragMode.None;
			return ret;
		}

		/// <summary>
		/// Determine which part will be resized.
		/// If min/max scale pressed, user has new max/min value -it won't violate original scale value limit.
		/// </summary>
		/// <param name="val"></param>
		private bool ProcessValue(double val)
		{
			if (DragMode == AxisDragMode.Max)
			{
				if (val <= ScaleMinValue)
					return false;
				// Confirmation is asked only when the new max would fall below MaxValue and so cut
				// off data. Percent axes skip the prompt.
				if (!this.IsHundredPercent &&
					val < MaxValue &&
					MGDialogResult.No == Shell.SysMessage.DisplayUserMessage(WizardResourceManager.String("pleaseConfirmThatYouWishToSetMaximum"), MGMessageBoxButtons.YesNo, MGMessageBoxIcon.Question))
					return false;
				// An unchanged value returns false, so callers treat it as no change.
				if (ScaleMaxValue == val)
					return false;
				// And set new scale max value
				ScaleMaxValue = val;
			}
			else if (DragMode == AxisDragMode.Min)
			{
				if (val >= ScaleMaxValue)
					return false;
				// Likewise, moving the min above MinValue asks for confirmation unless the axis is
				// a percent axis.
				if (!this.IsHundredPercent &&
					val > MinValue &&
					MGDialogResult.No == Shell.SysMessage.DisplayUserMessage(WizardResourceManager.String("pleaseConfirmThatYouWishToSetValue"), MGMessageBoxButtons.YesNo, MGMessageBoxIcon.Question))
					return false;
				if (ScaleMinValue == val)
					return false;

				// And set new scale min value
				ScaleMinValue = val;
			}
			// Last, if the specified point is Ticks,
			// Set new tick resize value.
			else if (DragMode == AxisDragMode.Tick)
			{
				if (val <= 0)
					return false;
				if (this.MajorScaleInterval == Math.Abs(val))
					return false;
				// And set new tick interval
				this.MajorScaleInterval = Math.Abs(val);
			}
			return true;
		}

		/// <summary>
		/// Different modes
		/// </summary>
		public AxisDragMode DragMode
		{
			get
			{
				return dragMode;
			}
			set
			{
				dragMode = value;
			}
		}

		#region Tooltip management

		/// <summary>
		/// Convenience to get properties for tooltip based on the
		/// current representation
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="val"></param>
		protected string GetAxisToolTip(string msg=null, double? val=null)
		{
			StringBuilder tooltipText = new StringBuilder();

			// Title
			tooltipText.Append(base.GetAxisToolTip());

			// Is computed...
			tooltipText.AppendLine("Type: " + (IsScaleComputed ? Resources.Computed : Resources.Manual));

			// Hint message
			tooltipText.Append(Resources.LinearAxisExtraTooltip);

			if (msg != null)
			{
				// Message
				tooltipText.Append(msg);
			}
			if (val != null)
			{
				// The value
				var usedNumberFormat = (NumberFormat)NumberFormat.Clone();
				int decimals = GetActualDecimalPoints(val);
				if (usedNumberFormat.DecimalPlaces < decimals)
				{
					usedNumberFormat.DecimalPlaces = decimals;
					usedNumberFormat.UseAutoFormat = false;
				}
				tooltipText.Append(usedNumberFormat.GetFormattedNumber(val.Value));
			}
			return tooltipText.ToString();
		}

		#endregion Tooltip management

		/// <summary>
		/// MouseHover on ScaleMax and ScaleMin -Time to hover about what it might do!
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public override HoverResult MouseHover(PointF pt)
		{
			HoverResult hr = null;
			if (selected)
			{
				if (GetResizeRectangle(this.MaxScalePosition, false).Contains(pt))
				{
					string msg = string.Format("Click to edit Scale {0} ({1}).", Resources.Max, ScaleMaxValue);
					hr = new HoverResult(ResizeCursor, GetAxisToolTip(msg));
				}
				else if (GetResizeRectangle(this.MinScalePosition, false).Contains(pt))
				{
					string msg = string.Format("Click to edit Scale {0} ({1}).", Resources.Min, ScaleMinValue);
					hr = new HoverResult(ResizeCursor, GetAxisToolTip(msg));
				}
				else if (OverTickResize(pt))
				{
					// The tick tooltip shows the interval with at least the decimals its size
					// needs.
					hr = new HoverResult(ResizeCursor, GetAxisToolTip(Resources.Tick_Interval0, MajorScaleInterval));
				}
			}
			if (hr == null)
			{
				if (base.Contains(pt))
				{
					hr = new HoverResult(GetAxisToolTip());
				}
				else
				{
					hr = null;
				}
			}
			if (hr != null)
			{
				hr.Sender = this;
			}
			return hr;
		}

		/// <summary>
		/// Get rounded to format value.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public double GetRoundedToFormatValue(double val)
		{
			double newVal = val;
			// If the formatted text does not parse, TryParse sets newVal to 0, so a failed parse
			// returns 0, not the input value.
			double.TryParse(this.GetFormattedValue(val), out newVal);
			return newVal;
		}

		/// <summary>
		/// Returns the MovingStep used when a tickmark is being dragged.
		/// </summary>
		/// <param name="val">Approximate value close to where drag happened</param>
		/// <returns></returns>
		public virtual double GetMovingStep(double val)
		{
			return GetStep(this.MajorScaleInterval, false, false);
		}

		/// <summary>
		/// Returns a step value (i.e. change value) to increment the existing scale by.
		/// </summary>
		/// <param name="absX">the value to increment.</param>
		/// <param name="only10">True to avoid using 0.5, for example.</param>
		/// <param name="noKeyb">True to ignore modifier keys.</param>
		/// <returns>An adjusted step value</returns>
		public double GetStep(double absX, bool only10, bool noKeyb)
		{
			double ret;
			// Floor of log10 gives the decimal exponent. Example: 250 gives exp 2 and mod 100, so
			// dbl is 2.5, which takes the 0.5 branch; 0.5 * 100 yields a step of 50. absX must be
			// positive, because log10 of zero or a negative value does not give a finite exponent.
			int exp = Convert.ToInt32(Math.Floor(Math.Log10(absX)));
			double mod = 1;

			// calculate the multiplier to bring the value close to 1
			// (this will be a multiplication if the value is less than 1
			// and a divide if the value is greater than 1 due to floating
			// point rounding)
			for (int k = 1; k <= Math.Abs(exp); k++)
			{
				mod *= 10;
			}

			// if the exponent is negative, multiply; otherwise, divide
			double dbl;
			if (exp < 0)
			{
				dbl = absX * mod;
			}
			else
			{
				dbl = absX / mod;
			}

			// change by a multiple that is based on the exponent.
			if (dbl <= 1.0)
			{
				ret = 0.1;
			}
			else if ((dbl <= 6) && (!only10))
			{
				ret = 0.5;
			}
			else
			{
				ret = 1.0;
			}

			// Take keyboard modifiers into account.
			if (!noKeyb)
			{
				// These are equality checks, so with both Ctrl and Shift held neither branch
				// applies and the unmodified step is used.
				if (Session.ModifierKeys == Key.Ctrl)
				{
					// Take smaller steps when CTRL is down.
					ret /= 10.0;
				}
				if (Session.ModifierKeys == Key.Shift)
				{
					// Take even smaller steps when SHIFT is down.
					ret /= 100.0;
				}
			}

			// bring the step back to the magnitude of the value.
			if (exp < 0)
			{
				ret = ret / mod;
			}
			else
			{
				ret = ret * mod;
			}
			return ret;
		}

		/// <summary>
		/// Return value after rounding to the moving step
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public virtual double GetRoundedValue(double val)
        {
			double step = GetMovingStep(val);
			// Rounds half away from zero to the nearest multiple of step on the magnitude, then
			// restores the sign so negatives mirror positives. Example: val 7.3 with step 0.5
			// gives (long)((7.3 + 0.25) / 0.5) = 15, and 15 * 0.5 = 7.5.
			double ret = (((long)((Math.Abs(val) + step / 2.0) / step)) * step);
			if (val >= 0)
			{
				return ret;
			}
			else
			{
				return -ret;
			}
		}

		#endregion Graph Object Implementation

		#region Render

		public void AdjustLabelY(float fChartWidth)
        {
			// The title is aligned to the last tick's label when that label is visible, and to the
			// axis end otherwise. Its width is clipped so it does not pass fChartWidth.
			if (TickMarkCount >= 1)
			{
				try
				{
					TickMark tm = TickMarks[TickMarkCount - 1];
					if (tm.Label.Visible)
					{
						this.Label.ContentAlignment = ContentAlignment.BottomLeft;
						float textWidth = this.Label.HomeRect.Width;
						if (tm.Label.Location.X + textWidth > fChartWidth)
						{
							textWidth = fChartWidth - tm.Label.Location.X;
						}
						// Set bottom label location
						this.Label.HomeRect = new RectangleF(tm.Label.Location.X, this.Label.HomeRect.Y, textWidth, this.Label.HomeRect.Height);
					}
					else
					{
						this.Label.ContentAlignment = ContentAlignment.BottomLeft;
						float textWidth = this.Label.HomeRect.Width;
						if (EndPoint.X + textWidth > fChartWidth)
						{
							textWidth = fChartWidth - EndPoint.X;
						}
						// Set bottom label location
						this.Label.HomeRect = new RectangleF(EndPoint.X, this.Label.HomeRect.Y, textWidth, this.Label.HomeRect.Height);
					}
				}
				catch
				{
				}
			}
		}

		#endregion Render

		#region Serialization

		/// <summary>
		/// Sets (and returns) the axis title (according to the dimension)
		/// </summary>
		/// <param name="newTitle"></param>
		/// <returns></returns>
		public string SetAxisTitle(string newTitle)
		{
			// Each line break, in either CRLF or LF form, becomes "]\n[". GetLabelTextForAxisTitle
			// removes that marker again, which also joins the lines.
			Title = Regex.Replace(newTitle, @"(?:\r\n|\n)", "]\n[");
			return Title;
		}

		/// <summary>
		/// Gets the actual title without the unit
		/// </summary>
		/// <returns></returns>
		public string GetLabelTextForAxisTitle()
		{
			return Title.Replace("]\n[", "");
		}

		#endregion Serialization
	}
}
