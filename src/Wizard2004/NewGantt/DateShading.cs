/*
 * Shades a range of days on the timeline, stored as a start date and an end date that the Range
 * setter keeps in order. Duration converts between that range and an inclusive day count. The
 * shading can be moved and resized along the dates but not vertically. Draw fills the laid-out
 * Rect with the back colour, can stroke a border inset to stay inside it, and then draws the
 * centred label. On the front layer, the appearance transparency lowers the alpha of both colours.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using Wizard2004;

namespace NewGantt
{
	[DebuggerDisplay("{Range.StartDate.ToShortDateString()} - {Range.EndDate.ToShortDateString()} = {Range.Duration} days")]
	public partial class DateShading : RectWithLabelAndDates, ISelectable, IHSelectable, ITimeLinesAreaItem, IShowDateText, ICloneable, IStartEndDates, IDraggable
	{
		protected DateShading(StyleController styleController)
			: base(styleController)
		{
		}

		public DateShading(DateTime startDate, DateTime endDate, StyleController styleController)
			: base(styleController)
		{
			Range = new DateRange(startDate, endDate);
		}

		/// <summary>
		/// Copies the dates straight from the fields, without going through the Range setter.
		/// </summary>
		public DateShading(DateShading src, StyleController styleController)
			: base(src, styleController)
		{
			startDate = src.startDate;
			endDate = src.endDate;
		}

		/// <summary>
		/// Gives a copy that is bound to another style controller.
		/// </summary>
		public DateShading Clone(StyleController neStyleController)
		{
			return new DateShading(this, neStyleController);
		}

		#region ICloneable Members

		public object Clone()
		{
			return new DateShading(this, this.StyleController);
		}

		#endregion

		protected override Appearance GetParentAppearance(StyleController styleController)
		{
			return AppearanceStyle == AppearanceStyle.Alternative ? (Appearance)styleController.Appearances.DateShadingAlt : styleController.Appearances.DateShading;
		}

		protected override void CreateLabel()
		{
			WLabel = new CenteredWizLabel(LabelTypeEnum.Time_Shading_Label, this, Text, WizColor.FieldColor, ContentAlignment.MiddleCenter) { DoNotDrawTextChangedMarks = true };
		}
		[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = false, Feature = "rename-field", StripAfterObfuscation = false)]
		[Serialize(null)]
		private DateTime startDate;
		[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = false, Feature = "rename-field", StripAfterObfuscation = false)]
		[Serialize(null)]
		private DateTime endDate;
		public DateTime StartDate { get { return startDate; } protected set { startDate = value; } }
		public DateTime EndDate { get { return endDate; } protected set { endDate = value; } }
		public int Duration
		{
			// Counts both end days, so a start and end two days apart give 3, and equal dates give
			// 1.
			get { return (EndDate - StartDate).Days + 1; }
			set
			{
				// 0 sets the end to the start, so Duration then reads back 1; a value of 5 sets
				// the end to the start plus 4 days; a negative value changes nothing.
				if (value == 0) EndDate = StartDate;
				else if (value > 0) EndDate = StartDate.AddDays(value - 1);
			}
		}
		/// <summary>
		/// A shading spans the whole height of the area; it has no extra rows.
		/// </summary>
		public int HeightExtension { get { return 0; } set { } }

		public DateRange Range
		{
			get { return new DateRange(StartDate, EndDate); }
			set
			{
				// A reversed range is swapped, so StartDate is never later than EndDate after this
				// setter runs.
				if (value.StartDate <= value.EndDate)
				{
					StartDate = value.StartDate;
					EndDate = value.EndDate;
				}
				else
				{
					EndDate = value.StartDate;
					StartDate = value.EndDate;
				};
				UpdateText();
			}
		}


		[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = false, Feature = "properties-aliasing", StripAfterObfuscation = false)]
		[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = false, Feature = "rename-field", StripAfterObfuscation = false)]
		[Serialize(null)]
		public bool OnTheFront { get { return Appearance.Layer == 0; } set { this.Appearance.Layer = value ? 0 : 1; } }

		public override bool CanMoveRange
		{
			get { return true; }
		}

		public override bool CanResizeDates
		{
			get { return true; }
		}

		public override bool CanResizeVertically
		{
			get { return false; }
		}

		public override void Draw(Graphics g)
		{
			int alpha;
			if (CompletelyOutside)
				return;
			// Front items take their alpha from the transparency, e.g. 0.25 gives (int)(0.75 *
			// 255) = 191; items on the back are drawn fully opaque.
			alpha = OnTheFront ? (int)((1f - Appearance.Transparency) * 255) : 255;
			float pw = 0;
			if (Appearance.DrawBorder && Appearance.BorderColor != null)
			{
				// Half the pen width, so the inset border stroke lands inside Rect and not across
				// its edge.
				pw = Conv.PointToHimetrics(Appearance.BorderWidth) / 2;
				RectangleF border = Rect;
				border.Inflate(-pw, -pw);
				using (Pen b = Appearance.GetBorderPen())
				{
					b.Color = Color.FromArgb(alpha, Appearance.BorderColor.Color);
					WizDrawingUtilities.DrawRectangle(g, b, border, false);
				}
			}
			using (Brush myBrush = new SolidBrush(Color.FromArgb(alpha, Appearance.BackColor.Color)))
			{
				RectangleF brd = Rect;
				// Insets the fill by the whole pen width, so it sits inside the border; with no
				// border pw stays 0 and the fill covers all of Rect.
				brd.Inflate(-pw * 2, -pw * 2);
				WizDrawingUtilities.FillRectangle(g, myBrush, brd);
			}
			// The label is drawn here as part of Draw, on top of the fill.
			WLabel.Draw(g);
		}
	}
}
