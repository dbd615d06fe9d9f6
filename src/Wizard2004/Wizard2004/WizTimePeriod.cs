/*
 * Represents one period of a time heading: a span given as DateTime tick counts plus a rectangle
 * on a drawing surface. Dates inside the span are mapped to left, middle or right x positions of
 * that rectangle. Points can be hit-tested against the rectangle, and its left and bottom edges
 * are drawn. An optional label is kept laid out inside the rectangle and in step with the text.
 * State is written out by name through ISerializable, and the tick setters keep the public
 * DateTime fields in step with the tick values.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Wizard2004
{
	[Serializable]
	public partial class WizTimePeriod : ISerializable
	{
		/// <summary>
		/// Recalculate lays the label out centred in the period's rectangle.
		/// </summary>
		private const ContentAlignment labelAlignment = ContentAlignment.MiddleCenter;

		protected string text;
		protected IStyle style;
		protected PointF location;
		protected SizeF size;
		/// <summary>
		/// Tick counts as taken by new DateTime(long); DateInRange compares these, while Duration
		/// and GetDaysInPeriod use the DateTime mirrors below.
		/// </summary>
		protected long startPeriodDate;
		protected long endPeriodDate;
		protected int level;
		protected bool isFirstPeriod;
		protected bool isLastPeriod;
		protected IWizLabel label;
		protected TimeHeadingEnum headingType;
		protected bool selected;
		protected bool visible;
		protected WizColor shadingColor;

		/// <summary>
		/// Mirror of the tick fields, refreshed only by the StartPeriodDate and EndPeriodDate
		/// setters; assigning these fields directly leaves the tick values unchanged.
		/// </summary>
		public DateTime startDate;
		public DateTime endDate;
		/// <summary>
		/// When true, Draw and Recalculate return at once without drawing or touching the label.
		/// </summary>
		public bool hiddenPeriod;

		#region ISerializable Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// Each value is stored under a fixed key name, so renaming a key changes the
				// stored format; selected, hiddenPeriod and the public DateTime fields are not
				// written.
				info.AddValue("text", text);
				info.AddValue("style", style);
				info.AddValue("location", location);
				info.AddValue("size", size);
				info.AddValue("startPeriodDate", startPeriodDate);
				info.AddValue("endPeriodDate", endPeriodDate);
				info.AddValue("level", level);
				info.AddValue("isFirstPeriod", isFirstPeriod);
				info.AddValue("isLastPeriod", isLastPeriod);
				info.AddValue("label", label);
				info.AddValue("headingType", headingType);
				info.AddValue("visible", visible);
				info.AddValue("DumbFormat", 1);
				info.AddValue("shadingColor", shadingColor);
			}
			catch (SerializationException exc)
			{
				throw (exc);
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool EqualsTo(object obj)
		{
			// Each field pair is handed to EqLogger.Log; the outcome is read afterwards from
			// EqLogger.LastResult, outside the using block. isFirstPeriod, isLastPeriod and
			// selected take no part in the comparison.
			using (EqLogger logger = new EqLogger(typeof(WizTimePeriod)))
			{
				WizTimePeriod tp = obj as WizTimePeriod;

				EqLogger.Log("text", text, tp.text);
				EqLogger.Log("style", style, tp.style);
				EqLogger.Log("location", location, tp.location);
				EqLogger.Log("size", size, tp.size);
				EqLogger.Log("startPeriodDate", startPeriodDate, tp.startPeriodDate);
				EqLogger.Log("endPeriodDate", endPeriodDate, tp.endPeriodDate);
				EqLogger.Log("level", level, tp.level);
				EqLogger.Log("label", label, tp.label);
				EqLogger.Log("headingType", headingType, tp.headingType);
				EqLogger.Log("visible", visible, tp.visible);
				EqLogger.Log("shadingColor", shadingColor, tp.shadingColor);
			}
			return EqLogger.LastResult;
		}
		#endregion

		public bool Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return selected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				selected = value;
			}
		}

		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.visible; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.visible = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(PointF pt)
		{
			// RectangleF.Contains includes the left and top edges but excludes the right and
			// bottom ones, so neighbouring periods never both claim a shared edge point.
			RectangleF bounds = new RectangleF(location, size);
			return bounds.Contains(pt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				RectangleF bounds = new RectangleF(location, size);
				// Markers are only drawn for a selected period, and any drawing exception is
				// passed to WizDrawingUtilities.DrawingError rather than thrown.
				if (selected)
				{
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, bounds);
				}

			}
			catch (Exception exc)
			{
				WizDrawingUtilities.DrawingError(exc);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContextMenu()
		{
			Shell.Window.SetContextMenuFor(this, "TimePeriod");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return text;
		}

		public WizColor BackgroundColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return shadingColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				shadingColor = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone()
		{
			return new WizTimePeriod(this);
		}

		#region Properties

		public IStyle Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return style;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				style = value;
			}
		}

		public PointF Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return location; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				location = value;
			}
		}

		public SizeF Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return size; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				size = value;
			}
		}

		public long StartPeriodDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startPeriodDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				startPeriodDate = value;
				// new DateTime(value) throws ArgumentOutOfRangeException for ticks outside the
				// DateTime range; the tick field has already been assigned by then.
				startDate = new DateTime(value);
			}
		}

		public long EndPeriodDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return endPeriodDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				endPeriodDate = value;
				endDate = new DateTime(value);
			}
		}

		public int Level
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return level; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				level = value;
			}
		}

		public bool IsFirstPeriod
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isFirstPeriod; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isFirstPeriod = value;
			}
		}

		public bool IsLastPeriod
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isLastPeriod; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isLastPeriod = value;
			}
		}

		public TimeHeadingEnum HeadingType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return headingType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				headingType = value;
			}
		}

		public IWizLabel Label
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return label; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label = value;
			}
		}

		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return text; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				text = value;
				// The label, when present, is kept showing the same text.
				if (label != null)
					label.Text = value;
			}
		}

		#endregion	// Properties


		#region Methods
		// utility functions

		/// <summary>
		/// returns number of days
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetDaysInPeriod()
		{
			// Counts calendar days inclusively, ignoring time of day: a start on day 1 at 22:00
			// and an end on day 3 at 01:00 give a Date difference of 2, plus 1, so 3.
			return ((endDate.Date - startDate.Date).Days + 1);
		}

		/// <summary>
		/// returns number of weeks (weekend included)
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetWeeksInPeriod()
		{
			return 0; // not implemented
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Recalculate()
		{
			if (hiddenPeriod)
				return;
			// The label must be set unless the period is hidden; it is laid out in the current
			// Location and Size, so call this after moving or resizing.
			label.Recalculate(new RectangleF(Location, Size), labelAlignment);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DateInRange(long date)
		{
			// Both ends are inclusive, so a date equal to endPeriodDate still belongs to this
			// period.
			if ((date >= startPeriodDate) && (date <= endPeriodDate))
				return true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PointF GetDateLocation(long date, TimePeriodLocationEnum location)
		{
			if (DateInRange(date))
				return ParseLocation(this, location);
			// Dates outside the period give (0,0), which a caller cannot tell apart from a real
			// point at the origin.
			return new PointF(0, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private PointF ParseLocation(WizTimePeriod tp, TimePeriodLocationEnum location)
		{
			PointF returnPoint = new PointF();
			// Only X moves, and Y stays at the period's top, whatever the date within the span.
			// With Location.X 100 and Width 40, Left gives 100, Middle 120 and Right 140.
			switch (location)
			{
				case TimePeriodLocationEnum.Left:
					return tp.Location;
				case TimePeriodLocationEnum.Middle:
					returnPoint = tp.Location;
					returnPoint.X += tp.Size.Width / 2;
					return returnPoint;
				case TimePeriodLocationEnum.Right:
					returnPoint = tp.Location;
					returnPoint.X += tp.Size.Width;
					return returnPoint;
				default:
					break;
			}
			return new PointF(0, 0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw(Graphics g)
		{
			if (hiddenPeriod)
				return;
			using (Pen pen = WizardPens.GanttChartPen)
			{
				// Draws only the left edge and then the bottom edge, so a row of adjacent periods
				// forms a closed grid line along the bottom with dividers between them.
				WizDrawingUtilities.DrawLine(g, pen, this.location.X, this.location.Y, this.location.X, this.location.Y + this.size.Height, false);
				WizDrawingUtilities.DrawLine(g, pen, this.location.X, this.location.Y + this.size.Height, this.location.X + this.size.Width, this.location.Y + this.size.Height, false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeSpan Duration()
		{
			// Unlike GetDaysInPeriod, this keeps the time of day, so the same day-1-22:00 to
			// day-3-01:00 span gives 1 day and 3 hours.
			return endDate - startDate;
		}
		#endregion //Methods
	}
}
