/*
 * Models a timeline item pinned to a single date and drawn as a marker. Its range starts and ends
 * on that date, and it reports a duration of 1. It can be moved but never resized. Setting
 * StartDate refreshes the item's text through UpdateText. Calculate centres the marker on the slot
 * it is given and places a 1x1 label anchor next to it. It then stores the slot, widened if
 * needed, as Rect. Draw and SetLabelOrientation work from that stored Rect. The appearance comes
 * from the style controller's Milestone or MilestoneAlt entry.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using NewGantt;
using Wizard2004;

namespace NewGantt
{
	[DebuggerDisplay("{StartDate.ToShortDateString()}")]
	public partial class Milestone : RectWithLabelAndDates, ISelectable, IShowDateText, IHSelectable, ITimelineRowItem, ITimeLinesAreaItem, IDraggable, ISingleDate, ICloneable , IVerticalResizable, IDraggableBetweenTimeRows, ITLRowParented
	{
		public override bool CanMoveRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public override bool CanResizeDates
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public override bool CanResizeVertically
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public override bool VerticalAlignmentAvailable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Always reports 0, and the setter discards whatever it is given.
		/// </summary>
		public int HeightExtension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		protected DateTime date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The setter calls UpdateText so the shown date follows each change, and the public date
		/// constructor goes through it. The copy constructor writes the backing date directly and
		/// so skips UpdateText.
		/// </summary>
		public DateTime StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.date;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.date = value;
				UpdateText();
			}
		}

		public int Duration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1;
			}
		}

		public Marker Marker
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses an "as" cast, so an Appearance that is not a MilestoneAppearance yields
				// null and reading Marker throws.
				return (base.Appearance as MilestoneAppearance).Marker;
			}
		}

		public bool AutoRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool AutoRangeIsEmpty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public DateRange Range
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The range is zero-length: start and end are both StartDate. The setter keeps
				// only value.StartDate and drops EndDate.
				DateRange result = default(DateRange);
				result.StartDate = StartDate;
				result.EndDate = StartDate;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StartDate = value.StartDate;
			}
		}

		public TimelineRow ParentRow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// Leaves the date at default(DateTime) until a caller sets it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Milestone(StyleController styleController)
			: base(styleController)
		{
		}

		public Milestone(DateTime date, StyleController styleController)
			: base(styleController)
		{
			StartDate = date;
		}

		public Milestone(Milestone src, StyleController styleController)
			: base(src, styleController)
		{
			this.date = src.date;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Milestone Clone(StyleController newStyleController)
		{
			return new Milestone(this, newStyleController);
		}

		/// <summary>
		/// Hides the base Clone and copies into the item's current StyleController.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new object Clone()
		{
			return new Milestone(this, base.StyleController);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Appearance GetParentAppearance(StyleController styleController)
		{
			// Every style other than Alternative falls back to the normal Milestone appearance.
			if (base.AppearanceStyle != AppearanceStyle.Alternative)
			{
				return styleController.Appearances.Milestone;
			}
			return styleController.Appearances.MilestoneAlt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateLabel()
		{
			WLabel = new CenteredWizLabel(LabelTypeEnum.Milestone_Label, this, Text, WizColor.FieldColor, ContentAlignment.TopCenter)
			{
				DoNotDrawTextChangedMarks = true,
				WordWrapManual = true
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Calculate(RectangleF rect, Timeline startJunction, Timeline endJunction)
		{
			// The junction timelines are ignored, so layout depends only on the rect.
			Calculate(rect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Calculate(RectangleF rect)
		{
			// Marker.Weight is converted to himetric units and used as both width and height. For
			// example, with rect X=100, W=20 and weight 40, the marker square starts at X=90, and
			// its top sits at the rect's vertical centre.
			float weight = Conv.PointToHimetrics(Marker.Weight);
			Rect = new RectangleF(new PointF(rect.X + rect.Width / 2f - weight / 2f, rect.Y + rect.Height / 2f), new SizeF(weight, weight));
			// The label anchor goes to the right of the marker, at X=130 in the example, for
			// non-horizontal text. For horizontal text it goes below the marker at X=110, offset
			// down by half the weight.
			if (base.TextOrientation != TextOrientation.Horizontal)
			{
				WLabel.HomeRect = new RectangleF(new PointF(rect.X + rect.Width / 2f + weight / 2f, rect.Y + rect.Height / 2f), new SizeF(1f, 1f));
			}
			else
			{
				WLabel.HomeRect = new RectangleF(new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f + weight / 2f), new SizeF(1f, 1f));
			}
			// Widening is symmetric so the centre stays put. In the example X becomes
			// 100-(20-10)=90 and W becomes 40. This final rect replaces the square assigned above.
			if (weight > rect.Width)
			{
				rect.X -= weight / 2f - rect.Width / 2f;
				rect.Width = weight;
			}
			Ext.UpdateLabelColor(WLabel, Appearance);
			Rect = rect;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g)
		{
			float weight = Conv.PointToHimetrics(this.Marker.Weight);
			// Draws around the centre of Rect, which Calculate keeps at the slot's horizontal
			// centre.
			PointF pt = new PointF(Rect.X + Rect.Width / 2f, Rect.Y + Rect.Height / 2f);
			if (!CompletelyOutside)
			{
				MarkerStyle.Draw(g, this.Marker.Style, this.Appearance.BackColor, pt, new SizeF(weight, weight));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawLabel(Graphics g)
		{
			if (!CompletelyOutside)
			{
				base.DrawLabel(g);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetLabelOrientation(TextOrientation textOrientation)
		{
			// The orientation argument is unused. The layout is recomputed from the stored Rect,
			// which is already at least as wide as the weight, so no further widening occurs.
			Calculate(Rect);
			ResetLabelAlignment();
		}

		/// <summary>
		/// Requested alignments are ignored; label alignment is set only by ResetLabelAlignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateLabelContentAlignment(Alignment alignment)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ResetLabelAlignment()
		{
			// Vertical text sits beside the marker and is aligned MiddleLeft. Every other
			// orientation sits below it and is aligned TopCenter.
			if (base.TextOrientation != TextOrientation.Vertical)
			{
				WLabel.ContentAlignment = ContentAlignment.TopCenter;
			}
			else
			{
				WLabel.ContentAlignment = ContentAlignment.MiddleLeft;
			}
			WLabel.LineAlignment = TextAlignment.Center;
		}
	}
}
