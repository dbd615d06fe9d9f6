using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{ 

	/// <summary>
	/// Provides <see cref="Label"/> properties and methods for objects whose TextBox is sized 
	/// corresponding to the display area and can auto-fit themselves into that area,
	/// for example by text wrapping.
	/// </summary>
	/// <remarks><para>Intended for internal library use only.</para >
	/// </remarks>	
	
    [Serializable()]
	public abstract class AutomaticLabel : Label
	{
		internal RectangleF drawingArea;
		/// <summary>The ILabelFitter object used to fit the label in the display area.</summary>
		protected ILabelFitter labelFitter;

		/// <summary>Calculates the position of the Boundary Points.</summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		protected internal abstract void CalculateLabelPosition(Graphics g);

		/// <summary>Default Constructor.</summary>
		protected AutomaticLabel()
		{
		}

		/// <summary>Constructor for a new label: its drawing area, rotation, line alignment and visibility.</summary>
		protected AutomaticLabel(RectangleF homeRect, int rotation, TextAlignment textAlignment, bool visible)
		{
			drawingArea = homeRect;
			this.rotation = rotation;
			stringAlignment = ConvertToStringAlignment(textAlignment);
			this.visible = visible;
			isMovable = true;
			boundaryPoints = new PointF[4];
		}

		/// <summary>Sets the font families and both display strings to the text.</summary>
		protected void SetupText(DisplayString displayString, string text, WizColor color, string nonCJKVFamily, string cjkvFamily, float fontSizeInPoints, FontStyle style)
		{
			this.nonCJKVFamily = nonCJKVFamily;
			this.cjkvFamily = cjkvFamily;
			displayString.SetText(text, nonCJKVFamily, cjkvFamily, fontSizeInPoints, style, color);
			currentDisplayString = displayString;
			originalDisplayString = (DisplayString)displayString.Clone();
		}

		/// <summary>Takes over another label's text, fonts, flags and rotation for a converted label.</summary>
		protected void TransferFrom(Label label, bool asianVertical)
		{
			TransferAutomaticLabelProperties(label);
			rotation = label.Rotation;
			stringAlignment = label.stringAlignment;
			visible = label.Visible;
			boundaryPoints = new PointF[4];
			bool fromAsian = label.currentDisplayString is AsianVerticalDisplayString;
			if (asianVertical && !fromAsian)
				ConvertFromWesternDisplayString(label);
			else if (!asianVertical && fromAsian)
				ConvertFromAsianDisplayString(label);
			else
				CloneDisplayString(label);
		}

		/// <summary>Serializes derived object instances.</summary>
		/// <param name="info">The SerializationInfo for this serialization.</param>
		/// <param name="context">The StreamingContext for this serialization.</param>
		protected void Serialize(SerializationInfo info, StreamingContext context)
		{
			// Writes the version entry first so a reader can check the layout before reading the
			// other fields.
			info.AddValue("PriravioServiceLayerVersion", 0);
			// The drawing area is stored as a whole RectangleF, so position and size come back
			// together.
			info.AddValue("DrawingArea", drawingArea);
			info.AddValue("NonCJKVFamily", this.nonCJKVFamily);
			info.AddValue("CJKVFamily", this.cjkvFamily);
			// The base fields are written after this class's own entries, and Deserialize reads
			// them in the same order.
			base.Serialize(info, context);
		}

		/// <summary>Equals override.</summary>
		/// <param name="obj">Object to compare with this object.</param>
		/// <returns>True if equal. If false, the EqLogger object will be populated with
		///                                  additional information about the difference.</returns>
		public override bool EqualsTo(Object obj)
		{
			using (new EqLogger(typeof(AutomaticLabel)))
			{
				// Records the base comparison first, so a difference in inherited fields is kept
				// even when obj is not an AutomaticLabel.
				EqLogger.BaseResult = base.EqualsTo(obj);

				AutomaticLabel o = obj as AutomaticLabel;
				// When obj is not an AutomaticLabel, only the base comparison counts toward the
				// result.
				if (o != null)
				{
					EqLogger.Log("drawingArea", drawingArea, o.drawingArea);
					EqLogger.Log("nonCJKVFamily", nonCJKVFamily, o.nonCJKVFamily);
					EqLogger.Log("cjkvFamily", cjkvFamily, o.cjkvFamily);
				}
			}
			// Read after the logger scope closes, so it includes every entry logged inside it.
			return EqLogger.LastResult;
		}

		/// <summary>Deserializes derived object instances.</summary>
		/// <param name="info">The SerializationInfo for deserialization</param>
		/// <param name="context">The StreamingContext for deserialization</param>
		protected void Deserialize(SerializationInfo info, StreamingContext context)
		{
			info.GetInt32("Version");

			// The drawing area is restored before the base fields, matching the order Serialize
			// wrote them.
			this.drawingArea = (RectangleF)info.GetValue("DrawingArea", typeof(RectangleF));

			this.nonCJKVFamily = info.GetString("NonCJKVFamily");
			this.cjkvFamily = info.GetString("CJKVFamily");
			base.Deserialize(info, context);
		}
		#region copyConstructors

		/// <summary>Transfers AutomaticLabel properties.</summary>
		protected void TransferAutomaticLabelProperties(Label label)
		{
			// Copies only the font families and the editing flags. The drawing area and display
			// string stay as they were, so the caller must set them and recalculate the position.
			nonCJKVFamily = label.NonCJKVFamily;
			cjkvFamily = label.CJKVFamily;

			isMovable = label.IsMovable;
			selected = label.Selected;
			opaque = label.Opaque;
		}

		#endregion // copyConstructors


		/// <summary>
		/// Tests to see if the text can be drawn in the display area at the specified font size.
		/// </summary>
		/// <param name="g">The Graphics object on which to test the label display.</param>
		/// <param name="fontSizeInPoints">Font size in points; values of zero or less keep the current size.</param>
		/// <param name="wordWrap">True to apply word wrapping to a non-word-wrapping label.</param>
		/// <returns>True if the text fits in the drawing area at the specified font size.</returns>
		/// <remarks>Use with <see cref="SmartPlace(Graphics,float[],bool)"/>.
		/// Throws if the label is being edited.</remarks>
		public bool CheckFit(Graphics g, float fontSizeInPoints, bool wordWrap)
		{
			// Fitting changes the display string and the boundary points, so it is refused while
			// the handles are shown.
			if (editing) throw new WizardEditedLabelException(this, "ELRAVIO0200");
			// A size of zero or less keeps the current size. SmartPlace relies on this to try the
			// current size.
			if (fontSizeInPoints > 0) 
				this.originalDisplayString.SetFontSize(fontSizeInPoints);
			// Each trial starts again from a copy of the original string, so a wrap from an
			// earlier trial never carries into this one.
			currentDisplayString = (DisplayString)this.originalDisplayString.Clone();
			// The position is measured once before wrapping because the fitter works from the
			// current layout.
			CalculateLabelPosition(g);
			if (wordWrap)  
			{
				labelFitter.DoFit(g, fontSizeInPoints);
				// Wrapping changes the line count and the size, so the boundary points are
				// measured again before the fit test.
				CalculateLabelPosition(g);
			}
			// The result comes from the boundary points just calculated against the fixed drawing
			// area.
			return this.CheckFit(drawingArea);
		}

		/// <summary>
		/// Optimally fits the label in its drawing area using available font sizes or word wrapping.
		/// </summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		/// <param name="fontSizeInPoints">Array of specific font sizes in points to use.</param>
		public void SmartPlace(Graphics g, float[] fontSizeInPoints)
		{
			SmartPlace(g, fontSizeInPoints, false);
		}

		/// <summary>
		/// Optimally fits the label in its drawing area using available font sizes or word wrapping.
		/// </summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		/// <param name="fontSizeInPoints">Array of specific font sizes in points to use.</param>
		/// <param name="wordWrap">True to apply word wrapping to non-word-wrapping labels.</param>
		/// <remarks>Throws if the label is being edited. If no size fits, the last size in the array is used.</remarks>
		public void SmartPlace(Graphics g, float[] fontSizeInPoints, bool wordWrap)
		{
			if ((editing)) throw new WizardEditedLabelException(this, "ELRAVIO0202");
			// Sizes are tried in array order and the first that fits wins. Put the preferred,
			// usually largest, size first.
			foreach(float point in fontSizeInPoints)
			{
				// Returning here leaves the label set up at the size that fitted.
				if(this.CheckFit(g, point, wordWrap)) return;
			}	

			//perform a final adjustment
			if(fontSizeInPoints[fontSizeInPoints.Length - 1] > 0)
				this.currentDisplayString.SetFontSize(fontSizeInPoints[fontSizeInPoints.Length -1]);
			// If nothing fitted, the last size is kept and the position is measured again, even
			// though the text overflows the area.
			CalculateLabelPosition(g);
			CheckFit(drawingArea);
		}

		/// <summary>
		/// Sets the upper left corner of the drawing area.
		/// </summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		/// <param name="upperLeft">Upper-left corner where object should be drawn.</param>
		public void SetPosition(Graphics g, PointF upperLeft)
		{
			// Only the corner moves; the size of the area is kept.
			this.drawingArea = new RectangleF(upperLeft, drawingArea.Size);
			this.CalculateLabelPosition(g);
		}

		/// <summary>
		/// Gets or Sets the rectangular area within which the Text is displayed.
		/// </summary>
		/// <remarks>When set, the rectangle is stored as is. It can only be set while
		/// the label is being edited.</remarks>
		public RectangleF DrawingArea
		{
			get { return drawingArea; }

			set 
			{
                // The area can only be replaced during editing. Outside editing it is set by
                // SetPosition or ResetAlignment.
                if (!editing)
                    throw new WizardEditedLabelException(this, "ELRAVIO0176");

                drawingArea = value;
			}
		}

		/// <summary>Gets or sets a value determining if the object should display its editing controls.</summary>
		/// <remarks> Toggled the display of editing handles and boundary. </remarks>
		public bool EditMode {
			get { return (editing); }
			// Turning editing off does not recalculate anything. Call RecalculatePosition
			// afterwards.
			set { editing = value;  }
		}
	}

	/// <summary>An automatic label with known horizontal but unspecified vertical alignment.</summary>
	/// <remarks><para>Automatic labels must determine their own vertical alignment, since their drawing area is fixed
	/// and the label must fit within the drawing area. In this case we have a label that specifies its
	/// desired alignment within the drawing area, and <see cref="AutomaticLabel.CalculateLabelPosition"/>
	/// places the label according to that stored alignment.</para></remarks>
	[Serializable()]
	public abstract class CenteredAutomaticLabel : AutomaticLabel
	{
		/// <value>The desired stored alignment.</value>
		protected ContentAlignment alignment;

		/// <summary>Constructor to create a new CenteredAutomaticLabel.</summary>
		/// <param name="homeRect">The initial drawing area.</param>
		/// <param name="textAlignment">The text horizontal alignment.</param>
		/// <param name="rotation">The angle in degrees to rotate.</param>
		/// <param name="visible">True if the object should be drawn.</param>
		protected CenteredAutomaticLabel(RectangleF homeRect,
						int rotation,
						TextAlignment textAlignment,
						bool visible) 
					: base(homeRect, rotation, textAlignment, visible)
		{
		}

		/// <summary>Default Constructor.</summary>
		protected CenteredAutomaticLabel()
		{
		}
		#region Position_Size
		/// <summary>
		/// Calculates the position of the Boundary Points.
		/// </summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		/// <remarks>
		/// <para>This implementation aligns the label within the drawing area bounds depending on
		///        the stored <see cref="Alignment"/> value. Nothing is calculated while the label is
		///        being edited; a rotation of 360 degrees or more in either direction is rejected.</para>
		/// </remarks> 
		protected internal override void CalculateLabelPosition(Graphics g)
		{
			// While editing, the boundary points belong to the editor, so they are left untouched.
			if (editing) return;
			if (Math.Abs(rotation) >= 360)
				throw new ArgumentOutOfRangeException("rotation", "Rotation must lie between -360 and 360 degrees.");

			// Compute the length and height of the new text
			// using the current text and font settings.
			currentDisplayString.CalculateLinesAndMeasureString(g, stringAlignment);
			SizeF size = currentDisplayString.StringSize;

			// Center of the drawing area. The text is first centered here and also rotates around
			// it.
			float xc = drawingArea.X + drawingArea.Width / 2;
			float yc = drawingArea.Y + drawingArea.Height / 2;
			//the unrotated rectanlge, if there is no vertical adjust
			PointF pointTL = new PointF(xc - size.Width / 2, yc - size.Height / 2);
			PointF pointTR = new PointF(pointTL.X + size.Width, pointTL.Y);
			PointF pointBR = new PointF(pointTR.X, pointTR.Y + size.Height);
			PointF pointBL = new PointF(pointTL.X, pointBR.Y);

			//the rotation center
			PointF center = new PointF(xc, yc);
			// Works on a clone so the rotation never changes the Graphics object's own transform.
			Matrix mgraph = g.Transform;
			mgraph = (Matrix)mgraph.Clone();

            // With no rotation the corners stay as they are, which saves the matrix work.
            if (rotation != 0)
            {
                WizDrawingUtilities.RotateAt(g, mgraph, rotation, center);

                //the points after rotation
				PointF[] rotatedPoints = new PointF[4];
				// The corners are set in clockwise order from top left; the index mapping below
				// depends on this order.
				rotatedPoints[0] = pointTL;
				rotatedPoints[1] = pointTR;
				rotatedPoints[2] = pointBR;
				rotatedPoints[3] = pointBL;

				mgraph.TransformPoints(rotatedPoints);

				pointTL = rotatedPoints[0];
				pointTR = rotatedPoints[1];
				pointBR = rotatedPoints[2];
				pointBL = rotatedPoints[3];
			}					

			// Offsets that move the rotated box from the center to the chosen edge. Zero on an
			// axis means it stays centered. For example, with TopLeft, an area at X 10 and a
			// leftmost corner at 4 give affTextX 6.
			float affTextX = 0f, affTextY = 0f;
			// These start at the top-left corner and become the extreme corner on each axis after
			// rotation.
			float horzPoint = pointTL.X;
			float vertPoint = pointTL.Y;
			switch(alignment)
			{
				case ContentAlignment.MiddleCenter:
					affTextX = 0; affTextY = 0;
					break;
				// The minimum X and maximum Y over all four corners put the rotated box's left and
				// bottom edges on the area's edges.
				case ContentAlignment.BottomLeft:
					if (horzPoint > pointTR.X) horzPoint = pointTR.X;
					if (horzPoint > pointBR.X) horzPoint = pointBR.X;
					if (horzPoint > pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X - horzPoint;
					if (vertPoint < pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint < pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint < pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y + drawingArea.Height - vertPoint;
					break;
				case ContentAlignment.MiddleLeft:
					if (horzPoint > pointTR.X) horzPoint = pointTR.X;
					if (horzPoint > pointBR.X) horzPoint = pointBR.X;
					if (horzPoint > pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X - horzPoint;
					affTextY = 0;
					break;
				case ContentAlignment.TopLeft:
					if (horzPoint > pointTR.X) horzPoint = pointTR.X;
					if (horzPoint > pointBR.X) horzPoint = pointBR.X;
					if (horzPoint > pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X - horzPoint;
					// Minimum Y: the highest rotated corner goes to the top of the area.
					if (vertPoint > pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint > pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint > pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y - vertPoint;
					break;
				case ContentAlignment.TopCenter:
					affTextX = 0;
					if (vertPoint > pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint > pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint > pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y - vertPoint;
					break;
				case ContentAlignment.TopRight:
					// Maximum X: the rightmost rotated corner goes to the right edge of the area.
					if (horzPoint < pointTR.X) horzPoint = pointTR.X;
					if (horzPoint < pointBR.X) horzPoint = pointBR.X;
					if (horzPoint < pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X + drawingArea.Width - horzPoint;
					if (vertPoint > pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint > pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint > pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y - vertPoint;
					break;
				case ContentAlignment.MiddleRight:
					if (horzPoint < pointTR.X) horzPoint = pointTR.X;
					if (horzPoint < pointBR.X) horzPoint = pointBR.X;
					if (horzPoint < pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X + drawingArea.Width - horzPoint;
					affTextY = 0;
					break;
				case ContentAlignment.BottomRight:
					if (horzPoint < pointTR.X) horzPoint = pointTR.X;
					if (horzPoint < pointBR.X) horzPoint = pointBR.X;
					if (horzPoint < pointBL.X) horzPoint = pointBL.X;
					affTextX = drawingArea.X + drawingArea.Width - horzPoint;
					if (vertPoint < pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint < pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint < pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y + drawingArea.Height - vertPoint;
					break;
				case ContentAlignment.BottomCenter:
					affTextX = 0f;
					if (vertPoint < pointTR.Y) vertPoint = pointTR.Y;
					if (vertPoint < pointBR.Y) vertPoint = pointBR.Y;
					if (vertPoint < pointBL.Y) vertPoint = pointBL.Y;						
					affTextY = drawingArea.Y + drawingArea.Height - vertPoint;
					break;
				// Only the nine ContentAlignment values are handled. Any other value throws.
				default:
					throw new ArgumentException("ELRAVIO0001", alignment.ToString());
			}
			
			// The same offset goes to all four corners, so the rotated shape is moved without
			// being changed.
			pointTL.X += affTextX;
			pointTR.X += affTextX;
			pointBR.X += affTextX;
			pointBL.X += affTextX;

			pointTL.Y += affTextY;
			pointTR.Y += affTextY;
			pointBR.Y += affTextY;
			pointBL.Y += affTextY;

			// The points are stored by BoundaryPos index, not in the local clockwise order.
			boundaryPoints[(int)BoundaryPos.TopLeft] = pointTL;
			boundaryPoints[(int)BoundaryPos.BottomLeft] = pointBL;
			boundaryPoints[(int)BoundaryPos.BottomRight] = pointBR;
			boundaryPoints[(int)BoundaryPos.TopRight] = pointTR;
		}

		/// <summary>Resets the textAlignment to the specified value.</summary>
		/// <param name="g">The Graphics object on which to paint the label.</param>
		/// <param name="homeRect">The Rectangle within which to display the text.</param>
		/// <param name="alignment">The new horizontal text alignment.</param>
		public void ResetAlignment(Graphics g, RectangleF homeRect, ContentAlignment alignment) 
		{ 
			// The new area and alignment are set before recalculating, because the position
			// depends on both.
			drawingArea = homeRect;
			this.alignment = alignment;
			CalculateLabelPosition(g);
		}

		/// <summary>
		/// Resets the boundary points to a fresh calculation based on the current app state.
		/// </summary>
		/// <param name="g">The Graphics object that should be used for measuring and drawing everything.</param>
		protected internal override void RecalculatePosition(Graphics g)
		{
			CalculateLabelPosition(g);
		}
		#endregion // Position_Size

        #region Properties

        /// <summary>The contentAlignment describing the label alignment.</summary>
        /// <remarks>
        /// <para>This is primarily for internal editing. Has restricted access.</para>
        /// </remarks>
        internal ContentAlignment Alignment { get { return alignment;  } }

        #endregion
    } 
} // namespace
