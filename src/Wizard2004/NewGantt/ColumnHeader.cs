/*
 * Draws a selectable, labelled column header. Each header starts from the style controller's
 * header appearance and builds a centred label without text-changed marks. Drawing fills the
 * rectangle with the appearance brush and then paints the label over it. Copies rebind the
 * appearance to the target controller's header appearance and keep the visibility flag.
 * ResetLabelAlignment chooses the label's placement from the text orientation.
 */
using System;
using System.Drawing;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace NewGantt
{
	public partial class ColumnHeader : SelectableRectWithLabel
	{
		public ColumnHeader(StyleController styleController) : base(styleController)
		{
			Appearance = new Appearance(styleController.Appearances.Header);
		}

		public ColumnHeader(ColumnHeader src, StyleController styleController) : base(src, styleController)
		{
			// When the source has no appearance, none is assigned here.
			if (src.Appearance != null)
				Appearance = src.Appearance.Clone(styleController.Appearances.Header);
			m_bColumnVisible = src.m_bColumnVisible;
		}

		private bool m_bColumnVisible;

		public bool ColumnVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.m_bColumnVisible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.m_bColumnVisible = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColumnHeader Clone(StyleController styleController)
		{
			return new ColumnHeader(this, styleController);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateLabel()
		{
			CenteredWizLabel wizLabel = new CenteredWizLabel(Wizard2004.LabelTypeEnum.Tasks_Title_Label, this, this.Text, Wizard2004.WizColor.FieldColor, ContentAlignment.MiddleCenter);
			wizLabel.DoNotDrawTextChangedMarks = true;
			this.WLabel = wizLabel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g)
		{
			// For EMF output, the fill is skipped only when the background colour matches the
			// field background by ARGB value and is also transparent; on screen the rectangle is
			// always filled.
			if (Wizard2004.Session.DrawingToEmfMetafile)
            {
				if (this.Appearance.BackColor.Color.ToArgb() != Wizard2004.WizColor.FieldBackgroundColor.Color.ToArgb() ||
					!this.Appearance.TransparentBackground)
				{
					// The brush is disposed in finally, so it is released even if the fill throws.
					Brush brush = this.Appearance.GetBrush();
					try
					{
						WizDrawingUtilities.FillRectangle(g, brush, this.Rect);
					}
					finally
					{
						if (brush != null)
						{
							((IDisposable)brush).Dispose();
						}
					}
				}
			}
			else
			{
				Brush brush1 = this.Appearance.GetBrush();
				try
				{
					WizDrawingUtilities.FillRectangle(g, brush1, this.Rect);
				}
				finally
				{
					if (brush1 != null)
					{
						((IDisposable)brush1).Dispose();
					}
				}
			}
			// The label is drawn last so its text sits above the background fill.
			this.WLabel.Draw(g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IHSelectable CheckObject(PointF pt)
		{
			return base.CheckObject(pt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ResetLabelAlignment()
		{
			// Vertical text is anchored bottom-centre and all other orientations are centred; in
			// every case the line alignment ends up Left.
			if (this.TextOrientation != NewGantt.TextOrientation.Vertical)
			{
				this.WLabel.ContentAlignment = ContentAlignment.MiddleCenter;
			}
			else
			{
				this.WLabel.ContentAlignment = ContentAlignment.BottomCenter;
				this.WLabel.LineAlignment = Wizard2004.TextAlignment.Left;
			}
			this.WLabel.LineAlignment = Wizard2004.TextAlignment.Left;
		}
	}
}
