using System;
using System.Drawing;
using System.Windows;
using System.Linq;

namespace Wizard2004
{
    /// <summary>
    /// This class holds a "union" of all style attributes for a selection of one or more Markers.  It is used with the
    /// Multiselectable Line Style Editor to show null/variant attributes from the selected Marker styles.
    /// </summary>
    public class MarkerStyleMultiselect 
    {
		#region Data Members

		/// <summary>
		/// A null field means the selected markers differ on that attribute.
		/// </summary>
		private MarkerStyleEnum? markerStyle;
		private float? markerSizePixels;
		private WizColor color;
		private bool? isStyleCustom;
		#endregion //Data Members

        #region Properties

        public MarkerStyleEnum? Style
        {
            get { return markerStyle; }
            set
            {
                // A size of 0 is replaced by the standard size for the new style. The value must
                // be non-null, because .Value on a null throws InvalidOperationException.
                if (this.markerSizePixels == 0)
                {
                    this.markerSizePixels = MarkerStyle.GetStandardMarkerSize(value.Value);
                }
                this.markerStyle = value;
            }
        }

        public float? Size
        {
            get { return markerSizePixels; }
            set { markerSizePixels = value; }
        }

        public WizColor Color
        {
            get { return color; }
            // This stores a clone of the value, and a null value throws.
            set { color = (WizColor)value.Clone(); }
        }

        public bool? IsStyleCustom
        {
            get { return isStyleCustom; }
            set { isStyleCustom = value; }
        }

        #endregion

        /// <summary>
        /// Use this constructor to create a new MarkerStyleMultiselect from the specified attributes.
        /// </summary>
        /// <param name="markerStyle">The MarkerStyle of this object.</param>
        /// <param name="weight">The line width.</param>
        /// <param name="color">The WizColor for this object's line's color</param>
        public MarkerStyleMultiselect(MarkerStyleEnum? markerStyle, float? weight, WizColor color, bool? isStyleCustom)
        {
			this.markerStyle = markerStyle;
            this.markerSizePixels = weight;
            if (color != null)
            {
                this.color = (WizColor)color.Clone();
            }
            this.isStyleCustom = isStyleCustom;
        }

        /// <summary>
        /// This method takes the attributes of another Marker style and sets to null any attributes that are not
        /// the same in both this and the input attributes.  Use this method to create a "union" of attributes from
        /// all of the selected Markers.
        /// </summary>
        /// <param name="markerStyle">The MarkerStyle to merge with this object</param>
        /// <param name="weight">The marker size to merge with this object</param>
        /// <param name="color">The WizColor to merge with this object</param>
        /// <param name="isStyleCustom">The custom style flag to merge with this object</param>
        public void Merge(MarkerStyleEnum? markerStyle, float? weight, WizColor color, bool? isStyleCustom)
        {
            if (this.markerStyle != null)
            {
                // A null incoming style is not equal to any value, so it blanks this style.
                if (!this.markerStyle.Value.Equals(markerStyle))
                {
                    this.markerStyle = null;
                }
            }

            // A null incoming size leaves this size as it is. For example, 8 and 10 give null, but
            // 8 and null stay 8.
            if (this.markerSizePixels != null && weight != null && this.markerSizePixels.Value != weight.Value)
            {
                this.markerSizePixels = null;
            }

            // Unlike the line color, this color has no FieldColor fallback, so a blank here stays
            // null when read.
            if (this.color != null && !this.color.Equals(color))
            {
                this.color = null;
            }

            // A null incoming flag differs from a set flag and blanks it.
            if (this.isStyleCustom != null && this.isStyleCustom != isStyleCustom)
            {
                this.isStyleCustom = null;
            }
        }
    } // end of class MarkerStyleMultiselect
} // end of namespace Wizard2004
