using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Linq;

namespace Wizard2004
{
    /// <summary>
    /// Combines one series' line settings and marker settings so that both can be merged together
    /// across a selection.
    /// </summary>
    public class SeriesLineStyleMultiselect : IMultiselectableStyle 
    {
		#region Data Members

		private LineStyleMultiselect m_lineStyle;
		private MarkerStyleMultiselect m_markStyle;

		#endregion //Data Members

        /// <summary>
        /// The combined style of a selection of series, started from the first series' style.
        /// </summary>
        public SeriesLineStyleMultiselect(SeriesLineStyle style)
        {
            m_lineStyle = new LineStyleMultiselect(style.LineDashStyle, style.LineWidth, style.Color, style.IsColorCustom, style.IsLineStyleCustom);
            m_markStyle = new MarkerStyleMultiselect(style.MarkerType, style.MarkerSize, style.Color, style.IsMarkerStyleCustom);
        }

        #region Properties

        public LineStyleMultiselect Line
        {
            get { return m_lineStyle; }
        }

        public MarkerStyleMultiselect Marker
        {
            get { return m_markStyle; }
        }

        public WizColor Color
        {
            get
            {
                // With no line style there is nothing to show, so this returns null. A line color
                // that was blanked by a merge reads back as FieldColor instead.
                if (m_lineStyle == null) { return null; }
                return m_lineStyle.Color == null ? WizColor.FieldColor : m_lineStyle.Color;
            }
            // The setter needs m_lineStyle to be non-null.
            set { m_lineStyle.Color = value; }
        }

        public bool ColorIsCustom
        {
            // A flag left unknown after a merge is reported as custom, so a mixed selection reads
            // as custom.
            get { return m_lineStyle.IsColorCustom == null || m_lineStyle.IsColorCustom.Value; }
            set { m_lineStyle.IsColorCustom = value; }
        }

        #endregion

        public void Merge(SeriesLineStyle style)
        {
            // The series color goes into both the line and the marker, so a color difference
            // between series blanks it in both.
            m_lineStyle.Merge(style.LineDashStyle, style.LineWidth, style.Color, style.IsColorCustom, style.IsLineStyleCustom);
            m_markStyle.Merge(style.MarkerType, style.MarkerSize, style.Color, style.IsMarkerStyleCustom);
        }

        public void Merge(IMultiselectableStyle msStyle)
        {
            // Styles of any other type are ignored, and this object is left as it was.
            var style = msStyle as SeriesLineStyleMultiselect;
            if (style == null) { return; }
            m_lineStyle.Merge(style.Line);
            // The marker is merged from its parts, because MarkerStyleMultiselect takes attributes
            // rather than another style object.
            m_markStyle.Merge(style.Marker.Style, style.Marker.Size, style.Marker.Color, style.Marker.IsStyleCustom);
        }
    }

    /// <summary>
    /// This class holds a "union" of all style attributes for a selection of one or more lines.  It is used with the
    /// Multiselectable Line Style Editor to show null/variant attributes from the selected LineStyles.
    /// </summary>
    public class LineStyleMultiselect : IMultiselectableStyle 
    {
        public LineStyleMultiselect()
        {
        }

        /// <summary>
        /// The combined style of a selection of lines, started from the first line's style.
        /// </summary>
        public LineStyleMultiselect(DataLineStyle style)
            : this(style.DashStyle, style.Width, style.Color, style.IsColorCustom, style.IsCustom)
        {
        }

        /// <summary>
        /// A null field means the selected styles disagree on that attribute. Once a field is null,
        /// no later merge sets it again.
        /// </summary>
        protected DashStyle? dashStyle;
        protected float? width;
        protected WizColor color;
        protected bool? isColorCustom;
        protected bool? isStyleCustom;

        #region Properties

        public DashStyle? Style
        {
            get { return dashStyle; }
            set { dashStyle = value; }
        }

        public float? Width
        {
            get { return width; }
            set { width = value; }
        }

        public WizColor Color
        {
            // The getter never returns null. A blank color reads as FieldColor, so a caller cannot
            // tell blank from FieldColor through this property.
            get { return color == null ? WizColor.FieldColor : color; }
            // This stores a clone, so later changes to the caller's object do not reach this one.
            // The value must not be null.
            set { color = (WizColor)value.Clone(); }
        }

