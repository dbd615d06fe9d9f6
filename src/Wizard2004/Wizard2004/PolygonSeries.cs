using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Collections;
using System.Text;

namespace Wizard2004
{
	/// <summary>Create and override methods associated with the Polygon chart series class</summary>
	[Serializable()]
	public partial class PolygonSeries : BarChartSeries, ISelectable, ISeriesLabel, ILabelParent
	{
		private IWizLabel label;
		private bool selected;
		private GraphicsPath shape;

        /// <summary>
        /// Creates a default PolygonSeries label
        /// </summary>
        /// <returns>CenteredWizLabel</returns>
        protected IWizLabel DefaultSeriesLabel()
        {
            // New labels start empty and centered in the field color; SetLabelText later fills in
            // the series name.
            return new CenteredWizLabel(LabelTypeEnum.Segment_Label, this, "", WizColor.FieldColor, ContentAlignment.MiddleCenter);
        }

		#region Serialization
		/// <summary>
		/// Overrides GetObjectData() in Series.cs
		/// </summary>
		/// <param name="info">a list of data being serialized</param>
		/// <param name="content">information on origin and destionation for data serialization</param>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// An attempt to serialize a <see cref="System.Delegate"></see>, <see cref="System.Delegate"></see>, or <see cref="System.Reflection.MemberInfo"></see> to serialize was made when the mode was not <see cref="System.Runtime.Serialization.StreamingContextStates.File"></see>, <see cref="System.Runtime.Serialization.StreamingContextStates.Other"></see>, <see cref="System.Runtime.Serialization.StreamingContextStates.Remoting"></see>, or <see cref="System.Runtime.Serialization.StreamingContextStates.Clone"></see>.
		///</exception>
		/// <exception cref="ArgumentNullException">The info value is null.</exception>

		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try 
			{
				base.GetObjectData (info, content);
				// DisplayLabel is always written as 0.
				info.AddValue("DisplayLabel",0);
				info.AddValue("Label", label);
			}
			catch( SerializationException e )
			{
				// Rethrowing with "throw e" resets the exception's stack trace to this method.
				throw e;
			}

		}
		#endregion //Serialization

