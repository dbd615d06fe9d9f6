using System;
using System.Drawing;
using System.Xml.XPath;
using Wizard2004;

namespace NewGantt
{
	// base class for SelectableRect with label, which in turn is a base for bars, milestones and small boxes
	public abstract class SelectableRectWithLabel : SelectableRect, ILabel, IAppearance
	{
		protected SelectableRectWithLabel(StyleController styleController)
		{
			StyleController = styleController;
			SetAppearanceStyle(AppearanceStyle.Default);
			text = "";
			CreateLabel();
		}

		/// <summary>
		/// A copy bound to styleController: the appearance keeps the source's own values and takes the
		/// rest from the new controller's appearances, the label is a copy of the source's label.
		/// </summary>
		protected SelectableRectWithLabel(SelectableRectWithLabel src, StyleController styleController)
		{
			StyleController = styleController;
			appearanceStyle = src.appearanceStyle;
			Appearance container = GetParentAppearance(styleController, src) ?? GetParentAppearance(styleController);
			if (src.Appearance != null)
				Appearance = container != null ? src.Appearance.Clone(container) : src.Appearance.Clone(styleController);
			else if (container != null)
				Appearance = container.CreateChildAppearance();
			text = src.text;
			Rect = src.Rect;
			if (src.WLabel is ICloneable)
			{
				WLabel = (IWizLabel)((ICloneable)src.WLabel).Clone();
				WLabel.Parent = this;
			}
			else
				CreateLabel();
		}

		protected string text;
		/// <summary>
		/// The label object, when present, holds the text; the text field is only a fallback until
		/// it exists.
		/// </summary>
		[Serialize(null)]
		public IWizLabel WLabel { get; protected set; }
		[Serialize(null)]
		public Appearance Appearance { get; set; }
		[Serialize(AppearanceStyle.Default)]
		public AppearanceStyle AppearanceStyle { get { return appearanceStyle; } protected set { SetAppearanceStyle(value); } }
		protected AppearanceStyle appearanceStyle;

		public virtual bool VerticalAlignmentAvailable { get { return true; } }

		protected abstract void CreateLabel();

		[Serialize((object)"")]
		public string Text
		{
			// Reads from the label when there is one, so the field can be out of date.
			get 
			{
				if (WLabel != null)
					return WLabel.Text;
				else
					return text;
			}
			set
			{
				text = value;
				if (WLabel != null)
				{
					WLabel.Text = text;
					// The label is re-placed after every text change so its size follows the new
					// text.
					WLabel.MakePlaced();
				}
			}
		}

		public TextOrientation TextOrientation
		{
			get
			{
				// A rotation of -90 is read as vertical; every other rotation counts as
				// horizontal. WLabel must not be null.
				if(WLabel.Rotation == -90)
					return TextOrientation.Vertical;
				return TextOrientation.Horizontal;
			}
		}

		public virtual void SetAppearanceStyle(AppearanceStyle style)
		{
			appearanceStyle = style;
			// The overload given this object is tried first, then the general one; with neither
			// found Appearance is null, and DrawRect and ResetCustomColors need it set.
			Appearance container = GetParentAppearance(StyleController, this);
			if (container == null)
				container = GetParentAppearance(StyleController);
			if (container != null)
				Appearance = container.CreateChildAppearance();
			else
				Appearance = null;
		}

		protected virtual Appearance GetParentAppearance(StyleController styleController, SelectableRectWithLabel hintObject)
		{
			// override default logic where necessary
			return null;
		}
		protected virtual Appearance GetParentAppearance(StyleController styleController)
		{
			// override default logic where necessary
			return null;
		}

		/// <summary>
		/// Rect before and after the last Calculate.
		/// </summary>
		public RectangleF RectBeforeResize { get; protected set; }
		public RectangleF RectAfterResize { get; protected set; }

		public override void Calculate(RectangleF rect)
		{
			RectBeforeResize = Rect;
			base.Calculate(rect);
			RectAfterResize = Rect;
			CalculateLabel();
		}

		protected void CalculateLabel()
		{
			if (WLabel != null)
			{
				RectangleF r = Rect;

				// Half the border width plus the text indent is taken off every side, so the label
				// stays inside the drawn border.
				float bw = StyleController.ChartBorderWidth / 2 + StyleController.TextIndentInBoxes;
				r.Inflate(-bw, -bw);
				// NB must set home rectangle as WLabel will reset it when it's placed
				WLabel.HomeRect = r;
				// requires a set label rect for autoappearance to support border widths
				Ext.UpdateLabelColor(WLabel, Appearance);
			}
		}

		public override void Draw(Graphics g)
		{
			// The rectangle is drawn first so the label is painted on top of it.
			DrawRect(g);
			DrawLabel(g);
		}

		public virtual void DrawRect(Graphics g)
		{
			// draw rect only if it has a custom, non-transparent back color
			if (Appearance.BackColorIsCustom && !Appearance.TransparentBackground)
			{
				using (Brush br = new SolidBrush(Appearance.BackColor.Color))
					Wizard2004.WizDrawingUtilities.FillRectangle(g, br, Rect);
			}
		}

		public virtual void DrawLabel(Graphics g)
		{
			if (WLabel != null)
				WLabel.Draw(g);
		}

		// high precedence for label to ensure that the user can move even the default sized box by the label
		public override IHSelectable CheckObject(PointF pt)
		{
			// The label is hit-tested before the rectangle so it can be grabbed even when it
			// covers the box; an empty label is skipped.
			if(WLabel!=null && WLabel.Text!="")
			{
				RectangleF r = WLabel.LabelRect;

				if (r.Contains(pt))
					return WLabel;
			}
			return base.CheckObject(pt);
		}

		// they need to perform setting of format alignment according to the text orientation
		// an important notice: remember to reset label alignment when changing the text orientation to keep the chart tidy
		public virtual void SetLabelOrientation(TextOrientation textOrientation)
		{
			ResetLabelAlignment();
		}

		// NB. this is invalid after manually updating format alignment, you should call this method when needing to reset to previous values
		public virtual void ResetLabelAlignment()
		{
			if (TextOrientation == TextOrientation.Vertical)
			{
				WLabel.ContentAlignment = ContentAlignment.MiddleCenter;
				WLabel.LineAlignment = Wizard2004.TextAlignment.Center;
			}
			else
			{
				WLabel.ContentAlignment = ContentAlignment.MiddleLeft;
				WLabel.LineAlignment = Wizard2004.TextAlignment.Left;
			}
		}

		// NB. this is more complicated as we must be able to REMOVE only certain alignment values, leaving the rest!
		// this is done by passing the alignment we want to remove instead of a NOT of all alignments inside one class
		// we'll also order the operations by horizontal first, vertical second
		public virtual void UpdateLabelContentAlignment(Alignment alignment)
		{
			// Ext.Update applies the change to the current alignment so the other alignment values
			// stay as they were.
			WLabel.ContentAlignment = Ext.Update(WLabel.ContentAlignment, alignment);
		}

		public virtual bool TextIsDefault { get { return true; } }
		public void ResetCustomColors()
		{
			Appearance.ResetCustomColors();
			WLabel?.ResetColor();
		}
	}
}
