/*
 * Draws a label's leader line back to its owner, tracks which kind of inner Label the wrapper
 * holds, and turns user edits into a single label status. DrawAnnotationLine picks a pen and
 * rectangle based on whether a drag is in progress. It then picks the
 * WizDrawingUtilities.DrawAnnotationLines overload that matches the interface the parent
 * implements. FinishInPlaceEdit sets per-change flags and calls SetStatus, which folds those
 * flags, visibility and placement into one LabelStatusEnum and raises Session.RaiseLabelsChanged
 * only when the status changes. The kind accessors all test or cast the one label field, and the
 * serialization readers fall back to defaults when a value is missing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using static Wizard2004.Legend;

namespace Wizard2004
{
	public abstract partial class WizLabel : IHSelectable, IWizLabel
	{
		/// <summary>
		/// Draws the line linking the label to its owner on the Graphics passed in. The pen chosen
		/// below is disposed in the finally block, so the returns inside the try still release it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawAnnotationLine(Graphics g)
		{
			// Three early exits skip drawing entirely: a bar segment parent that is out of range,
			// a label whose annotation line is switched off, or a label flagged not to draw
			// text-changed marks.
			if (parent is IBarSegment && ((IBarSegment)parent).OutOfRange)
			{
				return;
			}
			if (!showAnnotationLine)
			{
				return;
			}
			if (DoNotDrawTextChangedMarks)
			{
				return;
			}
			Pen pen;
			RectangleF rectangle;
			// While the label is being dragged, the line follows ghostRect with the selection dash
			// pen rather than the settled LabelRect, so it tracks the drag outline.
			if (inGhostMoveMode)
			{
				pen = WizardPens.SelectionDashPen;
				rectangle = ghostRect;
				// For a label rotated by -90 the ghost rectangle is moved up by its own height.
				// For example, Y 100 with Height 30 becomes Y 70.
				if (Rotation == -90)
				{
					rectangle.Y -= rectangle.Height;
				}
			}
			else
			{
				pen = WizDrawingExtensions.GetPen(LineStyle.AnnotationLineStyle);
				rectangle = LabelRect;
			}
			try
			{
				RectangleF homeRect;
				// The parent's own location and size are used as the anchor only when the parent
				// is an IAnnotationLine and the anchor type is the enum's default value. Every
				// other case uses HomeRect.
				if (Parent is IAnnotationLine && annotationAnchorType == default(AnnotationAnchorTypeEnum))
				{
					homeRect = new RectangleF((Parent as IAnnotationLine).Location, (Parent as IAnnotationLine).Size);
				}
				else
				{
					homeRect = HomeRect;
				}
				if (Parent is IAnnotationLine)
				{
					// This overload also receives the label's line height, the elbow and the
					// inverse of annotated. The return skips the pie and bubble checks below.
					WizDrawingUtilities.DrawAnnotationLines(g, pen, homeRect, rectangle, annotationAnchorType, label.GetLineHeight(), true, elbow, !annotated);
					return;
				}
				if (Parent is IPieAnnotationLine)
				{
					// Pie parents get a line only while dragging or once the label is manual. The
					// line always runs from the pie's AnnotationAnchor to the right side of the
					// label rectangle.
					if (inGhostMoveMode || IsManualLabel)
					{
						IPieAnnotationLine pieAnnotationLine = (IPieAnnotationLine)Parent;
						WizDrawingUtilities.DrawAnnotationLines(g, pen, pieAnnotationLine.Shape, pieAnnotationLine.AnnotationAnchor, rectangle, AnnotationAnchorTypeEnum.anchorRight);
					}
					return;
				}
				// Bubble parents get a line only when the label has text. The last argument tells
				// the drawing routine whether the parent is a ScatterSeries.
				if (Parent is IBubbleAnnotationLine && Text.Length != 0)
				{
					IBubbleAnnotationLine bubbleAnnotationLine = (IBubbleAnnotationLine)Parent;
					WizDrawingUtilities.DrawAnnotationLines(g, pen, bubbleAnnotationLine.Shape, bubbleAnnotationLine.Center, bubbleAnnotationLine.Radius, rectangle, Parent is ScatterSeries);
				}
			}
			finally
			{
				if (pen != null)
				{
					((IDisposable)pen).Dispose();
				}
			}
		}

		/// <summary>
		/// DrawAnnotationLine reads this anchor type. Leaving it at its default value makes
		/// IAnnotationLine parents anchor to their own bounds instead of HomeRect.
		/// </summary>
		public AnnotationAnchorTypeEnum AnnotationAnchorType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return annotationAnchorType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				annotationAnchorType = value;
			}
		}

		/// <summary>
		/// Gets or sets the label's parent
		/// </summary>
		public object Parent
		{
			// Parent is untyped, and DrawAnnotationLine, FinishInPlaceEdit and Caption each branch
			// on whichever interface or class the stored object implements.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return parent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				parent = value;
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="LabelTypeEnum">label type</see> to the label
		/// </summary>
		public LabelTypeEnum LabelType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return labelType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				labelType = value;
			}
		}

		/// <summary>
		/// Called when in place editing is finished
		/// </summary>
		/// <param name="fitTest">The fit test</param>
		/// <param name="fontSizeChanged">Whether the size of the font changed</param>
		/// <param name="colorChanged">Whether the color changed</param>
		/// <param name="fontStyleChanged">Whether the font style changed</param>
		/// <param name="textChanged">Whether the text changed</param>
		/// <param name="fontFamilyChanged">Whether the font family changed</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FinishInPlaceEdit(IFitTestParameters fitTest, bool fontSizeChanged, bool colorChanged, bool fontStyleChanged, bool textChanged, bool fontFamilyChanged)
		{
			// When no flag is set the method returns at once. Change flags, status and placement
			// are then left untouched, and LabelsChanged is not raised.
			if (!fontSizeChanged && !colorChanged && !fontStyleChanged && !textChanged && !fontFamilyChanged)
			{
				return;
			}
			// Each flag here is only ever set to true, never cleared, so changes from separate
			// edits add up. A font size change is recorded as resized.
			if (fontStyleChanged)
			{
				this.fontStyleChanged = true;
			}
			if (colorChanged)
			{
				this.colorChanged = true;
			}
			if (fontSizeChanged)
			{
				resized = true;
			}
			if (textChanged)
			{
				this.textChanged = true;
				// Changing the text also turns word wrap off.
				wordWrap = false;
			}
			if (fontFamilyChanged)
			{
				nonCJKVFamilyChanged = true;
			}
			// Status is recomputed from the flags just set, before any of the refitting below.
			SetStatus();
			if (Parent is LegendItem)
			{
				(Parent as LegendItem).OnFinishInPlaceEdit();
			}
			else if (Annotated)
			{
				// Annotated labels refit starting from the current font size truncated to an int,
				// so 10.5 becomes 10. A NaN size passes 0.
				FitInRange((!float.IsNaN(FontSize)) ? ((int)FontSize) : 0, true);
			}
			else if (!smartPlaced)
			{
				// Only labels that are not smart placed run the fit-or-smart-place pass, using the
				// limits carried by fitTest. fitTest is read on this branch alone.
				FitOrSmartPlace(fitTest.MaximumFontPoint, fitTest.FitTestMinimumFontSize, fitTest.FitTestFontSizeDecrement, fitTest.FitTestFontSizeSpread, fitTest.FitTestSmartPlaceMinimumFontSize);
			}
			// IsSmartPlaced is set false only after the branches above have read smartPlaced to
			// choose a path.
			IsSmartPlaced = false;
		}

		/// <summary>
		/// Returns the runtime type of the inner label, not of this wrapper.
		/// </summary>
		public Type Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label.GetType();
			}
		}

		/// <summary>
		/// Copies the label properties from the passed in label
		/// </summary>
		/// <param name="lbl">
		/// The label whose fonts to copy
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyLabelProperties(IWizLabel lbl)
		{
			// Color, size and family setters are called only when the source differs from this
			// label.
			if (!lbl.Color.Equals((object)Color))
			{
				SetColor(lbl.Color);
			}
			if (lbl.FontSize != FontSize)
			{
				SetFontSize(lbl.FontSize);
			}
			if (!lbl.FontFamily.Equals(FontFamily))
			{
				SetFontFamily(lbl.FontFamily);
			}
			// All four style bits are cleared before the source's combination is added. The result
			// is exactly the source's bold, italic, underline and strikeout, not a union with this
			// label's own styles.
			RemoveFontStyle(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
			FontStyle style = GetFontStyle(lbl.Bold, lbl.Italic, lbl.Underline, lbl.Strikeout);
			AddFontStyle(style);
		}

		/// <summary>
		/// Matches the label id
		/// </summary>
		/// <param name="id">
		/// The id to match
		/// </param>
		/// <returns>
		/// If the ids match
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchID(Guid id)
		{
			// Labels are matched by their Guid identity, never by text or position.
			return labelID.Equals(id);
		}

		public Guid LabelID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return labelID;
			}
		}

		/// <summary>
		/// Gets the internal <see cref="Label">label</see>.
		/// </summary>
		public Label Label
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label = value;
			}
		}

		/// <summary>
		/// The kind accessors below test or cast the same label field. Each "as" cast returns null
		/// when the label is a different kind, so check the matching Is property before using the
		/// result.
		/// </summary>
		public bool IsManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is ManualLabel;
			}
		}

		protected ManualLabel ManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as ManualLabel;
			}
		}

		public bool IsAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is AutomaticLabel;
			}
		}

		protected AutomaticLabel AutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as AutomaticLabel;
			}
		}

		protected CenteredAutomaticLabel CenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as CenteredAutomaticLabel;
			}
		}

		protected PlacedAutomaticLabel PlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as PlacedAutomaticLabel;
			}
		}

		protected bool IsPlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is PlacedAutomaticLabel;
			}
		}

		protected bool IsCenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is CenteredAutomaticLabel;
			}
		}

		protected bool IsAsianVerticalCenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is AsianVerticalCenteredAutomaticLabel;
			}
		}

		protected AsianVerticalCenteredAutomaticLabel AsianVerticalCenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as AsianVerticalCenteredAutomaticLabel;
			}
		}

		protected bool IsAsianVerticalPlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is AsianVerticalPlacedAutomaticLabel;
			}
		}

		protected AsianVerticalPlacedAutomaticLabel AsianVerticalPlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as AsianVerticalPlacedAutomaticLabel;
			}
		}

		protected bool IsWesternCenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is WesternCenteredAutomaticLabel;
			}
		}

		protected WesternCenteredAutomaticLabel WesternCenteredAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as WesternCenteredAutomaticLabel;
			}
		}

		protected bool IsWesternPlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is WesternPlacedAutomaticLabel;
			}
		}

		protected WesternPlacedAutomaticLabel WesternPlacedAutomaticLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as WesternPlacedAutomaticLabel;
			}
		}

		public bool IsWesternManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is WesternManualLabel;
			}
		}

		protected WesternManualLabel WesternManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as WesternManualLabel;
			}
		}

		public bool IsAsianVerticalManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is AsianVerticalManualLabel;
			}
		}

		protected AsianVerticalManualLabel AsianVerticalManualLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label as AsianVerticalManualLabel;
			}
		}

		/// <summary>
		/// True for any of the three Asian vertical kinds: placed, centered or manual.
		/// </summary>
		public bool IsAsianVerticalLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label is AsianVerticalPlacedAutomaticLabel || label is AsianVerticalCenteredAutomaticLabel || label is AsianVerticalManualLabel;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isRTL()
		{
			return label.isRTL();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultFontFamily(string fontFamily)
		{
			// These default setters hand the session's metafile Graphics to the inner label
			// together with the new value.
			label.SetNonCJKVFontFamily(GetGraphics(), fontFamily);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultCJKVFontFamily(string cjkvFontFamily)
		{
			label.SetCJKVFontFamily(GetGraphics(), cjkvFontFamily);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultFontColor(WizColor col)
		{
			Color = col;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefaultFontStyle(FontStyle style)
		{
			label.SetFontAttributes(GetGraphics(), style);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetStatus()
		{
			// The first matching branch wins. A manual label is always Moved, whatever else
			// changed. Edited needs a visible, not smart-placed label with a style, color, text,
			// rotation, family or alignment change; resized alone does not count. For example, a
			// visible label with only resized set falls past Edited and Hidden to Resized.
			LabelStatusEnum labelStatusEnum;
			if (IsManualLabel)
			{
				labelStatusEnum = LabelStatusEnum.Moved;
			}
			else if (Visible && !smartPlaced && (fontStyleChanged || colorChanged || textChanged || rotated || nonCJKVFamilyChanged || cjkvFamilyChanged || alignmentChanged))
			{
				labelStatusEnum = LabelStatusEnum.Edited;
			}
			else if (!Visible)
			{
				labelStatusEnum = LabelStatusEnum.Hidden;
			}
			else if (resized)
			{
				labelStatusEnum = LabelStatusEnum.Resized;
			}
			else if (smartPlaced)
			{
				labelStatusEnum = LabelStatusEnum.SmartPlaced;
			}
			else if (annotated)
			{
				labelStatusEnum = LabelStatusEnum.Annotated;
			}
			else if (IsPlaced)
			{
				labelStatusEnum = LabelStatusEnum.Placed;
			}
			else if (inOther)
			{
				labelStatusEnum = LabelStatusEnum.In_Other;
			}
			else
			{
				labelStatusEnum = LabelStatusEnum.Unplaced;
			}
			// The event fires only on an actual transition, so repeated calls in the same state
			// stay silent.
			if (status != labelStatusEnum)
			{
				status = labelStatusEnum;
				Session.RaiseLabelsChanged(this);
			}
		}

		/// <summary>
		/// Gets the <see cref="WizColor">color</see> of the label from the passed in <see cref="SerializationInfo">serialization info</see>
		/// </summary>
		/// <param name="info">
		/// The info to get the data from
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void GetWizColor(SerializationInfo info)
		{
			try
			{
				// The stored color is read only when IsColorChanged is already true, so that flag
				// must be restored before this call for a saved color to apply. Otherwise, or when
				// the key is missing, the field color is used.
				if (IsColorChanged)
				{
					color = (WizColor)info.GetValue(StringDecryptor.Decrypt(243432), typeof(WizColor));
				}
				else
				{
					color = WizColor.FieldColor;
				}
			}
			catch (SerializationException)
			{
				color = WizColor.FieldColor;
			}
		}

		/// <summary>
		/// Gets the label's alignment from the passed in <see cref="SerializationInfo">serialization info</see>
		/// </summary>
		/// <param name="info">
		/// The info to get the data from
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void GetLabelAlignment(SerializationInfo info)
		{
			try
			{
				// A missing alignment value falls back to MiddleCenter.
				labelAlignment = (ContentAlignment)info.GetValue(StringDecryptor.Decrypt(243446), typeof(ContentAlignment));
			}
			catch (SerializationException)
			{
				labelAlignment = ContentAlignment.MiddleCenter;
			}
		}

		/// <summary>
		/// Gets the label's word wrap from the passed in <see cref="SerializationInfo">serialization info</see>
		/// </summary>
		/// <param name="info">
		/// The info to get the data from
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void GetWordWrap(SerializationInfo info)
		{
			try
			{
				wordWrap = info.GetBoolean(StringDecryptor.Decrypt(243478));
			}
			catch (SerializationException)
			{
				// A missing value falls back to the default for labelType, so labelType must be
				// set before this runs.
				wordWrap = LabelFactory.GetDefaultWordWrap(labelType);
			}
		}

		/// <summary>
		/// Compares only one dimension: height when byHeight is true, width otherwise. The strict
		/// greater-than keeps the first of equal labels. An empty list, or one where every size is
		/// zero or less, returns null, and an item that is not an IWizLabel throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IWizLabel GetBiggestLabel(ArrayList labels, bool byHeight)
		{
			float maxHeight = 0f;
			float maxWidth = 0f;
			IWizLabel biggestByHeight = null;
			IWizLabel biggestByWidth = null;
			IEnumerator enumerator = labels.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					IWizLabel label = (IWizLabel)enumerator.Current;
					RectangleF labelRect;
					if (byHeight)
					{
						labelRect = label.LabelRect;
						if (labelRect.Height > maxHeight)
						{
							maxHeight = labelRect.Height;
							biggestByHeight = label;
						}
					}
					else
					{
						labelRect = label.LabelRect;
						if (labelRect.Width > maxWidth)
						{
							maxWidth = labelRect.Width;
							biggestByWidth = label;
						}
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			return (!byHeight) ? biggestByWidth : biggestByHeight;
		}

		/// <summary>
		/// Creates the color location by taking the average of the x and y values of the rectangle passed in
		/// </summary>
		/// <param name="labelRect">
		/// The rectangle to use for the average
		/// </param>
		/// <returns>
		/// The point for the location
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PointF CreateColorLocationPoint(RectangleF labelRect)
		{
			// Despite the name, this returns the rectangle's center. For example, x 10, y 20,
			// width 40, height 30 gives (30, 35).
			return new PointF(labelRect.Left + labelRect.Width / 2f, labelRect.Top + labelRect.Height / 2f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static Graphics GetGraphics()
		{
			return Session.MetafileGraphics.Graphics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LabelStyle GetLabelStyle(bool bold, bool italic)
		{
			// Maps the four bold and italic combinations to a LabelStyle. For example, bold
			// without italic gives Bold.
			return (!bold) ? ((!italic) ? LabelStyle.Regular : LabelStyle.Italic) : ((!italic) ? LabelStyle.Bold : LabelStyle.BoldItalic);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static FontStyle GetFontStyle(bool bold, bool italic, bool underline, bool strikeout)
		{
			// Each true flag ORs its bit into Regular, so all false returns Regular and the order
			// of the checks does not matter.
			FontStyle fs = FontStyle.Regular;
			if (bold)
			{
				fs |= FontStyle.Bold;
			}
			if (italic)
			{
				fs |= FontStyle.Italic;
			}
			if (strikeout)
			{
				fs |= FontStyle.Strikeout;
			}
			if (underline)
			{
				fs |= FontStyle.Underline;
			}
			return fs;
		}

		/// <summary>
		/// Check to see if point is inside of the label's internal border
		/// </summary>
		/// <param name="pt">
		/// The test point
		/// </param>
		/// <returns>
		/// Whether the the test point is inside of the label's internal border
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool BorderContains(PointF pt)
		{
			return ObjectSelectionGraphics.HitTestBorder(pt, LabelRect, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string Caption()
		{
			// Any label type other than the enum default returns Description. The default type
			// returns the SEGMENTVALUEIS prefix followed by the parent's value, or the prefix
			// alone when the parent is not an IDataValue.
			if (labelType != default(LabelTypeEnum))
			{
				return Description;
			}
			StringBuilder sb = new StringBuilder(SEGMENTVALUEIS);
			if (parent is IDataValue)
			{
				sb.Append(((IDataValue)parent).Value);
			}
			return sb.ToString();
		}

		protected bool IsLabelUserModified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True when any user change flag is set. Unlike the Edited branch of SetStatus,
				// resized counts here, while smartPlaced and annotated do not.
				if (!colorChanged && !textChanged && !rotated && !resized)
				{
					if (!fontStyleChanged)
					{
						if (!nonCJKVFamilyChanged && !cjkvFamilyChanged)
						{
							return alignmentChanged;
						}
						return true;
					}
					return true;
				}
				return true;
			}
		}
	}
}
