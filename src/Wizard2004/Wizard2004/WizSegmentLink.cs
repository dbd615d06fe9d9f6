/*
 * SegmentLink is a drawable, selectable line between two connection points, each sitting on a
 * parent segment. Draw and Contains both read each end's RealPoint, which UpdateLink recomputes
 * from the parent segment and the point's Location. Serialization writes only the two end points
 * and the removed-automatic flag. DefaultFontWithAttributes holds optional font settings that can
 * be cloned and checked for whether any of them is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;


namespace Wizard2004
{
	[Serializable()]
	public partial class SegmentLink : ISerializable, ICloneable, ISelectable
	{
		#region Private members
		/// <summary>
		/// Source end of the link; its ParentSegment supplies the range check, the cell indices for
		/// IsEqual and the position calculation in UpdateLink.
		/// </summary>
		private ConnectionPoint sourcePoint;
		private ConnectionPoint destinationPoint;
		protected WizLineStyle segmentLinkStyle;
		private bool selected;
        /// <summary>
        /// Gates drawing; it stays false until set, so a new link draws nothing.
        /// </summary>
        bool visible;
		private bool manualLink;
		private bool removedAutomaticLink;
		#endregion

		#region Public Properties

		public WizLineStyle SegmentLinkStyle
		{
			get{ return segmentLinkStyle; }
			// Stores a new WizLineStyle built from the value rather than the instance passed in.
			set{ segmentLinkStyle = new WizLineStyle(value); }
		}

		#endregion
		#region ICloneable Members

		/// <summary>
		/// Writes the link's serialization data
		/// </summary>
		/// <param name="info"></param>
		/// <param name="content"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
                // The flag is written as the integer 1 or 0, not as a bool; style, selection,
                // visibility and the manual flag are not written here.
                info.AddValue(nameof(removedAutomaticLink), removedAutomaticLink ? 1 : 0);
				info.AddValue(nameof(sourcePoint), sourcePoint);
				info.AddValue(nameof(destinationPoint), destinationPoint);
			}
            catch (SerializationException e)
			{
				throw e;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            // obj must be a non-null SegmentLink; for any other value sl is null and the field
            // reads below throw.
            SegmentLink sl = obj as SegmentLink;
            EqLogger logger = new EqLogger(typeof(SegmentLink));

            try
            { 
                EqLogger.Log("segment link source point, parent: {0},   to: {1}", this.sourcePoint, sl.sourcePoint);
                EqLogger.Log("segment link destination point, parent: {0},   to: {1}", this.destinationPoint, sl.destinationPoint);
            }
            finally
            {
                if (logger != null) ((IDisposable)logger).Dispose();
            }

            // The result is the static EqLogger.LastResult, not a value computed in this method.
            return EqLogger.LastResult;
		}


		/// <summary>
		/// Create a copy of this object and return it
		/// </summary>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
		{
			SegmentLink myClone = new SegmentLink(this);
			return myClone;
		}
		#endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Pen GetPen()
		{
			// Colour, width and dash style all come from the Value of the matching style property.
			Pen p = new Pen(segmentLinkStyle.Color.Value.Color, segmentLinkStyle.Width.Value);
			p.DashStyle = segmentLinkStyle.Style.Value;
			return p;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Graphics g)
		{
			Pen p;
            // Nothing is drawn, selection markers included, if either end's segment is out of
            // range or the link is hidden.
            if (!(sourcePoint.ParentSegment.OutOfRange || destinationPoint.ParentSegment.OutOfRange) && visible)
            {
				p = GetPen();
				try
				{
					WizDrawingUtilities.DrawLine(g, p, sourcePoint.RealPoint, destinationPoint.RealPoint, false);
				}
				finally
				{
					// The pen is disposed even when DrawLine throws.
					if (p != null) ((IDisposable)p).Dispose();
				}
				if (selected)
				{
					DrawSelectionMarkers(g);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				if (selected)
				{
					// Ghost markers go on both ends; any exception is handed to DrawingError
					// instead of propagating.
					ObjectSelectionGraphics.DrawSelectionGhostPoints(
						g,
						new PointF[]{sourcePoint.RealPoint, destinationPoint.RealPoint}
						);
				}
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContextMenu()
		{
            Shell.Window.SetContextMenuFor(this, nameof(SegmentLink));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(PointF pt)
		{
            // Hit testing is done against the session's metafile Graphics.
            Graphics g = Session.MetafileGraphics.Graphics;

            GraphicsPath path = new GraphicsPath();
            path.AddLine(sourcePoint.RealPoint, destinationPoint.RealPoint);

			// The path is widened only when it is not empty.
			if (!ExU.IsEmpty(path))
			{
				Pen p = GetPen();
				try
				{
					// The pen width is converted with Conv.ToHiMetrics before widening, so the
					// widened band is measured in that unit.
					p.Width = Conv.ToHiMetrics(p.Width);
					path.Widen(p);
				}
				finally
				{
					if (p != null) ((IDisposable)p).Dispose();
				}
			}
			using (Pen hitTestPen = (Pen)WizardPens.HitTestPen)
			{
	            // A point hits if it lies on the outline drawn with the hit-test pen or inside the
	            // widened region.
	            return path.IsOutlineVisible(pt, hitTestPen, g) ||
	                path.IsVisible(pt, g);
			}
		}
		#region ISelectable Members

		/// <summary>
		/// Whether this object is selected
		/// </summary>
		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}
		#endregion

		#region Properties
		public ConnectionPoint SourcePoint{ get {return sourcePoint;} set{sourcePoint = value;} }
		public ConnectionPoint DestinationPoint{ get {return destinationPoint;} set{destinationPoint = value;} }
		#endregion

		#region Misc methods
		public bool Visible{ get {return visible;}  set{visible = value;}} 

		public bool ManualLink
		{
			get{ return manualLink; }
			set{ manualLink = value; }
		}

		public bool RemovedAutomaticLink
		{
			get{ return removedAutomaticLink; }
			set
			{
				removedAutomaticLink = value;
				if (removedAutomaticLink)
				{
					// Setting the flag to true also hides the link; setting it back to false does
					// not make it visible again.
					Visible = false;
				}
			}
		}
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateLink()
		{
			// Each end's RealPoint is rebuilt from its segment's CalculatePoint of its Location;
			// call this before drawing or hit testing after segments move.
			sourcePoint.RealPoint = sourcePoint.ParentSegment.CalculatePoint(sourcePoint.Location);
			destinationPoint.RealPoint = destinationPoint.ParentSegment.CalculatePoint(destinationPoint.Location);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEqual(SegmentLink sl)
		{
			//links are the same when both ends sit on the same cells
			if (SourcePoint.ParentSegment.ColumnIndex == sl.SourcePoint.ParentSegment.ColumnIndex &&
				SourcePoint.ParentSegment.RowIndex == sl.SourcePoint.ParentSegment.RowIndex &&
				DestinationPoint.ParentSegment.ColumnIndex == sl.DestinationPoint.ParentSegment.ColumnIndex &&
				DestinationPoint.ParentSegment.RowIndex == sl.DestinationPoint.ParentSegment.RowIndex &&
				SourcePoint.PositionRelativeXAxis == sl.SourcePoint.PositionRelativeXAxis)
			{
				//and destination pin has the same position, these are same links
				if(DestinationPoint.PositionRelativeXAxis == sl.DestinationPoint.PositionRelativeXAxis)
					return true;
			}

			// Only cell indices and relative X positions are compared, not Location, style or
			// flags; for example, links on the same cells whose destination relative X differ
			// return false.
			return false;
		}
	}

	public partial class DefaultFontWithAttributes : ICloneable
	{
		private string westernFontName;
		private string asianFontName;
		private System.Drawing.FontStyle fontStyle;
		private WizColor fontColor;

		public DefaultFontWithAttributes()
		{
        }

		#region public properties
		public string WesternFontName { get { return westernFontName; } set { westernFontName = value; } }
		public string AsianFontName { get { return asianFontName; } set { asianFontName = value; } }
		public System.Drawing.FontStyle FontStyle { get { return fontStyle; } set { fontStyle = value; } }
		public WizColor FontColor { get { return fontColor; } set { fontColor = value; } }
		#endregion

		#region ICloneable Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object Clone()
		{
			// Copying is done by the constructor that takes an existing instance.
			return new DefaultFontWithAttributes(this);
		}
		#endregion

		// returns true if definition contain some data
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSet()
		{
			// A new instance returns false: both names and the colour are null and the default
			// style is Regular; setting only Bold makes it true.
			if (WesternFontName != null || AsianFontName != null ||
				FontStyle != System.Drawing.FontStyle.Regular || FontColor != null)
			{
				return true;
			}
			return false;
		}
	}
}