        public bool? IsColorCustom
        {
            get { return isColorCustom; }
            set { isColorCustom = value; }
        }

        public bool? IsStyleCustom
        {
            get { return isStyleCustom; }
            set { isStyleCustom = value; }
        }

        #endregion

        /// <summary>
        /// Use this constructor to create a new LineStyleMultiselect from the specified attributes.
        /// </summary>
        /// <param name="dashStyle">The DashStyle of this object.</param>
        /// <param name="width">The line width.</param>
        /// <param name="color">The WizColor for this object's line's color</param>
        public LineStyleMultiselect(DashStyle? dashStyle, float? width, WizColor color, bool? isColorCustom, bool? isStyleCustom)
        {
			this.dashStyle = dashStyle;
			this.width = width;
			// A null color stays null and means mixed from the start.
			if (color != null)
			{
				this.color = (WizColor)color.Clone();
			}
			this.isColorCustom = isColorCustom;
			this.isStyleCustom = isStyleCustom;
        }

        /// <summary>
        /// This method takes an IMultiselectableStyle object and sets to null any attributes that are not
        /// the same in both this and the input style.  Use this method to create a "union" of attributes from
        /// all of the selected line styles.
        /// </summary>
        /// <param name="msStyle">Object of type IMultiselectableStyle to merge with this object</param>
        public void Merge(IMultiselectableStyle msStyle)
        {
            var style = msStyle as LineStyleMultiselect;
            if (style == null)
                return;

            // If the other style's value is null, Equals is false and this attribute is blanked
            // too.
            if (this.dashStyle != null && !this.dashStyle.Equals(style.Style))
                this.dashStyle = null;

            // If the other width is null, this width is blanked too. For example, 2 and 3 give
            // null, and 2 and null give null.
            if (this.width != null && this.width != style.width)
                this.width = null;

            // The other style's color field is compared directly, so a blank color there blanks
            // this one too.
            if (this.color != null && !this.color.Equals(style.color))
                this.color = null;

            if (this.isColorCustom != null && this.isColorCustom != style.isColorCustom)
                this.isColorCustom = null;

            if (this.isStyleCustom != null && this.isStyleCustom != style.isStyleCustom)
                this.isStyleCustom = null;
        }

        /// <summary>
        /// This method takes the attributes from another LineStyle object and sets to null any attributes
        /// in this style that are not present in both.  Use this method to create a "union" of line styles
        /// from all selected series.
        /// </summary>
        /// <param name="dashStyle">The selected series' DashStyle x</param>
        /// <param name="width">The selected series' LineWidth x</param>
        /// <param name="color">The selected series' WizColor x</param>
        public void Merge(DashStyle dashStyle, float width, WizColor color, bool isColorCustom, bool isStyleCustom)
        {
            // Fields only ever go from a value to null, so the order in which styles are merged
            // does not change the result.
            if (this.dashStyle != null && this.dashStyle.Value != dashStyle)
                this.dashStyle = null;

            if (this.width != null && this.width != width)
                this.width = null;

            if (this.color != null && !this.color.Equals(color))
                this.color = null;

            if (this.isColorCustom != null && this.isColorCustom != isColorCustom)
                this.isColorCustom = null;

            if (this.isStyleCustom != null && this.isStyleCustom != isStyleCustom)
                this.isStyleCustom = null;
        }

        /// <summary>
        /// This method takes the attributes from a DataLineStyle object and sets to null any attributes in this
        /// style that are not present in both.  Use this method to create a "union" of line styles from all
        /// selected part2 DataLines.
        /// </summary>
        /// <param name="style">The DataLineStyle to merge with this LineStyleMultiselect.</param>
        public void Merge(DataLineStyle style)
        {
            // DataLineStyle supplies no style-custom flag, so isStyleCustom is left untouched
            // here.
            if (this.width != null && this.width != style.Width)
                this.width = null;

            if (this.color != null && !this.color.Equals(style.Color))
                this.color = null;

            if (this.isColorCustom != null && this.isColorCustom != style.IsColorCustom)
                this.isColorCustom = null;
            if (this.dashStyle != null && this.dashStyle != style.DashStyle)
                this.dashStyle = null;
        }
	} // end of class LineStyleMultiselect
} // end of namespace Wizard2004
