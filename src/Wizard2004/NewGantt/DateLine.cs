/*
 * Draws a vertical marker at one date on the timeline area, with markers at both ends and a date
 * label below the bottom end. The date is kept in one field and exposed as StartDate and as a
 * zero-length DateRange; the StartDate setter refreshes the label text. Calculate must run before
 * Draw, because it works out Rect and the label's home position from the line width and marker
 * sizes. The line, markers and colour come from the normal or alternative date-line appearance of
 * the style controller.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using Wizard2004;

namespace NewGantt
{
	[DebuggerDisplay("{StartDate.ToShortDateString()}")]
	public partial class DateLine : RectWithLabelAndDates, ISelectable, IShowDateText, ITimeLinesAreaItem, IHSelectable, ISingleDate, ICloneable, IDraggable, IFrontBack
	{
		/// <summary>
		/// Leaves the date at its default value and does not refresh the label text.
		/// </summary>
		protected DateLine(StyleController styleController)
			: base(styleController)
		{
		}

		public DateLine(DateTime date, StyleController styleController)
			: base(styleController)
		{
			StartDate = date;
		}

		/// <summary>
		/// Sets the field directly, so unlike the date-only constructor this does not call
		/// UpdateText.
		/// </summary>
		public DateLine(DateLine src, DateTime date, StyleController styleController)
			: base(src, styleController)
		{
			this.date = date;
		}

		/// <summary>
		/// Keeps the current date but binds the copy to another style controller.
		/// </summary>
		public DateLine Clone(StyleController newStyleController)
		{
			return new DateLine(this, StartDate, newStyleController);
		}

		#region ICloneable Members

		public object Clone()
		{
			return new DateLine(this, StartDate, this.StyleController);
		}

		#endregion

		protected override Appearance GetParentAppearance(StyleController styleController)
		{
			return AppearanceStyle == AppearanceStyle.Alternative ? (Appearance)styleController.Appearances.DateLineAlt : styleController.Appearances.DateLine;
		}

		protected override void CreateLabel()
		{
			WLabel = new CenteredWizLabel(LabelTypeEnum.Date_Line_Label, this, Text, WizColor.FieldColor, ContentAlignment.BottomLeft) { DoNotDrawTextChangedMarks = true, WordWrapManual = true };
		}


		[System.Reflection.Obfuscation(ApplyToMembers=true, Exclude=false, Feature = "properties-aliasing", StripAfterObfuscation = false)]
		[System.Reflection.Obfuscation(ApplyToMembers=true, Exclude=false, Feature = "rename-field", StripAfterObfuscation = false)]
		[Serialize("StartDate")]
		protected DateTime date;
		public DateTime StartDate //there can be some strings that refer to DateLine class properties. Since the ObfuscatorLite.exe obfuscates only fields and methods, we need to make StartDate a property with a name of a field. These string needs to be checked carefully
		{
			get { return date; }
			set { date = value; UpdateText(); }
		}

		/// <summary>
		/// A date line always counts as a single day.
		/// </summary>
		public int Duration { get { return 1; } }

		/// <summary>
		/// A date line spans the whole height of the area; it has no extra rows.
		/// </summary>
		public int HeightExtension { get { return 0; } set { } }
		/// <summary>
		/// The marker and line settings come from the date-line appearance that GetParentAppearance
		/// picks.
		/// </summary>
		public Marker TopMarker { get { return (Appearance as DatelineAppearance).TopMarker; } }
		public Marker BottomMarker { get { return (Appearance as DatelineAppearance).BottomMarker; } }
		public Line Line { get { return (Appearance as DatelineAppearance).Line; } }

		/// <summary>
		/// Start and end are both the line's date; the setter reads only the StartDate of the value
		/// it is given.
		/// </summary>
		public DateRange Range
		{
			get
			{
				var dr = new DateRange();
				dr.StartDate = StartDate;
				dr.EndDate = StartDate;
				return dr;
			}
			set
			{
				StartDate = value.StartDate;
				UpdateText();
			}
		}

		public override bool CanMoveRange
		{
			get { return true; }
		}

		public override bool CanResizeDates
		{
			get { return false; }
		}

		public override bool CanResizeVertically
		{
			get { return false; }
		}

		public override bool VerticalAlignmentAvailable
		{
			get { return false; }
		}

		public override void Calculate(RectangleF rect)
		{
			// Bottom marker width in himetric, used to place the label just right of that marker
			// and to widen the slot when the marker is wider.
			float xx = Conv.PointToHimetrics(BottomMarker.Weight);
			// Shrinks the slot by half the chart border width at the top and the bottom, so the
			// line stays inside the border.
			float div2 = StyleController.ChartBorderWidth / 2;
			rect.Inflate(0, -div2);
			// Width of the widest part: either marker or the line stroke.
			float yy = Conv.PointToHimetrics(Math.Max(Math.Max(TopMarker.Weight, BottomMarker.Weight), Line.Width));

			// This narrow, centred rect is set first so that the label line below can read its
			// bottom edge as the label's top.
			Rect = new RectangleF(new PointF(rect.X + rect.Width / 2 - yy / 2, rect.Y), new SizeF(yy, rect.Height));
			WLabel.HomeRect = new RectangleF(new PointF(rect.X + rect.Width / 2 + xx / 2, Rect.Y + Rect.Height), new SizeF(1,1));
			// Widens the slot around its centre when the bottom marker is wider than it, e.g.
			// width 10 and marker 20: X moves left by 20/2 - 10/2 = 5 and the width becomes 20.
			if (xx > rect.Width)
			{
				rect.X -= xx/2 - rect.Width / 2;
				rect.Width = xx;
			}
			Ext.UpdateLabelColor(WLabel, this.Appearance);
			// The final Rect is the whole slot, possibly widened, and Draw strokes along its
			// centre.
			Rect = rect;
		}
		/// <summary>
		/// Layer 0 means front and any other layer means back; setting false stores 1.
		/// </summary>
		public bool OnTheFront { get { return this.Appearance.Layer == 0; } set { this.Appearance.Layer = value ? 0 : 1; } }

		public override void Draw(Graphics g)
		{
			if (CompletelyOutside) return;
			// Half the width, so Rect.Left + xx is the same centre that Calculate used.
			float xx = Rect.Width / 2;
			Pen myPen;
			myPen = new Pen(Appearance.BackColor.Color);
			try
			{
				myPen.Width = Line.Width;
				myPen.DashStyle = Line.DashStyle;
				WizDrawingUtilities.DrawLine(g, myPen, Rect.Left + xx, Rect.Top, Rect.Left + xx, Rect.Bottom - 1, false);
			}
			finally
			{
				if (myPen != null) myPen.Dispose();
			}

			// Each marker is offset by half its weight from the end, so a marker of weight 100 is
			// centred 50 inside Rect and stays within it.
			float topW = Conv.PointToHimetrics(TopMarker.Weight), bottW = Conv.PointToHimetrics(BottomMarker.Weight);
			MarkerStyle.Draw(g, TopMarker.Style, Appearance.BackColor, new PointF(Rect.Left + xx, Rect.Top + topW / 2), new SizeF(topW, topW));
			MarkerStyle.Draw(g, BottomMarker.Style, Appearance.BackColor, new PointF(Rect.Left + xx, Rect.Bottom - bottW / 2), new SizeF(bottW, bottW));

		}

		public override void DrawLabel(Graphics g)
		{
			if (CompletelyOutside) return;
			base.DrawLabel(g);
		}

		/// <summary>
		/// Lays out again from the current Rect, then restores the fixed label alignment.
		/// </summary>
		public override void SetLabelOrientation(TextOrientation textOrientation)
		{
			Calculate(Rect);
			ResetLabelAlignment();
		}

		public override void UpdateLabelContentAlignment(Alignment alignment)
		{
			// Nothing to do here
		}

		/// <summary>
		/// The label stays anchored bottom-left, with left line alignment for every orientation.
		/// </summary>
		public override void ResetLabelAlignment()
		{
			WLabel.ContentAlignment = ContentAlignment.BottomLeft;

			switch (TextOrientation)
			{
				case TextOrientation.Vertical:
					WLabel.LineAlignment = TextAlignment.Left;
					break;
				default:
					WLabel.LineAlignment = TextAlignment.Left;
					break;
			}
		}
	}
}
