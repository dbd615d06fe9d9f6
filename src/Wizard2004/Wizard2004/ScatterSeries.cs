/*
 * Represents one point of an XY chart series as a square marker of side Size centred on location.
 * The series data is a string in dataSet: UpdateValue sets it, serialization and equality use it,
 * and HasDrawableData reads it. Region, Shape, Intersects and Contains all build the same square
 * from location and Size. Size and drawing are delegated to the marker. Because of that, changing
 * the marker's size moves hit testing, drawing and the label home rectangle together.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Cryptography;


namespace Wizard2004
{
	/// <summary>
	/// This class represents a data series containing points within
	/// a XY chart.
	/// </summary>
	[Serializable]
	public partial class ScatterSeries : DataPointSeries
	{
		// marker
		protected DataMarkerStyle marker;
        #region ISerializable

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void GetObjectData (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
		{
			try
			{
         // The base class writes its own fields first. This override then adds a constant zero and
         // the string data set under its own keys.
         base.GetObjectData(info, content);
         info.AddValue(@"7qlpOcZxXr53swJhr7X", 0);
         info.AddValue(@"Rr0p4OZxXD53swJhr7X", this.dataSet);
			}
         catch (System.Runtime.Serialization.SerializationException e)
         {
            throw e;
         }
		}
        #endregion
        #region IEqualsTo

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            ScatterSeries ss;
            using (EqLogger log = new EqLogger(typeof(ScatterSeries)))
            {
                // The base comparison runs and is recorded before the type check, so the base
                // fields are compared even when obj turns out not to be a ScatterSeries.
                EqLogger.BaseResult = base.EqualsTo(obj);
                ss = obj as ScatterSeries;

                // The cast yields null when obj is not a ScatterSeries, and such an object is
                // never equal.
                if (ss == null)
                    return false;
                // Only dataSet is compared at this level. The result returned is whatever EqLogger
                // holds after this last logged comparison.
                EqLogger.Log(@"wrpoZWZxXz53swJhr7X", this.dataSet, ss.dataSet);

                return EqLogger.LastResult;
            }
        }
        #endregion
        #region ICloneable

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Copying is left to the copy constructor, which receives this instance.
            return (object) new ScatterSeries( this );
        }
        #endregion //ICloneable
        #region IDataSeries

        public override Group Group
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A scatter series belongs to no group, so callers must handle a null Group.
                return null;
            }

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateGroup(Group gr)
        {
        }


        /// <summary>
        /// Sets the data of this series to the given value.  Any existing
        /// value is overwritten to be the new value.
        /// </summary>
        /// <param name="val">The new value, stored as a string.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateValue(object val)
        {
            // Convert.ToString turns a number such as 3.5 into "3.5" using the current culture. If
            // the conversion throws, the data falls back to the empty string, which
            // HasDrawableData then treats as nothing to draw.
            try
            {
                // Convert the given value to a string and store it as the
                // current series data set.
                this.dataSet = Convert.ToString(val);
            }
            catch // Ignore conversion exceptions
            {
                // Initialize it anyway.
                this.dataSet = "";
            }
        }
        #endregion //IDataSeries


        #region IGraphDataElement

        public override System.Drawing.Region Region
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The square is centred on location. For example, location (100, 200) with Size 10
                // gives the rectangle (95, 195, 10, 10).
                return new Region(new RectangleF(this.location.X - this.Size / 2, this.location.Y - this.Size / 2, this.Size, this.Size));
            }

        }


        // Returns the path to the element
        public override System.Drawing.Drawing2D.GraphicsPath Shape
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The top-left corner is worked out exactly as in Region, so the path and the
                // region cover the same square.
                PointF	chartLocation = new PointF(this.location.X - this.Size / 2, this.location.Y - this.Size / 2);	
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddRectangle(new RectangleF(chartLocation, new SizeF(this.Size, this.Size)));
                return path;
            }

        }

        #endregion
        #region ISeries

        /// <summary>
        /// The style for the drawing the series markers.
        /// </summary>
        public DataMarkerStyle Marker
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The marker is returned without copying, so changes made through this property
                // change how the series draws.
                return marker;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAutoColor()
        {
            this.marker.SetAutoColor();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetColor(WizColor color)
        {
            this.marker.SetColor(color, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAutoStyle()
        {
            this.marker.SetToAutoSettings();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Intersects(System.Drawing.RectangleF rect)
        {
            RectangleF    bounds;

            // RectangleF.IntersectsWith needs the rectangles to overlap by some area, so a
            // rectangle that only touches an edge of the marker square does not count.
            bounds = new RectangleF(this.location.X - this.Size / 2, this.location.Y - this.Size / 2, this.Size, this.Size);
            return bounds.IntersectsWith(rect);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Contains(System.Drawing.PointF pt)
        {
            RectangleF    bounds;

            // RectangleF.Contains includes the left and top edges but not the right and bottom
            // ones. With bounds (95, 195, 10, 10), the point (95, 200) is inside and (105, 200) is
            // not.
            bounds = new RectangleF(this.location.X - this.Size / 2, this.location.Y - this.Size / 2, this.Size, this.Size);
            return bounds.Contains(pt);
        }

        /// <summary>
        /// Size of the marker for this scatter.
        /// </summary>
        public override float Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The size lives in the marker, so setting Size here also resizes the drawn marker
                // and every bounding square above.
                return marker.Size;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                marker.Size = value;
            }
        }

        #endregion
        #region IDrawable

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool HasDrawableData()
        {
            // An empty data set means nothing to draw. Any other value leaves the decision to the
            // base class.
            if (dataSet.Equals(""))
                return false;
            return base.HasDrawableData();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Draw(Graphics g)
        {
            // A hidden series draws nothing.
            if (visible)
            {
                marker.Draw(g, location);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DrawSelectionMarkers(Graphics g)
        {
            if (visible)
            {
                // Selection draws the same marker at the same place as Draw, and also only while
                // the series is visible.
                marker.Draw(g, location);
            }
        }
        #endregion //IDrawable

        #region IGraphLabel

        // Set default Label color
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetLabelTextColor()
        {
            // An explicit font colour on the series takes precedence, so the label colour is left
            // alone.
            if (CustomFont.FontColor != null)
                return;
            // A manual label or one whose colour was already changed keeps its colour. Only
            // untouched labels get the default.
            if (label.IsManualLabel || label.IsColorChanged)
                return;
            label.Color = WizColor.FieldColor; // Assign the default Label Font Color
        }


        // ResetLabelHomeRect
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ResetLabelHomeRect()
        {
            // The home rectangle starts at the right edge of the marker, sits 350 units above the
            // point, and is 1000 wide and 1 high. For location (500, 800) with Size 40 it is (520,
            // 450, 1000, 1). The label is then recalculated against it.
            defaultLabelRect = new RectangleF(this.location.X + this.Size / 2, this.location.Y - 350, 1000, 1);
            label.Recalculate(defaultLabelRect);
        }


        // EmptyLabelHomeRect
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void EmptyLabelHomeRect()
        {
            // For a scatter series, emptying the label home rectangle does the same as resetting
            // it.
            ResetLabelHomeRect(); //for scatter - default is reset
        }
        #endregion
    }
}
