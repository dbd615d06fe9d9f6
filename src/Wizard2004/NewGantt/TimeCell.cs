/*
 * Defines the cells of a timeline header row, each holding a value of type T and a label that
 * can't be moved. The Parent setter builds each cell's Appearance from its parent row's
 * appearance. The copy constructor then replaces that appearance with a clone of the source
 * cell's, so custom settings carry over. DateCell centres its label and fills its background only
 * when a custom colour is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Wizard2004;

namespace NewGantt
{
	public class DateCell : TimeCell<DateTime>
	{
		public DateCell(TimelinesHeaderRow parent, StyleController styleController) : base(parent, styleController) {}
		public DateCell(TimelinesHeaderRow parent, DateCell src, StyleController styleController)
			: base(parent, src, styleController) {}

		public DateCell Clone(TimelinesHeaderRow parent, StyleController styleController)
		{
			return new DateCell(parent, this, styleController);
		}

		public override void ResetLabelAlignment()
		{
			WLabel.ContentAlignment = ContentAlignment.MiddleCenter;
			WLabel.LineAlignment = TextAlignment.Center;
		}

		public override void DrawRect(Graphics g)
		{
			if (Appearance.BackColorIsCustom == true)
			{
				// When no custom colour is set, nothing is drawn here and the row's own background
				// shows through.
				using (Brush br = new SolidBrush(Appearance.BackColor.Color))
				{
					WizDrawingUtilities.FillRectangle(g, br, Rect);
				}
			}
		}
	}

	public partial class TimeCell<T> : SelectableRectWithLabel, IShouldSerializeCheck
	{
		protected TimelinesHeaderRow parent = null;

		public bool IShouldSerialize
		{
			// A cell is serialized when its appearance is customized, its text is empty, its label
			// asks for it, or its content alignment was changed.
			get
			{
				if (Appearance.IsCustomized) return true;
				if (Text == "") return true;
				if (WLabel.ShouldSerialize()) return true;

				return ((WizLabel)WLabel).ContentAlignmentChaged;
			}
		}

		public TimelinesHeaderRow Parent
		{
			get { return parent; }
			set
			{
				parent = value;

				// The first assignment creates an appearance based on the parent's; a later one
				// clones the current appearance against the new parent.
				if (Appearance == null)
				{
					Appearance = new Appearance(parent.Appearance);
				}
				else
				{
					this.Appearance = this.Appearance.Clone(parent.Appearance);
				}
			}
		}

		public T Value { get; set; }

		protected string formattedText;
		public string FormattedText { 
			get { return formattedText; } 
			// Setting the formatted text also sets the displayed label Text.
			set { formattedText = value; Text = value; }
		}

		protected TimeCell(StyleController styleController)
			: base(styleController) {}

		public TimeCell(TimelinesHeaderRow parent, StyleController styleController)
			: base(styleController)
		{
			Parent = parent;
		}

		public TimeCell(TimelinesHeaderRow parent, TimeCell<T> src, StyleController styleController)
			: base(src, styleController)
		{
			Value = src.Value;
			Parent = parent;
			// This replaces the appearance that the Parent setter just built with the source
			// cell's appearance, based on the new parent's.
			this.Appearance = src.Appearance.Clone(parent.Appearance);
		}

		public virtual TimeCell<T> Clone(TimelinesHeaderRow parent, StyleController styleController)
		{
			return new TimeCell<T>(parent, this, styleController);
		}

		protected override void CreateLabel()
		{
			// The label starts with empty text, and its text-changed marks are turned off.
			WLabel = new CenteredWizLabel(LabelTypeEnum.Time_Period_Label, this, "", WizColor.FieldColor, ContentAlignment.MiddleCenter);
			((WizLabel)WLabel).DoNotDrawTextChangedMarks = true;
			WLabel.IsMovable = false;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}
}