		#region Equality
		/// <summary>
		/// Tests to see if one polygon series is equal to another polygon series
		/// </summary>
		/// <param name="obj">Other object to compare against</param>
		/// <returns>True if all members are equal, false if not equal.</returns>
		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(PolygonSeries)))
			{
				// The base comparison is logged first, and the label comparison is added to it;
				// the result is read from EqLogger once the logging scope has closed.
				EqLogger.BaseResult = base.EqualsTo(obj);
				// A null or non-PolygonSeries argument leaves source null, and the next line then
				// throws.
				PolygonSeries source = obj as PolygonSeries;
				EqLogger.Log("label", label, source.label);
				
			}

			return EqLogger.LastResult;
		}

		#endregion

		#region Cloning

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Object copy</returns>
        public override object Clone()
        {
            // Cloning goes through the copy constructor, so what is copied depends on that
            // constructor.
            return new PolygonSeries(this);
        }
		#endregion

		/// <summary>
		/// HomeRect of the label
		/// </summary>
		public RectangleF LabelHomeRect
		{
			get
			{
				return label.HomeRect;
			}
			set
			{
				label.HomeRect = value;
			}
		}

		/// <summary>
        /// Sets the label selected state and causes the label to be redrawn
		/// </summary>
		/// <param name="selected">If selected, a non-selected label becomes selected.  If deselected, a selected label become non-selected.</param>
		public void SetLabelSelected(bool selected)
		{
            label.Selected = selected;
		}

        /// <summary>
        /// Is the segment visible?
        /// </summary>
        /// <returns></returns>
        public bool IsVisible()
        {
            // A polygon series always reports itself visible here, whatever the visible field
            // holds.
            return true;
        }


        /// <summary>
        /// Sets the label text to the series name.
        /// </summary>
        public void SetLabelText()
        {
            // Text edited by the user is kept; only an unchanged label follows the series name.
            if (!label.IsTextChanged)
                label.Text = this.name;
        }

        /// <summary>
        /// Resets the label format to its default setting
        /// </summary>
        /// <param name="label">Label on which to reset the format</param>
        public override void ResetLabelFormat(IWizLabel label)
        {
        }



        /// <summary>
        /// Get the label default font attributes
        /// </summary>
        /// <param name="Bold">Is the font Bold</param>
        /// <param name="Italic">Is the font Italic</param>
        /// <param name="Underline">Is the font Underlined</param>
        /// <param name="StrikeOut">Is the font Strikeout</param>
        public override void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
        {
            Bold = false; Italic = false; Underline = false; StrikeOut = false;
        }

        /// <summary>
        /// Hide the label
        /// </summary>
        /// <param name="show">True - Show the label, False - Hide the label</param>
        public void HideShowLabel(bool show)
        {
            // Locking visibility while hidden keeps other code from switching the label back on;
            // showing it again releases the lock.
            label.IsVisibilityLocked = !show;
            label.Visible = show;
        }

        /// <summary>
        /// Associate the object with the right-click menu
        /// </summary>
        public void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "PolygonSeriesContextMenu");
        }

		/// <summary>
		/// Determine whether a point value falls in the bar.
		/// </summary>
		/// <param name="point">Point in client coords.</param>
		/// <returns>True if point hit bar, otherwise false.</returns>
		public bool Contains(PointF point)
		{
            // Hit testing uses the filled interior of the path, not its border, and a series that
            // is hidden or not yet calculated never reports a hit.
            if (visible && shape != null && shape.IsVisible((PointF)point))
                return true;
            else
                return false;
		}

        /// <summary>
        /// Gets and sets the selected state of the object
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
		#region Object Graph Calculation

		/// <summary>
		/// Recalculates the bounds of the chart object, in data coordinates.
		/// </summary>
		/// <param name="axes">The axes used in calculating the location of the bar.</param>
		public virtual void CalculateSeriesShape(LinearAxis[] axes)
        {
            // The previous path is replaced on every recalculation, so Contains, Draw and the
            // selection markers use only the latest axes.
            shape = new GraphicsPath();
            ArrayList pathPoints = new ArrayList();

			float yTop=0;
            int i = 0;
            for (; i < visibleSegments.Count; i++)
            {
                DataPointSegment segment = (DataPointSegment)visibleSegments[i];
                // ColumnIndex starts at 1 for the first data column, so the axis array is indexed
                // one lower; a column index of 0 or beyond the axis count throws.
                LinearAxis axis = axes[segment.ColumnIndex - 1];
                yTop = axis.GetYLocationOfValue(segment.Value, false);

                // A NaN location means the value cannot be placed on that axis; such a segment is
                // left out of the polygon and keeps its previous Location.
                if (!float.IsNaN(yTop))
                {
                    // Each point sits on its own axis line at the axis end X, so the polygon runs
                    // across the axes in the order of the visible segments.
                    segment.Location = new PointF(axis.EndPoint.X, yTop);

                    pathPoints.Add((PointF)segment.Location);
                }
            }

            // AddLines joins the points with straight lines without closing the figure; the fill
            // closes it implicitly. With no placeable segments the shape is left empty.
            if (pathPoints.Count > 0)
                shape.AddLines((PointF[])pathPoints.ToArray(typeof(PointF)));
        }
		#endregion
		#region Drawing

		/// <summary>
		/// Checks if series could be drawn on chart panel (has drawable data, etc.)
		/// </summary>
		/// <returns>True, if series could be drawn</returns>
		public override bool HasDrawableData()
		{          
      // Only the visible flag is checked; a series with no calculated shape still counts as
      // drawable.
      return visible;             
		}

        /// <summary>
        /// Draw stacked bar on drawing surface in specified area.
        /// </summary>
        /// <param name="g">Drawing area description.</param>
        public void Draw(Graphics g)
        {
            try
            {
                if (visible)
                {
                    // The fill brush is made per call and disposed here; the border is drawn after
                    // the fill so it stays on top.
                    using (Brush brush = style.GetFillBrush())
                    {
                        WizDrawingUtilities.FillPath(g, brush, shape);
                    }
                    DrawBorder(g);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        /// <summary>
        /// Draws selection markers around the outside of the object.
        /// </summary>
        /// <param name="g">Graphics object in which to draw.</param>
        public void DrawSelectionMarkers(Graphics g)
        {
            try
            {
                // PathPoints is read from the current shape, so this needs CalculateSeriesShape to
                // have run first; a null shape is reported through DrawingError.
                ObjectSelectionGraphics.DrawSelectionGhostBorderPie(g, shape.PathPoints);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }
        /// <summary>
        /// Render the borders
        /// </summary>
        /// <param name="g">Graphics</param>
        public void DrawBorder(Graphics g)
        {
            try
            {
                Style.Border.Draw(g, shape, false);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        /// <summary>
        /// Draws the manual labels on the drawing surface.
        /// </summary>
        /// <param name="g">Graphics area on which to draw.</param>
        /// <param name="labelsToDraw">Enumeration specifying which labels to draw.</param>
        public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // Manual labels are drawn only in the manual-only pass and automatic labels only in
            // the all-labels pass, so each label is drawn once when both passes run.
            if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
            {
                if (label.IsManualLabel)
                    label.Draw(g);
            }
            else if (labelsToDraw == DrawLabelTypeEnum.DrawAllLabels && !label.IsManualLabel)
                label.Draw(g);
        }

        #endregion
        #region Miscellaneous Properties and Methods

        /// <summary>
        /// Gets or sets label with value that is equal to Y value of that segment (bar)
        /// </summary>
        /// <value>Y value label.</value>
        public IWizLabel Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        /// <summary>
        /// Get an explicit copy of the geometric shape of the series
        /// </summary>
        public GraphicsPath Shape
        {
            get
            {
                return shape;
            }
            set
            {
                shape = value;
            }
        }

        /// <summary>
        /// Gets the segment based on the row and column of the excel cell references
        /// </summary>
        /// <param name="column">Column - Starts with 1 for the first column of data</param>
        /// <returns>The segment</returns>
        public ISegment GetSegment(int column)
        {
            StringBuilder key = new StringBuilder();
            // Segment keys take the form "row_column", e.g. row 2 and column 3 give "2_3"; the row
            // is always this series' own rowIndex.
            key.Append(rowIndex).Append("_").Append(column);
            if (segmentList.ContainsKey(key.ToString()))
                return (ISegment)segmentList[key.ToString()];
            else
                return null;
        }

        /// <summary>
        /// Sets the text color of the manual line label and the text color of the automatic chart line label
        /// </summary>
        public void SetLabelTextColor()
        {
            // Opaque is cleared on every call, even when the color itself is kept below.
            label.Opaque = false;
            // Manual labels and labels whose color was changed keep their own color.
            if (label.IsManualLabel || label.IsColorChanged)
                return;
            label.Color = WizColor.FieldColor;
        }
        #endregion

    }
}
