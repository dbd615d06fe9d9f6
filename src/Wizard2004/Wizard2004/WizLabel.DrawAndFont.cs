/*
 * Draws a label on screen or into a preview rectangle, and edits its font, color and text while
 * recording which attributes were set explicitly. Draw uses visibility, placement and ghost-move
 * state to choose what to paint: a ghost of the home rectangle, a dashed drag outline, the label,
 * its annotation line and its change marks. The font and color setters pass the change to the
 * inner label, set a matching changed flag, and then call SetStatus so the status follows those
 * flags. SetDefaultFontAndAttributes applies defaults only to attributes whose flags are clear,
 * while ResetLabelFontAndAttributes always applies the font families and style.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public abstract partial class WizLabel : IHSelectable, IWizLabel
	{
		public void Draw(Graphics g)
		{
			// Set on every draw, before the visibility check, so the inner label's legend flag
			// always follows the current labelType.
			label.IsLegend = labelType == LabelTypeEnum.Legend_Item_Label;

			// A hidden or unplaced label paints nothing of its own; only the ghost of its home
			// rectangle appears, and only if that rectangle is selected.
			if (!Visible || !placed)
			{
				if (isHomeRectSelected)
				{
					ObjectSelectionGraphics.DrawSelectionGhostRect(g, displayHomeRect, 0);
				}

				return;
			}

			if (inGhostMoveMode)
			{
				// r is a copy moved up by one height and is used only for -90 rotation. For
				// example, with ghostRect Y=50 and Height=20 the outline is drawn at Y=30.
				RectangleF r = ghostRect;
				r.Y -= r.Height;
				if (Rotation == -90)
				{
					using (Pen dash = WizardPens.SelectionDashPen)
					{
						WizDrawingUtilities.DrawRectangle(g, dash, r.X, r.Y, r.Width, r.Height, false);
					}
				}
				else
				{
					using (Pen dash = WizardPens.SelectionDashPen)
					{
						WizDrawingUtilities.DrawRectangle(g, dash, ghostRect.X, ghostRect.Y, ghostRect.Width, ghostRect.Height, false);
					}
				}
			}

			// The label is painted after the dashed outline, so it sits on top of it.
			label.Draw(g, DoNotDrawTextChangedMarks);

			DrawAnnotationLine(g);

			// Change marks are kept out of EMF metafile output and appear only in other draws.
			if (!Session.DrawingToEmfMetafile)
			{
				// Moved labels always get marks, but changed text gets them only when
				// DoNotDrawTextChangedMarks is false.
				if ((textChanged && !DoNotDrawTextChangedMarks) || status == LabelStatusEnum.Moved)
				{
					DrawLabelMarks(g);
				}
			}
		}

		/// <summary>
		/// Draws a graphics version of the label onto the graphics object passed in; it does not rely on the 
		/// stored position of the label, rather the rectangle that is passed in.
		/// </summary>
		/// <param name="g">Graphics object to draw the preview.</param>
		/// <param name="rect">Rectangle defining the preview draw.</param>
		public void DrawPreview(Graphics g, RectangleF rect)
		{
			try
			{
				float xOffset = 0f;
				float yOffset = 0f;
				float scale = 1f;
				float widthScale = 1f;
				float heightScale = 1f;
				float metafileScaleInverse;

				RectangleF contentRect;
				// The label's path bounds are padded by 100 units on each side, so the preview
				// keeps a margin around the text.
				contentRect = label.GetPathRect();
				contentRect.Inflate(100f, 100f);

				PointF rectCenter = new PointF(rect.Location.X + rect.Width / 2f, rect.Location.Y + rect.Height / 2f);
				PointF contentRectCenter = new PointF(contentRect.Location.X + contentRect.Width / 2f, contentRect.Location.Y + contentRect.Height / 2f);

				// Set up default graphics objects for draw
				g.ResetTransform();
				// Page unit and scale are copied from the session metafile graphics, so the
				// label's coordinates are read in the same units they were laid out in.
				g.PageUnit = Session.MetafileGraphics.Graphics.PageUnit;
				g.PageScale = Session.MetafileGraphics.Graphics.PageScale;

				// At 96 dpi this gives 0.32 for Document units, 96/2540 ≈ 0.0378 for Millimeter,
				// and 1 for any other unit.
				if (Session.MetafileGraphics.Graphics.PageUnit == GraphicsUnit.Document)
				{
					metafileScaleInverse = g.DpiX / 300;
				}
				else if (Session.MetafileGraphics.Graphics.PageUnit == GraphicsUnit.Millimeter)
				{
					metafileScaleInverse = g.DpiX / 2540;
				}
				else
				{
					metafileScaleInverse = 1f;
				}

				// Scale based on width and height
				widthScale = rect.Width / contentRect.Width;
				heightScale = rect.Height / contentRect.Height;

				// Take the smallest width so that the label fits within the rectangle
				scale = Math.Min(widthScale, heightScale) / metafileScaleInverse;

				// Find the offset for the label
				xOffset = (rectCenter.X / scale / metafileScaleInverse) - contentRectCenter.X;
				yOffset = (rectCenter.Y / scale / metafileScaleInverse) - contentRectCenter.Y;

				// Draw label
				g.ResetTransform();
				// ScaleTransform is prepended, so points are scaled first and then translated;
				// that is why the translation is multiplied by scale.
				g.TranslateTransform(scale * xOffset, scale * yOffset);
				g.ScaleTransform(scale, scale, MatrixOrder.Prepend);

				label.Draw(g, DoNotDrawTextChangedMarks);

			}
			catch (Exception ex) { WizDrawingUtilities.DrawingError(ex); }
		}

		public void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				// Outlines rect, not displayHomeRect as Draw does. Any exception goes to
				// DrawingError instead of being thrown.
				if (isHomeRectSelected)
				{
					ObjectSelectionGraphics.DrawSelectionGhostRect(g, rect, 0);
				}

			}
			catch (Exception ex) { WizDrawingUtilities.DrawingError(ex); }
		}

		public bool Visible
		{
			get { return label.Visible; }
			set
			{
				// Setting the same value does nothing: the status is not recomputed and no
				// LabelsChanged event is raised.
				if (value == label.Visible)
					return;

				// Hiding first restores the label and clears both selection flags, so a hidden
				// label never stays selected.
				if (!value)
				{
					Restore();
					Selected = false;
					IsHomeRectSelected = false;
				}
				label.Visible = value;
				// The status is recomputed before listeners are told that labels changed.
				SetStatus();
				Session.RaiseLabelsChanged(this);
			}
		}

		public bool IsLabelEmpty
		{
			get { return label.Text.CompareTo("") == 0; ; }
		}

		public void AddFontStyle(FontStyle style)
		{
			AddFontStyle(style, true);
		}
		public void AddFontStyle(FontStyle style, bool updateLabel)
		{
			// Visible automatic labels are placed again, since the new style can change their
			// size.
			label.AddFontAttributes(GetGraphics(), style);
			if (Visible && IsAutomaticLabel)
			{
				AutoPlace();
			}

			// With updateLabel false the style is applied but fontStyleChanged and smartPlaced are
			// left alone, so the change is not recorded as explicit.
			if (updateLabel)
			{
				fontStyleChanged = true;
				smartPlaced = false;
			}

			SetStatus();
		}

		public void RemoveFontStyle(FontStyle style)
		{
			RemoveFontStyle(style, true);
		}

		public void RemoveCarriageReturn()
		{
			IDisplayString portion;
			// Works on a clone of the original display string, so each call starts from the
			// original and the original itself is not altered.
			portion = (IDisplayString)label.originalDisplayString.Clone();

			portion.RemoveCarriageReturn();

			label.SetDisplayString(portion);
		}

		public void RemoveFontStyle(FontStyle style, bool updateLabel)
		{
			// Unlike AddFontStyle, passing false here also skips SetStatus and never clears
			// smartPlaced.
			label.RemoveFontAttributes(GetGraphics(), style);

			if (Visible && IsAutomaticLabel)
			{
				AutoPlace();
			}

			if (updateLabel)
			{
				fontStyleChanged = true;
				SetStatus();
			}
		}

		public void SetBold(bool value)
		{
			Bold = value;
			fontStyleChanged = true;
			smartPlaced = false;
			SetStatus();
		}
		public void SetItalic(bool value)
		{
			Italic = value;
			fontStyleChanged = true;
			smartPlaced = false;
			SetStatus();
		}
		public void SetUnderline(bool value)
		{
			Underline = value;
			// When underline is turned on for a DataTableBar's bottom label, the value is set but
			// the flags and status are left unchanged.
			if (value && Parent is Wizard2004.DataTableBar && (Parent as Wizard2004.DataTableBar).DataTableBottomLabel.Equals(this))
			{
				return;
			}
			fontStyleChanged = true;
			smartPlaced = false;
			SetStatus();
		}
		public void SetStrikeout(bool value)
		{
			Strikeout = value;
			fontStyleChanged = true;
			smartPlaced = false;
			SetStatus();
		}
		public void ResetFontSize(float fontSize)
		{
			// Unlike SetFontSize, this clears resized, so the new size counts as a default rather
			// than a user resize.
			FontSize = fontSize;
			resized = false;
			smartPlaced = false;
			SetStatus();
		}
		public void SetFontSize(float fontSize)
		{
			FontSize = fontSize;
			resized = true;
			smartPlaced = false;
			SetStatus();
		}
		public void SetDefaultFontAndAttributes(DefaultFontWithAttributes dfa)
		{
			// A default is applied only where the user has not changed that attribute; the style
			// is set only when all four IsAllSame values are non-null.
			if (IsFontStyleChanged == false)
			{
				if (CurrentDisplayString.IsAllSameBold != null &&
					CurrentDisplayString.IsAllSameItalic != null &&
					CurrentDisplayString.IsAllSameStrikeout != null &&
					CurrentDisplayString.IsAllSameUnderline != null)
				{
					SetDefaultFontStyle(dfa.FontStyle);
				}
			}

			if (IsNonCJKVFamilyChanged == false)
			{
				if (CurrentDisplayString.IsAllSameWesternFontFamily != null)
				{
					string westernFontName = dfa.WesternFontName;
					// A null name in dfa falls back to the LabelFactory default.
					if (dfa.WesternFontName == null)
					{
						westernFontName = LabelFactory.DefaultFontName;
					}
					SetDefaultFontFamily(westernFontName);
				}
			}

			if (IsCJKVFamilyChanged == false)
			{
				if (CurrentDisplayString.IsAllSameAsianFontFamily != null)
				{
					string asianFontName = dfa.AsianFontName;
					if (dfa.AsianFontName == null)
					{
						asianFontName = LabelFactory.DefaultAsianFontName;
					}
					SetDefaultCJKVFontFamily(asianFontName);
				}
			}

			if (dfa.FontColor != null && IsColorChanged == false &&
				CurrentDisplayString.WizColor != null)
			{
				SetDefaultFontColor(dfa.FontColor);
			}
		}

		public void ResetLabelFontAndAttributes(DefaultFontWithAttributes dfa)
		{
			// Font families and style are applied whether or not they were changed, and no changed
			// flags are cleared here.
			string fontfamily = dfa.WesternFontName;
			if (dfa.WesternFontName == null)
			{
				fontfamily = LabelFactory.DefaultFontName;
			}
			SetDefaultFontFamily(fontfamily);
			string asianFontName = dfa.AsianFontName;
			if (dfa.AsianFontName == null)
			{
				asianFontName = LabelFactory.DefaultAsianFontName;
			}
			SetDefaultCJKVFontFamily(asianFontName);
			SetDefaultFontStyle(dfa.FontStyle);
			// Color is kept if it was set explicitly. Otherwise it takes the dfa color, or
			// WizColor.FieldColor when dfa has none.
			if (colorChanged == false)
			{
				if (dfa.FontColor != null)
				{
					SetDefaultFontColor(dfa.FontColor);
				}
				else
				{
					Color = WizColor.FieldColor;
				}
			}
		}

		public void SetFontFamily(string fontFamily)
		{
			label.SetNonCJKVFontFamily(GetGraphics(), fontFamily);
			nonCJKVFamilyChanged = true;
			smartPlaced = false;
			SetStatus();
		}

		public void SetCJKVFontFamily(string cjkvFontFamily)
		{
			// Unlike SetFontFamily, this leaves smartPlaced unchanged.
			label.SetCJKVFontFamily(GetGraphics(), cjkvFontFamily);
			cjkvFamilyChanged = true;
			SetStatus();
		}

		public void SetColor(WizColor labelColor)
		{
			Color = labelColor;
			colorChanged = true;
			SetStatus();
		}

		public void SetText(string labelText, bool changeStatus = true)
		{
			FontStyle fs = GetFontStyle(Bold, Italic, Underline, Strikeout);
			// When FontSize is NaN the text goes through the Text property instead of the
			// formatted SetText call.
			if (float.IsNaN(FontSize) == false)
				label.SetText(GetGraphics(), labelText, label.NonCJKVFamily, label.CJKVFamily, FontSize, fs, color);
			else
				Text = labelText;

			// With changeStatus false, textChanged is not set, but SetStatus still runs.
			if (changeStatus)
				textChanged = true;

			SetStatus();
		}

		public LabelStatusEnum Status
		{
			get { return status; }
		}

		public string StatusAsString
		{
			get
			{
				// Falls back to the enum name for statuses that have no entry in statusAsString.
				return (statusAsString.ContainsKey(status) ? statusAsString[status] : status.ToString());
			}
		}

		public bool IsHomeRectSelected
		{
			get { return isHomeRectSelected; }
			set { isHomeRectSelected = value; }
		}

		/// <summary>
		/// Returns Y if label has been placed.
		/// </summary>
		public bool IsPlaced
		{
			get
			{
				return placed;
			}
		}

		/// <summary>
		/// Returns Y if label has been resized.
		/// </summary>
		public bool IsResized
		{
			get
			{
				return resized;
			}
		}

		/// <summary>
		/// Returns Y if label has a specific font style.
		/// </summary>
		public bool IsFontStyleChanged
		{
			get
			{
				return fontStyleChanged;
			}
		}

		/// <summary>
		/// Returns Y if a label alignment has changed.
		/// </summary>
		public bool IsAlignmentChanged
		{
			get
			{
				return alignmentChanged;
			}
		}

		/// <summary>
		/// Returns Y if a label color has been explicitly changed.
		/// </summary>
		public bool IsColorChanged
		{
			get
			{
				return colorChanged;
			}
			set
			{
				colorChanged = value;
			}
		}

		/// <summary>
		/// Returns Y if a label text has explicitly changed.
		/// </summary>
		public bool IsTextChanged
		{
			get
			{
				return textChanged;
			}
			set
			{
				textChanged = value;
			}
		}

		/// <summary>
		/// Returns Y if a label is rotated.
		/// </summary>
		public bool IsRotated
		{
			get
			{
				return Rotation != 0;
			}
		}

		/// <summary>
		/// To be used when data label has moved to Legend box or Free Form area
		/// </summary>
		public bool IsInOther
		{
			get { return inOther; }
			set
			{
				// Setting true resets the label before the flag is stored and the status is
				// recomputed.
				if (value)
					Reset();
				inOther = value;
				SetStatus();
			}
		}
	}
}
